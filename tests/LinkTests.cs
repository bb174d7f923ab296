// Jobs A11 (settings panel), A12 (shutdown-service page) and S6 (the app <-> service link).
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Windows.Forms;
using MibeNia;
using Xunit;
using Cmd = MibeNia.ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd;

namespace Tests
{
    public class LinkTests
    {
        const byte STOPPED = 0x10, WAITING = 0x20;

        static T F<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Click(object o, string handler)
        {
            o.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        static string TempCfg()
        {
            return Path.Combine(Path.GetTempPath(), "link-" + Guid.NewGuid().ToString("N"), "NordeTia.json");
        }

        /// <summary>
        /// HKEY_USERS\sid (Mono keeps key folders in lower case) made to show the app's HKEY_CURRENT_USER, as the start scripts link it,
        /// so the service finds what the app saved. Removed on Dispose.
        /// </summary>
        sealed class UserHive : IDisposable
        {
            readonly string link = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "Users", "s-1-5-21-linktests");

            public UserHive()
            {
                string cu = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mono", "registry", "CurrentUser");
                Directory.CreateDirectory(cu);
                Directory.CreateDirectory(Path.GetDirectoryName(link));
                Process.Start("ln", "-sfn \"" + cu + "\" \"" + link + "\"").WaitForExit();
            }

            public void Dispose()
            {
                Process.Start("rm", "-f \"" + link + "\"").WaitForExit();
            }
        }

        // A11: edits made on the settings panel are saved on OK and are there after a restart.
        [Fact]
        public void A11_SettingsPanelSavesAndRestartReadsThem()
        {
            string path = TempCfg();
            Globals.cfg = new NordeTiaCfg(path, true);
            Shutdown.settings = new ShutdownSrvcInterface.Settings();
            bool? closed = null;
            // The owner's side, as FrmMain.SettingsClosed commits it.
            var pnl = new PnlSettings(changed => { closed = changed; if (changed) Globals.cfg.NotifyChange(); });

            F<NumericUpDown>(pnl, "nudPollingInterval").Value = 5;
            Click(pnl, "btnModBusAdvanced_Click");
            F<ComboBox>(pnl, "cbbBaudrate").SelectedItem = "9600";
            F<ComboBox>(pnl, "cbbParity").SelectedIndex = 1;
            F<CheckBox>(pnl, "chbDataLog").Checked = false;
            F<NumericUpDown>(pnl, "nudDataLogInterval").Value = 30;
            F<NumericUpDown>(pnl, "nudDataLogSize").Value = 7;
            F<NumericUpDown>(pnl, "nudEventLogSize").Value = 3;
            F<CheckBox>(pnl, "chbAlarmPopup").Checked = false;
            F<CheckedListBox>(pnl, "clbAlarmMask").SetItemChecked(2, false);
            Click(pnl, "btnAdvanced_Click");
            F<CheckBox>(pnl, "chbAdvPwdEnabled").Checked = true;
            F<TextBox>(pnl, "txtPwd1").Text = "s3cret";
            F<TextBox>(pnl, "txtPwd2").Text = "s3cret";
            F<NumericUpDown>(pnl, "nudPwdTimeout").Value = 120;
            Click(pnl, "btnOK_Click");

            Assert.True(closed);
            var read = new NordeTiaCfg(path, false);
            Assert.Equal(5000, read.configuration.pollingInterval);
            Assert.Equal("DISABLED", read.configuration.modBusRTU.port);
            Assert.Equal(9600, read.configuration.modBusRTU.baudrate);
            Assert.Equal(System.IO.Ports.Parity.Odd, read.configuration.modBusRTU.parity);
            Assert.False(read.configuration.dataLog.enabled);
            Assert.Equal(30, read.configuration.dataLog.pollingInterval);
            Assert.Equal(7 * 1048576, read.configuration.dataLog.maximumSize);
            Assert.Equal(3 * 1048576, read.configuration.eventLog.maximumSize);
            Assert.False(read.configuration.alarms.popup);
            Assert.True(read.configuration.alarms.IsMasked((Params.pwd_alarm_e)2));
            Assert.False(read.configuration.alarms.IsMasked((Params.pwd_alarm_e)1));
            Assert.True(read.IsAdvancedOperationPasswordEnabled());
            Assert.Equal(new NordeTiaCfg.AdvancedOperations { password = "s3cret", timeout = 120 }.GetHash(), read.configuration.advancedOpHash);

            Globals.cfg = read;
            var again = new PnlSettings(changed => { });
            Assert.Equal(5, F<NumericUpDown>(again, "nudPollingInterval").Value);
            Assert.Equal("9600", F<ComboBox>(again, "cbbBaudrate").SelectedItem);
            Assert.Equal(1, F<ComboBox>(again, "cbbParity").SelectedIndex);
            Assert.False(F<CheckedListBox>(again, "clbAlarmMask").GetItemChecked(2));
        }

        // A11: the mode combo maps both ways to the parity and stop bits that are stored.
        [Theory]
        [InlineData(0, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.Two)]
        [InlineData(1, System.IO.Ports.Parity.Odd, System.IO.Ports.StopBits.One)]
        [InlineData(2, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One)]
        [InlineData(3, System.IO.Ports.Parity.None, System.IO.Ports.StopBits.One)]
        public void A11_RtuModeComboMapsToParityAndStopBits(int index, System.IO.Ports.Parity parity, System.IO.Ports.StopBits stopbits)
        {
            System.IO.Ports.Parity p;
            System.IO.Ports.StopBits s;
            NordeTiaCfg.ModBusRtuModeFromCbbItemIndex(index, out p, out s);
            Assert.Equal(parity, p);
            Assert.Equal(stopbits, s);
            Assert.Equal(index, NordeTiaCfg.ModBusRtuModeToCbbItemIndex(parity, stopbits));
        }

        // A12: every shutdown setting the app saves is read by the service under its own name.
        [Fact]
        public void A12_ShutdownSettingsSavedByAppAreLoadedByService()
        {
            var s = new ShutdownSrvcInterface.Settings
            {
                enabled = true, timeBuffering = 330, tcpIp = "127.0.0.1", tcpPort = 1502, comPort = "", comBaudrate = 19200,
                comParity = "Odd", comStopBits = "Two", comSlave = 3, shutdownDelay = 45, shutdownNoStop = true, startAtBoot = true,
                mode = 2, apppath = "/opt/ups/run.sh", appargs = "--now", appduration = 12
            };
            Assert.True(ShutdownSrvcInterface.SaveSettings(s));
            using (new UserHive())
                ZalriBex.Settings.Load();

            Assert.True(ZalriBex.Settings.Shutdown.enabled);
            Assert.Equal(330, ZalriBex.Settings.Shutdown.timeBuffering);
            Assert.Equal("127.0.0.1", ZalriBex.Settings.Tcp.ip);
            Assert.Equal(1502, ZalriBex.Settings.Tcp.port);
            Assert.Equal("", ZalriBex.Settings.Com.port);
            Assert.Equal(19200, ZalriBex.Settings.Com.baudrate);
            Assert.Equal("Odd", ZalriBex.Settings.Com.parity);
            Assert.Equal("Two", ZalriBex.Settings.Com.stopBits);
            Assert.Equal(3, ZalriBex.Settings.Shutdown.slaveAddress);
            Assert.Equal(45, ZalriBex.Settings.Shutdown.timeout);
            Assert.True(ZalriBex.Settings.Shutdown.unstoppable);
            Assert.True(ZalriBex.Settings.Shutdown.startOnBoot);
            Assert.Equal(ZalriBex.Settings.ShutdownMode.LaunchAppAndShutdown, ZalriBex.Settings.Shutdown.Mode);
            Assert.Equal("/opt/ups/run.sh", ZalriBex.Settings.Shutdown.ExternalAppPath);
            Assert.Equal("--now", ZalriBex.Settings.Shutdown.ExternalAppArgs);
            Assert.Equal(12, ZalriBex.Settings.Shutdown.ExternalAppDelay);
        }

        // A12: with no service manager to ask (Mono), the page shows the state the pipe gives.
        [Fact]
        public void A12_ServiceStateShownWithoutServiceManager()
        {
            Globals.cfg = new NordeTiaCfg(TempCfg(), true);
            Shutdown.settings = new ShutdownSrvcInterface.Settings { enabled = true, tcpIp = "127.0.0.1" };
            Shutdown.ctrl = new ServiceController(Shutdown.ServiceName);
            Shutdown.cli = new ShutdownSrvcInterface.SrvcClient();

            var pnl = new PnlSettings(changed => { });

            Assert.Equal("NOT RUNNING", F<Label>(pnl, "lblShutdownService").Text);
            Assert.Equal("Start", F<Button>(pnl, "btnShutdownStop").Text);
        }

        // S6: GETSTATE, STOP, START and RELOAD (after the app's save) from the app's client reach
        // the service under mono-service, and each state comes back on the report pipe.
        [Fact]
        public void S6_AppCommandsReachServiceAndStatesComeBack()
        {
            using (var dev = new Device())
            using (var states = new StateListener())
            {
                ShutdownRegistry.SeedTcp(dev.Port);
                using (new Service())
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    var cli = new ShutdownSrvcInterface.SrvcClient();
                    states.Clear();
                    Assert.True(cli.Send(Cmd.ASSC_STOP));
                    Assert.True(states.WaitState(STOPPED, 5000));
                    states.Clear();
                    Assert.True(cli.Send(Cmd.ASSC_GETSTATE));
                    Assert.True(states.WaitState(STOPPED, 5000, 10));
                    Assert.True(cli.Send(Cmd.ASSC_START));
                    Assert.True(states.WaitState(WAITING, 5000));

                    Shutdown.cli = cli;
                    Shutdown.settings = new ShutdownSrvcInterface.Settings
                    {
                        enabled = true, tcpIp = "127.0.0.1", tcpPort = dev.Port, comPort = "", comSlave = 1, shutdownDelay = 33, startAtBoot = true
                    };
                    using (new UserHive())
                    {
                        Assert.True(Shutdown.Save());
                        Assert.True(states.WaitState(WAITING, 10000, 33));
                    }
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
            {
                ShutdownRegistry.SeedTcp(dev.Port);
                using (new Service())
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    var first = new ShutdownSrvcInterface.SrvcClient();
                    Assert.True(first.Send(Cmd.ASSC_STOP));
                    Assert.True(states.WaitState(STOPPED, 5000));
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
