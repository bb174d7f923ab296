/*
 * Asks for the Modbus RTU communication parameters to give a device: baud rate, and parity with
 * stop bits (the four combinations the devices accept, in the same order as the settings panel).
 * It starts from the adapter's configured values, which the device answers at now. The caller
 * reads BaudRate, Parity and StopBits after OK.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmCfgModBusRtu : Form
    {
        public int BaudRate
        {
            get { return int.Parse(cbbBaudrate.SelectedItem.ToString()); }
        }

        public Parity Parity;
        public StopBits StopBits;

        public FrmCfgModBusRtu()
        {
            InitializeComponent();
            cbbBaudrate.SelectedIndex = cbbBaudrate.Items.IndexOf(Globals.cfg.configuration.modBusRTU.baudrate.ToString());
            cbbParity.SelectedIndex = NordeTiaCfg.ModBusRtuModeToCbbItemIndex(Globals.cfg.configuration.modBusRTU.parity, Globals.cfg.configuration.modBusRTU.stopbits);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (cbbBaudrate.SelectedIndex < 0 || cbbParity.SelectedIndex < 0)
            {
                MessageBox.Show(this, "Please select the baud rate and the parity first");
                return;
            }
            NordeTiaCfg.ModBusRtuModeFromCbbItemIndex(cbbParity.SelectedIndex, out Parity, out StopBits);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
