// Jobs S3, S4 (the service on a serial line: Modbus RTU and dry contact) and A3 (the app's RTU
// devices), over the serial-line stand-in: a socat pty pair plus stubs/serial (LD_PRELOAD).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MibeNia;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A serial line: Port is the end the programs open (a link named like a serial port), DevPath
    /// the end the device stand-in serves; CTS seen on Port is the content of CtsFile.
    /// </summary>
    sealed class SerialLine : IDisposable
    {
        readonly Process socat;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "serial-" + Guid.NewGuid().ToString("N"));
        public readonly string Port, DevPath, CtsFile;
        public static readonly string Preload = Path.Combine(Repo.Bin, "libserialstub.so");

        public SerialLine()
        {
            Directory.CreateDirectory(Dir);
            Port = Path.Combine(Dir, "ttyS90");
            DevPath = Path.Combine(Dir, "dev");
            CtsFile = Path.Combine(Dir, "cts");
            Cts(false);
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + DevPath) { UseShellExecute = false });
            Assert.True(Repo.WaitFor(() => File.Exists(Port) && File.Exists(DevPath), 5000), "socat made no pty pair");
        }

        /// <summary>Environment for a process whose SerialPort opens Port.</summary>
        public string[] Env()
        {
            return new[] { "LD_PRELOAD", Preload, "SERIAL_STUB_CTS", CtsFile };
        }

        public void Cts(bool high)
        {
            File.WriteAllText(CtsFile + ".new", high ? "1" : "0");
            if (File.Exists(CtsFile))
                File.Replace(CtsFile + ".new", CtsFile, null);
            else
                File.Move(CtsFile + ".new", CtsFile);
        }

        public void Dispose()
        {
            try { socat.Kill(); socat.WaitForExit(); } catch (Exception) { }
        }
    }

    public class SerialTests
    {
        const byte STOPPED_PORT_NOT_FOUND = 0x11, WAITING = 0x20, TRIGGERED = 0x40;

        static void SeedSerial(string port, int slave, int interval, bool noStop = false)
        {
            ShutdownRegistry.Seed(Registry.LocalMachine,
                new Dictionary<string, object> { { "StartServiceAtStartup", 1 }, { "Interval", interval }, { "Mode", 0 }, { "ShutdownNoStop", noStop ? 1 : 0 } },
                new Dictionary<string, object> { { "TcpAddr", "" }, { "ComPort", port }, { "BaudRate", 38400 }, { "Parity", "Even" }, { "StopBits", "One" }, { "SlaveAddr", slave } },
                true, DateTime.Now.Ticks);
        }

        // A dry-contact request: CTS high for highMs, low for lowMs, then high again (the rising
        // edge ends the gap). The detector first needs a steady line for 1 s after the start.
        static void Pulse(SerialLine line, int highMs, int lowMs)
        {
            Thread.Sleep(2000);
            line.Cts(true);
            Thread.Sleep(highMs);
            line.Cts(false);
            Thread.Sleep(lowMs);
            line.Cts(true);
        }

        // S3: Modbus RTU monitoring over the serial line, Even parity: request bit, countdown from
        // hr[103], cancel, emergency.
        [Fact]
        public void S3_MonitorsModbusRtuDevice()
        {
            using (var line = new SerialLine())
            using (var dev = new Device("--rtu", line.DevPath))
            using (var states = new StateListener())
            {
                SeedSerial(line.Port, 1, 10);
                using (var svc = new Service(line.Env()))
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    dev.Set(103, 45);
                    dev.Set(45, 1);
                    Assert.True(states.WaitState(TRIGGERED, 5000, 45));
                    states.Clear();
                    dev.Set(45, 0);
                    Assert.True(states.WaitState(WAITING, 5000));
                    dev.Set(45, 3);
                    Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 5000));
                }
            }
        }

        // S4: dry contact (slave address 0): a valid CTS pulse triggers the Interval countdown,
        // and PerformShutdown runs at zero.
        [Fact]
        public void S4_DryContactPulseCountsDownToShutdown()
        {
            using (var line = new SerialLine())
            using (var states = new StateListener())
            {
                SeedSerial(line.Port, 0, 3);
                using (var svc = new Service(line.Env()))
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    Pulse(line, 900, 900);
                    Assert.True(states.WaitState(TRIGGERED, 3000, 3));
                    Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 8000));
                }
            }
        }

        // S4: the pulse rules: high 0.6-1.3 s, then low 0.6-1.3 s; the end of a request (CTS low
        // for 5 s) cancels the countdown unless ShutdownNoStop is set.
        [Theory]
        [InlineData(300, 900, false, false)]   // high too short
        [InlineData(2000, 900, false, false)]  // high too long
        [InlineData(900, 2000, false, false)]  // low gap too long
        [InlineData(900, 900, false, true)]    // request ends: countdown cancelled
        [InlineData(900, 900, true, true)]     // ShutdownNoStop: countdown goes on to shutdown
        public void S4_CtsPulseRules(int highMs, int lowMs, bool noStop, bool triggers)
        {
            using (var line = new SerialLine())
            using (var states = new StateListener())
            {
                SeedSerial(line.Port, 0, 12, noStop);
                using (var svc = new Service(line.Env()))
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    Pulse(line, highMs, lowMs);
                    Assert.Equal(triggers, states.WaitState(TRIGGERED, 2000, 12));
                    if (!triggers)
                        return;
                    states.Clear();
                    line.Cts(false);
                    if (!noStop)
                    {
                        Assert.True(states.WaitState(WAITING, 9000));
                        Assert.DoesNotContain("shutdown", svc.CallLog());
                        return;
                    }
                    Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 16000));
                    Assert.False(states.WaitState(WAITING, 0));
                }
            }
        }

        // S4: a serial port that does not exist is reported as such.
        [Fact]
        public void S4_MissingPortReportsNotFound()
        {
            using (var line = new SerialLine())
            using (var states = new StateListener())
            {
                SeedSerial(Path.Combine(line.Dir, "ttyS99"), 0, 3);
                using (new Service(line.Env()))
                    Assert.True(states.WaitState(STOPPED_PORT_NOT_FOUND, 15000));
            }
        }
        static object Call(object target, string method)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Invoke(target, new object[] { null, EventArgs.Empty });
        }

        // The app as Program.Main prepares it (once per runner: see InOwnRunner): configuration (with the RTU port chosen in
        // Settings) and the Comm worker; FrmMain opens the port from the configuration.
        static FrmMain StartApp(string rtuPort)
        {
            Globals.cfg = new NordeTiaCfg(Path.Combine(Path.GetTempPath(), "a3-" + Guid.NewGuid().ToString("N"), "NordeTia.json"), true);
            Globals.cfg.configuration.modBusRTU.port = rtuPort;
            Icons.Init();
            Logs.Init();
            LogData.Init();
            LogEvent.Init();
            Shutdown.Init(null);
            Comm.Init();
            Comm.Start();
            return new FrmMain();
        }

        // Runs the menu command Add > Modbus RTU while a timer answers the dialogs it opens
        // (handler(form) is called for each open dialog every 200 ms; 120 s at most).
        static void AddRtu(FrmMain main, Action<Form> handler)
        {
            var sw = Stopwatch.StartNew();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != main && f.Visible).ToList())
                {
                    if (sw.ElapsedMilliseconds > 120000)
                        f.Close();
                    else
                        handler(f);
                }
            };
            timer.Start();
            try { Call(main, "tsmiAddModBusRtu_Click"); }
            finally { timer.Stop(); }
        }

        // A3 + A4: with the RTU port set in Settings, Add > Modbus RTU > Search finds the slaves on
        // the line, OK adds them; a poll of a new device fails once (device type changed), the
        // next reads its registers.
        [Fact]
        public void A3_AddsSearchesAndPollsModbusRtuDevices()
        {
            if (!InOwnRunner("A3_AddsSearchesAndPollsModbusRtuDevices"))
                return;
            using (var line = new SerialLine())
            using (new Device("--rtu", line.DevPath, "--slaves", "2,5"))
            {
                Thread.Sleep(500);
                FrmMain main = StartApp(line.Port);
                Assert.False(Comm.ModBusRtuConnectionError);
                bool searching = false, searched = false;
                AddRtu(main, f =>
                {
                    var search = f as FrmCfgModBusSearch;
                    if (search != null && !((ProgressBar)typeof(FrmCfgModBusSearch).GetField("pb", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(search)).Visible)
                        Call(search, "btnOk_Click");
                    var add = f as FrmCfgModBusRtuD;
                    if (add != null && !searching)
                    {
                        searching = true;
                        add.BeginInvoke((MethodInvoker)(() => { Call(add, "btnSearch_Click"); searched = true; }));
                    }
                    else if (add != null && searched)
                    {
                        add.DialogResult = DialogResult.OK;
                        add.Close();
                    }
                });

                Assert.Equal(new[] { "2", "5" }, Globals.cfg.devices.Where(d => d.protocol == NordeTiaCfg.Protocol.ModBusRTU).Select(d => d.address));
                var dev = Globals.cfg.devices[0];
                Assert.Equal(IxrilorResult.TIMEOUT, Poll(dev));
                Assert.Equal(IxrilorResult.SUCCESS, Poll(dev));
                Assert.Equal(4, dev.deviceType);
                Assert.NotEqual(0u, dev.serialNumber);
            }
        }

        static IxrilorResult Poll(NordeTiaCfg.Device dev)
        {
            var done = new ManualResetEvent(false);
            var poll = new Comm.ActionPoll(dev, a => done.Set(), null);
            Comm.Do(poll, true);
            Assert.True(done.WaitOne(10000));
            return poll.result;
        }

        // A3: with the RTU port "DISABLED" in Settings, Add > Modbus RTU first asks whether to set
        // the adapter now; No carries on to the add dialog.
        [Fact]
        public void A3_DisabledPortOffersSettings()
        {
            if (!InOwnRunner("A3_DisabledPortOffersSettings"))
                return;
            FrmMain main = StartApp("DISABLED");
            Assert.True(Comm.ModBusRtuConnectionError);
            string prompt = null;
            bool dialog = false;
            AddRtu(main, f =>
            {
                if (f is FrmCfgModBusRtuD)
                {
                    dialog = prompt != null;
                    f.Close();
                }
                else if (f.GetType().Name == "MessageBoxForm")
                {
                    prompt = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    ((Button[])f.GetType().GetField("buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f))
                        .First(b => b != null && b.Text.Replace("&", "") == "No").PerformClick();
                }
            });
            Assert.Contains("ModBus RTU adapter is disabled", prompt);
            Assert.True(dialog);
            Assert.Empty(Globals.cfg.devices);
        }

        // The app's SerialPort opens the pty only with stubs/serial preloaded, and the app's
        // statics (Comm worker, shutdown pipe server) must not outlive the test: each app test
        // runs again, alone, in a runner of its own that has the preload.
        static bool InOwnRunner(string test)
        {
            if (Environment.GetEnvironmentVariable("SERIAL_TESTS_OWN_RUNNER") == "1")
                return true;
            var psi = new ProcessStartInfo("mono", "\"" + Environment.GetCommandLineArgs()[0] + "\" \"" + typeof(SerialTests).Assembly.Location
                + "\" -noshadow -parallel none -method Tests.SerialTests." + test)
            { UseShellExecute = false, RedirectStandardOutput = true };
            psi.EnvironmentVariables["LD_PRELOAD"] = SerialLine.Preload;
            psi.EnvironmentVariables["SERIAL_TESTS_OWN_RUNNER"] = "1";
            using (var p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0 && output.Contains("Total: 1, Errors: 0, Failed: 0"), output);
            }
            return false;
        }
    }
}
