/*
 * Runs the app as a single instance: the first launch loads the config file, starts logging,
 * shutdown handling and communication, then shows the main form until it closes; a second launch
 * quits quietly with -autorun, otherwise with a message.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace MibeNia
{
	static class Program
	{
		private static Mutex mutex = new Mutex(true, "NordeTiaRunningMutex");

		[STAThread]
		private static void Main()
		{
			// Zero timeout makes a second instance fail at once instead of waiting.
			if (mutex.WaitOne(TimeSpan.Zero, true))
			{
				Icons.Init();

				//
				// cfg file
				//
				try
				{
					Globals.cfg = new NordeTiaCfg(NordeTiaCfg.DefaultFilePath, true);
				}
				catch (Exception)
				{
					// Startup stops here, before any other setup, if the config cannot be read.
					MessageBox.Show("Cannot access configuration file: " + NordeTiaCfg.DefaultFilePath);
					return;
				}

				//
				// Init stuffs
				//
				Logs.Init();
				LogData.Init();
				LogEvent.Init();
				Shutdown.Init(null);
				Comm.Init();
				Comm.Start();

				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				Application.Run(new MibeNia.FrmMain());

				mutex.ReleaseMutex();
			}
			else
			{
				// The -autorun match ignores case.
				foreach (string arg in Environment.GetCommandLineArgs())
					if (arg.ToLower().Equals("-autorun"))
					{
						return;
					}
				MessageBox.Show(Globals.ProductName + " is already running.");
			}
		}
	}
}
