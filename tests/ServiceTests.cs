// Jobs S1, S2, S5, S7 of the shutdown service, run under mono-service against the device stand-in.
using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class ServiceTests
    {
        const byte STOPPED = 0x10, STOPPED_TCP_INVALID = 0x14, WAITING = 0x20, TRIGGERED = 0x40;

        // S1: the newest settings among HKEY_LOCAL_MACHINE and the HKEY_USERS hives win: here the
        // app's save (a user's hive) over older ones in HKEY_LOCAL_MACHINE, which the app never writes.
        [Fact]
        public void S1_SettingsLoadTakesTheNewestHive()
        {
            using (var k = Registry.LocalMachine.CreateSubKey(@"Software\RenmeVan\RenmeVan Toolset\RenmeVan Shutdown Utility\Config"))
            {
                k.SetValue("Interval", 11, RegistryValueKind.DWord);
                k.SetValue("DateTime", DateTime.Now.AddHours(-1).Ticks, RegistryValueKind.QWord);
            }
            using (ShutdownRegistry.Save(new MibeNia.ShutdownSrvcInterface.Settings { tcpIp = "127.0.0.1", tcpPort = 1502, timeBuffering = 22, shutdownDelay = 22 }))
                ZalriBex.Settings.Load();

            Assert.Equal(22, ZalriBex.Settings.Shutdown.timeout);
            Assert.Equal(1502, ZalriBex.Settings.Tcp.port);
        }

        // S1 + S7: started as a service with start-on-boot off it reports STOPPED, and its boot log tells the start.
        [Fact]
        public void S1_S7_StartsAsServiceReportsStoppedAndLogs()
        {
            string boot = Path.Combine(Repo.Bin, "ZalriBexBoot.log");
            long before = File.Exists(boot) ? new FileInfo(boot).Length : 0;
            using (var states = new StateListener())
            using (ShutdownRegistry.Save(new MibeNia.ShutdownSrvcInterface.Settings { enabled = true, startAtBoot = false }))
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
            using (ShutdownRegistry.SaveTcp(dev.Port))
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

        // S5: PerformShutdown in each mode but Shutdown (S2's), reached by the emergency request
        // (hr[45] bits 0 and 1).
        [Theory]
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
            using (ShutdownRegistry.SaveTcp(dev.Port, mode, app, "now", duration))
            using (var svc = new Service())
            {
                Assert.True(states.WaitState(WAITING, 15000));
                dev.Set(45, 3);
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
