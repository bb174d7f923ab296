// Jobs A2 (add a Modbus TCP device), A4 (search for slaves), A5 (remove, move, rename, persist)
// and A6 (polling, tree, dashboards, alarms) of the app, driven in-process through FrmMain and its
// dialogs against the device stand-in; and the rules they rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MibeNia;
using Xunit;
using static Tests.Forms;

namespace Tests
{
    public class DeviceTests
    {
        static bool logsStarted;
        readonly string cfgPath = Path.Combine(Path.GetTempPath(), "dev-" + Guid.NewGuid().ToString("N"), "NordeTia.json");
        FrmMain main;

        public DeviceTests()
        {
            Globals.cfg = new NordeTiaCfg(cfgPath, true);
        }

        // A2: "ModBus TCP" on the menu of the "+" button opens the add dialog, which adds
        // 127.0.0.1:port:slave; the same values again are refused with the code's message and
        // nothing is added.
        [Fact]
        public void A2_AddModbusTcpDeviceFromDialog_DuplicateRefused()
        {
            Ui(() =>
            {
                using (var sim = new Device())
                {
                    StartMain();
                    var messages = new List<string>();
                    WithDialogs(ClickAddTcp, f => Fill(f, "127.0.0.1", sim.Port, "1") || Message(f, messages));
                    Assert.Single(Globals.cfg.devices);
                    Assert.Equal("127.0.0.1:" + sim.Port + ":1", Globals.cfg.devices[0].address);
                    Assert.Single(new NordeTiaCfg(cfgPath, false).devices);

                    bool again = false;
                    WithDialogs(() => Call(main, "tsmiModBusTcp_Click"),
                        f => Message(f, messages) || (f is FrmCfgModBusTcp && (again ? Cancel(f) : (again = Fill(f, "127.0.0.1", sim.Port, "1")))));
                    Assert.Contains("A device with the same parameters already exists in the list of devices", messages);
                    Assert.Single(Globals.cfg.devices);
                }
            });
        }

        // A4: Search in the add dialog finds slaves 1 and 2 of the stand-in, fills txtSlaveId
        // with them and OK adds both devices.
        [Fact]
        public void A4_SearchFillsSlaveIdsAndAddsEachSlave()
        {
            Ui(() =>
            {
                using (var sim = new Device("--slaves", "1,2"))
                {
                    StartMain();
                    string found = null;
                    bool searched = false;
                    WithDialogs(() => Call(main, "tsmiModBusTcp_Click"), f =>
                    {
                        var tcp = f as FrmCfgModBusTcp;
                        if (tcp != null && !searched)
                        {
                            searched = true;
                            tcp.txtIp.Text = "127.0.0.1";
                            tcp.txtPort.Text = sim.Port.ToString();
                            tcp.BeginInvoke((Action)(() => Call(tcp, "btnSearch_Click")));
                            return false;
                        }
                        if (SearchFinds(f, 2))
                            return true;
                        if (tcp != null && tcp.txtSlaveId.Text != "1" && found == null)
                        {
                            found = tcp.txtSlaveId.Text;
                            tcp.DialogResult = DialogResult.OK;
                            return true;
                        }
                        return false;
                    });
                    Assert.Equal("1, 2", found);
                    Assert.Equal(new[] { "127.0.0.1:" + sim.Port + ":1", "127.0.0.1:" + sim.Port + ":2" }, Globals.cfg.devices.Select(d => d.address));
                }
            });
        }

        // A3 + A4: with the RTU port chosen in Settings, Add > Modbus RTU > Search finds the
        // slaves on the serial line and OK adds them; the first poll of a new device stops at the
        // device type change, the second reads its registers.
        [Fact]
        public void A3_AddRtuDevicesBySearch_SecondPollReadsThem()
        {
            Assert.True((Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "").Contains(SerialLine.Preload),
                "the runner needs LD_PRELOAD=" + SerialLine.Preload + " (as .ci/run sets it) to open the pty");
            Ui(() =>
            {
                using (var line = new SerialLine())
                using (new Device("--rtu", line.DevPath, "--slaves", "2,5"))
                {
                    Globals.cfg.configuration.modBusRTU.port = line.Port;
                    StartMain();
                    Assert.False(Comm.ModBusRtuConnectionError);
                    bool searched = false;
                    WithDialogs(() => Call(main, "tsmiAddModBusRtu_Click"), f =>
                    {
                        var rtu = f as FrmCfgModBusRtuD;
                        if (rtu != null && !searched)
                        {
                            searched = true;
                            rtu.BeginInvoke((Action)(() => Call(rtu, "btnSearch_Click")));
                            return false;
                        }
                        if (SearchFinds(f, 2))
                            return true;
                        if (rtu != null && rtu.txtSlaveId.Text == "2, 5")
                        {
                            rtu.DialogResult = DialogResult.OK;
                            return true;
                        }
                        return false;
                    });
                    Assert.Equal(new[] { "2", "5" }, Globals.cfg.devices.Select(d => d.address));
                    var dev = Globals.cfg.devices[0];
                    Assert.Equal(IxrilorResult.TIMEOUT, Poll(dev));
                    Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));
                    Assert.NotEqual(0u, dev.serialNumber);
                }
            });
        }

        // A3: with the RTU port "DISABLED" in Settings, Add > Modbus RTU first asks whether to
        // set the adapter now; any answer but Yes carries on to the add dialog.
        [Fact]
        public void A3_DisabledRtuPortOffersSettingsFirst()
        {
            Ui(() =>
            {
                Globals.cfg.configuration.modBusRTU.port = "DISABLED";
                StartMain();
                Assert.True(Comm.ModBusRtuConnectionError);
                var messages = new List<string>();
                bool dialog = false;
                WithDialogs(() => Call(main, "tsmiAddModBusRtu_Click"), f => Message(f, messages) || (f is FrmCfgModBusRtuD && (dialog = messages.Count > 0) | Cancel(f)));
                Assert.Contains(messages, m => m.StartsWith("ModBus RTU adapter is disabled"));
                Assert.True(dialog);
                Assert.Empty(Globals.cfg.devices);
            });
        }

        // A5: move up (menu), move down (button), rename (device panel) and remove (menu);
        // the list and the names are read back the same from the file on the next start.
        [Fact]
        public void A5_RemoveMoveRename_PersistAcrossRestart()
        {
            Ui(() =>
            {
                foreach (var slave in new[] { "1", "2", "3" })
                    Globals.cfg.devices.Add(new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", "15619", slave)));
                Globals.cfg.NotifyChange();
                StartMain();
                var tv = Field<TreeView>(main, "tvDevices");

                tv.SelectedNode = tv.Nodes[2];
                Call(main, "tsmiMoveUp_Click");
                Assert.Equal("132", Order());
                Call(main, "btnDown_Click");
                Assert.Equal("123", Order());

                tv.SelectedNode = tv.Nodes[1];
                var panel = OpenedPanel(Globals.cfg.devices[1]);
                WithDialogs(() => Call(panel, "tsmiRename_Click"), f => { var t = f.Controls.OfType<TextBox>().FirstOrDefault(); if (t == null) return false; t.Text = "Pump room"; f.DialogResult = DialogResult.OK; return true; });
                Assert.StartsWith("Pump room [", tv.Nodes[1].Text);

                tv.SelectedNode = tv.Nodes[0];
                var messages = new List<string>();
                WithDialogs(() => Call(main, "tsmiRemove_Click"), f => Message(f, messages));
                Assert.Equal("23", Order());

                var read = new NordeTiaCfg(cfgPath, false);
                Assert.Equal(new[] { "Pump room", "ModBus TCP 127.0.0.1:15619:3" }, read.devices.Select(d => d.name));
                Assert.Equal(new[] { "127.0.0.1:15619:2", "127.0.0.1:15619:3" }, read.devices.Select(d => d.address));
            });
        }

        // A6: the polling loop connects the device (once Shutdown.PipeShouldBeConnected), the tree
        // shows it with its product name, its panel shows the CBI dashboard with live values, a
        // raised alarm bit is listed on the alarms tab and pops up a balloon, and a stopped
        // stand-in turns the device disconnected.
        [Fact]
        public void A6_PollTreeDashboardAlarmsDisconnect()
        {
            Ui(() =>
            {
                var sim = new Device();
                try
                {
                    var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", sim.Port.ToString(), "1"));
                    Globals.cfg.devices.Add(dev);
                    Globals.cfg.configuration.alarms.popup = true;
                    Globals.cfg.NotifyChange();
                    StartMain();
                    var tv = Field<TreeView>(main, "tvDevices");

                    Assert.True(Pump(() => dev.device.connected && tv.Nodes[0].ForeColor == System.Drawing.SystemColors.WindowText, 30000), "never connected");
                    Assert.Equal(dev.name + " [CBI2801224A]", tv.Nodes[0].Text);
                    Assert.Equal("ModBus RTU adapter is disabled", Field<ToolStripStatusLabel>(main, "tssComm").Text);

                    tv.SelectedNode = tv.Nodes[0];
                    var panel = OpenedPanel(dev);
                    var dashboard = Field<object>(panel, "dashboard");
                    Assert.IsType<DashBoardCBI>(dashboard);
                    var loadV = Field<Label>(dashboard, "lblLoadVoltage");
                    Assert.Equal("24.00 V", loadV.Text);
                    sim.Set(10, 12500);
                    Assert.True(Pump(() => loadV.Text == "12.50 V", 10000), loadV.Text);

                    var alarms = Field<TabControl>(panel, "tc").TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<ListView>()).Single();
                    Assert.Empty(alarms.Items);
                    sim.Set(31, 1);
                    Assert.True(Pump(() => alarms.Items.Count == 1, 10000));
                    Assert.Equal(Params.lang[Params.PUBLISHEDDATA_LANG_FIRST_ALARM + 0], alarms.Items[0].Text);
                    Assert.True(Pump(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name.Contains("Balloon")), 5000), "no balloon");

                    sim.Dispose();
                    Assert.True(Pump(() => !dev.device.connected && tv.Nodes[0].ForeColor == System.Drawing.SystemColors.GrayText, 30000), "still connected");
                }
                finally
                {
                    sim.Dispose();
                }
            });
        }

        // A6: the first click in the device list after start opens the clicked device's panel.
        [Fact]
        public void A6_FirstClickInListOpensClickedDevice()
        {
            Ui(() =>
            {
                foreach (var slave in new[] { "1", "2" })
                    Globals.cfg.devices.Add(new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", "15619", slave)));
                StartMain();
                var tv = Field<TreeView>(main, "tvDevices");
                var at = tv.PointToScreen(new System.Drawing.Point(tv.Nodes[1].Bounds.X + 5, tv.Nodes[1].Bounds.Y + tv.Nodes[1].Bounds.Height / 2));
                var click = System.Diagnostics.Process.Start("xdotool", "mousemove " + at.X + " " + at.Y + " click 1");
                Assert.True(Pump(() => click.HasExited, 5000));
                OpenedPanel(Globals.cfg.devices[1]);
            });
        }

        // A2: only an IPv4 address (four parts), a port 1..65535 and a slave 0..247 make an address.
        [Theory]
        [InlineData(" 127.0.0.1 ", "65535", "247", "127.0.0.1:65535:247")]
        [InlineData("127.0.1", "502", "1", "")]
        [InlineData("127.0.0.1", "65536", "1", "")]
        [InlineData("127.0.0.1", "502", "248", "")]
        public void A2_GetAddressTcpValidates(string ip, string port, string slave, string expected)
        {
            Assert.Equal(expected, NordeTiaCfg.Device.GetAddressTCP(ip, port, slave));
        }

        // A6: product code hr[66] and table revision hr[8] choose the parameter table, and the
        // product then chooses the dashboard (CBI or CB); a revision without a table gets the
        // unsupported table and dashboard.
        [Theory]
        [InlineData(4, 32, "paramsCBI280_R032", typeof(DashBoardCBI))]
        [InlineData(8, 33, "paramsCBI280_R032", typeof(DashBoardCB))]
        [InlineData(4, 30, "paramsUnsupported", typeof(DashBoardUnsupported))]
        public void A6_TableAndDashboardFollowProductAndRevision(int product, int revision, string table, Type dashboard)
        {
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, "127.0.0.1:502:1");
            dev.device.holdingRegisters = new ushort[124];
            dev.device.holdingRegisters[66] = (ushort)product;
            dev.device.holdingRegisters[8] = (ushort)revision;
            dev.deviceType = (ushort)product;
            Params.AppDevListUpdateDevType(dev);
            dev.device.connected = true;
            Assert.Equal(table, dev.device.propTable.GetType().Name);
            using (var d = DashBoard.Allocate(dev))
                Assert.IsType(dashboard, d);
        }

        // ---- helpers

        /// <summary>
        /// Runs a job on a thread of its own that owns the forms, as the app's UI thread does,
        /// and closes the main window the app's way at the end.
        /// </summary>
        void Ui(Action body)
        {
            Exception error = null;
            var t = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    if (main != null)
                    {
                        main.Close();
                        Pump(() => false, 1500);
                    }
                }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Starts the parts Program.Main starts (once per run) and shows the main window.</summary>
        void StartMain()
        {
            Icons.Init();
            StartWorkers(true);
            if (!logsStarted)
            {
                logsStarted = true;
                LogData.Init();
                LogEvent.Init();
            }
            main = new FrmMain();
            main.Show();
            Pump(() => false, 300);
        }

        /// <summary>Opens the add menu as a press on the "+" button does and clicks its "ModBus TCP" item.</summary>
        void ClickAddTcp()
        {
            var btnAdd = Field<Button>(main, "btnAdd");
            Call(main, "btnAdd_MouseDown", btnAdd, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            var menu = Field<ContextMenuStrip>(main, "cmsAdd");
            var item = menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "ModBus TCP");
            Assert.Same(menu, item.Owner);
            item.PerformClick();
        }

        /// <summary>The panel of dev, which a selection in the tree opens once the tree has handled it.</summary>
        PnlDevice OpenedPanel(NordeTiaCfg.Device dev)
        {
            Func<PnlDevice> panel = () => Field<object>(main, "currentPanel") as PnlDevice;
            Assert.True(Pump(() => panel() != null && Field<NordeTiaCfg.Device>(panel(), "dev") == dev, 5000), "the panel of " + dev.name + " is not open");
            return panel();
        }

        string Order()
        {
            return string.Concat(Globals.cfg.devices.Select(d => d.address.Substring(d.address.Length - 1)));
        }

        static bool Fill(Form f, string ip, int port, string slave)
        {
            var tcp = f as FrmCfgModBusTcp;
            if (tcp == null) return false;
            tcp.txtIp.Text = ip;
            tcp.txtPort.Text = port.ToString();
            tcp.txtSlaveId.Text = slave;
            tcp.DialogResult = DialogResult.OK;
            return true;
        }

        static bool Cancel(Form f)
        {
            f.DialogResult = DialogResult.Cancel;
            return true;
        }
    }
}
