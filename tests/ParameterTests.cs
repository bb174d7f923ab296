// Jobs A7 (parameter tabs, edit and write, commands), A8 (export/import of parameters) and A9
// (logs stored on the device), driven in-process through the app's own classes against the
// device stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aga.Controls.Tree;
using MibeNia;
using Xunit;
using static Tests.Forms;

namespace Tests
{
    public class ParameterTests
    {
        public ParameterTests()
        {
            Globals.cfg = new NordeTiaCfg(Path.Combine(Path.GetTempPath(), "a7-" + Guid.NewGuid().ToString("N"), "NordeTia.json"), true);
            if (Shutdown.settings == null)
                Shutdown.settings = new ShutdownSrvcInterface.Settings { tcpIp = "" };
            StartWorkers(false);
        }

        // A7: a parameter tab shows name, Modbus HR number and value; a double-click on the row
        // asks for the advanced-operation password, opens FrmParameter, and OK writes the register
        // (read back), then saves it with 1 in register 113 (firmware older than 4407); the new
        // value is in the stand-in and in the tab.
        [Fact]
        public void A7_DoubleClickEditsParameterWritesAndSavesIt()
        {
            using (var sim = new Device())
            {
                sim.Set(102, 4400);
                Thread.Sleep(300);
                var dev = Connect(sim);
                var ao = Globals.cfg.configuration.advancedOperations;
                ao.password = "4321";
                Globals.cfg.configuration.advancedOpHash = ao.GetHash();
                ao.password = "";
                bool asked = false;
                using (var host = new Form { Width = 1000, Height = 800 })
                {
                    var pnl = Show(host, dev);
                    pnl.DataUpdated();
                    var tc = Field<TabControl>(pnl, "tc");
                    TreeViewAdv tv = null;
                    Aga.Controls.Tree.Node row = null;
                    foreach (TabPage tp in tc.TabPages)
                        foreach (var t in tp.Controls.OfType<TreeViewAdv>())
                            foreach (var n in All(((TreeModel)t.Model).Nodes))
                                if (Field<string>(n, "tbHrNum") == "40074") { tv = t; row = n; tc.SelectedTab = tp; }
                    Assert.NotNull(row);
                    Assert.Equal("Max bulk duration", Field<string>(row, "tbParam"));
                    Assert.StartsWith("8", Field<string>(row, "tbValue"));
                    Application.DoEvents();

                    var rows = Field<System.Collections.IList>(tv, "rows");
                    int idx = rows.Cast<TreeNodeAdv>().ToList().FindIndex(r => r.Tag == row);
                    int y = (int)Call(tv, "RowTop", idx) + 3;
                    // An arrow key only moves through the rows; no dialog opens.
                    tv.SelectedNode = rows.Cast<TreeNodeAdv>().ElementAt(idx);
                    var opened = new List<Form>();
                    WithDialogs(() => Call(tv, "OnKeyDown", new KeyEventArgs(Keys.Down)), f => { opened.Add(f); f.DialogResult = DialogResult.Cancel; return true; });
                    Assert.Empty(opened);
                    WithDialogs(() => Call(tv, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 60, y, 0)), f =>
                    {
                        var pwd = f.Controls.OfType<TextBox>().FirstOrDefault(t => t.UseSystemPasswordChar);
                        if (pwd != null)
                        {
                            asked = true;
                            pwd.Text = "4321";
                            f.DialogResult = DialogResult.OK;
                            return true;
                        }
                        if (f is FrmParameter)
                        {
                            Field<ParamEditor>(f, "pe").Text = "12";
                            Field<Button>(f, "btnOK").PerformClick();
                            return true;
                        }
                        return false;
                    });
                    Assert.True(asked);
                    Assert.Equal(new ushort[] { 12 }, Regs(sim, 73, 1));
                    Assert.Equal(new ushort[] { 1 }, Regs(sim, 113, 1));
                    Assert.StartsWith("12", Field<string>(row, "tbValue"));
                    host.Close();
                }
            }
        }

        // A7: clear history asks its question (FrmParameter grows to fit it) and OK writes 1 to
        // register 64.
        [Fact]
        public void A7_ClearHistoryWritesRegister64()
        {
            using (var sim = new Device())
            {
                var dev = Connect(sim);
                var frm = new FrmParameter(dev, Params.par_supercatalog_indexes_e.SCAT_HISTORY_CLEAR_ALL);
                Assert.Equal(Params.lang[268 + 3 * 65], Field<Label>(frm, "lblParam").Text);
                DialogResult res = DialogResult.None;
                WithDialogs(() => res = frm.ShowDialog(), f =>
                {
                    if (f != frm) return false;
                    Field<Button>(f, "btnOK").PerformClick();
                    return true;
                });
                Assert.Equal(DialogResult.OK, res);
                Assert.Equal(new ushort[] { 1 }, Regs(sim, 64, 1));
            }
        }

        // A7: Change address on a Modbus RTU device writes the new slave address to register 0;
        // the device answers at it and the device list follows.
        [Fact]
        public void A7_ChangeAddressOfRtuDevice_DeviceAnswersAtNewAddress()
        {
            using (var line = new SerialLine())
            using (var sim = new Device("--rtu", line.DevPath))
            using (var host = new Form())
            {
                var pnl = Show(host, ConnectRtu(line));
                WithDialogs(() => Call(pnl, "tsmiChangeAddress_Click"), f =>
                {
                    if (!(f is FrmParameter)) return false;
                    Field<ParamEditor>(f, "pe").Text = "7";
                    Field<Button>(f, "btnOK").PerformClick();
                    return true;
                });
                var dev = Globals.cfg.devices.Single();
                Assert.Equal("7", dev.address);
                Assert.Equal(new ushort[] { 7 }, Regs(sim, 0, 1, 7));
                Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));
            }
        }

        // A7: Change communication parameters writes the baud rate (register 1) and the parity
        // code (register 2), reads them back in the new mode and, when asked, makes it the app's.
        [Fact]
        public void A7_ChangeRtuCommParamsWritesRegisters1And2()
        {
            using (var line = new SerialLine())
            using (var sim = new Device("--rtu", line.DevPath))
            using (var host = new Form())
            {
                var pnl = Show(host, ConnectRtu(line));
                var rtu = Globals.cfg.configuration.modBusRTU;
                var messages = new List<string>();
                WithDialogs(() =>
                {
                    Call(pnl, "tsmiChangeComm_Click");
                    Pump(() => rtu.baudrate == 19200, 20000);
                }, f =>
                {
                    if (f is FrmCfgModBusRtu)
                    {
                        Field<ComboBox>(f, "cbbBaudrate").SelectedItem = "19200";
                        Field<ComboBox>(f, "cbbParity").SelectedIndex = 1;
                        Field<Button>(f, "btnOK").PerformClick();
                        return true;
                    }
                    return Message(f, messages, DialogResult.Yes);
                });
                Assert.StartsWith("Success!", messages.Last());
                Assert.Equal(new ushort[] { 19200, 1 }, Regs(sim, 1, 2));
                Assert.Equal(System.IO.Ports.Parity.Odd, rtu.parity);
                Assert.Equal(19200, rtu.baudrate);
            }
        }

        // A8: Export on the device menu writes the parameters to the .adp file named in its save
        // dialog; after the device changed, Import on the same menu reads that file, and
        // FrmImporting writes back every register that differs, then saves them with 113. An
        // import refused while the battery is connected leaves polling going.
        [Fact]
        public void A8_ExportedParametersAreImportedBackIntoDevice()
        {
            using (var sim = new Device())
            using (var host = new Form())
            {
                sim.Set(102, 4400);
                Thread.Sleep(300);
                var dev = Connect(sim);
                var pnl = Show(host, dev);
                string file = Path.Combine(Path.GetTempPath(), "a8-" + Guid.NewGuid().ToString("N") + ".adp");
                var messages = new List<string>();
                WithDialogs(() => Call(pnl, "tsmiExport_Click"), f => FileDialog(f, pnl, "sfdSettings", file) || Message(f, messages));
                Assert.Equal(new[] { "Parameters exported successfully!" }, messages);

                sim.Set(73, 12);    // max bulk duration (file: 8)
                sim.Set(117, 30);   // AC voltage alarm delay (file: 15)
                sim.Set(113, 0);
                Thread.Sleep(300);
                Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));

                WithDialogs(() => Call(pnl, "tsmiImport_Click"), f => FileDialog(f, pnl, "ofdSettings", file) || Message(f, messages, DialogResult.Yes));
                Assert.Contains(messages, m => m.Contains("Battery must be disconnected"));
                Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));
                sim.Set(31, 2);     // battery not connected: import allowed
                Thread.Sleep(300);
                Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));

                WithDialogs(() => Call(pnl, "tsmiImport_Click"), f => FileDialog(f, pnl, "ofdSettings", file) || Message(f, messages, DialogResult.Yes));
                Assert.Contains(Params.lang[224], messages);
                Assert.Equal(new ushort[] { 8 }, Regs(sim, 73, 1));
                Assert.Equal(new ushort[] { 15 }, Regs(sim, 117, 1));
                Assert.Equal(new ushort[] { 1 }, Regs(sim, 113, 1));
                host.Close();
            }
        }

        // A9: on an RTU device, the device menu's "Logs saved on the device" opens the panel's tab
        // of the logs stored on the device, which reads, through the table's dump function, the 250
        // registers from 41007 of each logged parameter and draws them in the parameter's unit.
        [Fact]
        public void A9_LocalLogsShowsThe250RegistersFrom41007()
        {
            using (var line = new SerialLine())
            using (var sim = new Device("--rtu", line.DevPath))
            using (var host = new Form { Width = 800, Height = 600 })
            {
                var pnl = Show(host, ConnectRtu(line));
                var expected = Regs(sim, 1006, 125).Concat(Regs(sim, 1131, 125)).ToArray();
                Call(pnl, "tsmiInternalLogs_Click");
                var ll = Assert.IsType<LocalLogs>(Field<TabControl>(pnl, "tc").SelectedTab.Controls[0]);
                var status = Field<Label>(ll, "lblStatus");
                Assert.True(Pump(() => status.Text.StartsWith("Read on") || status.Text.StartsWith("Could"), 20000), status.Text);
                Assert.StartsWith("Read on", status.Text);
                var curve = Field<ZedGraph.ZedGraphControl>(ll, "graph").GraphPane.CurveList.Single();
                Assert.Equal(Params.PUBLISHEDDATA_NAMEL_GET((ushort)Params.par_supercatalog_indexes_e.SCAT_BATT_INTERNAL_RESISTANCE), curve.Label.Text);
                Assert.Equal(expected.Select(v => v / 10.0).ToArray(), Enumerable.Range(0, curve.Points.Count).Select(i => curve.Points[i].Y).ToArray());
                host.Close();
            }
        }

        // A7 rule: a mains high threshold not above the low one is refused with the high
        // threshold's own reason.
        [Fact]
        public void A7_HighMainsThresholdNotAboveLowIsRefusedWithItsOwnReason()
        {
            var dev = Offline();
            var frm = new FrmParameter(dev, Params.par_supercatalog_indexes_e.SCAT_HIGH_AC_V_ALARM_THRESH);
            var texts = new List<string>();
            WithDialogs(() => frm.ShowDialog(), f =>
            {
                if (f != frm) return Message(f, texts);
                var pe = Field<ParamEditor>(f, "pe");
                for (int i = 0; i < 300 && pe.Value > PwdHoldingRegs_defs.PWD_HR40036_VacLowThreshold(dev.device); i++)
                    Call(pe, "ScrollValue", -1);   // the minus button, down to the low threshold
                f.BeginInvoke((Action)(() => Field<Button>(f, "btnOK").PerformClick()));   // its message box then opens outside this tick
                return true;
            });
            Assert.Equal(new[] { Params.lang[1043] }, texts);
        }

        // A7 rules: typed values are checked against the row's limits (clamped, OK disabled out
        // of range) and scaled by the divider; the step buttons move by the row's step, stop at
        // the limits and toggle on/off rows.
        [Theory]
        [InlineData(74, "0", 1, false)]         // max bulk duration 1..24 h
        [InlineData(90, "4.5", 45, true)]       // temperature compensation 0..10.0, divider 10
        [InlineData(90, "12", 100, false)]
        public void A7_EditorChecksTypedValueAgainstLimits(int scat, string text, int raw, bool okEnabled)
        {
            var dev = Offline();
            var ok = new Button();
            var pe = new ParamEditor((Params.par_supercatalog_indexes_e)scat, dev, ok);
            pe.Text = text;
            Assert.Equal(raw, pe.Value);
            Assert.Equal(okEnabled, ok.Enabled);
        }

        [Theory]
        [InlineData(74, 24, 1, 24, false)]      // at max, up does nothing
        [InlineData(74, 1, -1, 1, false)]       // at min, down does nothing
        [InlineData(74, 10, -50, 1, true)]      // a long hold clamps to min
        [InlineData(113, 900, -1, 890, true)]   // step 10
        [InlineData(88, 0, 1, 1, true)]         // on/off toggles
        [InlineData(88, 1, 1, 0, true)]
        public void A7_EditorStepsWithinLimits(int scat, int start, int amount, int expected, bool moved)
        {
            var dev = Offline();
            var pe = new ParamEditor((ushort)start, (Params.par_supercatalog_indexes_e)scat, dev);
            Assert.Equal(moved, (bool)Call(pe, "ScrollValue", amount));
            Assert.Equal(expected, pe.Value);
        }

        // A8 rules: a file of the same device type, table, firmware, chemistry and output voltage
        // is identical; a different firmware only is compatible; a different output voltage (or
        // chemistry: the same check), or a value out of the device's limits, is not, and
        // FrmImporting refuses it with its own message.
        [Theory]
        [InlineData("same", true, true)]
        [InlineData("firmware", false, true)]
        [InlineData("nominalOutput", false, false)]
        [InlineData("outOfRange", false, false)]
        public void A8_ImportChecksCompatibility(string change, bool identical, bool compatible)
        {
            var dev = Offline();
            dev.device.holdingRegisters[96] = 2000;   // battery low threshold inside its limits (the stand-in's file has 0)
            var ep = dev.ExportParams();
            if (change == "firmware") ep.id.firmwareId++;
            if (change == "nominalOutput") ep.id.nominalOutput = 12;
            if (change == "outOfRange")
            {
                ep.id.firmwareId++;
                ep.parameters.Single(p => p.scat == (ushort)Params.par_supercatalog_indexes_e.SCAT_LOW_AC_V_ALARM_THRESH).value = 50;
            }
            Assert.Equal(identical, ep.IsOfIdenticalType(dev));
            Assert.Equal(compatible, identical || ep.IsCompatible(dev.device));
            if (!compatible)
            {
                string file = Path.Combine(Path.GetTempPath(), "a8-" + Guid.NewGuid().ToString("N") + ".adp");
                File.WriteAllText(file, Newtonsoft.Json.JsonConvert.SerializeObject(ep));
                var ex = Assert.Throws<Exception>(() => new FrmImporting(dev, file));
                Assert.StartsWith("The parameters are not compatible with the device.", ex.Message);
            }
        }

        // ---- helpers

        /// <summary>A CBI2801224A built from the stand-in's register file, without talking to it.</summary>
        static NordeTiaCfg.Device Offline()
        {
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", "1502", "1"));
            foreach (var line in File.ReadAllLines(Repo.RegsFile))
            {
                var f = line.Split('#')[0].Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 2 && int.Parse(f[0]) < dev.device.holdingRegisters.Length)
                    dev.device.holdingRegisters[int.Parse(f[0])] = ushort.Parse(f[1]);
            }
            dev.deviceType = dev.device.holdingRegisters[66];
            Params.AppDevListUpdateDevType(dev);
            dev.device.connected = true;
            return dev;
        }

        /// <summary>The stand-in added to the app's device list and polled once through Comm.</summary>
        static NordeTiaCfg.Device Connect(Device sim, string slave = "1")
        {
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", sim.Port.ToString(), slave));
            dev.WriteProsecutionDelay = 50;
            Globals.cfg.devices.Add(dev);
            Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));
            Assert.True(dev.device.connected && dev.device.propTable != null);
            return dev;
        }

        /// <summary>The stand-in on a serial line, with the app's RTU port set to it (as Settings does), added and polled.</summary>
        static NordeTiaCfg.Device ConnectRtu(SerialLine line)
        {
            var rtu = Globals.cfg.configuration.modBusRTU;
            rtu.port = line.Port;
            Comm.ModBusRTUChange(rtu.port, rtu.baudrate, rtu.parity, rtu.stopbits);
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusRTU, "1");
            dev.WriteProsecutionDelay = 50;
            Globals.cfg.devices.Add(dev);
            Poll(dev);  // the first poll stops at the device type change
            Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));
            return dev;
        }

        /// <summary>The device panel of dev, filling the host window that is then shown.</summary>
        static PnlDevice Show(Form host, NordeTiaCfg.Device dev)
        {
            var pnl = new PnlDevice(dev) { Dock = DockStyle.Fill };
            host.Controls.Add(pnl);
            host.Show();
            return pnl;
        }

        /// <summary>Reads registers of the stand-in as another Modbus master would.</summary>
        static ushort[] Regs(Device sim, ushort first, ushort count, byte slave = 1)
        {
            using (var tcp = new System.Net.Sockets.TcpClient("127.0.0.1", sim.Port))
            using (var m = Modbus.Device.ModbusIpMaster.CreateIp(tcp))
                return m.ReadHoldingRegisters(slave, first, count);
        }

        /// <summary>Answers the file dialog named dialog of owner (Mono's form for it) with path typed as the file name.</summary>
        static bool FileDialog(Form f, object owner, string dialog, string path)
        {
            var fd = Field<FileDialog>(owner, dialog);
            if (f != Field<Form>(fd, "form")) return false;
            Field<ComboBox>(fd, "fileNameComboBox").Text = path;
            ((Button)f.AcceptButton).PerformClick();
            return true;
        }

        static IEnumerable<Aga.Controls.Tree.Node> All(IEnumerable<Aga.Controls.Tree.Node> nodes)
        {
            foreach (var n in nodes)
            {
                yield return n;
                foreach (var c in All(n.Nodes))
                    yield return c;
            }
        }
    }
}
