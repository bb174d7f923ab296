/*
 * Asks for the application the shutdown service launches when the device requests a shutdown:
 * its path, its arguments and, in the modes that turn the PC off after it, the delay. Modes:
 * 1 launch the application only; 2 launch it and turn the PC off appdelay seconds later; 3 launch
 * it and turn the PC off once it exits, waiting at most appdelay tenths of a second. The caller
 * reads apppath, appargs and appdelay after OK.
 */
using System;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmShutdownApp : Form
    {
        public string apppath
        {
            get { return txtPath.Text; }
        }

        public string appargs
        {
            get { return txtArgs.Text; }
        }

        public int appdelay
        {
            get
            {
                // Mono leaves a first digit typed into a box out of Value: the typed text is taken,
                // within the box's limits, as Windows takes it.
                decimal typed;
                if (decimal.TryParse(nudDelay.Text, out typed))
                    nudDelay.Value = Math.Max(nudDelay.Minimum, Math.Min(nudDelay.Maximum, typed));
                return (int)nudDelay.Value;
            }
        }

        public FrmShutdownApp(int mode, string path, string args, int duration)
        {
            InitializeComponent();
            txtPath.Text = path;
            txtArgs.Text = args;
            nudDelay.Value = Math.Max(nudDelay.Minimum, Math.Min(nudDelay.Maximum, duration));
            if (mode == 2)
            {
                lblDelay.Text = "Turn off PC after (seconds):";
            }
            else if (mode == 3)
            {
                lblDelay.Text = "Longest wait for the application to exit (tenths of a second):";
            }
            else
            {
                lblDelay.Visible = false;
                nudDelay.Visible = false;
            }
        }
    }
}
