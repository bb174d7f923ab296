// Jobs S3 and S4 (the service on a serial line: Modbus RTU and dry contact) over the serial-line
// stand-in: a socat pty pair plus stubs/serial (LD_PRELOAD). The app's RTU job A3 is in DeviceTests.
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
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

        /// <summary>The service watching the serial line's port at 38400 Even (slave 0: the dry contact), with interval as its countdown.</summary>
        static UserHive SaveSerial(string port, int slave, int interval, bool noStop = false)
        {
            return ShutdownRegistry.Save(new MibeNia.ShutdownSrvcInterface.Settings
            {
                enabled = true, startAtBoot = true, tcpIp = "", comPort = port, comBaudrate = 38400, comParity = "Even", comStopBits = "One",
                comSlave = slave, timeBuffering = interval, shutdownDelay = interval, shutdownNoStop = noStop
            });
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

        // S3: Modbus RTU monitoring over the serial line, Even parity: the request bit is reported
        // with the hr[103] countdown (the rest of the logic is S2's).
        [Fact]
        public void S3_MonitorsModbusRtuDevice()
        {
            using (var line = new SerialLine())
            using (var dev = new Device("--rtu", line.DevPath))
            using (var states = new StateListener())
            using (SaveSerial(line.Port, 1, 10))
            using (new Service(line.Env()))
            {
                Assert.True(states.WaitState(WAITING, 15000));
                dev.Set(103, 45);
                dev.Set(45, 1);
                Assert.True(states.WaitState(TRIGGERED, 5000, 45));
            }
        }

        // S4: dry contact (slave address 0): a valid CTS pulse triggers the Interval countdown,
        // and PerformShutdown runs at zero.
        [Fact]
        public void S4_DryContactPulseCountsDownToShutdown()
        {
            using (var line = new SerialLine())
            using (var states = new StateListener())
            using (SaveSerial(line.Port, 0, 3))
            using (var svc = new Service(line.Env()))
            {
                Assert.True(states.WaitState(WAITING, 15000));
                Pulse(line, 900, 900);
                Assert.True(states.WaitState(TRIGGERED, 3000, 3));
                Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 8000));
            }
        }

        // S4: the pulse rules: high 0.6-1.3 s, then low 0.6-1.3 s; the end of a request (CTS low
        // for 5 s) cancels the countdown unless ShutdownNoStop is set.
        [Theory]
        [InlineData(300, 900, false, false)]   // high too short (or too long: the same check)
        [InlineData(900, 2000, false, false)]  // low gap too long
        [InlineData(900, 900, false, true)]    // request ends: countdown cancelled
        [InlineData(900, 900, true, true)]     // ShutdownNoStop: countdown goes on to shutdown
        public void S4_CtsPulseRules(int highMs, int lowMs, bool noStop, bool triggers)
        {
            using (var line = new SerialLine())
            using (var states = new StateListener())
            using (SaveSerial(line.Port, 0, 12, noStop))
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

        // S4: a serial port that does not exist is reported as such.
        [Fact]
        public void S4_MissingPortReportsNotFound()
        {
            using (var line = new SerialLine())
            using (var states = new StateListener())
            using (SaveSerial(Path.Combine(line.Dir, "ttyS99"), 0, 3))
            using (new Service(line.Env()))
                Assert.True(states.WaitState(STOPPED_PORT_NOT_FOUND, 15000));
        }
    }
}
