/*
 * Guide control whose arrow image and message label are built by InitializeComponent.
 */
using System.Windows.Forms;

namespace MibeNia
{
    public partial class PnlGuide : UserControl
    {
        public PnlGuide()
        {
            InitializeComponent();
        }
    }
}
