// Jobs A11 (settings panel), A12 (shutdown-service page) and S6 (the app <-> service link).
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MibeNia;
using Xunit;
using static Tests.Forms;
using Cmd = MibeNia.ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd;

namespace Tests
{
    public class LinkTests
    {
        /// <summary>
        /// States the tests expect back on the report pipe: WAITING is awaited after the service
        /// starts and after ASSC_START, STOPPED after ASSC_STOP.
        /// </summary>
        const byte STOPPED = 0x10, WAITING = 0x20;

        // A11: edits made on the settings panel are saved on OK and are there after a restart.
        [Fact]
        public void A11_SettingsPanelSavesAndRestartReadsThem()
        {
            // A fresh folder per run keeps the read-back below from finding a file saved by
            // another test.
            string path = Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"), "NordeTia.json");
            Globals.cfg = new NordeTiaCfg(path, true);
            // Reset because it is static and another test may have left its own settings there;
            // the panel is built after it.
            Shutdown.settings = new ShutdownSrvcInterface.Settings();
            // Stays null until the panel calls back, so Assert.True(closed) fails both when OK
            // never calls back and when it reports no change.
            bool? closed = null;
            // The owner's side, as FrmMain.SettingsClosed commits it.
            var pnl = new PnlSettings(changed => { closed = changed; if (changed) Globals.cfg.NotifyChange(); });

            // Entered in seconds and read back as 5000, so the file keeps the polling interval in
            // milliseconds, and the reopened panel shows 5 again.
            Field<NumericUpDown>(pnl, "nudPollingInterval").Value = 5;
            Call(pnl, "btnModBusAdvanced_Click");
            Field<ComboBox>(pnl, "cbbBaudrate").SelectedItem = "9600";
            // Index 1 comes back as Parity.Odd, the enum member with value 1.
            Field<ComboBox>(pnl, "cbbParity").SelectedIndex = 1;
            Field<CheckBox>(pnl, "chbDataLog").Checked = false;
            // Unlike the polling interval this one is stored unscaled: 30 is read back as 30.
            Field<NumericUpDown>(pnl, "nudDataLogInterval").Value = 30;
            // Sizes are entered in MiB and stored in bytes: 7 gives 7 * 1048576 = 7340032, and the
            // 3 below gives 3145728.
            Field<NumericUpDown>(pnl, "nudDataLogSize").Value = 7;
            Field<NumericUpDown>(pnl, "nudEventLogSize").Value = 3;
            Field<CheckBox>(pnl, "chbAlarmPopup").Checked = false;
            Field<CheckedListBox>(pnl, "clbAlarmMask").SetItemChecked(8, false);    // its mask is stored at EcuAlarmFilteringIndex[8] = 37
            Call(pnl, "btnAdvanced_Click");
            Field<CheckBox>(pnl, "chbAdvPwdEnabled").Checked = true;
            Field<TextBox>(pnl, "txtPwd1").Text = "s3cret";
            Field<TextBox>(pnl, "txtPwd2").Text = "s3cret";
            Field<NumericUpDown>(pnl, "nudPwdTimeout").Value = 120;
            // The file read back next depends on this call reaching the callback above and its
            // NotifyChange.
            Call(pnl, "btnOK_Click");

            Assert.True(closed);
            var read = new NordeTiaCfg(path, false);
            Assert.Equal(5000, read.configuration.pollingInterval);
            // No port is picked on the panel, so the file keeps DISABLED.
            Assert.Equal("DISABLED", read.configuration.modBusRTU.port);
            Assert.Equal(9600, read.configuration.modBusRTU.baudrate);
            Assert.Equal(System.IO.Ports.Parity.Odd, read.configuration.modBusRTU.parity);
            Assert.False(read.configuration.dataLog.enabled);
            Assert.Equal(30, read.configuration.dataLog.pollingInterval);
            Assert.Equal(7 * 1048576, read.configuration.dataLog.maximumSize);
            Assert.Equal(3 * 1048576, read.configuration.eventLog.maximumSize);
            Assert.False(read.configuration.alarms.popup);
            // Unchecking item 8 masks alarm 8, while item 1, left checked, stays unmasked, so a
            // checked box means unmasked.
            Assert.True(read.configuration.alarms.IsMasked((Params.pwd_alarm_e)8));
            Assert.False(read.configuration.alarms.IsMasked((Params.pwd_alarm_e)1));
            Assert.True(read.IsAdvancedOperationPasswordEnabled());
            // Compared with GetHash of the same password and timeout rather than with the password
            // itself, so a change to either value or to GetHash breaks this check.
            Assert.Equal(new NordeTiaCfg.AdvancedOperations { password = "s3cret", timeout = 120 }.GetHash(), read.configuration.advancedOpHash);

            // The second panel has to read the saved file, so Globals.cfg is swapped for it; its
            // callback does nothing because nothing is committed.
            Globals.cfg = read;
            var again = new PnlSettings(changed => { });
            // 5000 ms in the file shows as 5 again.
            Assert.Equal(5, Field<NumericUpDown>(again, "nudPollingInterval").Value);
            Assert.Equal("9600", Field<ComboBox>(again, "cbbBaudrate").SelectedItem);
            Assert.Equal(1, Field<ComboBox>(again, "cbbParity").SelectedIndex);
            Assert.False(Field<CheckedListBox>(again, "clbAlarmMask").GetItemChecked(8));

            // Shown, the reopened panel draws the saved value's digits beside the spin arrows.
            using (var form = new Form { ClientSize = again.Size })
            {
                form.Controls.Add(again);
                form.Show();
                // Gives the form time to lay out and paint before the capture; CopyFromScreen
                // reads what is on the screen, so an unpainted box would show no digits.
                Pump(() => false, 500);
                var nud = Field<NumericUpDown>(again, "nudPollingInterval");
                // Inset 2 px from the border and 22 px narrower so the arrows stay out: a 120 x 20
                // control gives a 98 x 16 area starting at (2, 2).
                var box = nud.RectangleToScreen(new System.Drawing.Rectangle(2, 2, nud.Width - 22, nud.Height - 4));
                var shot = new System.Drawing.Bitmap(box.Width, box.Height);
                using (var g = System.Drawing.Graphics.FromImage(shot))
                    g.CopyFromScreen(box.Location, System.Drawing.Point.Empty, box.Size);
                // Walks the area row by row (x = i % width, y = i / width) and passes on the first
                // pixel darker than 0.4 brightness.
                Assert.True(Enumerable.Range(0, box.Width * box.Height).Any(i => shot.GetPixel(i % box.Width, i / box.Width).GetBrightness() < 0.4), "digits drawn");
            }
        }

        // A12: the application dialog of the shutdown page keeps a delay typed into its empty box.
        [Fact]
        public void A12_ShutdownAppDialogKeepsTypedDelay()
        {
            Globals.cfg = new NordeTiaCfg(Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"), "NordeTia.json"), true);
            Shutdown.settings = new ShutdownSrvcInterface.Settings();
            // The panel's private shutdownSettings is read below instead of a file, so the
            // callback needs to do nothing.
            var pnl = new PnlSettings(changed => { });
            // Called by reflection with 2; the result is unboxed to bool and must be true once the
            // dialog closes with OK.
            WithDialogs(() => Assert.True((bool)Call(pnl, "OpenShutdownAppSettings", 2)), f =>
            {
                var app = f as FrmShutdownApp;
                if (app == null) return false;
                Field<TextBox>(app, "txtPath").Text = "/opt/ups/run.sh";
                // Typing into the NumericUpDown's inner TextBox, not setting Value, is the case
                // checked: the dialog has to turn the typed text into the delay, and Single also
                // requires exactly one such box.
                Field<NumericUpDown>(app, "nudDelay").Controls.OfType<TextBox>().Single().Text = "7";
                app.DialogResult = DialogResult.OK;
                return true;
            });
            var saved = Field<ShutdownSrvcInterface.Settings>(pnl, "shutdownSettings");
            Assert.Equal("/opt/ups/run.sh", saved.apppath);
            // The typed 7 is kept as 7.
            Assert.Equal(7, saved.appduration);
        }

        // A12: every shutdown setting the app saves is read by the service under its own name;
        // the countdown (Interval) is the time buffering, which a dry contact counts down from.
        [Fact]
        public void A12_ShutdownSettingsSavedByAppAreLoadedByService()
        {
            // Numbers and strings are kept apart (330 against 45, 1502, 19200, 3, 12) so that a
            // value read under the wrong name fails its assertion.
            var s = new ShutdownSrvcInterface.Settings
            {
                enabled = true, timeBuffering = 330, tcpIp = "127.0.0.1", tcpPort = 1502, comPort = "", comBaudrate = 19200,
                comParity = "Odd", comStopBits = "Two", comSlave = 3, shutdownDelay = 45, shutdownNoStop = true, startAtBoot = true,
                mode = 2, apppath = "/opt/ups/run.sh", appargs = "--now", appduration = 12
            };
            // Load runs while the object returned by Save is still in scope; it is disposed only
            // afterwards.
            using (ShutdownRegistry.Save(s))
                ZalriBex.Settings.Load();

            Assert.True(ZalriBex.Settings.Shutdown.enabled);
            Assert.Equal(330, ZalriBex.Settings.Shutdown.timeBuffering);
            Assert.Equal("127.0.0.1", ZalriBex.Settings.Tcp.ip);
            Assert.Equal(1502, ZalriBex.Settings.Tcp.port);
            // An empty COM port is read back empty.
            Assert.Equal("", ZalriBex.Settings.Com.port);
            Assert.Equal(19200, ZalriBex.Settings.Com.baudrate);
            Assert.Equal("Odd", ZalriBex.Settings.Com.parity);
            Assert.Equal("Two", ZalriBex.Settings.Com.stopBits);
            Assert.Equal(3, ZalriBex.Settings.Shutdown.slaveAddress);
            // The countdown takes timeBuffering (330), not shutdownDelay (45).
            Assert.Equal(330, ZalriBex.Settings.Shutdown.timeout);
            // shutdownNoStop is read as unstoppable, and startAtBoot as startOnBoot below.
            Assert.True(ZalriBex.Settings.Shutdown.unstoppable);
            Assert.True(ZalriBex.Settings.Shutdown.startOnBoot);
            // mode = 2 is read back as LaunchAppAndShutdown.
            Assert.Equal(ZalriBex.Settings.ShutdownMode.LaunchAppAndShutdown, ZalriBex.Settings.Shutdown.Mode);
            Assert.Equal("/opt/ups/run.sh", ZalriBex.Settings.Shutdown.ExternalAppPath);
            Assert.Equal("--now", ZalriBex.Settings.Shutdown.ExternalAppArgs);
            Assert.Equal(12, ZalriBex.Settings.Shutdown.ExternalAppDelay);
        }

        // S6: GETSTATE, STOP, START and RELOAD (after the app's save) from the app's client reach
        // the service under mono-service, and each state comes back on the report pipe.
        [Fact]
        public void S6_AppCommandsReachServiceAndStatesComeBack()
        {
            using (var dev = new Device())
            using (var states = new StateListener())
            using (ShutdownRegistry.SaveTcp(dev.Port))
            {
                using (new Service())
                {
                    // 15 s for mono-service to start and report; the waits after commands get 5 or
                    // 10 s.
                    Assert.True(states.WaitState(WAITING, 15000));
                    var cli = new ShutdownSrvcInterface.SrvcClient();
                    // Cleared before a command so a state reported earlier cannot satisfy the next
                    // wait.
                    states.Clear();
                    Assert.True(cli.Send(Cmd.ASSC_STOP));
                    Assert.True(states.WaitState(STOPPED, 5000));
                    states.Clear();
                    Assert.True(cli.Send(Cmd.ASSC_GETSTATE));
                    Assert.True(states.WaitState(STOPPED, 5000, 10));
                    Assert.True(cli.Send(Cmd.ASSC_START));
                    Assert.True(states.WaitState(WAITING, 5000));

                    // Shutdown.Save goes through this client, so the RELOAD travels on the same
                    // pipes as the commands above.
                    Shutdown.cli = cli;
                    // 33 is used for both timeBuffering and shutdownDelay and passed again to the
                    // wait below.
                    Shutdown.settings = new ShutdownSrvcInterface.Settings
                    {
                        enabled = true, tcpIp = "127.0.0.1", tcpPort = dev.Port, comPort = "", comSlave = 1, timeBuffering = 33, shutdownDelay = 33, startAtBoot = true
                    };
                    Assert.True(Shutdown.Save());
                    Assert.True(states.WaitState(WAITING, 10000, 33));
                    // Ends this client's pipes while the service still runs, which is how an app
                    // leaves in the next test.
                    cli.ResetPipes();
                }
            }
        }

        // S6: when an app leaves (end of stream on the command pipe), the service takes the
        // commands of the next one.
        [Fact]
        public void S6_ServiceTakesCommandsFromTheNextApp()
        {
            using (var dev = new Device())
            using (var states = new StateListener())
            using (ShutdownRegistry.SaveTcp(dev.Port))
            {
                using (new Service())
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    var first = new ShutdownSrvcInterface.SrvcClient();
                    Assert.True(first.Send(Cmd.ASSC_STOP));
                    Assert.True(states.WaitState(STOPPED, 5000));
                    // The first app leaves here, and the states are cleared so that WAITING below
                    // can only come from the next app's START.
                    first.ResetPipes();
                    states.Clear();
                    // the next app starts a moment later
                    System.Threading.Thread.Sleep(1000);

                    var next = new ShutdownSrvcInterface.SrvcClient();
                    Assert.True(next.Send(Cmd.ASSC_START));
                    Assert.True(states.WaitState(WAITING, 5000));
                    next.ResetPipes();
                }
            }
        }
    }
}
