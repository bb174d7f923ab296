/*
 * Shows a fallback dashboard for an unsupported device: a fixed icon resized to fit the picture
 * box, and a message asking the user to update the application.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MibeNia {
    public partial class DashBoardUnsupported : MibeNia.DashBoard {
        public DashBoardUnsupported(NordeTiaCfg.Device dev ) : base( dev ) {
            InitializeComponent();
            pcbDev.Image = Icons.ResizeImage( MibeNia.Properties.Resources.icon_CBDISC_256x256_fs8, pcbDev );
            lblStatus.Text = "The device is unsupported, please update\n" + Globals.AppName + " to the latest version.";
        }

        /// <summary>
        /// Does nothing, so data updates leave the icon and message unchanged.
        /// </summary>
        public override void DataUpdated() {
        }
    }
}
