/*
 * Probes Modbus slave IDs one at a time, in sequence, through Comm, and lists every ID that
 * answered as a checked item. Each probe's callback starts the next one, so only one search is in
 * flight at a time, and the chain stops after ID 32. On OK the checked IDs are joined into a
 * comma-separated string that the caller reads through Slaves.
 */
using System;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmCfgModBusSearch : Form
    {
        public string Slaves
        {
            get { return this.slaves; }
        }
        string ip;
        ushort port;
        /// <summary>
        /// Built only in btnOk_Click; it stays empty unless the dialog closes with OK.
        /// </summary>
        public string slaves;
        /// <summary>
        /// The last ID handed to a probe; it is also what SearchCycleCompleted adds to the list.
        /// </summary>
        byte cslave;

        /// <summary>
        /// Leaves ip null and port 0 for the search action; the probes start at slave + 1.
        /// </summary>
        public FrmCfgModBusSearch(byte slave = 0)
        {
            InitializeComponent();
            ip = null;
            port = 0;
            slaves = "";
            cslave = slave;
        }

        /// <summary>
        /// Port 502 is the standard Modbus TCP port.
        /// </summary>
        public FrmCfgModBusSearch(string ip, ushort port = 502, byte slave = 0)
        {
            InitializeComponent();
            slaves = "";
            this.ip = ip;
            this.port = port;
            cslave = slave;
        }

        private void txtSlaveId_KeyDown(Object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOk_Click(sender, EventArgs.Empty);
            }
        }

        private void SearchNext()
        {
            // The next ID is probed only while cslave is below 32, so a start of 0 probes IDs 1 to
            // 32.
            if (cslave < 32)
            {
                pb.Value = cslave;
                cslave++;
                Comm.Do(new Comm.ActionSearchDev(cslave, ip, port, SearchCycleCompleted, this), true, 0);
            }
            else
            {
                // Routine end
                pb.Visible = false;
                // When the scan ends, the list grows down over the hidden progress bar's space.
                clbDevices.Height = pb.Height + pb.Top - clbDevices.Top;
            }
        }

        private void SearchCycleCompleted(Comm.Action actionReported)
        {
            if ((actionReported is Comm.ActionSearchDev) && (((Comm.ActionSearchDev)actionReported).result == IxrilorResult.SUCCESS))
            {
                //Slave added
                clbDevices.Items.Add("Slave ID = " + cslave.ToString(), true);
            }

            // The next probe starts whether or not this one answered, so one silent slave does not
            // stop the scan.
            SearchNext();
        }

        private void FrmCfgModBusRtuSearch_Load(Object sender, EventArgs e)
        {
            // Starts the chain as soon as the form loads; the rest of the scan runs from the Comm
            // callbacks.
            SearchNext();
            pb.Value = 0;
            pb.Minimum = 0;
            pb.Maximum = 32;
        }

        private void btnOk_Click(Object sender, EventArgs e)
        {
            for(int i = 0; i < clbDevices.CheckedItems.Count; i++)
            {
                String dev = clbDevices.CheckedItems[i].ToString();

                if(slaves.Length != 0)
                {
                    slaves += ", ";
                }

                // Keeps the text after " = ", so items "Slave ID = 3" and "Slave ID = 7" give "3,
                // 7".
                slaves += dev.Substring(dev.IndexOf(" = ") + 3);
            }

            // If nothing is checked, slaves stays empty and the dialog stays open.
            if (slaves.Length > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                MessageBox.Show("Please select at least one slave first");
            }
        }

        private void btnCancel_Click(Object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
