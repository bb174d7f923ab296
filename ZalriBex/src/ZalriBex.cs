/*
 * Runs as a Windows service that watches a power supply and shuts the machine down on request.
 * OnStart loads Settings and, if start-on-boot is set, arms a one-second retry timer that calls
 * StartMonitoring until a serial port or a Modbus TCP device opens. A one-shot main timer then
 * polls either the CTS line (no slave address) or 114 holding registers over Modbus RTU or TCP. A
 * detected request sets ShutdownTriggered and starts a one-second countdown timer, and
 * PerformShutdown either shuts down or launches a configured program first. Every state change is
 * pushed through a Pipe to the companion application, whose commands can stop, start or reload
 * monitoring.
 */
using System;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.ServiceProcess;
using System.Timers;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net.Configuration;
using Modbus.Device;
using Microsoft.Win32.SafeHandles;
using System.Runtime.InteropServices;

namespace ZalriBex
{
    /// <summary>
    /// All state lives in instance fields shared by the timer handlers and the pipe callback. Every
    /// timer here has AutoReset false, so each Elapsed fires once per Start, and a handler that
    /// wants to keep running re-arms its own timer at its end.
    /// </summary>
    public class ZalriBex : ServiceBase
    {
        /// <summary>
        /// The CTS level assumed before any sample is taken, and the value the debounce falls back
        /// to whenever the request detector is restarted.
        /// </summary>
        private const bool DEFAULT_CTS_VALUE = false;
        /// <summary>
        /// Half-width of the CTS debounce counter, which stays within -1..+1. From 0 one sample
        /// flips the level, but leaving a saturated end takes two: high then low leaves the counter
        /// at 0 and the level still high, and a second low reaches -1 and turns it low.
        /// </summary>
        private const int CTS_DEBOUNCE = 1;
        private const int SHUTDOWN_REQ_CHECK_INIT_TIME = 10; //1 second => this must go above 3 and below 255.
        private const int SHUTDOWN_REQ_CHECK_IDLE_TIME = 30; //3 seconds => this must go above 11 and below 255.
        private const int SHUTDOWN_REQ_CONFIRM_MIN_TIME = 6; //0.6 seconds => this must go above 1 and below (IDLE_TIME - 10).
        private const int SHUTDOWN_REQ_CONFIRM_MAX_TIME = 13; //1.3 seconds => this must go above (CONFIRM_MIN_TIME + 5) and below (IDLE_TIME - 10).
        private const int SHUTDOWN_REQ_LEVEL_TIME = 50; //5 seconds => keeping this at 255 will keep the service monitoring until shutdown.
        
        /// <summary>
        /// Main poll periods in milliseconds. The 100 ms dry-contact tick is what makes the
        /// SHUTDOWN_REQ_* tick counts equal the tenths of a second noted beside them, while Modbus
        /// polling runs once a second.
        /// </summary>
        private const ushort MAIN_TICK_VALUE = 100;
        private const ushort MAIN_TICK_SLAVE_VALUE = 1000;

        /// <summary>
        /// Product codes matched against holding register 66 by the DeviceIs*based helpers; two of
        /// them also serve as lower bounds for register 8 in ShutdownProcessModBus.
        /// </summary>
        public const int POWERDEVICE_CBI1235A = 1;
        public const int POWERDEVICE_CBI2420A = 2;
        public const int POWERDEVICE_CBI4810A = 3;
        public const int POWERDEVICE_CBI2801224A = 4;
        public const int POWERDEVICE_FLEX1000 = 5;
        public const int POWERDEVICE_CBI480W = 7;
        public const int POWERDEVICE_CB122410A = 8;
        public const int POWERDEVICE_CB480WAUX = 9;
        public const int POWERDEVICE_CB122410AJ = 11;
        public const int POWERDEVICE_CB1235A = 12;
        public const int POWERDEVICE_CB2420A = 13;
        public const int POWERDEVICE_CB4810A = 14;
        public const int POWERDEVICE_CBI6012A = 15;
        public const int POWERDEVICE_CBI6024A = 16;
        public const int POWERDEVICE_CBI6048A = 17;
        public const int POWERDEVICE_CBI100024A = 18;
        public const int POWERDEVICE_CBI100048A = 19;
        public const int POWERDEVICE_DPY351 = 21;
        public const int POWERDEVICE_CBI100024B = 22;
        public const int POWERDEVICE_CBI100048B = 23;
        public const int POWERDEVICE_CBI1235A_110 = 24;
        public const int POWERDEVICE_CBI2420A_110 = 25;
        public const int POWERDEVICE_CBI4810A_110 = 26;
        public const int POWERDEVICE_CB1235A_110 = 27;
        public const int POWERDEVICE_CB2420A_110 = 28;
        public const int POWERDEVICE_CB4810A_110 = 29;
        public const int POWERDEVICE_MRF102 = 30;
        public const int POWERDEVICE_MRF108 = 31;
        public const int POWERDEVICE_CBI60012A = 32;
        public const int POWERDEVICE_CBI60024A = 33;
        public const int POWERDEVICE_CBI60048A = 34;
        public const int POWERDEVICE_BAT12Wh = 35;
        public const int POWERDEVICE_CBI2501224A = 36;
        public const int POWERDEVICE_CBI1210A = 37;
        public const int POWERDEVICE_CBI245A = 38;
        public const int POWERDEVICE_SOL30 = 39;
        public const int POWERDEVICE_CB2430A = 40;
        public const int POWERDEVICE_CBI2430A = 41;

        private IContainer components = null;

        /// <summary>
        /// Created by the first UpdateState call and kept for the service lifetime.
        /// AddToLogProcessStage reads pipe.data, so it relies on a state having been reported
        /// first; StartMonitoring does that right after arming the main timer, ahead of its first
        /// tick.
        /// </summary>
        private Pipe pipe;

        /// <summary>
        /// tmrStartRetry is a one-second one-shot that calls StartMonitoring, tmrMain polls the
        /// device, and tmrShutdown counts the shutdown delay in one-second ticks.
        /// </summary>
        private System.Timers.Timer tmrStartRetry;
        private System.Timers.Timer tmrMain;
        private System.Timers.Timer tmrShutdown;
        /// <summary>
        /// Created only when PerformShutdown runs in LaunchAppAndShutdown mode; StopMonitoring does
        /// not touch it, so once started the delayed shutdown proceeds.
        /// </summary>
        private System.Timers.Timer tmrExtApp;
        /// <summary>
        /// One SerialPort object is reused across restarts; OpenPort reconfigures it in place and
        /// StopMonitoring only closes it.
        /// </summary>
        private SerialPort sp;
        /// <summary>
        /// The debounced CTS level, its value at the previous poll and the counter between them;
        /// CheckForShutdownRequest updates all three and StartMonitoring resets them.
        /// </summary>
        private bool CTSActualValue = DEFAULT_CTS_VALUE;
        private bool CTSPreviousValue = DEFAULT_CTS_VALUE;
        private int CTSDebounceCounter = 0;

        /// <summary>
        /// Modbus RTU master over sp, built only when a slave address is configured, and used only
        /// by ShutdownProcessModBusRTU.
        /// </summary>
        private ModbusSerialMaster mm;
        /// <summary>
        /// Current state of the pulse detector in CheckForShutdownRequest; s_None makes the next
        /// poll restart detection from scratch. AppShutdownReqTimer counts main ticks spent in the
        /// current phase of that state.
        /// </summary>
        private ShutdownReqCheck AppShutdownReqCheck = ShutdownReqCheck.s_None;
        private int AppShutdownReqTimer;

        /// <summary>
        /// ShutdownTriggered is true while a countdown runs, and stays true after the request ends
        /// when unstoppable is set. ShutdownCmdLaunched makes PerformShutdown act at most once
        /// until StartMonitoring or a cancel clears it.
        /// </summary>
        private bool ShutdownTriggered;
        private bool ShutdownCmdLaunched;

        private ushort ShutdownTimeout;
        /// <summary>
        /// Remaining tmrShutdown ticks; with its 1000 ms interval each tick is one second, so
        /// UpdateState reports it directly as seconds.
        /// </summary>
        private ushort ShutdownCountDown;
        private ushort ShutdownWarning;

        /// <summary>
        /// Number of exceptions tmrMain_Tick absorbs before restarting monitoring. StartMonitoring
        /// sets 50 for a serial link and 0 for TCP, and nothing refills it after a successful tick,
        /// so it counts failures since monitoring started.
        /// </summary>
        private int comPortStateFilter;

        /// <summary>
        /// Used for the reachability probe in OpenTcp, the IsConnected test in tmrMain_Tick and
        /// every TCP poll; each call passes the endpoint from Settings.Tcp.
        /// </summary>
        private DrvModBusTCP drvModBusTCP = new DrvModBusTCP();

        /// <summary>
        /// States of the CTS request detector: s_Init waits for a stable level, s_IdleH and s_IdleL
        /// track the resting level, s_ActiveH follows a first valid high pulse, and s_Detected
        /// holds a recognized request.
        /// </summary>
        private enum ShutdownReqCheck
        {
            s_None,
            s_Init,
            s_IdleH,
            s_IdleL,
            s_ActiveH,
            s_Detected
        }

        #region Windows service management
        /// <summary>
        /// Values follow the Win32 SERVICE_STATUS current-state codes passed to SetServiceStatus.
        /// </summary>
        public enum State
        {
            SERVICE_STOPPED = 0x00000001,
            SERVICE_START_PENDING = 0x00000002,
            SERVICE_STOP_PENDING = 0x00000003,
            SERVICE_RUNNING = 0x00000004,
            SERVICE_CONTINUE_PENDING = 0x00000005,
            SERVICE_PAUSE_PENDING = 0x00000006,
            SERVICE_PAUSED = 0x00000007,
        }
        /// <summary>
        /// Only currentState is ever set; every other field keeps its default zero when the struct
        /// is passed to SetServiceStatus.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SERVICE_STATUS
        {
            public int serviceType;
            public State currentState;
            public int controlsAccepted;
            public int win32ExitCode;
            public int serviceSpecificExitCode;
            public int checkPoint;
            public int waitHint;
        };
        private SERVICE_STATUS srvState;
        /// <summary>
        /// Reports srvState to the service control manager for this service's ServiceHandle; both
        /// callers ignore the return value.
        /// </summary>
        [DllImport("advapi32.dll")]
        private static extern bool SetServiceStatus(IntPtr hServiceStatus, ref SERVICE_STATUS lpServiceStatus);
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.ServiceName = "ZalriBex";
		}
        
        public ZalriBex()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reports START_PENDING, builds the timers before anything can start them, loads settings,
        /// then either arms the one-second start retry or reports STOPPED to the companion. RUNNING
        /// is reported in both cases, since monitoring itself starts later from the retry timer.
        /// </summary>
        protected override void OnStart(string[] args)
        {
            AddToLogBoot(DateTime.Now.ToString() + " - Starting Ixrilor service..." + Environment.NewLine, TraceEventType.Information, 0);
            srvState.currentState = State.SERVICE_START_PENDING;
            SetServiceStatus(ServiceHandle, ref srvState);
            // Must come before tmrStartRetry.Start below and before any UpdateState path that
            // reads tmrShutdown.Interval.
            InitTimers();
            AddToLogBoot(DateTime.Now.ToString() + " - Loading settings..." + Environment.NewLine, TraceEventType.Information, 0);
            Settings.Load();
            AddToLogBoot(DateTime.Now.ToString() + " - Settings loaded!" + Environment.NewLine, TraceEventType.Information, 0);
            if (Settings.Shutdown.startOnBoot)
            {
                tmrStartRetry.Start();
            }
            else
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED);
            }
            srvState.currentState = State.SERVICE_RUNNING;
            SetServiceStatus(ServiceHandle, ref srvState);
            AddToLogBoot(DateTime.Now.ToString() + " - Ixrilor service started!" + Environment.NewLine, TraceEventType.Information, 0);
        }

        protected override void OnStop()
        {
            srvState.currentState = State.SERVICE_STOP_PENDING;
            SetServiceStatus(ServiceHandle, ref srvState);
            UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED);
            srvState.currentState = State.SERVICE_STOPPED;
            SetServiceStatus(ServiceHandle, ref srvState);
        }

        /// <summary>
        /// Returns true only when the configured port opened. A null or empty name, or "DISABLED",
        /// returns false without reporting a state, so the caller can try TCP instead. Failures map
        /// to distinct companion states: ArgumentException gives PORT_INVALID, IOException gives
        /// PORT_NOT_FOUND, InvalidOperationException or UnauthorizedAccessException give PORT_BUSY,
        /// and anything else gives ERROR.
        /// </summary>
        private bool OpenPort()
        {
            if (Settings.Com.port == null || Settings.Com.port.Length == 0 || Settings.Com.port == "DISABLED")
            {
                return false;
            }
            if (sp == null)
            {
                sp = new SerialPort();
            }
            // An earlier master wraps this same port object, so it is released before the port is
            // reconfigured; a new one is made below only in Modbus mode.
            if (mm != null)
            {
                mm.Dispose();
            }
            try
            {
                // PortName and the line settings are assigned while the port is closed, so a port
                // left open from a previous run is closed first.
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                sp.PortName = Settings.Com.port;
                sp.BaudRate = Settings.Com.baudrate;
                // Only "None" and "Odd" are recognized by name; any other string, "Even" included,
                // gives even parity. Stop bits likewise fall back to One for any unrecognized
                // value.
                if (Settings.Com.parity.Equals("None"))
                {
                    sp.Parity = Parity.None;
                }
                else if (Settings.Com.parity.Equals("Odd"))
                {
                    sp.Parity = Parity.Odd;
                }
                else
                {
                    sp.Parity = Parity.Even;
                }
                if (Settings.Com.stopBits.Equals("Two"))
                {
                    sp.StopBits = StopBits.Two;
                }
                else if (Settings.Com.stopBits.Equals("OnePointFive"))
                {
                    sp.StopBits = StopBits.OnePointFive;
                }
                else
                {
                    sp.StopBits = StopBits.One;
                }
                // Framing is fixed at 8 data bits with no flow control; in dry-contact mode
                // CheckForShutdownRequest then drives RTS itself.
                sp.DataBits = 8;
                sp.Handshake = Handshake.None;
                AddToLog(DateTime.Now.ToString() + " - Opening port (" + sp.PortName + " @ " + sp.BaudRate + " bauds)..." + Environment.NewLine, TraceEventType.Information, 0);
                sp.Open();
                if (sp.IsOpen)
                {
                    // A zero slave address selects dry-contact mode, which reads CTS only and
                    // needs no Modbus master.
                    if (Settings.Shutdown.slaveAddress != 0)
                    {
                        AddToLog(DateTime.Now.ToString() + " - Done! Creating ModBus master..." + Environment.NewLine, TraceEventType.Information, 0);
                        CreateModBusMaster();
                    }
                    AddToLog(DateTime.Now.ToString() + " - Done!..." + Environment.NewLine, TraceEventType.Information, 0);
                    return true;
                }
            }
            catch (ArgumentException error)
            {
                AddToLog(DateTime.Now.ToString() + " - Invalid port: " + error.Message + Environment.NewLine, TraceEventType.Information, 0);
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_INVALID);
            }
            catch (System.IO.IOException)
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_NOT_FOUND);
            }
            catch (InvalidOperationException)
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_BUSY);
            }
            catch (UnauthorizedAccessException)
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_PORT_BUSY);
            }
            catch (Exception)
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_ERROR);
            }
            return false;
        }

        /// <summary>
        /// Probes the TCP device by reading the same 114 registers a regular poll reads. Any
        /// exception, Modbus slave errors included, reports TCP_INVALID and returns false. An empty
        /// address returns false with no report, leaving StartMonitoring to retry.
        /// </summary>
        private bool OpenTcp()
        {
            if (Settings.Tcp.ip == null || Settings.Tcp.ip.Length == 0)
            {
                return false;
            }
            try
            {
                AddToLog(DateTime.Now.ToString() + " - Opening tcpip (" + Settings.Tcp.ip + ":" + Settings.Tcp.port + " slave " + Settings.Shutdown.slaveAddress.ToString() + ")..." + Environment.NewLine, TraceEventType.Information, 0);
                // The registers read here are discarded; only whether the read succeeds matters.
                // The slave address is cast to a byte.
                drvModBusTCP.ReadHoldingRegisters(Settings.Tcp.ip, Settings.Tcp.port, (byte)Settings.Shutdown.slaveAddress, 0, 114);
                return true;
            }
            catch (Modbus.SlaveException)
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_TCP_INVALID);
            }
            catch (Exception)
            {
                UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED_TCP_INVALID);
            }
            AddToLog(DateTime.Now.ToString() + " - ...failed" + Environment.NewLine, TraceEventType.Information, 0);
            return false;
        }

        /// <summary>
        /// With no retries and a 300 ms read timeout, an unanswered read fails well inside the 1000
        /// ms Modbus poll period.
        /// </summary>
        private void CreateModBusMaster()
        {
            mm = ModbusSerialMaster.CreateRtu(sp);
            mm.Transport.ReadTimeout = 300;
            mm.Transport.WriteTimeout = 1000;
            mm.Transport.Retries = 0;
        }

        /// <summary>
        /// All three timers start out stopped and one-shot, so each handler or caller must Start
        /// them explicitly. The 100 ms given to tmrMain here is overwritten by StartMonitoring.
        /// </summary>
        private void InitTimers()
        {
			this.tmrStartRetry = new System.Timers.Timer();
			this.tmrStartRetry.Enabled = false;
			this.tmrStartRetry.AutoReset = false;
			this.tmrStartRetry.Interval = 1000D;
			this.tmrStartRetry.Stop();
			this.tmrStartRetry.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrStartRetry_Tick);
            // 
            // tmrMain
            // 
			this.tmrMain = new System.Timers.Timer();
			this.tmrMain.Enabled = false;
			this.tmrMain.AutoReset = false;
			this.tmrMain.Interval = 100D;
			this.tmrMain.Stop();
			this.tmrMain.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrMain_Tick);
			// 
			// tmrShutdown
			// 
			this.tmrShutdown = new System.Timers.Timer();
			this.tmrShutdown.Enabled = false;
			this.tmrShutdown.AutoReset = false;
			this.tmrShutdown.Interval = 1000D;
			this.tmrShutdown.Stop();
			this.tmrShutdown.Elapsed += new System.Timers.ElapsedEventHandler(this.tmrShutdown_Tick);
		}

        /// <summary>
        /// Runs once per Start. StartMonitoring either starts the main loop or re-arms this timer,
        /// so a failed open is retried every second.
        /// </summary>
        private void tmrStartRetry_Tick(object sender, ElapsedEventArgs args)
        {
            StartMonitoring();
        }

        /// <summary>
        /// Counts ShutdownCountDown down once per second while triggered. At zero it returns
        /// without re-arming, which ends the countdown; only in dry-contact mode does that call
        /// PerformShutdown, so in Modbus mode reaching zero just stops the timer, and shutdown
        /// comes from the emergency case in ShutdownProcessModBus. While not triggered the handler
        /// only re-arms itself. Example: a timeout of 30 gives 30 decrements, then PerformShutdown
        /// on the 31st tick, about 31 s after the trigger.
        /// </summary>
        private void tmrShutdown_Tick(object sender, ElapsedEventArgs args)
        {
            if (ShutdownTriggered)
            {
                if (ShutdownCountDown > 0){
                    ShutdownCountDown--;
                }
                else{
                    if (Settings.Shutdown.slaveAddress == 0)
                    {
                        PerformShutdown();
                    }
                    return;
                }
            }
            tmrShutdown.Start();
        }

        /// <summary>
        /// Polls once per tick and re-arms itself at the end. An open serial port takes priority
        /// over TCP, and within serial the slave address picks dry contact or Modbus RTU. The
        /// Modbus helpers swallow their own read errors, so exceptions caught here come from
        /// outside their try blocks, such as IsConnected or the explicit throw when neither link is
        /// up.
        /// </summary>
        private void tmrMain_Tick(object sender, ElapsedEventArgs args)
        {
            try
            {
                if (sp != null && sp.IsOpen)
                {
                    if (Settings.Shutdown.slaveAddress == 0)
                    {
                        ShutdownProcessDryContact();
                    }
                    else
                    {
                        ShutdownProcessModBusRTU();
                    }
                }
                else if (drvModBusTCP.IsConnected(Settings.Tcp.ip, Settings.Tcp.port))
                {
                    ShutdownProcessModBusTCP();
                }
                else
                {
                    throw new Exception("No serial adapter or TCP IP device connected");
                }
            }
            catch (Exception ex)
            {
                AddToLogBoot(DateTime.Now.ToString() + " - tmrMain_Tick exception: " + ex.Message + Environment.NewLine, TraceEventType.Information, 0);
                // With the filter at zero, which is always the case for TCP, the first exception
                // stops monitoring and hands over to the one-second start retry without re-arming
                // this timer. On a serial link the first 50 exceptions only decrement the filter
                // and the loop goes on; the 51st stops it.
                if (comPortStateFilter == 0)
                {
                    StopMonitoring();
                    tmrStartRetry.Start();
                    return;
                }
                comPortStateFilter--;
            }
            tmrMain.Start();
        }

        /// <summary>
        /// Counts Settings.Shutdown.ExternalAppDelay down once per second and shuts down when it
        /// reaches zero, so the setting itself is consumed. A delay of 5 is decremented on five
        /// ticks and the shutdown runs on the sixth, about 6 s after launch.
        /// </summary>
        private void tmrExtApp_Tick(object sender, ElapsedEventArgs args)
        {
            if (Settings.Shutdown.ExternalAppDelay == 0)
            {
                ShutdownNow();
                return;
            }
            Settings.Shutdown.ExternalAppDelay--;
            tmrExtApp.Start();
        }

        /// <summary>
        /// Family membership tests on a product code read from register 66. The three lists share
        /// no code, so at most one of them returns true for any value.
        /// </summary>
        public static bool DeviceIsIMXRTbased(ushort productName)
        {
            int convertedProductName = (int)productName;

            switch (convertedProductName)
            {
                case POWERDEVICE_CBI6012A:
                case POWERDEVICE_CBI6024A:
                case POWERDEVICE_CBI6048A:
                case POWERDEVICE_CBI100024A:
                case POWERDEVICE_CBI100048A:
                case POWERDEVICE_CBI100024B:
                case POWERDEVICE_CBI100048B:
                case POWERDEVICE_CBI60012A:
                case POWERDEVICE_CBI60024A:
                case POWERDEVICE_CBI60048A:
                    return true;
            }
            return false;
        }
        public static bool DeviceIs280based(ushort productName)
        {
            int convertedProductName = (int)productName;
            if ((convertedProductName == POWERDEVICE_CBI2801224A) ||
                (convertedProductName == POWERDEVICE_CB122410A))
            {
                return true;
            }
            return false;
        }
        public static bool DeviceIs480based(ushort productName)
        {
            int convertedProductName = (int)productName;

            switch (convertedProductName)
            {
                case POWERDEVICE_CBI1235A:
                case POWERDEVICE_CBI2420A:
                case POWERDEVICE_CBI4810A:
                case POWERDEVICE_CBI480W:
                case POWERDEVICE_CB480WAUX:
                case POWERDEVICE_CB1235A:
                case POWERDEVICE_CB2420A:
                case POWERDEVICE_CB4810A:
                case POWERDEVICE_CBI2430A:
                case POWERDEVICE_CB2430A:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Writes one trace line per decision. It reads hr[8], hr[45], hr[66] and hr[103], so hr
        /// needs at least 104 entries, and it dereferences pipe, which must exist by then.
        /// </summary>
        private void AddToLogProcessStage(ushort[] hr, string checkpoints)
        {
            AddToLogModBus(DateTime.Now.ToString() + " - " + pipe.data.state.ToString() +
                                                                    (ShutdownTriggered ? " countdown: " + ShutdownCountDown : "")
                                                                     + ", " + checkpoints
                                                                     + ", hr[8] = " + hr[8].ToString()
                                                                     + ", hr[45] = " + hr[45].ToString()
                                                                     + ", hr[66] = " + hr[66].ToString()
                                                                     + ", hr[103] = " + hr[103].ToString()
                                                                     + ", 480 based = " + DeviceIs480based(hr[66]).ToString()
                                                                     + Environment.NewLine, TraceEventType.Information, 0);
        }

        // hr based on ModBus processing (contains potential updated information)
        private void ShutdownProcessModBus(ushort[] hr)
        {
            // if there is no updated information hr will contain all 0
            try
            {
                // The letters record the path taken: A family gate passed, B nonzero register 103,
                // 1 and 2 the two low bits of register 45, Z emergency, C no emergency, D
                // countdown started, E countdown cancelled.
                string checkpoints = "";
                // By C# precedence this reads: 280-family with register 8 at least 19, or
                // 480-family with register 8 at least 17, or any IMXRT-family code whatever
                // register 8 holds. An all-zero array fails all three because code 0 is in no
                // family, so stale data triggers nothing.
                if (((DeviceIs280based(hr[66]) && (hr[8] >= POWERDEVICE_CBI100048A))) ||
                     ((DeviceIs480based(hr[66])) && (hr[8] >= POWERDEVICE_CBI6048A) || DeviceIsIMXRTbased(hr[66])))
                {
                    checkpoints += "A";
                    // A zero in register 103 skips all further processing; its value becomes the
                    // countdown length below.
                    if(hr[103] != 0)
                    {
                        checkpoints += "B";
                        if ((hr[45] & 1) != 0) { checkpoints += "1";}
                        if ((hr[45] & 2) != 0) { checkpoints += "2"; }

                        // Both bits set is checked before the single-bit case and calls
                        // PerformShutdown on every such poll; ShutdownCmdLaunched limits the
                        // action to once.
                        if (((hr[45] &2) != 0)&
                            ((hr[45] & 1)!=0))
                        {
                            // Emergency stop
                            checkpoints += "Z";
                            AddToLogProcessStage(hr, checkpoints);
                            PerformShutdown();
                        }else
                        {
                            checkpoints += "C";
                            // Bit 0 alone is the trigger level. Only a difference from
                            // ShutdownTriggered acts, so a steady level just logs one line per
                            // poll.
                            bool shutdownStage = ((hr[45] & 1) != 0);
                            if (shutdownStage != ShutdownTriggered)
                            {
                                if (!ShutdownTriggered)
                                {// Low battery
                                    checkpoints += "D";
                                    AddToLogProcessStage(hr, checkpoints);
                                    // Register 103 converted to one-second countdown ticks: 120
                                    // gives 120 * 1000 / 1000 = 120 ticks, about two minutes.
                                    ShutdownCountDown = (ushort)(hr[103] * (int)tmrShutdown.Interval / 1000);
                                    ShutdownTriggered = true;
                                    tmrShutdown.Start();
                                    // Reports the freshly computed count, so the companion sees
                                    // the full delay.
                                    UpdateState(eIxrilorShutdownSrvcState.ASSS_TRIGGERED, ShutdownCountDown);
                                }
                                else
                                {
                                    checkpoints += "E";
                                    AddToLogProcessStage(hr, checkpoints);
                                    UpdateState(eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER);
                                    ShutdownTriggered = false;
                                    tmrShutdown.Stop();
                                    // Other modes leave ShutdownCmdLaunched set here until
                                    // StartMonitoring clears it.
                                    if (Settings.Shutdown.Mode == Settings.ShutdownMode.LaunchApp)
                                    {
                                        ShutdownCmdLaunched = false; // It has to reinitialize in case it hadn't the opportunity to start LaunchAppWaitAndShutdown.
                                    }
                                }
                            }
                            else
                            {
                                AddToLogProcessStage(hr, checkpoints);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                AddToLog(DateTime.Now.ToString() + " - Exception: " + ex.Message + Environment.NewLine, TraceEventType.Error, 0);
            }
        }

        /// <summary>
        /// Reads 114 registers from address 0 and evaluates them. Read errors are logged here and
        /// never reach tmrMain_Tick, so a lost TCP link is noticed only through IsConnected on a
        /// later tick.
        /// </summary>
        private void ShutdownProcessModBusTCP()
        {
            try
            {
                ushort[] hr = drvModBusTCP.ReadHoldingRegisters(Settings.Tcp.ip, Settings.Tcp.port, (byte)Settings.Shutdown.slaveAddress, 0, 114);
                ShutdownProcessModBus(hr);
            }
            catch (Exception ex)
            {
                AddToLog(DateTime.Now.ToString() + " - Exception: " + ex.Message + Environment.NewLine, TraceEventType.Error, 0);
            }
        }

        /// <summary>
        /// Same as the TCP path but over the RTU master. mm exists only when OpenPort saw a nonzero
        /// slave address, which is also the only case in which tmrMain_Tick calls this.
        /// </summary>
        private void ShutdownProcessModBusRTU()
        {
            try
            {
                ushort[] hr = mm.ReadHoldingRegisters((byte)Settings.Shutdown.slaveAddress, 0, 114); // Recive 'HoldingRegisters' of IXRILOR with slaveaddres Settings.Shutdown.slaveAddress
                ShutdownProcessModBus(hr);
            }
            catch (Exception ex)
            {
                AddToLog(DateTime.Now.ToString() + " - Exception: " + ex.Message + Environment.NewLine, TraceEventType.Error, 0);
            }
        }

        /// <summary>
        /// Acts only on edges of the detector output. A new request arms the countdown from
        /// Settings.Shutdown.timeout (a timeout of 45 gives 45 one-second ticks) and starts
        /// tmrShutdown. The end of a request cancels it unless unstoppable is set; in that case
        /// ShutdownTriggered stays true and the countdown runs on.
        /// </summary>
        private void ShutdownProcessDryContact()
        {
            bool shutdown = CheckForShutdownRequest();
            if (shutdown != ShutdownTriggered)
            {
                if (!ShutdownTriggered)
                {
                    if (Settings.Shutdown.Mode == Settings.ShutdownMode.Shutdown)
                    {
                        ShutdownCmdLaunched = false; // It has to reinitialize in case it hadn't the opportunity to start LaunchAppWaitAndShutdown.
                    }
                    ShutdownTriggered = true;
                    ShutdownCountDown = (ushort)(Settings.Shutdown.timeout * (int)tmrShutdown.Interval / 1000);
                    ShutdownWarning = SHUTDOWN_REQ_CHECK_INIT_TIME;
                    UpdateState(eIxrilorShutdownSrvcState.ASSS_TRIGGERED, ShutdownCountDown);
                    tmrShutdown.Start();
                }
                else if (!Settings.Shutdown.unstoppable)
                {
                    tmrShutdown.Stop();
                    UpdateState(eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER);
                    ShutdownTriggered = false;
                }
            }
        }

        /// <summary>
        /// Called once per 100 ms tick. It debounces CTS, then runs a state machine that accepts a
        /// request only as a high pulse of 6 to 13 ticks (0.6–1.3 s) followed by a low gap of the
        /// same range. A steady level for 30 ticks in either tracking state resets it. Returns true
        /// from detection until CTS has stayed low for 50 ticks. Any exception, such as a closed
        /// port, yields false without advancing CTSPreviousValue.
        /// </summary>
        private bool CheckForShutdownRequest()
        {
            bool shutdown = false;
            try
            {
                shutdown = false;
                // Sampling starts only once the detector has left s_None. In s_None the debounce
                // is reset, so a restart never inherits an old level.
                if (AppShutdownReqCheck != ShutdownReqCheck.s_None)
                {
                    if (sp.CtsHolding)
                    {
                        if (CTSDebounceCounter < CTS_DEBOUNCE)
                        {
                            CTSDebounceCounter++;
                        }
                    }
                    else
                    {
                        if (CTSDebounceCounter > (-CTS_DEBOUNCE))
                        {
                            CTSDebounceCounter--;
                        }
                    }
                    // Between the thresholds (counter 0) the previous debounced level is kept.
                    if (CTSDebounceCounter >= CTS_DEBOUNCE)
                    {
                        CTSActualValue = true;
                    }
                    else if (CTSDebounceCounter <= (-CTS_DEBOUNCE))
                    {
                        CTSActualValue = false;
                    }
                }
                else
                {
                    CTSActualValue = DEFAULT_CTS_VALUE;
                    CTSPreviousValue = DEFAULT_CTS_VALUE;
                    CTSDebounceCounter = 0;
                }
                switch (AppShutdownReqCheck)
                {
                    // RTS is raised once here, before any CTS sample is judged; s_Init then waits
                    // for the line to settle.
                    case ShutdownReqCheck.s_None:
                        sp.RtsEnable = true;
                        AppShutdownReqTimer = SHUTDOWN_REQ_CHECK_INIT_TIME;
                        AppShutdownReqCheck = ShutdownReqCheck.s_Init;
                        break;
                    // Needs CTS unchanged for 10 consecutive ticks (1 s), and every change reloads
                    // the counter. The settled level chooses which idle state starts tracking.
                    case ShutdownReqCheck.s_Init:
                        if (CTSActualValue == CTSPreviousValue)
                        {
                            if (AppShutdownReqTimer > 0)
                            {
                                AppShutdownReqTimer--;
                            }
                        }
                        else
                        {
                            AppShutdownReqTimer = SHUTDOWN_REQ_CHECK_INIT_TIME;
                        }
                        if (AppShutdownReqTimer == 0)
                        {
                            if (CTSActualValue)
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_IdleH;
                            }
                            else
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_IdleL;
                            }
                        }
                        break;
                    case ShutdownReqCheck.s_IdleH:
                        if (!CTSActualValue)
                        {
                            AppShutdownReqCheck = ShutdownReqCheck.s_IdleL;
                            AppShutdownReqTimer = 0;
                        }
                        break;
                    // Counts ticks while CTS is high, and 30 high ticks means a steady level
                    // rather than a pulse. On the falling edge the count is the pulse length: high
                    // for 8 ticks then low gives 8, inside 6..13, so the machine moves to
                    // s_ActiveH; 4 or 20 would not. The count restarts at 0 either way.
                    case ShutdownReqCheck.s_IdleL:
                        if (CTSActualValue)
                        {
                            AppShutdownReqTimer++;
                            if (AppShutdownReqTimer >= SHUTDOWN_REQ_CHECK_IDLE_TIME)
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_IdleH;
                                AppShutdownReqTimer = 0;
                            }
                        }
                        else
                        {
                            if (CTSPreviousValue &
                                (AppShutdownReqTimer >= SHUTDOWN_REQ_CONFIRM_MIN_TIME) &
                                (AppShutdownReqTimer <= SHUTDOWN_REQ_CONFIRM_MAX_TIME))
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_ActiveH;
                            }
                            AppShutdownReqTimer = 0;
                        }
                        break;
                    // Mirror of s_IdleL for the low gap: a low lasting 30 ticks abandons the
                    // pulse, and a rising edge after 6..13 low ticks completes the request. A
                    // rising edge outside that range stays here with the count reset.
                    case ShutdownReqCheck.s_ActiveH:
                        if (!CTSActualValue)
                        {
                            AppShutdownReqTimer++;
                            if (AppShutdownReqTimer >= SHUTDOWN_REQ_CHECK_IDLE_TIME)
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_IdleL;
                                AppShutdownReqTimer = 0;
                            }
                        }
                        else
                        {
                            if ((!CTSPreviousValue) &
                                (AppShutdownReqTimer >= SHUTDOWN_REQ_CONFIRM_MIN_TIME) &
                                (AppShutdownReqTimer <= SHUTDOWN_REQ_CONFIRM_MAX_TIME))
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_Detected;
                                shutdown = true;
                            }
                            AppShutdownReqTimer = 0;
                        }
                        break;
                    // Keeps reporting the request while CTS is high or only briefly low; only 50
                    // consecutive low ticks (5 s) release it back to s_IdleL. The increment stops
                    // at int.MaxValue, so it cannot overflow.
                    case ShutdownReqCheck.s_Detected:
                        shutdown = true;
                        if (!CTSActualValue)
                        {
                            if (AppShutdownReqTimer < int.MaxValue)
                            {
                                AppShutdownReqTimer++;
                            }
                            if (AppShutdownReqTimer >= SHUTDOWN_REQ_LEVEL_TIME)
                            {
                                AppShutdownReqCheck = ShutdownReqCheck.s_IdleL;
                                AppShutdownReqTimer = 0;
                                shutdown = false;
                            }
                        }
                        else
                        {
                            AppShutdownReqTimer = 0;
                        }
                        break;
                }
                // Stored only after the switch, so every state above compares the current
                // debounced level with the one from the previous tick.
                CTSPreviousValue = CTSActualValue;
            }
            catch (Exception)
            {
                shutdown = false;
            }
            return shutdown;
        }

        /// <summary>
        /// Runs shutdown.exe with /s (shut down), /f (force running applications to close) and /t
        /// 00 (no delay).
        /// </summary>
        private void ShutdownNow()
        {
            Process.Start("shutdown", "/s /f /t 00");
        }

        /// <summary>
        /// Entry point from tmrStartRetry. With monitoring disabled it reports STOPPED and stops
        /// retrying. Otherwise serial is tried first; on success all detector and shutdown state is
        /// reset before the main timer starts, and on failure the one-second retry is re-armed.
        /// </summary>
        private void StartMonitoring()
        {
            if (Settings.Shutdown.enabled)
            {
                bool comPortOpen = OpenPort();
                // Short-circuit evaluation: OpenTcp runs only when the serial port did not open.
                if (comPortOpen || OpenTcp())
                {
                    comPortStateFilter = comPortOpen ? 50 : 0;
                    CTSActualValue = DEFAULT_CTS_VALUE;
                    CTSPreviousValue = DEFAULT_CTS_VALUE;
                    CTSDebounceCounter = 0;
                    ShutdownCmdLaunched = false;
                    AppShutdownReqCheck = ShutdownReqCheck.s_None;
                    AppShutdownReqTimer = 0;
                    ShutdownCountDown = (ushort)(Settings.Shutdown.timeout * (int)tmrShutdown.Interval / 1000);
                    // Computed from the interval left by the previous run, before it is reassigned
                    // below: 1000 / 100 = 10 on a first start, and 1 after a Modbus run.
                    ShutdownWarning = (ushort)(1000 / tmrMain.Interval);
                    tmrShutdown.Stop();
                    if (Settings.Shutdown.slaveAddress == 0)
                    {
                        tmrMain.Interval = MAIN_TICK_VALUE;
                    }
                    else
                    {
                        tmrMain.Interval = MAIN_TICK_SLAVE_VALUE;
                    }
                    tmrMain.Start();
                    UpdateState(eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER);
                    return;
                }
                tmrStartRetry.Start();
                return;
            }
            UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED);
        }
        /// <summary>
        /// Runs the configured action once per arming. In Shutdown mode it shuts down at once.
        /// Otherwise it launches ExternalAppPath if the file exists, swallowing launch errors.
        /// After that, LaunchAppWaitAndShutdown waits for the program and then shuts down,
        /// LaunchAppAndShutdown starts tmrExtApp for a one-second-per-tick delay, and any other
        /// mode only launches.
        /// </summary>
        private void PerformShutdown()
        {
            if (!ShutdownCmdLaunched)
            {
                ShutdownCmdLaunched = true;
                if (Settings.Shutdown.Mode == Settings.ShutdownMode.Shutdown)
                {
                    ShutdownNow();
                    return;
                }
                else
                {
                    Process xProc;
                    ProcessStartInfo xProc_info;
                    string xcmdargs;
                    AddToLog(DateTime.Now.ToString() + " - Launching " + Settings.Shutdown.ExternalAppPath + Environment.NewLine, TraceEventType.Information, 0);
                    if (File.Exists(Settings.Shutdown.ExternalAppPath))
                    {
                        try
                        {
                            // Executables start directly. Any other existing file runs through
                            // cmd.exe, with the path appended right after "/c" and the arguments
                            // after a space.
                            if (Path.GetExtension(Settings.Shutdown.ExternalAppPath).ToLower().Equals(".exe"))
                            {
                                xProc_info = new System.Diagnostics.ProcessStartInfo(Settings.Shutdown.ExternalAppPath, Settings.Shutdown.ExternalAppArgs);
                                xProc_info.UseShellExecute = true;
                                AddToLog(DateTime.Now.ToString() + " - Starting process" + Environment.NewLine, TraceEventType.Information, 0);
                                xProc = Process.Start(xProc_info);
                            }
                            else
                            {
                                xcmdargs = "/c" + Settings.Shutdown.ExternalAppPath;
                                if (Settings.Shutdown.ExternalAppArgs.Length > 0)
                                {
                                    xcmdargs += " " + Settings.Shutdown.ExternalAppArgs;
                                }
                                xProc_info = new System.Diagnostics.ProcessStartInfo("cmd.exe", xcmdargs);
                                xProc_info.UseShellExecute = true;
                                AddToLog(DateTime.Now.ToString() + " - Starting cmd" + Environment.NewLine, TraceEventType.Information, 0);
                                xProc = Process.Start(xProc_info);
                            }
                            AddToLog(DateTime.Now.ToString() + " - Done!" + Environment.NewLine, TraceEventType.Information, 0);
                            if (Settings.Shutdown.Mode == Settings.ShutdownMode.LaunchAppWaitAndShutdown)
                            {
                                // WaitForExit takes milliseconds, so in this mode the delay counts
                                // tenths of a second: a delay of 50 waits 5000 ms. The shutdown
                                // below follows whether or not the program exited.
                                if (!xProc.WaitForExit(100 * Settings.Shutdown.ExternalAppDelay))
                                {
                                    AddToLog(DateTime.Now.ToString() + " - The program didn't finish in time" + Environment.NewLine, TraceEventType.Information, 0);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Also reached when the file was missing or failed to start, so the shutdown
                    // still follows.
                    if (Settings.Shutdown.Mode == Settings.ShutdownMode.LaunchAppAndShutdown)
                    {
                        // A new timer is created for each launch and runs independently of the
                        // monitoring timers.
                        tmrExtApp = new System.Timers.Timer();
                        tmrExtApp.Enabled = false;
                        tmrExtApp.AutoReset = false;
                        tmrExtApp.Interval = 1000D;
                        tmrExtApp.Stop();
                        tmrExtApp.Elapsed += new System.Timers.ElapsedEventHandler(tmrExtApp_Tick);
                        tmrExtApp.Start();
                        return;
                    }
                    else if (Settings.Shutdown.Mode == Settings.ShutdownMode.LaunchAppWaitAndShutdown)
                    {
                        ShutdownNow();
                    }
                }
            }
        }
        /// <summary>
        /// Creates the pipe if needed, with ReceivedDataFromPipe as its callback, then fills in the
        /// timeout and sends the current data. While triggered the timeout is the remaining
        /// countdown in seconds (ShutdownCountDown 12 at 1000 ms gives 12); otherwise it is the
        /// configured Settings.Shutdown.timeout.
        /// </summary>
        private void UpdateState()
        {
            if (pipe == null)
            {
                pipe = new Pipe(new Pipe.ReceptionCallback(ReceivedDataFromPipe));
            }
            AddToLog(DateTime.Now.ToString() + " - Pipe OK (state: " + pipe.data.state.ToString() + ")" + Environment.NewLine, TraceEventType.Information, 0);
            if (pipe.data.state == eIxrilorShutdownSrvcState.ASSS_TRIGGERED)
            {
                pipe.data.timeout = ShutdownCountDown * (int)tmrShutdown.Interval / 1000;
            }
            else
            {
                pipe.data.timeout = Settings.Shutdown.timeout;
            }
            pipe.Send(pipe.data);
            AddToLog(DateTime.Now.ToString() + " - Done!" + Environment.NewLine, TraceEventType.Information, 0);
        }
        /// <summary>
        /// Sets the state, then sends it through UpdateState(), which recomputes the timeout.
        /// </summary>
        private void UpdateState(eIxrilorShutdownSrvcState state)
        {
            AddToLog(DateTime.Now.ToString() + " - Updating state to " + state.ToString() + "..." + Environment.NewLine, TraceEventType.Information, 0);
            if (pipe == null)
            {
                pipe = new Pipe(new Pipe.ReceptionCallback(ReceivedDataFromPipe));
            }
            pipe.data.state = state;
            UpdateState();
        }
        /// <summary>
        /// Sends the given timeout as it is, without the recomputation done in UpdateState().
        /// </summary>
        private void UpdateState(eIxrilorShutdownSrvcState state, int timeout)
        {
            AddToLog(DateTime.Now.ToString() + " - Updating state to " + state.ToString() + " (timeout " + timeout.ToString() + ")..." + Environment.NewLine, TraceEventType.Information, 0);
            if (pipe == null)
            {
                pipe = new Pipe(new Pipe.ReceptionCallback(ReceivedDataFromPipe));
            }
            pipe.data.state = state;
            pipe.data.timeout = timeout;
            pipe.Send(pipe.data);
        }
        /// <summary>
        /// Handles companion commands; anything flagged as an error, or any command not listed, is
        /// ignored. RELOAD stops first because StopMonitoring also stops tmrStartRetry, then
        /// reloads settings and restarts one second later. START is honoured only when the current
        /// state is not running, so an active monitor is not restarted.
        /// </summary>
        private void ReceivedDataFromPipe(bool err, eIxrilorShutdownSrvcCmd data)
        {
            if (!err)
            {
                if (data == eIxrilorShutdownSrvcCmd.ASSC_GETSTATE)
                {
                    UpdateState();
                    return;
                }
                else if (data == eIxrilorShutdownSrvcCmd.ASSC_RELOAD)
                {
                    StopMonitoring();
                    Settings.Load();
                    tmrStartRetry.Start();
                    return;
                }
                else if (data == eIxrilorShutdownSrvcCmd.ASSC_STOP)
                {
                    StopMonitoring();
                    return;
                }
                else if (data == eIxrilorShutdownSrvcCmd.ASSC_START && !pipe.data.IsRunning())
                {
                    tmrStartRetry.Start();
                    return;
                }
            }
        }
        /// <summary>
        /// Clears the trigger, stops the main, countdown and retry timers, closes the port while
        /// ignoring errors, and reports STOPPED. The detector state is left as it is and is reset
        /// by the next StartMonitoring.
        /// </summary>
        private void StopMonitoring()
        {
            ShutdownTriggered = false;
            tmrMain.Stop();
            tmrShutdown.Stop();
            tmrStartRetry.Stop();
            if (sp != null)
            {
                try
                {
                    sp.Close();
                }
                catch (Exception)
                {
                }
            }
            UpdateState(eIxrilorShutdownSrvcState.ASSS_STOPPED);
        }

        public static void AddToLog(string text, TraceEventType evtype = TraceEventType.Information, int id = 0)
        {
            AppendToLogFile("ZalriBex.log", text);
        }

        public static void AddToLogModBus(string text, TraceEventType evtype = TraceEventType.Information, int id = 0)
        {
            AppendToLogFile("ZalriBexModBus.log", text);
        }

        public static void AddToLogBoot(string text, TraceEventType evtype = TraceEventType.Information, int id = 0)
        {
            AppendToLogFile("ZalriBexBoot.log", text);
        }

        private static readonly object logLock = new object();
        /// <summary>
        /// Appends the already formatted text to the named file beside the service executable;
        /// the timer, pipe and service threads all log, so writes are serialized.
        /// </summary>
        private static void AppendToLogFile(string fileName, string text)
        {
            lock (logLock)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Path.GetDirectoryName(typeof(ZalriBex).Assembly.Location), fileName), text);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
