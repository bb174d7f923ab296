/*
 * Asks for the IP address, port and slave ID(s) of a Modbus TCP device to add. Several slave IDs
 * can be typed separated by commas or spaces; Search probes the given address for slaves and puts
 * the checked ones into txtSlaveId. The caller reads the three text boxes after OK.
 */
using System;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmCfgModBusTcp : Form
    {
        public FrmCfgModBusTcp(string ip, int port, string slave)
        {
            InitializeComponent();
            txtIp.Text = ip;
            txtPort.Text = port.ToString();
            txtSlaveId.Text = slave;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            ushort port;
            if (!ushort.TryParse(txtPort.Text, out port))
            {
                MessageBox.Show(this, "Please enter a valid port first");
                return;
            }
            FrmCfgModBusSearch frm = new FrmCfgModBusSearch(txtIp.Text, port);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                txtSlaveId.Text = frm.Slaves;
            }
        }
    }
}
