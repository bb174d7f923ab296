/*
 * Asks for the slave ID(s) of a Modbus RTU device to add on the configured serial adapter. Several
 * slave IDs can be typed separated by commas or spaces; Search probes the bus for slaves and puts
 * the checked ones into txtSlaveId. The caller reads txtSlaveId after OK.
 */
using System;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmCfgModBusRtuD : Form
    {
        public FrmCfgModBusRtuD(string slave)
        {
            InitializeComponent();
            txtSlaveId.Text = slave;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            FrmCfgModBusSearch frm = new FrmCfgModBusSearch();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                txtSlaveId.Text = frm.Slaves;
            }
        }
    }
}
