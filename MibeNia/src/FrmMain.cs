/*
 * Main window of the monitor: it keeps a tree of configured devices in step with Globals.cfg,
 * shows one detail panel at a time in the right half of scMain and drives the polling loop.
 * Polling is a chain queued on Comm. PollingCycleCompleted queues a wait until the next poll time,
 * one poll action per device and a callback to itself. PollCb folds each device's result into
 * flags, which the next completion turns into status-bar text. Shutdown-service state arrives
 * through ShutdownRcvd and appears as status text, tray tooltip and balloons. Closing, minimizing
 * and the tray menu work together through performExit and skipResize, so the window can hide in
 * the tray instead of exiting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;
using System.Threading;
using ZedGraph;
using System.Runtime.InteropServices;

namespace MibeNia
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Moment the PC is expected to turn off. It is set when the shutdown service enters the
        /// triggered state and read by the countdowns in the balloon and the tray tooltip.
        /// </summary>
        DateTime expectedTurnOffDT = DateTime.Now;
        /// <summary>
        /// Panel hosted in scMain.Panel2 besides the guide, or null when none is open; UpdateUI
        /// forwards data updates to it when it implements IDataAware.
        /// </summary>
        Control currentPanel = null;
        /// <summary>
        /// True from the moment the next poll time is computed until the first poll result of the
        /// following cycle, so PollCb stamps lastPollingTime only once per cycle.
        /// </summary>
        bool lastPollingTimeUpdate = false;
        /// <summary>
        /// Time the first poll result of the current cycle arrived; the next cycle is scheduled
        /// pollingInterval after it, and the poll-duration average is measured from it.
        /// </summary>
        DateTime lastPollingTime = DateTime.Now;
        /// <summary>
        /// Running average in milliseconds in which each new sample gets half the weight.
        /// </summary>
        double pollDurationAverage = 0;
        /// <summary>
        /// Cleared when the next poll time is computed (only if devices exist) and set by PollCb on
        /// any successful reply.
        /// </summary>
        bool lastPollHadSuccesses = false;
        /// <summary>
        /// Cleared when the next poll time is computed and set by PollCb on any failed poll.
        /// </summary>
        bool lastPollHadErrors = false;
        /// <summary>
        /// IP of a ModBus TCP device whose poll returned CONFLICT. CheckModBusConnection shows it
        /// once and resets it to null, so the warning lasts only while conflicts keep being
        /// reported.
        /// </summary>
        string SomeTcpPollingConflicted = null;
        /// <summary>
        /// Last values entered in the add-device dialogs, passed back to prefill them the next time
        /// a device is added.
        /// </summary>
        string lastModBusTcpIp = "192.168.1.100";
        int lastModBusTcpPort = 502;
        string lastModBusTcpSlave = "1";
        string lastModBusRtuSlave = "1";
        Image iconAlarm16x16 = null;
        NotifyIcon trayIcon = null;
        /// <summary>
        /// Last non-minimized window state, restored when the window comes back from the tray.
        /// </summary>
        FormWindowState previousWindowState = FormWindowState.Normal;
        /// <summary>
        /// Set while MinimizeToTray or RestoreFromTray change window properties, so the Resize
        /// events they raise don't start another minimize or restore.
        /// </summary>
        bool skipResize = false;
        /// <summary>
        /// How the user chose to exit; FrmMain_FormClosing uses it to decide whether a close
        /// becomes a minimize and which command goes to the shutdown service.
        /// </summary>
        enum eExitMode
        {
            /// <summary>
            /// No exit chosen from the tray menu: a user close becomes a minimize while the service
            /// is active, and any other close sends ASSC_START.
            /// </summary>
            NONE,
            /// <summary>
            /// Exit while the service is not enabled, not running or not yet polled; no command is
            /// sent.
            /// </summary>
            NORMAL,
            /// <summary>
            /// User chose to keep or start the service; ASSC_START is sent on close.
            /// </summary>
            SRVC_ON,
            /// <summary>
            /// User chose to stop the service; ASSC_STOP is sent on close.
            /// </summary>
            SRVC_OFF
        }
        eExitMode performExit = eExitMode.NONE;
        bool socNoCapInfoCheck = false;
        bool socNoCapInfoShown = false;
        /// <summary>
        /// Last state for which ShowShutdownServiceBaloon ran; ShutdownRcvd compares each incoming
        /// state with it so balloons appear only on changes.
        /// </summary>
        ShutdownSrvcInterface.eIxrilorShutdownSrvcState lastShutdownState = ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_NOT_POLLED;

        /// <summary>
        /// The guide stays in scMain.Panel2 for the window's lifetime: PanelCloseAll never removes
        /// it and only toggles its visibility.
        /// </summary>
        PnlGuide pnlGuide = null;

        /// <summary>
        /// Tag of every device node. DeviceSelect and the button handlers cast node tags to this
        /// type without checking, so nodes must be created through AddDevice.
        /// </summary>
        class TreeViewDevicesTag
        {
            public NordeTiaCfg.Device dev;
            /// <summary>
            /// When true, the next UpdateUI redraws the node even if its icon index hasn't changed;
            /// AddDevice sets it so new nodes get their text and colour on the first refresh.
            /// </summary>
            public bool forceDevStatusChange;
            public TreeViewDevicesTag(NordeTiaCfg.Device dev, bool forceDevStatusChange)
            {
                this.dev = dev;
                this.forceDevStatusChange = forceDevStatusChange;
            }
        }

        public FrmMain()
        {
            // The "-minimized" argument, matched regardless of case, starts the window hidden in
            // the tray.
            bool windowMinimized = false;
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                if (arg.ToLower().Equals("-minimized"))
                    windowMinimized = true;
            }
            if (windowMinimized)
                Hide();

            InitializeComponent();

            Version v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // The title gets the major version and the minor version padded to two digits; version
            // 1.5 gives " - v.1.05".
            Text = this.Text + " - v." + v.Major + "." + v.Minor.ToString("D2");

            // The tray icon is created before MinimizeToTray because that call removes the taskbar
            // button, leaving the tray icon as the way to restore the window.
            CreateTrayIcon();
            if (windowMinimized)
            {
                Hide();
                MinimizeToTray();
                // Application.Run shows the form again; Mono raises no Resize for the minimized
                // state, so the first show moves it to the tray once more.
                Shown += delegate { MinimizeToTray(); };
            }
            // if window is bigger than the screen it's displayed on, make it fit
            if (this.Width > System.Windows.Forms.Screen.FromControl(this).WorkingArea.Width)
                this.Width = System.Windows.Forms.Screen.FromControl(this).WorkingArea.Width;

            // Reduced alarm icon shared by the comm and shutdown status labels for warnings.
            iconAlarm16x16 = Icons.ResizeImage(Icons.Alarm, 14, 14);

            pnlGuide = new PnlGuide();

            // A ToolStripItem has one owner at a time, so adding the three add-device items to
            // cmsAdd right after tsmiAdd moves them there. btnAdd_MouseDown and ShowContextMenu
            // take them back into whichever menu is about to open when it doesn't own them; Mono
            // leaves them listed in both menus, so both lists are cleared first.
            tsmiAdd.DropDownItems.AddRange(new ToolStripItem[] { tsmiAddModBusRtu, tsmiModBusTcp, tsmiSnmp });
            cmsAdd.Items.AddRange(new ToolStripItem[] { tsmiAddModBusRtu, tsmiModBusTcp, tsmiSnmp });
            btnSettings.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_settings_64x64_fs8, 16, 16);
            btnLog.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_log_64x64_fs8, 16, 16);
            btnUp.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_up_64x64_fs8, 16, 16);
            btnDown.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_down_64x64_fs8, 16, 16);
            btnAdd.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_plus_128x128_fs8, 16, 16);
            btnRemove.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_minus_128x128_fs8, 16, 16);

            // Registers for shutdown-service updates, then applies the current data at once so the
            // status label and tray tooltip are set before any update arrives.
            Shutdown.AssociateCallback(ShutdownRcvd);
            ShutdownRcvd(false, Shutdown.cli.data);

            tvDevices.BeginUpdate();
            tvDevices.ImageList = Icons.ilIxrilorDevs.il;
            tvDevices.ExpandAll();
            tvDevices.EndUpdate();

            // Later configuration changes rebuild the tree through ConfigurationChanged; CfgApply
            // runs here once for the configuration already loaded.
            Globals.cfg.NotifyMeOnChange(ConfigurationChanged, this);
            CfgApply(Globals.cfg);

            // initialize last known settings with the first device configured (if any)
            foreach (NordeTiaCfg.Device d in Globals.cfg.devices)
            {
                // Each matching device overwrites the remembered values, so they end up taken from
                // the last RTU and the last TCP device in the list; a device whose address can't
                // be read is skipped by the empty catch.
                try
                {
                    if (d.protocol == NordeTiaCfg.Protocol.ModBusRTU)
                        lastModBusRtuSlave = d.address;
                    else if (d.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                    {
                        lastModBusTcpIp = d.GetIpModBusTCP();
                        lastModBusTcpPort = d.GetPortModBusTCP();
                        lastModBusTcpSlave = d.GetAddressModBusTCP().ToString();
                    }
                }
                catch (Exception) { }
            }

            // Opening the guide through OpenPanel adds it to Panel2 once. PanelCloseAll then keeps
            // it, clears currentPanel and shows it only when no device is configured.
            OpenPanel(pnlGuide);
            PanelCloseAll(true);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Starts the polling chain. Null means no action is reported, and the call queues the
            // first wait, the polls and the callback whose completion queues the next cycle.
            PollingCycleCompleted(null);
        }

        /// <summary>
        /// Creates the tray icon on the first call and only makes it visible afterwards; it takes
        /// the window's icon, title and the cmsTray menu.
        /// </summary>
        private void CreateTrayIcon()
        {
            if (trayIcon == null)
            {
                trayIcon = new NotifyIcon();
                trayIcon.Icon = this.Icon;
                trayIcon.ContextMenuStrip = cmsTray;
                trayIcon.Text = this.Text;
                trayIcon.DoubleClick += new EventHandler(trayIcon_DoubleClick);
                // Hovering refreshes the tooltip while the service is triggered, so the countdown
                // is current.
                trayIcon.MouseMove += new MouseEventHandler(trayIcon_MouseMove);
            }

            trayIcon.Visible = true;
        }

        /// <summary>
        /// Hides the window and its taskbar button; with the shutdown service enabled, a balloon
        /// repeats its last known state.
        /// </summary>
        private void MinimizeToTray()
        {
            skipResize = true;

            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;
            Visible = false;

            if (Shutdown.settings.enabled)
                ShowShutdownServiceBaloon(lastShutdownState);

            skipResize = false;
        }

        /// <summary>
        /// Reverses MinimizeToTray by showing the taskbar button and the window, then activating it
        /// and bringing it to the foreground.
        /// </summary>
        private void RestoreFromTray()
        {
            skipResize = true;

            ShowInTaskbar = true;
            base.Show();
            // Only a minimized window gets its remembered state back; a window that is already
            // normal or maximized keeps its state.
            if (WindowState == FormWindowState.Minimized)
                WindowState = previousWindowState;

            Visible = true;
            Activate();

            SetForegroundWindow(this.Handle);

            skipResize = false;
        }

        /// <summary>
        /// Win32 call used by RestoreFromTray to bring the restored window in front of other
        /// windows.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        private void trayIcon_MouseMove(object sender, MouseEventArgs e)
        {
            if (lastShutdownState == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED)
                TrayIconUpdateState(lastShutdownState);
        }

        private void trayIcon_DoubleClick(object sender, EventArgs e)
        {
            RestoreFromTray();
        }

        /// <summary>
        /// The argument is ignored and Globals.cfg is applied instead.
        /// </summary>
        private void ConfigurationChanged(NordeTiaCfg cfg)
        {
            CfgApply(Globals.cfg);
        }

        /// <summary>
        /// Lets the shutdown settings align their COM settings, then reopens the RTU port with the
        /// configured parameters. Exceptions are swallowed and CheckModBusConnection rebuilds the
        /// comm label from Comm.ModBusRtuConnectionError either way.
        /// </summary>
        private void UpdateModBusRTU()
        {
            try
            {
                Shutdown.AlignComSettings();

                Comm.ModBusRTUChange(Globals.cfg.configuration.modBusRTU.port,
                    Globals.cfg.configuration.modBusRTU.baudrate,
                    Globals.cfg.configuration.modBusRTU.parity,
                    Globals.cfg.configuration.modBusRTU.stopbits);
                tssComm.Text = "";
                tssComm.Image = null;
            }
            catch (Exception)
            {
            }

            CheckModBusConnection();
        }

        /// <summary>
        /// An imgIndex of -1 takes the device's own icon from Icons.ilIxrilorDevs.
        /// </summary>
        private void AddDevice(TreeNodeCollection parent, string name, int imgIndex, NordeTiaCfg.Device dev)
        {
            TreeNode tn = parent.Add(name);
            if (imgIndex == -1)
                imgIndex = Icons.ilIxrilorDevs.GetIndex(dev);
            tn.ImageIndex = imgIndex;
            tn.SelectedImageIndex = imgIndex;
            tn.Tag = new TreeViewDevicesTag(dev, true);
        }

        /// <summary>
        /// The panel is built between AppDevListOpen and AppDevListClose, the same pairing UpdateUI
        /// uses around device access; every open must be matched by a close.
        /// </summary>
        private void OpenDevicePanel()
        {
            if (tvDevices.SelectedNode == null)
                return;

            NordeTiaCfg.AppDevListOpen();
            NordeTiaCfg.Device dev = ((TreeViewDevicesTag)tvDevices.SelectedNode.Tag).dev;
            var pnlDevice = new PnlDevice(dev);
            NordeTiaCfg.AppDevListClose();
            pnlDevice.CloseRequest += new EventHandler(PnlDeviceClose);
            // Clearing the previous panel first keeps at most one panel besides the guide in
            // Panel2.
            PanelCloseAll(true);
            OpenPanel(pnlDevice);

            // UpdateUI pushes the current data to the new panel and refreshes the tree nodes.
            UpdateUI(); // to configure alarm visualization
        }

        void PnlDeviceClose(object sender, object args)
        {
            PanelCloseAll();
        }

        /// <summary>
        /// Removes and disposes every control in Panel2 except the guide, then shows the guide only
        /// if the device list is empty. Layout of the form, scMain and Panel2 is suspended around
        /// the removal and resumed in reverse order.
        /// </summary>
        void PanelCloseAll(bool openingPanelsLater = false)
        {
            SuspendLayout();
            scMain.SuspendLayout();
            scMain.Panel2.SuspendLayout();

            foreach (Control c in scMain.Panel2.Controls)
            {
                if (c != pnlGuide)
                {
                    scMain.Panel2.Controls.Remove(c);
                    c.Dispose();
                }
            }

            if (Globals.cfg.devices.Count == 0)
                pnlGuide.Visible = true;
            else
                pnlGuide.Visible = false;

            currentPanel = null;

            scMain.Panel2.ResumeLayout();
            scMain.ResumeLayout(false);
            ResumeLayout();
        }

        /// <summary>
        /// Adds ctrl docked to Panel2 and makes it currentPanel. The caller must have emptied
        /// Panel2 first, since the previous panel is not removed here.
        /// </summary>
        void OpenPanel(Control ctrl)
        {
            SuspendLayout();
            scMain.Panel2.SuspendLayout();
            scMain.SuspendLayout();

            // Panel2 stays hidden while ctrl is docked and laid out, and ctrl is hidden again
            // before Panel2 reappears, so ctrl becomes visible only after both layout passes and
            // the DoEvents calls have sized it to the panel.
            scMain.Panel2.Hide();

            currentPanel = ctrl;

            // Data reaches the panel before its first layout.
            if (currentPanel is IDataAware)
                ((IDataAware)currentPanel).DataUpdated();

            ctrl.Show();
            ctrl.Dock = DockStyle.Fill;
            scMain.Panel2.Controls.Add(ctrl);

            scMain.Panel2.ResumeLayout(false);
            scMain.Panel2.PerformLayout();
            ctrl.PerformLayout();
            Application.DoEvents();

            ctrl.Hide();

            scMain.Panel2.Show();
            scMain.Panel2.PerformLayout();
            scMain.ResumeLayout(false);
            scMain.PerformLayout();

            ResumeLayout();
            PerformLayout();
            Application.DoEvents();

            ctrl.Show();
            ctrl.PerformLayout();
            Application.DoEvents();

            // Any panel covers the guide, including when the guide itself is opened.
            pnlGuide.Visible = false;
        }

        /// <summary>
        /// Rebuilds every tree node from cfg.devices, which drops the selection and forces each
        /// node to refresh on the next UpdateUI, then reopens the RTU port with the current
        /// settings.
        /// </summary>
        private void CfgApply(NordeTiaCfg cfg)
        {
            tvDevices.Nodes.Clear();
            foreach (NordeTiaCfg.Device dev in cfg.devices)
            {
                AddDevice(tvDevices.Nodes, dev.name, -1, dev);
            }

            UpdateModBusRTU();

            // With no devices, the guide is shown only when no other panel is open, so it doesn't
            // appear next to an open settings or log panel.
            if (Globals.cfg.devices.Count == 0)
                { if (currentPanel == null) pnlGuide.Visible = true; }
            else
                pnlGuide.Visible = false;

            UpdateUI();
        }

        /// <summary>
        /// Takes the add-device items back from tsmiAdd if the tree's menu holds them, then opens
        /// the menu at the click point on the button.
        /// </summary>
        private void btnAdd_MouseDown(object sender, MouseEventArgs e)
        {
            if (tsmiModBusTcp.Owner != cmsAdd)
            {
                tsmiAdd.DropDownItems.Clear();
                cmsAdd.Items.Clear();
                cmsAdd.Items.AddRange(new ToolStripItem[] { tsmiAddModBusRtu, tsmiModBusTcp, tsmiSnmp });
            }
            cmsAdd.Show((Control)sender, e.Location);
        }

        private void tsmiAddModBusRtu_Click(object sender, EventArgs e)
        {
            FrmCfgModBusRtuD frmCfg = new FrmCfgModBusRtuD(lastModBusRtuSlave);

            // If the RTU port failed to open, the user is offered the settings panel first; Yes
            // opens it and abandons adding, No carries on to the dialog.
            if (Comm.ModBusRtuConnectionError)
            {
                bool showSettings = false;
                if (Globals.cfg.configuration.modBusRTU.port.Equals("DISABLED"))
                {
                    if (MessageBox.Show("ModBus RTU adapter is disabled," + Environment.NewLine
                        + "do you want to set ModBus RTU adapter now?", "Warning",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        showSettings = true;
                }
                else
                    if (MessageBox.Show("ModBus RTU adapter not available on selected COM port," + Environment.NewLine
                        + "do you want to select the right COM port now?", "Warning",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        showSettings = true;
                
                if (showSettings)
                {
                    btnSettings.PerformClick();
                    return;
                }
            }

            // The dialog reopens after every OK that adds nothing, such as bad input, a single
            // duplicate or a declined partial add; the loop ends on Cancel or after devices are
            // added.
            while (frmCfg.ShowDialog() == DialogResult.OK)
            {
                // Remembered before parsing, so even rejected input prefills the next add.
                lastModBusRtuSlave = frmCfg.txtSlaveId.Text;

                try
                {
                    // Several slave IDs can be entered at once: "1,2 3" gives 1, 2 and 3. A value
                    // above 255 or a non-number makes byte.Parse throw; the empty catch swallows
                    // it and the dialog shows again.
                    char[] delimiters = new char[] { ',', ';', ' ', '/', '|', '.' };
                    bool added = false;
                    List<byte> slaves = new List<byte>();
                    var slaveStrings = frmCfg.txtSlaveId.Text.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var slaveString in slaveStrings)
                        slaves.Add(byte.Parse(slaveString));

                    for (int i = 0; i < slaves.Count; i++)
                    {
                        byte slave = slaves[i];
                        // IDs already configured on RTU are replaced by 255, which the adding loop
                        // skips; with slave 2 configured, "1,2,3" becomes 1, 255, 3.
                        foreach (NordeTiaCfg.Device dev in Globals.cfg.devices)
                        {
                            if (dev.protocol == NordeTiaCfg.Protocol.ModBusRTU
                                && dev.GetAddressModBusRTU() == slave)
                            {
                                added = true;
                                slaves[i] = 255;
                                break;
                            }
                        }
                    }
                    if (added)
                    {
                        // A lone duplicate only shows a message and keeps added true, so the
                        // dialog reopens. With several IDs, OK clears added so the rest are added,
                        // and Cancel reopens the dialog.
                        if (slaves.Count == 1)
                            MessageBox.Show("A device with the same parameters already exists in the list of devices");
                        else if (MessageBox.Show("Some devices with the same parameters already exists in the list of devices, "
                            + "do you want to keep adding the other ones?", "Question", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            added = false;
                    }

                    if (!added)
                    {
                        for (int i = 0; i < slaves.Count; i++)
                        {
                            if (slaves[i] != 255)
                            {
                                NordeTiaCfg.Device dev = new NordeTiaCfg.Device(
                                    NordeTiaCfg.Protocol.ModBusRTU,
                                    slaves[i].ToString());
                                Globals.cfg.devices.Add(dev);
                                socNoCapInfoCheck = true;
                            }
                        }
                        // A single NotifyChange after all additions, so subscribers such as
                        // ConfigurationChanged rebuild the tree once.
                        Globals.cfg.NotifyChange();
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            UpdateUI();
        }

        /// <summary>
        /// Same flow as the RTU dialog, but a duplicate must match port, IP text and slave ID, and
        /// the IP is compared as entered text.
        /// </summary>
        private void tsmiModBusTcp_Click(object sender, EventArgs e)
        {
            FrmCfgModBusTcp frmCfg = new FrmCfgModBusTcp(
                lastModBusTcpIp, lastModBusTcpPort, lastModBusTcpSlave);

            while (frmCfg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    char[] delimiters = new char[] { ',', ';', ' ', '/', '|', '.' };
                    bool added = false;
                    List<byte> slaves = new List<byte>();
                    var slaveStrings = frmCfg.txtSlaveId.Text.Split(delimiters, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var slaveString in slaveStrings)
                        slaves.Add(byte.Parse(slaveString));

                    for (int i = 0; i < slaves.Count; i++)
                    {
                        byte slave = slaves[i];
                        foreach (NordeTiaCfg.Device dev in Globals.cfg.devices)
                        {
                            // Int32.Parse throws on a non-numeric port; the catch below swallows
                            // it and the dialog reopens.
                            if (dev.protocol == NordeTiaCfg.Protocol.ModBusTCP
                                && Int32.Parse(frmCfg.txtPort.Text) == dev.GetPortModBusTCP()
                                && frmCfg.txtIp.Text == dev.GetIpModBusTCP()
                                && slave == dev.GetAddressModBusTCP())
                            {
                                added = true;
                                slaves[i] = 255;
                                break;
                            }
                        }
                    }
                    if (added)
                    {
                        if (slaves.Count == 1)
                            MessageBox.Show("A device with the same parameters already exists in the list of devices");
                        else if (MessageBox.Show("Some devices with the same parameters already exists in the list of devices, "
                            + "do you want to keep adding the other ones?", "Question", MessageBoxButtons.OKCancel) == DialogResult.OK)
                            added = false;
                    }

                    if (!added)
                    {
                        for (int i = 0; i < slaves.Count; i++)
                        {
                            if (slaves[i] != 255)
                            {
                                // An empty string from GetAddressTCP rejects the entered values
                                // and stops adding the remaining IDs, but devices added before it
                                // stay and are still announced by NotifyChange.
                                string addr = NordeTiaCfg.Device.GetAddressTCP(frmCfg.txtIp.Text, frmCfg.txtPort.Text, slaves[i].ToString());
                                if (addr.Length != 0)
                                {
                                    NordeTiaCfg.Device dev = new NordeTiaCfg.Device(
                                        NordeTiaCfg.Protocol.ModBusTCP, addr);
                                    // The last-used values change only when a device is actually
                                    // added.
                                    lastModBusTcpSlave = frmCfg.txtSlaveId.Text;
                                    lastModBusTcpIp = frmCfg.txtIp.Text;
                                    lastModBusTcpPort = Int32.Parse(frmCfg.txtPort.Text);
                                    Globals.cfg.devices.Add(dev);
                                    socNoCapInfoCheck = true;
                                }
                                else
                                {
                                    MessageBox.Show("Some of the provided data is invalid!");
                                    break;
                                }
                            }
                        }
                        Globals.cfg.NotifyChange();
                        break;
                    }
                }
                catch (Exception)
                {
                }
            }

            UpdateUI();
        }

        /// <summary>
        /// Builds the comm status text, colour and icon from the RTU port state and any TCP
        /// conflict from the last cycle. When both apply, red with the error icon wins over dark
        /// goldenrod with the alarm icon.
        /// </summary>
        void CheckModBusConnection()
        {
            Color colorWarn = Color.DarkGoldenrod;
            Image img = null;
            string warn = "";

            if (Comm.ModBusRtuConnectionError)
            {
                if (Globals.cfg.configuration.modBusRTU.port.Equals("DISABLED"))
                {
                    warn += "ModBus RTU adapter is disabled";
                    img = iconAlarm16x16;
                }
                else
                {
                    // The shutdown service may hold the same COM port. While it is triggered,
                    // waiting, shutting down or in a pipe parsing error, an open failure is
                    // reported as a warning that the service holds the port, not as an error.
                    if (Shutdown.settings.comPort.Equals(Globals.cfg.configuration.modBusRTU.port)
                    && (Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED
                        || Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER
                        || Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN
                        || Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_PIPE_PARSING_ERROR))
                    {
                        warn += "Serial port " + Globals.cfg.configuration.modBusRTU.port + " is in use by shutdown service";
                        if (colorWarn != Color.Red)
                            colorWarn = Color.DarkGoldenrod;
                        if (img == null)
                            img = iconAlarm16x16;
                    }
                    else
                    {
                        warn += "Error while opening serial port " + Globals.cfg.configuration.modBusRTU.port;
                        colorWarn = Color.Red;
                        img = Icons.Error16x16;
                    }
                }
            }

            // A TCP conflict is appended after any RTU message with a slash separator; clearing
            // the field here lets the warning vanish once conflicts stop.
            if (SomeTcpPollingConflicted != null)
            {
                if (warn.Length != 0)
                    warn += "   /   ";
                warn += "The device at ModBus TCP address " + SomeTcpPollingConflicted + " is accessed by the shutdown service and won't be visible";
                SomeTcpPollingConflicted = null;
                if (colorWarn != Color.Red)
                    colorWarn = Color.DarkGoldenrod;
                if (img == null)
                    img = iconAlarm16x16;
            }

            tssComm.Text = warn;
            tssComm.Image = img;
            tssComm.ForeColor = colorWarn;
        }

        /// <summary>
        /// Reflects LogData.devListFull, which btnRemove_Click resets; tssDataLog_Click offers to
        /// clear the log.
        /// </summary>
        void UpdateLogStatusInfo()
        {
            if (LogData.devListFull)
            {
                tssDataLog.ForeColor = Color.Red;
                tssDataLog.Image = Icons.Error16x16;
                tssDataLog.Text = "Data log is skipping some devices (click here for more information)";
                tssDataLog.Tag = 1; // for click event, identify device list full event
            }
            else
            {
                tssDataLog.Text = "";
                tssDataLog.Image = null;
                tssDataLog.Tag = null;
            }
        }

        /// <summary>
        /// Measures from lastPollingTime, the first reply of the finished cycle, to now. If the
        /// average was 2000 ms and this cycle took 4000 ms, it becomes 3000 ms and the label reads
        /// "3.0 s".
        /// </summary>
        void UpdatePollStatusInfo()
        {
            DateTime now = DateTime.Now;
            double pollDuration = now.Subtract(lastPollingTime).TotalMilliseconds;
            tssLastUpdate.Text = "Last update: " + DateTime.Now.ToLongTimeString();
            pollDurationAverage = pollDurationAverage * 0.5 + pollDuration * 0.5;
            tssPollingDuration.Text = "Average poll duration: " + String.Format("{0:0.0}", pollDurationAverage / 1000.0) + " s";
        }

        /// <summary>
        /// Errors with some success give WARNING, errors only give ERROR, and no errors give OK,
        /// also when nothing was polled.
        /// </summary>
        void UpdatePollResultStatusInfo()
        {
            if (lastPollHadErrors && lastPollHadSuccesses)
            {
                tssResult.BackColor = Color.Yellow;
                tssResult.Text = "WARNING";
                tssResult.ToolTipText = "Some devices didn't reply to the requests";
            }
            else if (lastPollHadErrors)
            {
                tssResult.BackColor = Color.Red;
                tssResult.Text = "ERROR";
                tssResult.ToolTipText = "No device replied to the requests!";
            }
            else
            {
                tssResult.BackColor = Color.Lime;
                tssResult.Text = "OK";
                tssResult.ToolTipText = "All devices replied to the requests!";
            }
        }

        /// <summary>
        /// If lastPollingTimeUpdate is still true, no result arrived since the last computation (no
        /// device was polled), so the next cycle starts one second from now. Otherwise it starts
        /// pollingInterval after the first reply (with 5000 ms, a first reply at t gives t + 5 s),
        /// and the flag is raised again.
        /// </summary>
        DateTime PollingCycleGetNextPollTimeAndClearFlags()
        {
            DateTime poll;
            if (lastPollingTimeUpdate)
                poll = DateTime.Now.AddSeconds(1.0);
            else
            {
                poll = lastPollingTime.AddMilliseconds(Globals.cfg.configuration.pollingInterval);
                lastPollingTimeUpdate = true;
            }

            lastPollHadErrors = false;

            // Successes are cleared only when devices exist, so with an empty list the earlier
            // value is kept.
            if (Globals.cfg.devices.Count != 0)
                lastPollHadSuccesses = false;
            
            return poll;
        }

        /// <summary>
        /// Runs after each cycle as a Comm callback, and once from FrmMain_Load. Status labels are
        /// updated from the finished cycle's flags before PollingCycleGetNextPollTimeAndClearFlags
        /// clears them; the next cycle is then queued.
        /// </summary>
        void PollingCycleCompleted(Comm.Action actionReported)
        {
            UpdatePollStatusInfo();
            Logs.Act(new Logs.ActionLogData(null, null)); // trigger log
            UpdateLogStatusInfo();
            UpdatePollResultStatusInfo();
            DateTime poll = PollingCycleGetNextPollTimeAndClearFlags();

            CheckModBusConnection();
            ParseAlarmChanges();

            // The wait goes into the queue first, with the computed time, ahead of the cycle's
            // polls and callback.
            Comm.Do(new Comm.ActionWait(null, null, poll, false), false);

            foreach (NordeTiaCfg.Device dev in Globals.cfg.devices)
            {                
                // RTU devices are always polled; a ModBus TCP device is polled only when
                // Shutdown.PipeShouldBeConnected returns true.
                if (dev.protocol != NordeTiaCfg.Protocol.ModBusTCP || Shutdown.PipeShouldBeConnected())
                    Comm.Do(new Comm.ActionPoll(dev, PollCb, this), false);
            }

            // Queued after every poll, so the next PollingCycleCompleted sees all of this cycle's
            // results.
            Comm.Do(new Comm.ActionCallback(PollingCycleCompleted, this), false);

            UpdateUI();
        }

        /// <summary>
        /// Drains the alarm-change queue from Logs and lists only alarms that became active, named
        /// through the language table offset by PUBLISHEDDATA_LANG_FIRST_ALARM. Text under 63
        /// characters is shown in full; longer text gets a generic balloon. With popups off the
        /// queue is still cleared, so changes don't pile up.
        /// </summary>
        void ParseAlarmChanges()
        {
            if (Globals.cfg.configuration.alarms.popup)
            {
                StringBuilder text = new StringBuilder();
                Logs.AlarmChange change = null;
                while ((change = Logs.AlarmChangeGet()) != null)
                    if (change.newValue)
                        text.AppendLine(change.dev.name + " - " + Params.lang[Params.PUBLISHEDDATA_LANG_FIRST_ALARM + (int)change.alarm]);
                if (text.Length != 0)
                {
                    if (text.Length < 63)
                        trayIcon.ShowBalloonTip(10000, "New alarms", text.ToString(), ToolTipIcon.Warning);
                    else
                        trayIcon.ShowBalloonTip(10000, "New alarms", "New alarms appeared on the devices", ToolTipIcon.Warning);
                }
            }
            else
                Logs.AlarmChangeClear();
        }

        void PollCb(Comm.Action actionGeneric)
        {
            if (actionGeneric is Comm.ActionPoll)
            {
                // The first result of a cycle stamps lastPollingTime and lowers the flag, so later
                // results in the same cycle leave it alone.
                if (lastPollingTimeUpdate)
                {
                    lastPollingTimeUpdate = false;
                    lastPollingTime = DateTime.Now; // log actions poll timing is based on this
                }

                Comm.ActionPoll action = (Comm.ActionPoll)actionGeneric;
                // Every poll reports success or failure to its device, but lastUpdate moves only
                // on success.
                action.device.InformDataPolled(action.result == IxrilorResult.SUCCESS);

                if (action.result == IxrilorResult.SUCCESS)
                {
                    lastPollHadSuccesses = true;
                    action.device.lastUpdate = DateTime.Now;
                }
                else
                {
                    lastPollHadErrors = true;

                    // Only a ModBus TCP device's conflict is recorded, by its IP, for
                    // CheckModBusConnection to show.
                    if (action.result == IxrilorResult.CONFLICT)
                        if (action.device.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                            SomeTcpPollingConflicted = action.device.GetIpModBusTCP();
                }
            }
        }

        /// <summary>
        /// Pushes new data to the open panel and to every open form that implements IDataAware,
        /// then redraws the tree nodes whose state changed, all between AppDevListOpen and
        /// AppDevListClose.
        /// </summary>
        void UpdateUI()
        {
            NordeTiaCfg.AppDevListOpen();

            if (currentPanel is IDataAware)
                ((IDataAware)currentPanel).DataUpdated();

            foreach (Form f in Application.OpenForms)
                if (f is IDataAware)
                    ((IDataAware)f).DataUpdated();

            foreach (TreeNode tn in tvDevices.Nodes)
            {
                if (tn.Tag is TreeViewDevicesTag)
                {
                    TreeViewDevicesTag tdt = (TreeViewDevicesTag)tn.Tag;
                    NordeTiaCfg.Device dev = tdt.dev;
                    // A node is redrawn when forced or when the device's icon index differs from
                    // the one it shows.
                    if (tdt.forceDevStatusChange || tn.ImageIndex != Icons.ilIxrilorDevs.GetIndex(dev))
                    {
                        tdt.forceDevStatusChange = false;                        
                        DevStatusChanged(dev, tn);
                    }
                }
            }

            NordeTiaCfg.AppDevListClose();
        }

        /// <summary>
        /// Finds the node for dev when none is given, then sets its icon, grey text for a
        /// disconnected device and the text "name [product]".
        /// </summary>
        void DevStatusChanged(NordeTiaCfg.Device dev, TreeNode tn = null)
        {
            if (tn == null)
            {
                foreach (TreeNode t in tvDevices.Nodes)
                {
                    if (t.Tag is TreeViewDevicesTag && ((TreeViewDevicesTag)t.Tag).dev.Equals(dev))
                    {
                        tn = t;
                        break;
                    }
                }
            }

            if (tn != null)
            {
                int imageIndex = Icons.ilIxrilorDevs.GetIndex(dev);
                tn.SelectedImageIndex = imageIndex;
                tn.ImageIndex = imageIndex;

                if (dev.device.connected)
                    tn.ForeColor = System.Drawing.SystemColors.WindowText;
                else
                    tn.ForeColor = System.Drawing.SystemColors.GrayText;

                tn.Text = dev.name + " [" + Params.ParamGetProductName2(dev.device) + "]";
            }
        }

        /// <summary>
        /// Clearing the selection lets a later click on the same device raise AfterSelect again,
        /// since TreeView raises it only on a change; HideSelection stays true until a device is
        /// selected.
        /// </summary>
        public void OpenCustomPanel(Control panel)
        {
            tvDevices.HideSelection = true;
            tvDevices.SelectedNode = null;
            PanelCloseAll(true);
            OpenPanel(panel);
        }

        private void OpenSettings()
        {
            tvDevices.HideSelection = true;
            tvDevices.SelectedNode = null;
            PanelCloseAll(true);
            OpenPanel(new PnlSettings(SettingsClosed, this));
        }

        /// <summary>
        /// On a change, subscribers such as ConfigurationChanged are notified and the RTU port is
        /// reopened; the settings panel is closed in both cases.
        /// </summary>
        private void SettingsClosed(bool changed)
        {
            if (changed)
            {
                Globals.cfg.NotifyChange();
                UpdateModBusRTU();
            }
            PanelCloseAll();
        }

        private void tssComm_Click(object sender, EventArgs e)
        {
            OpenSettings();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            OpenSettings();
        }

        /// <summary>
        /// Asks for confirmation, closes the device panel if it shows the removed device, then
        /// removes the device and notifies subscribers.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (tvDevices.SelectedNode == null)
                return;

            NordeTiaCfg.Device dev = ((TreeViewDevicesTag)tvDevices.SelectedNode.Tag).dev;

            if (MessageBox.Show("Are you sure to remove device " + dev.name + "?",
                "Device removal", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            if ((currentPanel is PnlDevice) && ((PnlDevice)currentPanel).Device == dev)
                PanelCloseAll();

            // Resetting the flag clears the data-log warning at the next UpdateLogStatusInfo.
            LogData.devListFull = false;
            Globals.cfg.devices.Remove(dev);
            Globals.cfg.NotifyChange();
        }

        /// <summary>
        /// The insert shifts the old entry one place down, and it is then removed: moving C in
        /// [A,B,C] gives [A,C,B,C], then [A,C,B].
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (tvDevices.SelectedNode == null)
                return;

            NordeTiaCfg.Device dev = ((TreeViewDevicesTag)tvDevices.SelectedNode.Tag).dev;
            int index = Globals.cfg.devices.IndexOf(dev);
            if (index == 0)
                return;

            Globals.cfg.devices.Insert(index - 1, dev);
            Globals.cfg.devices.RemoveAt(index + 1);
            Globals.cfg.NotifyChange();
            DeviceSelect(dev);
        }

        /// <summary>
        /// The insert goes two places down and the old entry is removed from its original index:
        /// moving A in [A,B,C] gives [A,B,A,C], then [B,A,C].
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (tvDevices.SelectedNode == null)
                return;

            NordeTiaCfg.Device dev = ((TreeViewDevicesTag)tvDevices.SelectedNode.Tag).dev;
            int index = Globals.cfg.devices.IndexOf(dev);
            if (index == Globals.cfg.devices.Count - 1)
                return;

            Globals.cfg.devices.Insert(index + 2, dev);
            Globals.cfg.devices.RemoveAt(index);
            Globals.cfg.NotifyChange();
            DeviceSelect(dev);
        }

        /// <summary>
        /// Finds the node of dev in the tree; selecting it raises AfterSelect, which opens that
        /// device's panel.
        /// </summary>
        void DeviceSelect(NordeTiaCfg.Device dev)
        {
            for (int i = 0; i < tvDevices.Nodes.Count; i++)
                if (((TreeViewDevicesTag)tvDevices.Nodes[i].Tag).dev.Equals(dev))
                {
                    tvDevices.SelectedNode = tvDevices.Nodes[i];
                    break;
                }
        }

        private void tssResult_Click(object sender, EventArgs e)
        {
            MessageBox.Show(tssResult.ToolTipText);
        }

        private void tsmiMoveUp_Click(object sender, EventArgs e)
        {
            btnUp.PerformClick();
        }

        private void tsmiMoveDown_Click(object sender, EventArgs e)
        {
            btnDown.PerformClick();
        }

        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            btnRemove.PerformClick();
        }

        /// <summary>
        /// Opens the add menu where the device menu was opened, a point ShowContextMenu stored in
        /// cmsDevs.Tag.
        /// </summary>
        private void tsmiAdd_MouseDown(object sender, MouseEventArgs e)
        {
            cmsAdd.Show(tvDevices, (Point)cmsDevs.Tag);
        }

        /// <summary>
        /// Pending context-menu request kept in tmrCmsShow.Tag; countdown is the number of timer
        /// ticks left before the menu opens.
        /// </summary>
        class ContextMenuShower
        {
            public Control ctrl;
            public Point location;
            public int countdown;
            public ContextMenuShower(Control ctrl, Point location)
            {
                this.ctrl = ctrl;
                this.location = location;
                this.countdown = 3;
            }

            /// <summary>
            /// Stops the timer, stores itself as the timer's Tag and restarts it, so a new
            /// right-click replaces a pending request and restarts the count. With the 50 ms
            /// interval set on the timer, the menu opens after three ticks, about 150 ms.
            /// </summary>
            public ContextMenuShower(System.Windows.Forms.Timer tmr, Control ctrl, Point location)
            {
                tmr.Enabled = false;
                this.ctrl = ctrl;
                this.location = location;
                this.countdown = 3;
                tmr.Tag = this;
                tmr.Enabled = true;
            }
        }

        private void tvDevices_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
                new ContextMenuShower(tmrCmsShow, (Control)sender, e.Location);
        }

        /// <summary>
        /// Move and remove are enabled only if a node is selected when the menu opens. The click
        /// point goes into cmsDevs.Tag for tsmiAdd_MouseDown, and the add items are taken back from
        /// cmsAdd if needed.
        /// </summary>
        void ShowContextMenu(Control ctrl, Point location)
        {
            tsmiMoveDown.Enabled = !(tvDevices.SelectedNode == null);
            tsmiMoveUp.Enabled = !(tvDevices.SelectedNode == null);
            tsmiRemove.Enabled = !(tvDevices.SelectedNode == null);
            if (tsmiModBusTcp.Owner != tsmiAdd.DropDown)
            {
                cmsAdd.Items.Clear();
                tsmiAdd.DropDownItems.Clear();
                tsmiAdd.DropDownItems.AddRange(new ToolStripItem[] { tsmiAddModBusRtu, tsmiModBusTcp, tsmiSnmp });
            }
            cmsDevs.Tag = location;
            cmsDevs.Show(ctrl, location);
        }

        /// <summary>
        /// Each tick lowers the countdown; at zero the timer stops and the menu opens. A tick with
        /// no pending request only stops the timer.
        /// </summary>
        private void tmrCmsShow_Tick(object sender, EventArgs e)
        {
            if (tmrCmsShow.Tag is ContextMenuShower)
            {
                ContextMenuShower cms = (ContextMenuShower)tmrCmsShow.Tag;
                cms.countdown--;
                if (cms.countdown <= 0)
                {
                    tmrCmsShow.Enabled = false;
                    ShowContextMenu(cms.ctrl, cms.location);
                }
            }
            else
                tmrCmsShow.Enabled = false;
        }

        /// <summary>
        /// Clicking the data-log warning offers to clear the log.
        /// </summary>
        private void tssDataLog_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("The data log is only able to store information of up to " + 200 + " devices." + Environment.NewLine
                + "To be able to log all the associated devices immediately, please clear the log." + Environment.NewLine
                + "Do you want to clear the data log now?", "Data log device list full"
            , MessageBoxButtons.OKCancel) == DialogResult.OK)
                LogData.AppLogDataClear();
        }

        /// <summary>
        /// Closes down and sends a start or stop command to the shutdown service according to
        /// performExit. A user close with no exit chosen is turned into a minimize while the
        /// service is enabled, running and polled.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ignore window close if the "shutdown service" is enabled and running and if minimize to tray
            if (e.CloseReason == CloseReason.UserClosing && performExit == eExitMode.NONE
                && Shutdown.settings.enabled && Shutdown.ServiceRunning
                && Shutdown.cli.data.state != ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_NOT_POLLED)
            {
                // Minimizing raises Resize, whose handler moves the window to the tray.
                WindowState = FormWindowState.Minimized;
                e.Cancel = true;
                return;
            }

            // SRVC_OFF stops the service, SRVC_ON and NONE start it, and NORMAL sends no command.
            if (Shutdown.settings.enabled && Shutdown.ServiceRunning)
            {
                if (performExit == eExitMode.SRVC_OFF)
                    Shutdown.cli.Send(ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd.ASSC_STOP);
                else if (performExit == eExitMode.SRVC_ON || performExit == eExitMode.NONE)
                    Shutdown.cli.Send(ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd.ASSC_START);
            }

            CleanExit();
        }

        /// <summary>
        /// Created once; CleanExit resets it before logging the turn-off and waits until
        /// ClosingCallback sets it.
        /// </summary>
        static ManualResetEvent closing_pause;

        /// <summary>
        /// Removes the tray icon so it doesn't stay behind after exit, then blocks until Logs
        /// reports that the ActionLogTurnOff action has been handled.
        /// </summary>
        private void CleanExit()
        {
            if (trayIcon != null)
            {
                trayIcon.Visible = false;
                trayIcon.Dispose();
                trayIcon = null;
            }

            if (closing_pause == null)
                closing_pause = new ManualResetEvent(true);

            // trigger data log
            closing_pause.Reset();
            Logs.Act(new Logs.ActionLogTurnOff(ClosingCallback, null));
            closing_pause.WaitOne();
        }

        private void ClosingCallback(Logs.Action action)
        {
            closing_pause.Set();
        }

        /// <summary>
        /// A null text clears the shutdown status label. With baloonOnly None the label takes the
        /// text in dark goldenrod (warning) or red (error), and a balloon shows it with the
        /// matching icon.
        /// </summary>
        private void ShutdownShowWarning(string text, bool warning = false, ToolTipIcon baloonOnly = ToolTipIcon.None)
        {
            if (text != null)
            {
                if (baloonOnly == ToolTipIcon.None)
                {
                    if (warning)
                    {
                        tssShutdown.ForeColor = Color.DarkGoldenrod;
                        tssShutdown.Image = iconAlarm16x16;
                    }
                    else
                    {
                        tssShutdown.ForeColor = Color.Red;
                        tssShutdown.Image = Icons.Error16x16;
                    }
                    tssShutdown.Text = text;
                }
                // A balloon needs the tray icon, which is null after CleanExit. Any icon other
                // than None only shows a balloon with that icon and leaves the label alone.
                if (trayIcon != null)
                    trayIcon.ShowBalloonTip(5000, "Shutdown service", text,
                        baloonOnly == ToolTipIcon.None ? warning ? ToolTipIcon.Warning : ToolTipIcon.Error : baloonOnly);
            }
            else
            {
                tssShutdown.Text = "";
                tssShutdown.Image = null;
            }
        }

        /// <summary>
        /// Sets the tray tooltip to the product line, plus a line for the shutdown-service state
        /// when the service is enabled.
        /// </summary>
        private void TrayIconUpdateState(ShutdownSrvcInterface.eIxrilorShutdownSrvcState state)
        {
            if (trayIcon == null)
                return;

            string tt = "NordeTia";

            if (Shutdown.settings.enabled)
            {
                tt += Environment.NewLine;

                if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_NOT_POLLED)
                    tt += "Shutdown service: Unknown";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED)
                    tt += "Shutdown service: Stopped";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_NOT_FOUND)
                    tt += "Shutdown service: " + Shutdown.settings.comPort + " not found";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_BUSY)
                    tt += "Shutdown service: " + Shutdown.settings.comPort + " busy";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_INVALID)
                    tt += "Shutdown service: " + Shutdown.settings.comPort + " invalid";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_TCP_INVALID)
                    tt += "Shutdown service: " + Shutdown.settings.tcpIp + ":" + Shutdown.settings.tcpPort + "/" + Shutdown.settings.comSlave + " invalid";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED)
                {
                    // Whole seconds left are split into minutes and zero-padded seconds: 125 s
                    // gives "2m 05s". At zero or below, the text says the PC may turn off at any
                    // moment.
                    double seconds = Math.Floor(expectedTurnOffDT.Subtract(DateTime.Now).TotalSeconds);
                    if (seconds > 0)
                        tt += "Shutdown service: PC off in " + Math.Floor(seconds / 60).ToString() + "m " + (seconds % 60).ToString("00") + "s";
                    else
                        tt += "Shutdown service: PC off at any moment";
                }
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER)
                    tt += "Shutdown service: Running normally";
                else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN)
                    tt += "Shutdown service: Turning PC off...";
            }

            trayIcon.Text = tt;
        }

        /// <summary>
        /// Shows the state of the shutdown service as status text and balloon, then records it in
        /// lastShutdownState and updates the tray tooltip.
        /// </summary>
        private void ShowShutdownServiceBaloon(ShutdownSrvcInterface.eIxrilorShutdownSrvcState state)
        {
            if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_NOT_POLLED)
            {
                if (Shutdown.ServiceRunning)
                    ShutdownShowWarning("Shutdown service state unknown", true);
                else
                    ShutdownShowWarning("Shutdown service not running", false);
            }
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED)
                ShutdownShowWarning("Shutdown service not running", true);
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_NOT_FOUND)
                ShutdownShowWarning("Shutdown service COM port (" + Shutdown.settings.comPort + ") not found");
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_BUSY)
            {
                // A busy port is not reported when it is the RTU port and the service is in one of
                // its active states; CheckModBusConnection covers that case.
                if (!(Shutdown.settings.comPort.Equals(Globals.cfg.configuration.modBusRTU.port)
                    && (Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED
                        || Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER
                        || Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN
                        || Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_PIPE_PARSING_ERROR)))
                    ShutdownShowWarning("Shutdown service COM port (" + Shutdown.settings.comPort + ") busy");
            }
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_INVALID)
                ShutdownShowWarning("Shutdown service COM port (" + Shutdown.settings.comPort + ") invalid");
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED_TCP_INVALID)
                ShutdownShowWarning("Shutdown service TCP settings (" + Shutdown.settings.tcpIp + ":" + Shutdown.settings.tcpPort + "/" + Shutdown.settings.comSlave + ") invalid");
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED)
            {
                double seconds = Math.Floor(expectedTurnOffDT.Subtract(DateTime.Now).TotalSeconds);
                // Active states first clear the status label, then show only a balloon.
                ShutdownShowWarning(null);
                if (seconds > 0)
                    ShutdownShowWarning("AC mains failure." + Environment.NewLine 
                        + "Turning PC off in " + Math.Floor(seconds / 60).ToString() + " min " + (seconds % 60).ToString("00") + " sec", true, ToolTipIcon.Warning);
                else
                    ShutdownShowWarning("AC mains failure." + Environment.NewLine 
                        + "Turning PC off at any moment...", true, ToolTipIcon.Warning);
            }
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER)
            {
                ShutdownShowWarning(null);
                ShutdownShowWarning("AC mains available." + Environment.NewLine 
                    + "Shutdown service is running normally.", true, ToolTipIcon.Info);
            }
            else if (state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN)
            {
                ShutdownShowWarning(null);
                ShutdownShowWarning("Shutdown service is turning off the PC now.", true, ToolTipIcon.Warning);
            }

            lastShutdownState = state;

            TrayIconUpdateState(state);
        }

        /// <summary>
        /// Update handler for the shutdown service; errors are ignored. With the service disabled,
        /// the label is cleared and the tooltip loses its service line, and lastShutdownState is
        /// left unchanged.
        /// </summary>
        private void ShutdownRcvd(bool err, ShutdownSrvcInterface.SrvcData data)
        {
            if (!err)
            {
                if (!Shutdown.settings.enabled)
                {
                    ShutdownShowWarning(null);
                    TrayIconUpdateState(data.state);
                    return;
                }

                if (data.state != lastShutdownState)
                {
                    // The deadline is set only on the change into TRIGGERED, so later updates in
                    // the same state don't restart the countdown; a timeout of 300 puts it five
                    // minutes after receipt.
                    if (data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED)
                        expectedTurnOffDT = DateTime.Now.AddSeconds(data.timeout);

                    ShowShutdownServiceBaloon(data.state);
                }
            }
        }

        /// <summary>
        /// Minimizing while the taskbar button is shown moves the window to the tray, and
        /// un-minimizing while it is hidden restores it. skipResize ignores the events raised by
        /// those two calls.
        /// </summary>
        private void FrmMain_Resize(object sender, EventArgs e)
        {
            if (skipResize)
                return;

            if (WindowState != FormWindowState.Minimized)
                previousWindowState = WindowState;

            if (WindowState == FormWindowState.Minimized && ShowInTaskbar)
            {
                MinimizeToTray();
            }
            else if (WindowState != FormWindowState.Minimized && !ShowInTaskbar)
            {
                RestoreFromTray();
            }
        }

        /// <summary>
        /// With the service enabled, running and polled, the user picks what happens to it: Yes
        /// keeps or starts it, No stops it, Cancel aborts the exit. Otherwise the exit is NORMAL.
        /// </summary>
        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // ask if service is enabled and running
            if (Shutdown.settings.enabled && Shutdown.ServiceRunning && Shutdown.cli.data.state != ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_NOT_POLLED)
            {
                DialogResult dr;
                if (Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_STOPPED)
                    dr = MessageBox.Show("Do you want to start the shutdown service and leave it running?", "Shutdown service", MessageBoxButtons.YesNoCancel);
                else
                    dr = MessageBox.Show("Do you want to keep the shutdown service running?", "Shutdown service", MessageBoxButtons.YesNoCancel);
                if (dr != DialogResult.Cancel)
                {
                    if (dr == DialogResult.No)
                        performExit = eExitMode.SRVC_OFF;
                    else
                        performExit = eExitMode.SRVC_ON;
                }
                else
                    return;
            }
            else
                performExit = eExitMode.NORMAL;

            Close();
        }

        private void tsmiRestoreWindow_Click(object sender, EventArgs e)
        {
            RestoreFromTray();
        }

        private void tssShutdown_Click(object sender, EventArgs e)
        {
            OpenSettings();
        }

        private void tvDevices_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Opens the selected device's panel and shows the selection again, which OpenCustomPanel
        /// and OpenSettings hide.
        /// </summary>
        private void tvDevices_AfterSelect(object sender, TreeViewEventArgs e)
        {
            tvDevices.SelectedNode = e.Node;
            // Opened once the tree has handled the click: the panel's opening pumps messages, and
            // a first click would otherwise open the node that takes the selection with the focus.
            BeginInvoke((MethodInvoker)OpenDevicePanel);
            tvDevices.HideSelection = false;
        }

        /// <summary>
        /// Called when the log panel asks to close; clears Panel2 back to the guide.
        /// </summary>
        private void LogCallback()
        {
            PanelCloseAll();
        }

        private void tsmiDataLog_Click(object sender, EventArgs e)
        {
            OpenCustomPanel(new PnlLog(LogCallback, this));
        }

        private void btnLog_Click(object sender, EventArgs e)
        {
            OpenCustomPanel(new PnlLog(LogCallback, this));
        }
    }
}
