// Job A1 of the app: started as users start it, it creates its configuration file and keeps running.
using System;
using System.Diagnostics;
using System.IO;
using MibeNia;
using Xunit;

namespace Tests
{
    public class AppTests
    {
        // A1: the app started as users start it, minimized to the tray, creates its configuration
        // file at the default path, with no devices, and keeps running with its main window
        // hidden (the runner works under Xvfb).
        [Fact]
        public void A1_StartMinimizedCreatesConfigFileAndStaysInTray()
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
                    Assert.NotEqual("", Windows(false));
                    Assert.Equal("", Windows(true));
                }
                finally
                {
                    p.Kill();
                }
            }
            Assert.Empty(new NordeTiaCfg(cfg, false).devices);
        }

        /// <summary>The X windows titled as the app's main window, only the shown ones if visible.</summary>
        static string Windows(bool visible)
        {
            var psi = new ProcessStartInfo("xdotool", "search " + (visible ? "--onlyvisible " : "") + "--name ^NordeTia") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var x = Process.Start(psi))
                return x.StandardOutput.ReadToEnd().Trim();
        }
    }
}
