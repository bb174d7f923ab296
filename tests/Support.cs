// Test support: locating the build, the device stand-in process, the state reports the
// service sends to the app's pipe, and the service run as users run it (mono-service).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MibeNia;
using Microsoft.Win32;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Repo
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Root = FindRoot();
        public static readonly string StubBin = Path.Combine(Root, "stubs", "bin");
        public static readonly string RegsFile = Path.Combine(Root, "stubs", "DeviceSim", "CBI2801224A_R032.txt");

        static string FindRoot()
        {
            var d = new DirectoryInfo(Bin);
            while (!Directory.Exists(Path.Combine(d.FullName, "stubs")))
                d = d.Parent;
            return d.FullName;
        }

        /// <summary>PATH with stubs/bin first: the machine's real shutdown must never run.</summary>
        public static string StubPath()
        {
            return StubBin + ":" + Environment.GetEnvironmentVariable("PATH");
        }

        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static bool WaitFor(Func<bool> cond, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (cond()) return true;
                Thread.Sleep(50);
            }
            return cond();
        }
    }

    /// <summary>Helpers for the app's forms, called on the thread that owns them.</summary>
    static class Forms
    {
        /// <summary>Pumps the thread's messages until cond holds or ms pass.</summary>
        public static bool Pump(Func<bool> cond, int ms)
        {
            var sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                if (cond()) return true;
                Thread.Sleep(20);
            }
            return cond();
        }

        /// <summary>A poll through the Comm worker; the thread pumps while the forms' own polls call back.</summary>
        public static IxrilorResult Poll(NordeTiaCfg.Device dev)
        {
            bool done = false;
            var poll = new Comm.ActionPoll(dev, a => done = true);
            Comm.Do(poll, true);
            Assert.True(Pump(() => done, 15000));
            return poll.result;
        }

        /// <summary>A field of o, private ones and those of its base classes included.</summary>
        public static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }
    }

    /// <summary>The device stand-in (stubs/DeviceSim) serving one register file over TCP.</summary>
    sealed class Device : IDisposable
    {
        readonly Process p;
        public readonly int Port;

        public Device(params string[] extra)
        {
            Port = Repo.FreePort();
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Repo.Bin, "DeviceSim.exe") + "\" --regs \"" + Repo.RegsFile + "\" --tcp " + Port + " " + string.Join(" ", extra))
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            };
            p = Process.Start(psi);
            string line;
            while ((line = p.StandardOutput.ReadLine()) != null && !line.StartsWith("listening tcp")) { }
            new Thread(() => { while (p.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            new Thread(() => { while (p.StandardError.ReadLine() != null) { } }) { IsBackground = true }.Start();
        }

        public void Set(int index, int value)
        {
            p.StandardInput.WriteLine("set " + index + " " + value);
            p.StandardInput.Flush();
        }

        public void Dispose()
        {
            try { p.Kill(); p.WaitForExit(); } catch (Exception) { }
        }
    }

    /// <summary>
    /// The app's end of pipe IxrilorShutdownPipeS2A: collects the 5-byte state reports
    /// (state byte, timeout int32) that the service sends.
    /// </summary>
    sealed class StateListener : IDisposable
    {
        static readonly List<KeyValuePair<byte, int>> Reports = new List<KeyValuePair<byte, int>>();
        static Thread server;

        public StateListener()
        {
            lock (Reports)
            {
                Reports.Clear();
                if (server == null)
                {
                    server = new Thread(Run) { IsBackground = true };
                    server.Start();
                }
            }
        }

        // One server for the whole run: the pipe name is machine-wide, and each service
        // process connects once and keeps its end open until it exits.
        static void Run()
        {
            while (true)
            {
                try
                {
                    using (var s = new NamedPipeServerStream("IxrilorShutdownPipeS2A", PipeDirection.In, 1, PipeTransmissionMode.Byte))
                    {
                        s.WaitForConnection();
                        var b = new byte[5];
                        while (s.Read(b, 0, 5) == 5)
                            lock (Reports) Reports.Add(new KeyValuePair<byte, int>(b[0], BitConverter.ToInt32(b, 1)));
                    }
                }
                catch (Exception)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public bool WaitState(byte state, int ms, int timeout = -1)
        {
            return Repo.WaitFor(() => { lock (Reports) return Reports.Any(r => r.Key == state && (timeout < 0 || r.Value == timeout)); }, ms);
        }

        public void Clear() { lock (Reports) Reports.Clear(); }

        public void Dispose() { }
    }

    /// <summary>The shutdown service started as users start it: mono-service, stand-ins first on PATH.</summary>
    sealed class Service : IDisposable
    {
        readonly Process p;
        public readonly string Calls = Path.GetTempFileName();

        /// <param name="env">Extra environment, name/value pairs (e.g. LD_PRELOAD for the serial line).</param>
        public Service(params string[] env)
        {
            var psi = new ProcessStartInfo("mono-service", "--no-daemon -l:" + Path.GetTempFileName() + ".lock \"" + Path.Combine(Repo.Bin, "ZalriBex.exe") + "\"")
            {
                UseShellExecute = false, WorkingDirectory = Path.GetTempPath()
            };
            psi.EnvironmentVariables["PATH"] = Repo.StubPath();
            psi.EnvironmentVariables["STUB_CALLS"] = Calls;
            if (!File.Exists(Path.Combine(Repo.StubBin, "shutdown")))
                throw new InvalidOperationException("stubs/bin/shutdown is missing: the real shutdown must never run");
            for (int i = 0; i + 1 < env.Length; i += 2)
                psi.EnvironmentVariables[env[i]] = env[i + 1];
            p = Process.Start(psi);
        }

        public string CallLog() { return File.ReadAllText(Calls); }

        public void Dispose()
        {
            try { p.Kill(); p.WaitForExit(); } catch (Exception) { }
        }
    }

    /// <summary>Writes the shutdown settings where the app saves them and the service reads them.</summary>
    static class ShutdownRegistry
    {
        public const string Key = @"Software\RenmeVan\RenmeVan Toolset\RenmeVan Shutdown Utility";

        public static void Seed(RegistryKey hive, Dictionary<string, object> config, Dictionary<string, object> comm, bool enabled, long ticks)
        {
            Write(hive, @"\App", new Dictionary<string, object> { { "Status", enabled ? 1 : 0 } });
            config["DateTime"] = ticks;
            Write(hive, @"\Config", config);
            Write(hive, @"\Comm", comm);
        }

        // Mono keeps the registry in files and writes them only on Flush or exit; the
        // service reads them from another process.
        static void Write(RegistryKey hive, string sub, Dictionary<string, object> values)
        {
            using (var k = hive.CreateSubKey(Key + sub))
            {
                foreach (var v in values)
                    k.SetValue(v.Key, v.Value, v.Value is long ? RegistryValueKind.QWord : v.Value is int ? RegistryValueKind.DWord : RegistryValueKind.String);
                k.Flush();
            }
        }

        public static void SeedTcp(int port, int mode = 0, string appPath = "", string appArgs = "", int appDuration = 0)
        {
            Seed(Registry.LocalMachine,
                new Dictionary<string, object> { { "StartServiceAtStartup", 1 }, { "Interval", 10 }, { "Mode", mode }, { "AppPath", appPath }, { "AppArgs", appArgs }, { "AppDuration", appDuration } },
                new Dictionary<string, object> { { "TcpAddr", "127.0.0.1" }, { "TcpPort", port }, { "SlaveAddr", 1 }, { "ComPort", "" } },
                true, DateTime.Now.Ticks);
        }
    }
}
