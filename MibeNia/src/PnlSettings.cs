/*
 * Lets the user edit the application's saved configuration and the shutdown-service settings, and
 * writes them back only when OK is pressed. LoadUIFromSettings copies Globals.cfg and a working
 * copy of Shutdown.settings into the controls. Close copies the controls back, checks the password
 * fields and notifies the owner through the stored callback, on the owner's thread when a context
 * was given. Shutdown edits stay in shutdownSettings until UpdateShutdownServiceSettings publishes
 * and saves them. A 500 ms timer keeps the service state label current. Log exports run on a
 * BackgroundWorker and report back through the same invoke pattern.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using MibeNia.Properties;

namespace MibeNia
{
    public partial class PnlSettings : UserControl
    {
        /// <summary>
        /// Owner notification with the changed flag; Close and DataLogCallback call it directly
        /// when callbackcontext is null, otherwise through callbackcontext.Invoke so it runs on the
        /// context's thread.
        /// </summary>
        private Callback_t callbackfunction;
        private ISynchronizeInvoke callbackcontext;
        /// <summary>
        /// Set only by btnOK_Click; Close saves the controls into the configuration only when it is
        /// true, and passes its value to the callback.
        /// </summary>
        private bool changed;
        /// <summary>
        /// One tooltip shared by every help icon, so each MouseLeave handler hides it for its own
        /// control only.
        /// </summary>
        private ToolTip tt;

        /// <summary>
        /// Shared by both export buttons, so only one CSV export can run at a time; cleared in
        /// LogExported once the worker reports back.
        /// </summary>
        private bool busyExporting;

        /// <summary>
        /// Serial settings as loaded from the configuration; Close overwrites them from the combo
        /// boxes before storing them.
        /// </summary>
        private int mbrtu_baudrate;
        private Parity mbrtu_parity;
        private StopBits mbrtu_stopbits;
        /// <summary>
        /// Time of the last handled operation radio event; rdbAct_CheckedChanged ignores events
        /// less than 500 ms after it.
        /// </summary>
        private DateTime lastActRdbChanged;

        /// <summary>
        /// Working copy of the shutdown-service settings built from Shutdown.settings; dialogs edit
        /// this object and it is only published by UpdateShutdownServiceSettings.
        /// </summary>
        private ShutdownSrvcInterface.Settings shutdownSettings;
        /// <summary>
        /// True when shutdownSettings or the start-on-boot box has edits that are not yet saved;
        /// Close and btnShutdownStop_Click save them when set.
        /// </summary>
        private bool shutdownChanged;
        /// <summary>
        /// Set while code changes chbShutdown or the radio buttons, so their handlers don't open
        /// dialogs for changes the user did not make.
        /// </summary>
        private bool chbShutdown_CheckedChanged_Skip;
        private bool rdbAct_CheckedChanged_Skip;

        public PnlSettings()
        {
            lastActRdbChanged = DateTime.Now;
            BasicConstructor();
        }

        /// <summary>
        /// When context is given, the owner's callback is marshalled through it; with null it is
        /// called on whatever thread calls Close.
        /// </summary>
        public PnlSettings(Callback_t callback, ISynchronizeInvoke context = null)
        {
            lastActRdbChanged = DateTime.Now;
            callbackfunction = callback;
            callbackcontext = context;
            BasicConstructor();
        }

        /// <summary>
        /// Order matters: shutdownSettings must exist before LoadUIFromSettings reads it, and
        /// controls must be created by InitializeComponent before they are filled.
        /// </summary>
        private void BasicConstructor()
        {
            lastActRdbChanged = DateTime.Now;
            shutdownSettings = new ShutdownSrvcInterface.Settings(Shutdown.settings);

            InitializeComponent();

            // Mono draws no text in a right-aligned NumericUpDown, so there these are left-aligned.
            if (Type.GetType("Mono.Runtime") != null)
                foreach (NumericUpDown nud in new[] { nudPollingInterval, nudDataLogInterval, nudDataLogSize, nudEventLogSize, nudPwdTimeout })
                    nud.TextAlign = HorizontalAlignment.Left;
            
            LoadUIFromSettings();

            // Loading sets chbShutdownStartOnBoot.Checked, whose handler marks shutdownChanged;
            // the flag is reset here so a freshly opened panel has no pending shutdown edits.
            shutdownChanged = false;

            // One 14×14 help image is shared by all five help icons; the eye icon starts as the
            // "show" image because the password boxes start masked.
            Image helpImage = Icons.ResizeImage(Resources.icon_help2_64x64_fs8, 14, 14);
            pcbHelpBaudrate.Image = helpImage;
            pcbHelpParity.Image = helpImage;
            pcbHelpShutdown.Image = helpImage;
            pcbDataLogHelp.Image = helpImage;
            pcbEventLogHelp.Image = helpImage;
            pcbPwdShow.Image = (Image)Icons.ResizeImage(Resources.icon_view_y_64x64_fs8, 14, 14);
            tt = new ToolTip();

            
        }

        /// <summary>
        /// Also run by Cancel to throw away unsaved edits in the controls. Numeric values pass
        /// through SetNud, so stored values outside a control's range are clamped instead of
        /// throwing.
        /// </summary>
        private void LoadUIFromSettings()
        {
            bool found = false;

            // Fills the port list from the system ports plus "DISABLED" before the saved port is
            // looked up.
            cbbModBusRtuPort_Click(null, null);
            // If the saved port is not in the list, it is added and the list re-sorted, and the
            // next pass finds it. A saved port that is absent at the moment therefore stays
            // selected instead of being lost.
            while (!found)
            {
                for (int i = 0; i < cbbModBusRtuPort.Items.Count; i++)
                {
                    if (Globals.cfg.configuration.modBusRTU.port.Equals(cbbModBusRtuPort.Items[i].ToString()))
                    {
                        cbbModBusRtuPort.SelectedIndex = i;
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    cbbModBusRtuPort.Items.Add(Globals.cfg.configuration.modBusRTU.port);
                    cbbModBusRtuPort.Sorted = true;
                }
            }
            // The configuration holds milliseconds and the control shows whole seconds; integer
            // division drops the rest, e.g. 2500 ms shows as 2 s.
            SetNud(nudPollingInterval, Globals.cfg.configuration.pollingInterval / 1000);
            mbrtu_baudrate = Globals.cfg.configuration.modBusRTU.baudrate;
            mbrtu_parity = Globals.cfg.configuration.modBusRTU.parity;
            mbrtu_stopbits = Globals.cfg.configuration.modBusRTU.stopbits;
            // Selects the matching baud rate text; when no item matches, the selection is left as
            // it was.
            for (int i = 0; i < cbbBaudrate.Items.Count; i++)
            {
                if (cbbBaudrate.Items[i].ToString().Equals(mbrtu_baudrate.ToString()))
                {
                    cbbBaudrate.SelectedIndex = i;
                    break;
                }
            }
            cbbParity.SelectedIndex = NordeTiaCfg.ModBusRtuModeToCbbItemIndex(mbrtu_parity, mbrtu_stopbits);

            chbDataLog.Checked = Globals.cfg.configuration.dataLog.enabled;
            SetNud(nudDataLogInterval, Globals.cfg.configuration.dataLog.pollingInterval);
            // Sizes are stored in bytes and shown in MB, e.g. 52428800 / 1048576 = 50.
            SetNud(nudDataLogSize, Globals.cfg.configuration.dataLog.maximumSize / 1048576);

            chbEventLog.Checked = Globals.cfg.configuration.eventLog.enabled;
            SetNud(nudEventLogSize, Globals.cfg.configuration.eventLog.maximumSize / 1048576);

            chbAlarmPopup.Checked = Globals.cfg.configuration.alarms.popup;
            clbAlarmMask.Items.Clear();
            // List item i stands for catalog alarm i, while its mask bit sits at
            // EcuAlarmFilteringIndex[i]. A checked item means the alarm is shown, so the stored
            // mask bit is inverted.
            for (int i = 0; i < Params.AlarmsCatalogTable.Length; i++)
            {
                int j = Params.EcuAlarmFilteringIndex[i];
                bool v = false;
                // Alarms whose index is beyond the stored mask list count as not masked and appear
                // checked.
                if (j < Globals.cfg.configuration.alarms.masked.Count)
                    v = Globals.cfg.configuration.alarms.masked[j];
                clbAlarmMask.Items.Add(Params.lang[Params.PUBLISHEDDATA_LANG_FIRST_ALARM + i], !v);
            }

            // Sets the checkbox under the skip flag so chbShutdown_CheckedChanged does not open
            // the settings dialog; the panel enable state is set by hand because the handler is
            // skipped.
            chbShutdown_CheckedChanged_Skip = true;
            chbShutdown.Checked = shutdownSettings.enabled;
            pnlShutdown.Enabled = chbShutdown.Checked;
            chbShutdown_CheckedChanged_Skip = false;
            chbShutdownStartOnBoot.Checked = shutdownSettings.startAtBoot;

            // Selects the radio button for the stored mode without opening the application dialog.
            rdbAct_CheckedChanged_Skip = true;
            UpdateShutdownSettingRdb();
            rdbAct_CheckedChanged_Skip = false;

            LoadShutdownServiceState();
        }

        /// <summary>
        /// Describes the saved channel (Shutdown.settings, not the unsaved working copy): the COM
        /// port unless it is empty or "DISABLED", otherwise "ip:port/slave", otherwise a fixed
        /// text.
        /// </summary>
        private string ChannelDesc()
        {
            if (Shutdown.settings.comPort != null && Shutdown.settings.comPort.Length > 0 && Shutdown.settings.comPort != "DISABLED")
                return Shutdown.settings.comPort;
            else if (Shutdown.settings.tcpIp != null && Shutdown.settings.tcpIp.Length > 0)
                return Shutdown.settings.tcpIp + ":" + Shutdown.settings.tcpPort + "/" + Shutdown.settings.comSlave;
            else
                return "Unknown channel";
        }

        /// <summary>
        /// Called at load and on every 500 ms timer tick. It maps the service state to the label
        /// text, then derives the Start/Stop button from that text.
        /// </summary>
        private void LoadShutdownServiceState()
        {
            if (shutdownSettings.enabled)
            {
                // Refreshes the service controller so ServiceRunning, ServiceInstalled and the
                // client state are current before they are read.
                try { Shutdown.ctrl.Refresh(); } catch (NotImplementedException) { } // Mono has no service manager
                if (Shutdown.ServiceRunning)
                {
                    switch (Shutdown.cli.data.state)
                    {
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED:
                        lblShutdownService.Text = "NOT RUNNING"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_NOT_FOUND:
                        lblShutdownService.Text = "NOT RUNNING (" + ChannelDesc() + " not found)"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_BUSY:
                        lblShutdownService.Text = "NOT RUNNING (" + ChannelDesc() + " busy)"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_INVALID:
                        lblShutdownService.Text = "NOT RUNNING (" + ChannelDesc() + " invalid)"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_TCP_INVALID:
                        lblShutdownService.Text = "NOT RUNNING (" + ChannelDesc() + " invalid)"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_ERROR:
                        lblShutdownService.Text = "NOT RUNNING (service error)"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER:
                        lblShutdownService.Text = "RUNNING (" + ChannelDesc() + ")"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED:
                        lblShutdownService.Text = "RUNNING (" + ChannelDesc() + ") and triggered"; break;
                    case ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN:
                        lblShutdownService.Text = "RUNNING (" + ChannelDesc() + ") and shutting PC down"; break;
                    default:
                        lblShutdownService.Text = "UNKNOWN"; break;
                    }
                }
                else if (Shutdown.ServiceInstalled)
                    lblShutdownService.Text = "NOT RUNNING";
                else
                    lblShutdownService.Text = "SERVICE MISSING!   Please reinstall " + Globals.AppName + "...";

                // "NOT RUNNING" must be tested first because it also contains "RUNNING". States
                // labelled "UNKNOWN" or "SERVICE MISSING" hide the button.
                if (lblShutdownService.Text.IndexOf("NOT RUNNING") >= 0)
                {
                    btnShutdownStop.Text = "Start";
                    btnShutdownStop.Visible = true;
                }
                else if (lblShutdownService.Text.IndexOf("RUNNING") >= 0)
                {
                    btnShutdownStop.Text = "Stop";
                    btnShutdownStop.Visible = true;
                }
                else
                {
                    btnShutdownStop.Visible = false;
                }
                // The label auto-sizes, so the button is moved to sit 3 pixels right of its
                // current text on each refresh.
                btnShutdownStop.Location = new System.Drawing.Point(lblShutdownService.Left + lblShutdownService.Width + 3, btnShutdownStop.Location.Y);
            }
            else
            {
                lblShutdownService.Text = "NOT RUNNING";
                btnShutdownStop.Visible = false;
            }
        }

        /// <summary>
        /// Clamps to the control's range, because setting NumericUpDown.Value outside
        /// Minimum..Maximum throws; e.g. 0 with Minimum 1 gives 1.
        /// </summary>
        private void SetNud(NumericUpDown nud, decimal value)
        {
            if (value < nud.Minimum)
                nud.Value = nud.Minimum;
            else if (value > nud.Maximum)
                nud.Value = nud.Maximum;
            else
                nud.Value = value;
        }

        /// <summary>
        /// Rebuilds the port list each time the combo is clicked, so ports plugged in after the
        /// panel opened appear. The current selection is kept, and re-added if its port has
        /// disappeared.
        /// </summary>
        private void cbbModBusRtuPort_Click(object sender, EventArgs e)
        {
            bool found = false;
            string selected = "";
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();

            // On the first call from LoadUIFromSettings nothing is selected, selected stays empty,
            // and no item gets selected here.
            if (cbbModBusRtuPort.SelectedItem != null)
                selected = cbbModBusRtuPort.SelectedItem.ToString();
            cbbModBusRtuPort.Items.Clear();
            cbbModBusRtuPort.Items.Add("DISABLED");
            for (int i = 0; i < ports.Length; i++)
                cbbModBusRtuPort.Items.Add(ports[i]);
            // Sorting puts "DISABLED" among the port names alphabetically, so item indexes are
            // only valid after this line.
            cbbModBusRtuPort.Sorted = true;
            if (selected.Length > 0)
            {
                // Same two-pass search as in LoadUIFromSettings: a missing name is added and
                // sorted in, and the next pass selects it.
                while (!found)
                {
                    for (int i = 0; i < cbbModBusRtuPort.Items.Count; i++)
                    {
                        if (selected.Equals(cbbModBusRtuPort.Items[i].ToString()))
                        {
                            cbbModBusRtuPort.SelectedIndex = i;
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        cbbModBusRtuPort.Items.Add(selected);
                        cbbModBusRtuPort.Sorted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Marks the edits to be saved; Close does the saving and the owner notification.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            changed = true;
            Close();
        }

        /// <summary>
        /// Reloads the controls from the stored configuration before closing, so the next display
        /// shows saved values; Close then reports false.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            LoadUIFromSettings();
            Close();
        }
        /// <summary>
        /// Saves only when changed is set. A password validation failure returns before the
        /// callback, so the panel stays open and nothing after the password block is saved.
        /// </summary>
        private void Close()
        {
            if (changed)
            {
                // The password section is saved only after btnAdvanced_Click enabled the panel,
                // i.e. after the current password was accepted.
                if (pnlAdvanced.Enabled)
                {
                    bool config_changed = false;
                    if (chbAdvPwdEnabled.Checked)
                    {
                        // Mismatched entries abort the whole save.
                        if (!txtPwd1.Text.Equals(txtPwd2.Text))
                        {
                            MessageBox.Show("The advanced operation password written in the relative fields don't match with each other.");
                            return;
                        }
                        // Protection cannot be switched on with no password: both the stored and
                        // the typed password empty is refused, while an empty field with a stored
                        // password keeps the stored one only if they compare equal.
                        if ((Globals.cfg.configuration.advancedOperations.password.Length == 0) && (txtPwd1.Text.Length == 0))
                        {
                            MessageBox.Show("A password must be specified in order to enable password protection for advanced operation.");
                            return;
                        }
                        // A new password replaces the whole AdvancedOperations object before the
                        // timeout comparison below runs against it.
                        if (!txtPwd1.Text.Equals(Globals.cfg.configuration.advancedOperations.password)) // password changed
                        {
                            Globals.cfg.configuration.advancedOperations = new NordeTiaCfg.AdvancedOperations();
                            Globals.cfg.configuration.advancedOperations.password = txtPwd1.Text;
                            config_changed = true;
                        }
                    }
                    else if (Globals.cfg.configuration.advancedOperations.password.Length != 0) // disabled
                    {
                        Globals.cfg.configuration.advancedOperations.password = "";
                        config_changed = true;
                    }
                    // The timeout is compared and saved whether or not protection is on, as whole
                    // seconds from the control.
                    if (nudPwdTimeout.Value != Globals.cfg.configuration.advancedOperations.timeout)
                    {
                        Globals.cfg.configuration.advancedOperations.timeout = (int)nudPwdTimeout.Value;
                        config_changed = true;
                    }
                    // Any password or timeout change refreshes advancedOpHash from the new values
                    // and expires the current password so it must be entered again.
                    if (config_changed)
                    {
                        Globals.cfg.configuration.advancedOpHash = Globals.cfg.configuration.advancedOperations.GetHash();
                        Globals.cfg.ExpireAdvancedOperationPassword();
                    }
                }
                // The control holds seconds and the configuration milliseconds, e.g. 5 → 5000.
                // Comm's abort-waits action is issued only when the value actually differs.
                if (Globals.cfg.configuration.pollingInterval != (int)(nudPollingInterval.Value * 1000))
                {
                    Globals.cfg.configuration.pollingInterval = (int)(nudPollingInterval.Value * 1000);
                    Comm.Do(new Comm.ActionAbortWaits(null, null), true);
                }

                // Converts the combo index back into parity and stop bits through NordeTiaCfg, the
                // reverse of the mapping used at load.
                NordeTiaCfg.ModBusRtuModeFromCbbItemIndex(cbbParity.SelectedIndex, out mbrtu_parity, out mbrtu_stopbits);
                mbrtu_baudrate = int.Parse(cbbBaudrate.SelectedItem.ToString());
                Globals.cfg.configuration.modBusRTU.port = cbbModBusRtuPort.SelectedItem.ToString();
                Globals.cfg.configuration.modBusRTU.baudrate = mbrtu_baudrate;
                Globals.cfg.configuration.modBusRTU.parity = mbrtu_parity;
                Globals.cfg.configuration.modBusRTU.stopbits = mbrtu_stopbits;
                Globals.cfg.configuration.dataLog.enabled = chbDataLog.Checked;
                // MB back to bytes; the control maximum 2047 keeps the product within int, since
                // 2047 × 1048576 = 2146435072.
                Globals.cfg.configuration.dataLog.maximumSize = (int)(nudDataLogSize.Value * 1048576);
                Globals.cfg.configuration.dataLog.pollingInterval = (int)nudDataLogInterval.Value;
                Globals.cfg.configuration.eventLog.enabled = chbEventLog.Checked;
                Globals.cfg.configuration.eventLog.maximumSize = (int)(nudEventLogSize.Value * 1048576);
                Globals.cfg.configuration.alarms.popup = chbAlarmPopup.Checked;

                // Writes each list item back to its mask index, inverting checked (shown) into
                // masked.
                for (int i = 0; i < Params.AlarmsCatalogTable.Length; i++)
                {
                    int j = Params.EcuAlarmFilteringIndex[i];
                    // Pads the mask list with false until index j exists; e.g. with Count 3 and j
                    // = 5, three entries are added (Count 6) before masked[5] is set.
                    while (j >= Globals.cfg.configuration.alarms.masked.Count)
                        Globals.cfg.configuration.alarms.masked.Add(false);
                    Globals.cfg.configuration.alarms.masked[j] = !clbAlarmMask.GetItemChecked(i);
                }

                // Always stored as false here, whatever its previous value.
                Globals.cfg.configuration.shutdown.pauseOnAvs = false;

                // When the service is running in an active state, the serial port is released
                // first; the release callback comReleaseCb sends START to the service, and a 5000
                // ms wait action follows, before the new settings are saved.
                if (shutdownChanged)
                {
                    try { Shutdown.ctrl.Refresh(); } catch (NotImplementedException) { } // Mono has no service manager
                    if (Shutdown.ServiceRunning)
                    {
                        if (Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER ||
                            Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED ||
                            Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN)
                        {
                            Comm.Do(new Comm.ActionReleaseSerial(new Comm.Action.Callback_t(comReleaseCb), this), true);
                            Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(5000)), true);
                        }
                    }
                    UpdateShutdownServiceSettings();
                }
            }
            // Reports the result to the owner. With a context the call goes through Invoke, and an
            // exception thrown there is swallowed so closing does not fail.
            if (callbackcontext == null)
            {
                callbackfunction(changed);
            }
            else
            {
                try
                {
                    callbackcontext.Invoke(callbackfunction, new object[] { changed });
                }
                catch (Exception)
                {

                }
            }

        }

        /// <summary>
        /// Registers the application for start at boot, publishes the working copy as
        /// Shutdown.settings and saves it. The flag is cleared even when saving fails, after the
        /// error message.
        /// </summary>
        private void UpdateShutdownServiceSettings()
        {
            // startAtBoot is taken from the checkbox here, so the true set by OpenShutdownSettings
            // lasts only if the box is checked.
            NordeTiaCfg.StartAppOnBoot(chbShutdownStartOnBoot.Checked);
            shutdownSettings.startAtBoot = chbShutdownStartOnBoot.Checked;
            Shutdown.settings = shutdownSettings;
            if (!Shutdown.Save())
                MessageBox.Show(this, "Error while saving shutdown settings!");
            shutdownChanged = false;
        }

        /// <summary>
        /// Opens the password section. The current password is asked for only when protection is
        /// on; null and false from the check both leave the section closed.
        /// </summary>
        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            chbAdvPwdEnabled.Checked = Globals.cfg.IsAdvancedOperationPasswordEnabled();
            bool? ok = chbAdvPwdEnabled.Checked ? Globals.cfg.CheckAdvancedOperationPassword(true, this, true) : true;
            if (ok == true)
            {
                pnlAdvanced.Visible = true;
                pnlAdvanced.Enabled = true;
                btnAdvanced.Visible = false;
                // The panel takes the button's place, and its fields are filled with the stored
                // password and timeout.
                pnlAdvanced.Location = btnAdvanced.Location;
                txtPwd1.Text = Globals.cfg.configuration.advancedOperations.password;
                txtPwd2.Text = Globals.cfg.configuration.advancedOperations.password;
                nudPwdTimeout.Value = Globals.cfg.configuration.advancedOperations.timeout;
            }
        }
        /// <summary>
        /// Enables the password fields only while protection is checked.
        /// </summary>
        private void chbAdvPwdEnabled_CheckedChanged(object sender, EventArgs e)
        {
            if (chbAdvPwdEnabled.Checked)
            {
                txtPwd1.Enabled = true;
                txtPwd2.Enabled = true;
                pcbPwdShow.Enabled = true;
                nudPwdTimeout.Enabled = true;
            }
            else
            {
                txtPwd1.Enabled = false;
                txtPwd2.Enabled = false;
                pcbPwdShow.Enabled = false;
                nudPwdTimeout.Enabled = false;
            }
            // Clearing PasswordChar makes pcbPwdShow_Click take its masking branch, so the fields
            // always end up masked with the "show" icon whenever protection is toggled.
            txtPwd1.PasswordChar = '\0';
            pcbPwdShow_Click(pcbPwdShow, null);
        }

        /// <summary>
        /// Clears the confirmation whenever the first field no longer matches it, forcing the user
        /// to retype it.
        /// </summary>
        private void txtPwd1_Leave(object sender, EventArgs e)
        {
            if (!txtPwd1.Text.Equals(txtPwd2.Text))
                txtPwd2.Text = "";
        }

        /// <summary>
        /// Reveals the baud rate and mode controls after the password check (skipped when
        /// protection is unchecked). The panel moves up to the button's place and both group boxes
        /// shrink by the freed height: in the designer layout diff = 42 − 14 = 28, so the group
        /// boxes go from 101 to 73 and from 157 to 129 pixels.
        /// </summary>
        private void btnModBusAdvanced_Click(object sender, EventArgs e)
        {
            bool? ok = chbAdvPwdEnabled.Checked ? Globals.cfg.CheckAdvancedOperationPassword(true, this, true) : true;
            if (ok == true)
            {
                Point orgpos = pnlModBusRtuAdvanced.Location;
                int diff = orgpos.Y - btnModBusAdvanced.Location.Y;
                pnlModBusRtuAdvanced.Visible = true;
                pnlModBusRtuAdvanced.Enabled = true;
                btnModBusAdvanced.Visible = false;
                pnlModBusRtuAdvanced.Location = btnModBusAdvanced.Location;
                grbModBusRtuAdvanced.Height -= diff;
                grbModBusRtu.Height -= diff;
            }
        }

        /// <summary>
        /// Shows the help text for whichever icon raised the event, 100 pixels to its left. It
        /// appears above the icon for baud rate and mode and below it for shutdown, for 3.5, 5 or
        /// 15 seconds.
        /// </summary>
        private void pcbHelpShowTT(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;

            if (sender.Equals(pcbHelpBaudrate))
                tt.Show("The default baudrate for ModBus RTU is 38400", (Control)sender, -100, -(((Control)sender).Height + 5), 3500);
            else if (sender.Equals(pcbHelpParity))
                tt.Show("The default mode for ModBus RTU is Even parity with 1 stop bit", (Control)sender, -100, -(((Control)sender).Height + 5), 5000);
            else if (sender.Equals(pcbHelpShutdown))
                tt.Show("This feature allows the PC to turn off when instructed by an external device." + Environment.NewLine +
                        "This is used to close windows properly when a device ends buffering because of low battery or time buffering expired.", (Control)sender, -100, ((Control)sender).Height + 5, 15000);
        }

        private void pcbHelpHideTT(object sender, EventArgs e)
        {
            if (!(sender is Control))
                return;
            tt.Hide((Control)sender);
        }

        /// <summary>
        /// Toggles between plain and masked text on both fields together and swaps the eye icon to
        /// match.
        /// </summary>
        private void pcbPwdShow_Click(object sender, EventArgs e)
        {
            if (txtPwd1.PasswordChar != '\0')
            {
                txtPwd1.PasswordChar = '\0';
                txtPwd2.PasswordChar = '\0';
                pcbPwdShow.Image = (Image)Icons.ResizeImage(Resources.icon_view_n_64x64_fs8, 14, 14);
            }
            else
            {
                txtPwd1.PasswordChar = '*';
                txtPwd2.PasswordChar = '*';
                pcbPwdShow.Image = (Image)Icons.ResizeImage(Resources.icon_view_y_64x64_fs8, 14, 14);
            }
        }

        private void chbDataLog_CheckedChanged(object sender, EventArgs e)
        {
            pnlDataLog.Enabled = chbDataLog.Checked;
        }

        private void chbEventLog_CheckedChanged(object sender, EventArgs e)
        {
            pnlEventLog.Enabled = chbEventLog.Checked;
        }

        /// <summary>
        /// The save dialog runs first; on OK the worker receives the file name with datalog = true
        /// and LogExported as its completion callback, invoked through this control. The button's
        /// text is kept in Tag and replaced by a busy image until LogExported restores it.
        /// </summary>
        private void btnDataLogExport_Click(object sender, EventArgs e)
        {
            if (busyExporting)
                return;
            System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV file (*.csv)|*.csv";
            saveFileDialog.FileName = "datalog.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.DoWork += new DoWorkEventHandler(logExport_DoWork);
                bgWorker.WorkerReportsProgress = false;
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(logExport_Completed);
                logDownloaderData data = new logDownloaderData(saveFileDialog.FileName, true, LogExported, this);
                busyExporting = true;
                this.btnDataLogExport.Image = global::MibeNia.Properties.Resources.idler01;
                this.btnDataLogExport.Tag = this.btnDataLogExport.Text;
                this.btnDataLogExport.Text = "";
                this.btnEventLogExport.Tag = this.btnEventLogExport.Text;
                bgWorker.RunWorkerAsync(data);
            }
        }

        /// <summary>
        /// Runs on the UI thread via the Invoke in logExport_Completed. It restores both export
        /// buttons from their Tag text, clears the busy flag and reports the result; the failure
        /// branch shows ex.Message.
        /// </summary>
        private void LogExported(bool success, Exception ex)
        {
            btnDataLogExport.Image = null;
            btnDataLogExport.Text = (string)btnDataLogExport.Tag;
            btnEventLogExport.Image = null;
            btnEventLogExport.Text = (string)btnEventLogExport.Tag;
            busyExporting = false;
            if (success)
                MessageBox.Show(this, Params.lang[3]);
            else
                MessageBox.Show(this, "Could not export to CSV." + Environment.NewLine + Environment.NewLine + ex.Message);
        }


        public delegate void Callback_t(bool changed);


        /// <summary>
        /// Runs on the worker thread. The argument object is also the result, so
        /// logExport_Completed can read the error stored in it.
        /// </summary>
        static void logExport_DoWork(object sender, DoWorkEventArgs e)
        {
            logDownloaderData arg = (logDownloaderData)e.Argument;
            e.Result = e.Argument;
            string csv;
            try
            {
                // Any old file is deleted first; if that fails the error is kept and no CSV is
                // built.
                File.Delete(arg.filename);
                arg.ex = null;
            }
            catch (Exception ex)
            {
                arg.ex = ex;
                return;
            }
            // Builds the whole CSV in memory from the data or event log, chosen by the datalog
            // flag, and writes it in one call.
            try
            {
                if (arg.datalog)
                    csv = LogData.CreateCsv();
                else
                    csv = LogEvent.CreateCsv();
                File.WriteAllText(arg.filename, csv);
                arg.ex = null;
            }
            catch (Exception ex)
            {
                arg.ex = ex;
            }
        }

        private static void logExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }

        /// <summary>
        /// Picks the error to report: one stored by logExport_DoWork comes before the worker's own
        /// error. Then it calls back directly, or through the stored context, swallowing exceptions
        /// from Invoke.
        /// </summary>
        private static void logExport_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            logDownloaderData arg = (logDownloaderData)e.Result;
            Exception ex = null;

            if (arg.ex != null)
                ex = arg.ex;
            else if (e.Error != null)
                ex = e.Error;

            if (arg.callcontext == null)
            {
                arg.callback(ex == null, ex);
            }
            else
            {
                try
                {
                    arg.callcontext.Invoke(arg.callback, new object[] { ex == null, ex });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Carries one export request to the worker and back: target file, which log, completion
        /// callback with its invoke context, and the error found.
        /// </summary>
        private class logDownloaderData
        {
            public Callback_t callback;
            public ISynchronizeInvoke callcontext;
            public string filename;
            public bool datalog;
            public Exception ex;
            public logDownloaderData(string filename, bool datalog, Callback_t callback = null, ISynchronizeInvoke callcontext = null)
            {
                this.filename = filename;
                this.callback = callback;
                this.callcontext = callcontext;
                this.datalog = datalog;
                this.ex = null;
            }
            /// <summary>
            /// Distinct from the outer Callback_t: it reports success plus the error, and inside
            /// this class Callback_t refers to this one.
            /// </summary>
            public delegate void Callback_t(bool success, Exception ex);
        }

        /// <summary>
        /// Clears the whole data log only after OK in the confirmation box.
        /// </summary>
        private void btnDataLogClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You are about to delete all the data log." + Environment.NewLine + "Are you sure to continue?",
                "Erase data log", MessageBoxButtons.OKCancel) == DialogResult.OK)
                LogData.AppLogDataClear();
        }

        private void btnEventLogClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You are about to delete all the event log." + Environment.NewLine + "Are you sure to continue?",
                "Erase event log", MessageBoxButtons.OKCancel) == DialogResult.OK)
                LogEvent.AppLogEventClear();
        }

        /// <summary>
        /// Same flow as the data log export, but with datalog = false and a default name of
        /// eventlog.csv.
        /// </summary>
        private void btnEventLogExport_Click(object sender, EventArgs e)
        {
            if (busyExporting)
                return;
            System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "CSV file (*.csv)|*.csv";
            saveFileDialog.FileName = "eventlog.csv";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                BackgroundWorker bgWorker = new BackgroundWorker();
                bgWorker.DoWork += new DoWorkEventHandler(logExport_DoWork);
                bgWorker.WorkerReportsProgress = false;
                bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(logExport_Completed);
                logDownloaderData data = new logDownloaderData(saveFileDialog.FileName, false, LogExported, this);
                busyExporting = true;
                this.btnEventLogExport.Image = global::MibeNia.Properties.Resources.idler01;
                this.btnEventLogExport.Tag = this.btnEventLogExport.Text;
                this.btnEventLogExport.Text = "";
                this.btnDataLogExport.Tag = this.btnDataLogExport.Text;
                bgWorker.RunWorkerAsync(data);
            }
        }

        /// <summary>
        /// Estimates how long the chosen log size lasts. The formula assumes 1 + 48 bytes per
        /// device per sample; e.g. 1 device, 10 s, 50 MB: 10 × 50 × 1048576 / 49 / 3600 = 2972
        /// hours, 123 days. With one device 1048576 / 49 ≈ 21400 samples per MB, the figure in the
        /// text.
        /// </summary>
        private void pcbDataLogHelpShowTT(object sender, EventArgs e)
        {
            int ndevices = Globals.cfg.devices.Count;
            int seconds = (int)nudDataLogInterval.Value;
            int memory = (int)nudDataLogSize.Value;
            // The long casts avoid int overflow; with no devices the divisor is 1, and even 3600 s
            // × 2047 MB gives 2146435072 hours, which still fits int.
            int hours = (int)((long)seconds * (long)memory * 1024 * 1024 / (1 + (4 + 11 * 4) * ndevices) / 3600);
            tt.Show(
                "Each MB of data log contains roughly 21400 samples." + Environment.NewLine +
                "For a " + ndevices + " device" + (ndevices > 1 ? "s" : "") + " network sampled every " + seconds + " seconds," + Environment.NewLine +
                memory + " MB of space will be used in " + hours + " hours (" + hours / 24 + " days)." + Environment.NewLine +
                "The data log is configured as a circular buffer so that when space is over," + Environment.NewLine +
                "new samples will overwrite old ones and the logging will keep going indefinetly.",
                pcbDataLogHelp, pcbDataLogHelp.Width, pcbDataLogHelp.Height, 30000);
        }

        private void pcbDataLogHelpHideTT(object sender, EventArgs e)
        {
            tt.Hide(pcbDataLogHelp);
        }

        /// <summary>
        /// Event estimate is 20000 events per MB, e.g. 50 MB → 1000000 events; the maximum 2047 ×
        /// 20000 fits int.
        /// </summary>
        private void pcbEventLogHelpShowTT(object sender, EventArgs e)
        {
            int memory = (int)nudEventLogSize.Value;
            tt.Show(
                "Each MB of data log contains roughly 20000 events." + Environment.NewLine +
                memory + " MB of space will contain " + (memory * 20000).ToString() + " events." + Environment.NewLine +
                "The event log is configured as a circular buffer so that when space is over," + Environment.NewLine +
                "new events will overwrite old ones and the logging will keep going indefinetly.",
                pcbEventLogHelp, pcbEventLogHelp.Width, pcbEventLogHelp.Height, 30000);
        }

        private void pcbEventLogHelpHideTT(object sender, EventArgs e)
        {
            tt.Hide(pcbEventLogHelp);
        }

        /// <summary>
        /// After the password check, edits a copy in FrmShutdown. On OK the result replaces
        /// shutdownSettings and is forced to enabled, shutdownNoStop false and startAtBoot true,
        /// and marked unsaved. Returns false on a refused password or a cancelled dialog.
        /// </summary>
        private bool OpenShutdownSettings()
        {
            bool? ok = Globals.cfg.CheckAdvancedOperationPassword(false, this, true);
            if ((ok == true) && ok.HasValue)
            {
                FrmShutdown frm = new FrmShutdown(shutdownSettings);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    shutdownSettings = frm.settings;
                    shutdownSettings.enabled = true;
                    shutdownSettings.shutdownNoStop = false;
                    shutdownSettings.startAtBoot = true;
                    shutdownChanged = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checking the box opens the device settings, and a refused or cancelled dialog unchecks
        /// it again under the skip flag. Unchecking only clears enabled in the working copy. Either
        /// way the panel follows the box and the change is marked unsaved.
        /// </summary>
        private void chbShutdown_CheckedChanged(object sender, EventArgs e)
        {
            if (chbShutdown_CheckedChanged_Skip)
                return;
            if (chbShutdown.Checked)
            {
                if (!OpenShutdownSettings())
                {
                    chbShutdown_CheckedChanged_Skip = true;
                    chbShutdown.Checked = false;
                    chbShutdown_CheckedChanged_Skip = false;
                }
            }
            else
            {
                shutdownSettings.enabled = false;
            }
            pnlShutdown.Enabled = chbShutdown.Checked;
            shutdownChanged = true;
        }

        private void btnShutdown_Click(object sender, EventArgs e)
        {
            OpenShutdownSettings();
        }
        
        /// <summary>
        /// Runs when Comm has released the serial port, so the service can take the port once it is
        /// started.
        /// </summary>
        private void comReleaseCb(Comm.Action action)
        {
            Shutdown.cli.Send(ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd.ASSC_START);
        }

        /// <summary>
        /// Pending shutdown edits are saved first, so a started service uses them. The button text
        /// set by LoadShutdownServiceState decides between Start and Stop.
        /// </summary>
        private void btnShutdownStop_Click(object sender, EventArgs e)
        {
            if (shutdownChanged)
                UpdateShutdownServiceSettings();

            if (btnShutdownStop.Text.Equals("Start"))
            {
                if (DialogResult.OK == MessageBox.Show(
                    "The shutdown service will gain access to the COM port and " +
                    Globals.AppName + " won't be able to access ModBus RTU devices while the service is running. Also, any ModBus TCP device that is configured to be used by the shutdown service won't be accessible from " + 
                    Globals.AppName + "." + Environment.NewLine + Environment.NewLine + "Do you want to continue?",
                    "COM port / ModBUS TCP contention", MessageBoxButtons.OKCancel))
                {
                    // After confirmation, the port is released before the START command is sent
                    // from comReleaseCb, followed by a 5000 ms wait action.
                    Comm.Do(new Comm.ActionReleaseSerial(new Comm.Action.Callback_t(comReleaseCb), this), true);
                    Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(5000)), true);
                }
            }
            else
            {
                // Stop is sent straight to the service; the label updates on a later timer tick.
                Shutdown.cli.Send(ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd.ASSC_STOP);
            }
        }

        /// <summary>
        /// Fires every 500 ms while enabled (designer setting), keeping the service label and
        /// button current.
        /// </summary>
        private void tmrShutdown_Tick(object sender, EventArgs e)
        {
            LoadShutdownServiceState();
        }

        private void chbShutdownStartOnBoot_CheckedChanged(object sender, EventArgs e)
        {
            shutdownChanged = true;
        }

        /// <summary>
        /// Mode 0 (turn off PC) needs no application, so it is stored directly. Modes 1 to 3 open
        /// FrmShutdownApp filled from the current path, arguments and duration, and store its
        /// values only on OK.
        /// </summary>
        private bool OpenShutdownAppSettings(int mode)
        {
            bool? ok = Globals.cfg.CheckAdvancedOperationPassword(false, this, true);
            if ((ok == true) && ok.HasValue)
            {
                if (mode == 0)
                {
                    shutdownSettings.mode = 0;
                    shutdownChanged = true;
                    return true;
                }
                FrmShutdownApp frm = new FrmShutdownApp(mode, shutdownSettings.apppath, shutdownSettings.appargs, shutdownSettings.appduration);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    shutdownSettings.mode = mode;
                    shutdownSettings.apppath = frm.apppath;
                    shutdownSettings.appargs = frm.appargs;
                    shutdownSettings.appduration = frm.appdelay;
                    shutdownChanged = true;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Wired to both CheckedChanged and Click of every operation radio button, so one click
        /// arrives more than once. Only events that leave the sender checked count, and the 500 ms
        /// gap since lastActRdbChanged drops the repeats.
        /// </summary>
        private void rdbAct_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbAct_CheckedChanged_Skip)
                return;
            if (((RadioButton)sender).Checked)
            {
                if (DateTime.Now.Subtract(lastActRdbChanged).TotalMilliseconds > 500)
                {
                    // Maps the sender to the stored mode: Off 0, App 1, AppOff 2, AppWaitOff 3.
                    int mode = 0;
                    if (sender == rdbActApp)
                        mode = 1;
                    else if (sender == rdbActAppOff)
                        mode = 2;
                    else if (sender == rdbActAppWaitOff)
                        mode = 3;
                    // Stamped before the dialog as well as after it, so events raised while the
                    // dialog closes, or right after a long dialog, are ignored.
                    lastActRdbChanged = DateTime.Now;
                    if (!OpenShutdownAppSettings(mode))
                    {
                        // On refusal or cancel the button is unchecked and the stored mode is
                        // re-selected without triggering this handler again.
                        rdbAct_CheckedChanged_Skip = true;
                        ((RadioButton)sender).Checked = false;
                        UpdateShutdownSettingRdb();
                        rdbAct_CheckedChanged_Skip = false;
                    }
                    lastActRdbChanged = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Selects the radio button for the stored mode; any value outside 0 to 3 leaves the
        /// buttons as they are.
        /// </summary>
        private void UpdateShutdownSettingRdb()
        {
            if (shutdownSettings.mode == 0)
                rdbActOff.Checked = true;
            else if (shutdownSettings.mode == 1)
                rdbActApp.Checked = true;
            else if (shutdownSettings.mode == 2)
                rdbActAppOff.Checked = true;
            else if (shutdownSettings.mode == 3)
                rdbActAppWaitOff.Checked = true;
        }
        /// <summary>
        /// Used as PnlLog's close callback: it reports false (nothing changed) to this panel's
        /// owner, directly or through its context.
        /// </summary>
        void DataLogCallback()
        {
            if (callbackcontext == null)
            {
                callbackfunction(false);
            }
            else
            {
                try
                {
                    callbackcontext.Invoke(callbackfunction, new object[] { false });
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// Opens the data log viewer only when the callback context is the main form, which hosts
        /// the viewer panel; otherwise the click does nothing.
        /// </summary>
        private void btnDataLogShow_Click(object sender, EventArgs e)
        {
            if (callbackcontext is FrmMain)
            {
                PnlLog pnlLog = new PnlLog(DataLogCallback, callbackcontext);
                ((FrmMain)callbackcontext).OpenCustomPanel(pnlLog);
            }
        }
    }
}
