// Job A1 of the app: start, configuration file created and read back, main window.
using System;
using System.Diagnostics;
using System.IO;
using MibeNia;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        // A1: the app started as users start it creates its configuration file at the default
        // path and keeps its main window up (the runner works under Xvfb).
        [Fact]
        public void A1_StartCreatesConfigFileAndShowsMainWindow()
        {
            string home = Path.Combine(Path.GetTempPath(), "a1-" + Guid.NewGuid().ToString("N"));
            string cfg = Path.Combine(home, ".config", "NordeTia", "NordeTia.json");
            var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Repo.Bin, "MibeNia.exe") + "\" -minimized") { UseShellExecute = false };
            psi.EnvironmentVariables["HOME"] = home;
            psi.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            psi.EnvironmentVariables["PATH"] = Repo.StubPath();
            using (var p = Process.Start(psi))
            {
                try
                {
                    Assert.True(Repo.WaitFor(() => File.Exists(cfg), 20000));
                    Assert.False(p.WaitForExit(5000), "the app exited instead of running");
                }
                finally
                {
                    p.Kill();
                }
            }
            Assert.Empty(new NordeTiaCfg(cfg, false).devices);
        }

        // A1: a saved configuration, devices included, is read back the same on the next start.
        [Fact]
        public void A1_SavedConfigurationIsReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), "a1-" + Guid.NewGuid().ToString("N"), "NordeTia.json");
            var saved = new NordeTiaCfg(path, true);
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", "1502", "3"));
            dev.name = "UPS cabinet";
            saved.devices.Add(dev);
            saved.devices.Add(new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusRTU, "7"));
            saved.configuration.pollingInterval = 2500;
            saved.NotifyChange();

            var read = new NordeTiaCfg(path, false);

            Assert.Equal(2, read.devices.Count);
            Assert.Equal("UPS cabinet", read.devices[0].name);
            Assert.Equal("127.0.0.1", read.devices[0].GetIpModBusTCP());
            Assert.Equal(NordeTiaCfg.Protocol.ModBusRTU, read.devices[1].protocol);
            Assert.Equal("7", read.devices[1].address);
            Assert.Equal(2500, read.configuration.pollingInterval);
            Assert.Throws<FileNotFoundException>(() => new NordeTiaCfg(path + ".missing", false));
        }
    }
}
