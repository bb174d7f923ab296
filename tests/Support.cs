// Test support: locating the build, driving the app's forms and starting its workers, the device
// stand-in process, the state reports the service sends to the app's pipe, the service run as users
// run it (mono-service), and the shutdown settings saved by the app where the service reads them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MibeNia;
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
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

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
                var f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        /// <summary>Calls a method of o, private ones included; with no arguments, an event handler as a click raises it.</summary>
        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs act while a UI timer answers the modal dialogs the code opens (the modal loops pump
        /// the timer): on each tick answer sees each shown dialog it has not dealt with (again once
        /// the dialog was hidden) and says whether it did. Dialogs still open after ms are aborted.
        /// </summary>
        public static void WithDialogs(Action act, Func<Form, bool> answer, int ms = 60000)
        {
            var handled = new HashSet<Form>();
            var started = Stopwatch.StartNew();
            var t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                handled.RemoveWhere(f => !f.Visible);
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.Modal && f.Visible && !handled.Contains(f) && (started.ElapsedMilliseconds > ms ? Abort(f) : answer(f)))
                        handled.Add(f);
            };
            t.Start();
            try { act(); }
            finally { t.Stop(); t.Dispose(); }
        }

        static bool Abort(Form f)
        {
            f.DialogResult = DialogResult.Abort;
            return true;
        }

        /// <summary>Records the text of a message box and answers it.</summary>
        public static bool Message(Form f, List<string> texts, DialogResult answer = DialogResult.OK)
        {
            if (f.GetType().Name != "MessageBoxForm") return false;
            texts.Add(Field<string>(f, "msgbox_text"));
            f.DialogResult = answer;
            return true;
        }

        /// <summary>Answers the slave search (opened by Search in an add dialog) with OK once it lists count slaves.</summary>
        public static bool SearchFinds(Form f, int count)
        {
            var search = f as FrmCfgModBusSearch;
            if (search == null || Field<CheckedListBox>(search, "clbDevices").Items.Count < count) return false;
            Call(search, "btnOk_Click");
            return true;
        }

        /// <summary>
        /// Starts the app's workers as Program.Main does, once per runner process: the Comm worker,
        /// and with logs the log worker and the service client. They start on a plain thread, so
        /// they take nothing from the caller's synchronization context.
        /// </summary>
        public static void StartWorkers(bool logs)
        {
            Func<Type, bool> busy = t => ((BackgroundWorker)t.GetField("bw", Any).GetValue(null)).IsBusy;
            var starter = new Thread(() =>
            {
                if (logs && !busy(typeof(Logs)))
                    Logs.Init();
                if (logs && Shutdown.cli == null)
                    Shutdown.Init(null);
                if (!busy(typeof(Comm)))
                {
                    Comm.Init();
                    Comm.Start();
                }
            });
            starter.Start();
            starter.Join();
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

    /// <summary>
    /// HKEY_USERS\sid (Mono keeps key folders in lower case) made to show the app's HKEY_CURRENT_USER, as the start scripts link it,
    /// so the service finds what the app saved. Removed on Dispose.
    /// </summary>
    sealed class UserHive : IDisposable
    {
        readonly string link = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), "Users", "s-1-5-21-tests");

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

    /// <summary>The shutdown settings saved by the app's own code, where the service reads them.</summary>
    static class ShutdownRegistry
    {
        /// <summary>Saves s as the app's shutdown page does; the service sees it while the returned link lives.</summary>
        public static UserHive Save(ShutdownSrvcInterface.Settings s)
        {
            Assert.True(ShutdownSrvcInterface.SaveSettings(s));
            return new UserHive();
        }

        /// <summary>The device stand-in on 127.0.0.1:port, slave 1, watched from the start with a 10 s interval.</summary>
        public static UserHive SaveTcp(int port, int mode = 0, string appPath = "", string appArgs = "", int appDuration = 0)
        {
            return Save(new ShutdownSrvcInterface.Settings
            {
                enabled = true, startAtBoot = true, tcpIp = "127.0.0.1", tcpPort = port, comPort = "", comSlave = 1,
                timeBuffering = 10, shutdownDelay = 10, mode = mode, apppath = appPath, appargs = appArgs, appduration = appDuration
            });
        }
    }
}
