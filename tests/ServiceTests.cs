// Jobs S1, S2, S5, S7 of the shutdown service, run under mono-service against the device stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        const byte STOPPED = 0x10, STOPPED_TCP_INVALID = 0x14, WAITING = 0x20, TRIGGERED = 0x40;

        // S1: the newest settings among HKEY_LOCAL_MACHINE and the HKEY_USERS hives win.
        [Fact]
        public void S1_SettingsLoadTakesTheNewestHive()
        {
            var comm = new Dictionary<string, object> { { "TcpAddr", "127.0.0.1" }, { "TcpPort", 1502 } };
            ShutdownRegistry.Seed(Registry.LocalMachine, new Dictionary<string, object> { { "Interval", 11 } }, comm, true, DateTime.Now.AddHours(-1).Ticks);
            ShutdownRegistry.Seed(Registry.Users.CreateSubKey("S-1-5-21-test"), new Dictionary<string, object> { { "Interval", 22 } }, comm, true, DateTime.Now.Ticks);

            ZalriBex.Settings.Load();

            Assert.Equal(22, ZalriBex.Settings.Shutdown.timeout);
            Assert.Equal(1502, ZalriBex.Settings.Tcp.port);
        }

        // S1 + S7: started as a service with start-on-boot off it reports STOPPED, and its boot log tells the start.
        [Fact]
        public void S1_S7_StartsAsServiceReportsStoppedAndLogs()
        {
            ShutdownRegistry.Seed(Registry.LocalMachine, new Dictionary<string, object> { { "StartServiceAtStartup", 0 } }, new Dictionary<string, object>(), true, DateTime.Now.Ticks);
            string boot = Path.Combine(Repo.Bin, "ZalriBexBoot.log");
            long before = File.Exists(boot) ? new FileInfo(boot).Length : 0;
            using (var states = new StateListener())
            using (new Service())
            {
                Assert.True(states.WaitState(STOPPED, 15000));
                Assert.Contains("Settings loaded!", File.ReadAllText(boot).Substring((int)before));
                Assert.Contains("Pipe OK", File.ReadAllText(Path.Combine(Repo.Bin, "ZalriBex.log")));
            }
        }

        // S2: Modbus TCP monitoring: request bit, countdown from hr[103], cancel, emergency, device lost.
        [Fact]
        public void S2_MonitorsModbusTcpDevice()
        {
            using (var dev = new Device())
            using (var states = new StateListener())
            {
                ShutdownRegistry.SeedTcp(dev.Port);
                using (var svc = new Service())
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    dev.Set(103, 45);
                    dev.Set(45, 1);
                    Assert.True(states.WaitState(TRIGGERED, 5000, 45));
                    states.Clear();
                    dev.Set(45, 0);
                    Assert.True(states.WaitState(WAITING, 5000));
                    Assert.Contains("hr[45] = 1", File.ReadAllText(Path.Combine(Repo.Bin, "ZalriBexModBus.log")));
                    dev.Set(45, 3);
                    Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 5000));
                    dev.Dispose();
                    Assert.True(states.WaitState(STOPPED_TCP_INVALID, 15000));
                }
            }
        }

        // S5: PerformShutdown in each mode, reached by the emergency request (hr[45] bits 0 and 1).
        [Theory]
        [InlineData(0, ".sh", 0)]   // Shutdown
        [InlineData(1, ".sh", 0)]   // LaunchApp: another file runs through cmd.exe, no shutdown
        [InlineData(2, ".sh", 1)]   // LaunchAppAndShutdown: shutdown AppDuration s after the launch
        [InlineData(3, ".exe", 5)]  // LaunchAppWaitAndShutdown: an executable, waited for, then shutdown
        public void S5_PerformShutdownInEachMode(int mode, string ext, int duration)
        {
            string marker = Path.GetTempFileName();
            string app = Path.Combine(Path.GetTempPath(), "zalribex-app-" + mode + ext);
            File.WriteAllText(app, "#!/bin/sh\necho \"ran $*\" > " + marker + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + app).WaitForExit();
            using (var dev = new Device())
            using (var states = new StateListener())
            {
                ShutdownRegistry.SeedTcp(dev.Port, mode, app, "now", duration);
                using (var svc = new Service())
                {
                    Assert.True(states.WaitState(WAITING, 15000));
                    dev.Set(45, 3);
                    if (mode == 0)
                    {
                        Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 5000));
                        return;
                    }
                    Assert.True(Repo.WaitFor(() => File.ReadAllText(marker).Contains("ran now"), 5000));
                    if (ext == ".sh")
                        Assert.Contains("cmd.exe /c" + app + " now", svc.CallLog());
                    if (mode == 1)
                    {
                        System.Threading.Thread.Sleep(2500);
                        Assert.DoesNotContain("shutdown", svc.CallLog());
                    }
                    else
                        Assert.True(Repo.WaitFor(() => svc.CallLog().Contains("shutdown /s /f /t 00"), 6000));
                }
            }
        }
    }
}
