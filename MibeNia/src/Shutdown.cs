using System;
using System.Linq;
using System.ServiceProcess;
using System.IO.Ports;
using MibeNia.Properties;

//-------------------------------------------------------------------
//
//
// IxrilorView Shutdown Utility: Implementation of an UPS to be
// turned off on IxrilorView Shutdown event
//
// This version of shutdown is designed to be used
// with a serial port RS485/RS232 Modbus UPS or Axys Server
//
//-------------------------------------------------------------------

namespace MibeNia
{
    //
    // Main Shutdown class
    //
    public static class Shutdown
    {
        /// <summary>
        /// Hmi Module to Shutdown Settings and Log synchronization
        /// </summary>
        public static ShutdownSrvcInterface.Settings settings;

        //
        // Possible states of the shutdown hmi and services states
        //
        /// <summary>
        /// The Shutdown Service possible states
        /// </summary>
        public enum ServiceStatus
        {
            /// <summary>
            /// HMI Module should run
            /// </summary>
            /// <remarks>
            /// When the hmi is running, it handles a process 
            /// that each minute synchronize the log settings
            /// between registry and csv dbf
            /// registry writing on change of log settings
            /// csv dbf read on hmi startup only
            /// </remarks>
            s_ok,
            /// <summary>
            /// Shutdown service is not installed
            /// </summary>
            /// <remarks>
            /// For the shutdown service to be installed,
            /// it requires that the HostRunner Module 
            /// exists on the application path,
            /// the HostRunner can be started only
            /// After the start of the registry synchronization
            /// process on the hmi
            /// </remarks>
            s_not_installed,
            /// <summary>
            /// Shutdown service is not running
            /// </summary>
            /// <remarks>
            /// From installation standpoint the shutdown system is installed,
            /// however, in this state, the shutdown service is not running
            /// </remarks>
            s_not_running,
            /// <summary>
            /// Shutdown service was running, but lost pipe with the hmi
            /// </summary>
            /// <remarks>
            /// This means that the loop of the hmi process is broken
            /// so the hmi is not rewriting every minute the temporary 
            /// file with the registry contents to synchronize with 
            /// the log settings that shall be read from the settings.csv file
            /// </remarks>
            s_pipe_disconnected,
            /// <summary>
            /// The shutdown service is running despite some
            /// register parameter is not valid
            /// </summary>
            /// <remarks>
            /// Since the shutdown service has its own mapping
            /// to interpret the parameter colected from the configuration
            /// synchronization, the service can be running and not be able
            /// to provide any monitoring or shutdown service with some
            /// faulty configuration parameter
            /// </remarks>
            s_config_error,
        }
        /// <summary>
        /// Property to get the service registered and exists on windows list of services
        /// </summary>
        public static string ServiceName
        {
            get { return (Globals.AppName == "NordeTia") ? "ZalriBex" : "AvsService"; }
        }

        /// <summary>
        /// True when the shutdown service is installed and running
        /// </summary>
        public static bool ServiceRunning
        {
            get
            {
                try
                {
                    ctrl.Refresh();
                    return ctrl.Status == ServiceControllerStatus.Running;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (NotImplementedException)
                {
                    // Mono has no service manager: the service runs while its pipe is connected
                    return cli != null && cli.connected;
                }
            }
        }

        /// <summary>
        /// True when the shutdown service exists on windows list of services
        /// </summary>
        public static bool ServiceInstalled
        {
            get
            {
                try
                {
                    ctrl.Refresh();
                    ServiceControllerStatus status = ctrl.Status;
                    return true;
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (NotImplementedException)
                {
                    // Mono has no service manager to ask: the service ships with the application
                    return true;
                }
            }
        }

        /// <summary>
        /// Current Shutdown Service Status [writable any time]
        /// </summary>
        public static ServiceStatus AppServiceStatus;

        /// <summary>
        /// Sets to true if shutdown service triggers of be aborted
        /// by a regular power failure (MSR Trigger)
        /// </summary>
        public static bool ShutdownTriggered;

        /// <summary>
        /// Sets to true when the startup message shal be shown to the user
        /// </summary>
        public static bool StartupMsgToShow;





        //
        // Relevant member instances
        //

        /// <summary>
        /// Ipc Client responsible for connection with the Shutdown Service
        /// </summary>
        public static ShutdownSrvcInterface.SrvcClient cli;
        /// <summary>
        /// Application Service Controller to be used from Hmi on Shutdown controllability
        /// </summary>
        public static ServiceController ctrl;
        


        //
        // Public lumped operations
        //

        // Initialize sub-system data and handlers
        //
        /// <summary>
        /// To be called by the splash screen or put in a main entry to initialize the shutdown api
        /// </summary>
        public static void Init(ShutdownSrvcInterface.SrvcClient.ReceptionCallback callback = null)
        {
            // Load app static parametrization
            settings = ShutdownSrvcInterface.LoadConfig();

            // force align of com settings with system settings in order to comply with rs485/232 infrastructure configured
            AlignComSettings();

            ShutdownTriggered = false;
            StartupMsgToShow = false;

            // Windows Service Controller Initialization
            ctrl = new ServiceController(ServiceName);


            // Hmi Pipe Server for Client-Server callback event return
            cli = new ShutdownSrvcInterface.SrvcClient(callback);
            InitializationTime = DateTime.Now;
        }
        private static DateTime InitializationTime = DateTime.MaxValue;
        public static bool PipeShouldBeConnected()
        {
            if (cli != null && cli.pipeRunned) return true;
            if (DateTime.Now.Subtract(InitializationTime).TotalSeconds > 10) return true;
            return false;
        }
        public static void AlignComSettings()
        {
            bool refreshNeeded = false;
            if (settings.comPort != null && settings.comPort.Length > 0 && settings.comPort != Globals.cfg.configuration.modBusRTU.port)
            {
                refreshNeeded = true;
                settings.comPort = Globals.cfg.configuration.modBusRTU.port;
            }
            if (settings.comBaudrate != Globals.cfg.configuration.modBusRTU.baudrate)
            {
                refreshNeeded = true;
                settings.comBaudrate = Globals.cfg.configuration.modBusRTU.baudrate;
            }
            if (settings.comParity != Globals.cfg.configuration.modBusRTU.parity.ToString())
            {
                refreshNeeded = true;
                settings.comParity = Globals.cfg.configuration.modBusRTU.parity.ToString();
            }
            if (settings.comStopBits != Globals.cfg.configuration.modBusRTU.stopbits.ToString())
            {
                refreshNeeded = true;
                settings.comStopBits = Globals.cfg.configuration.modBusRTU.stopbits.ToString();
            }
            if (refreshNeeded)
            {
                Shutdown.Save();
            }
        }
        public static void AssociateCallback(ShutdownSrvcInterface.SrvcClient.ReceptionCallback callback)
        {
            cli = new ShutdownSrvcInterface.SrvcClient(callback);
        }

        // Update sub-system data for persistence
        // saved to registry
        /// <summary>
        /// To be called when the sub-system data is changed from Tools->Shutdown web form
        /// </summary>
        public static bool Save()
        {
            bool result = ShutdownSrvcInterface.SaveSettings(settings);
            if (result == true)
            {
                if (cli != null)
                {
                    cli.Send(ShutdownSrvcInterface.eIxrilorShutdownSrvcCmd.ASSC_RELOAD);
                }
            }
            return result;
        }
    }
}
