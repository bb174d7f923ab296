/*
 * Keeps the shutdown settings in the registry and exchanges commands and state reports with the
 * shutdown service over two named pipes. SaveSettings writes every setting and a save timestamp
 * under HKEY_CURRENT_USER. LoadConfig compares the timestamps in HKEY_LOCAL_MACHINE and in every
 * loaded user hive, then reads the newest copy through LoadFromArea and the typed LoadItem
 * helpers. SrvcClient writes one-byte commands to the service's pipe and hosts a pipe server on
 * which the service sends 5-byte SrvcData reports. A background worker reads those reports and
 * hands them to the caller's callback. Shutdown.Init calls LoadConfig and builds a client, and
 * Shutdown.Save calls SaveSettings and then sends ASSC_RELOAD.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Threading;
using System.ComponentModel;
using Microsoft.Win32;

namespace MibeNia
{
    //
    // Helper static class for sub-system settings persistence
    //
    public static class ShutdownSrvcInterface
    {
        //
        // Registry method for application and product definition
        //
        private const string REG_KEY_APP = @"Software\RenmeVan\RenmeVan Toolset\RenmeVan Shutdown Utility";
        /// <summary>
        /// Base path of the settings, relative to a hive. SaveSettings puts HKEY_CURRENT_USER in
        /// front of it, while LoadConfig and LoadFromArea put a root name such as
        /// HKEY_LOCAL_MACHINE or HKEY_USERS\&lt;user&gt; in front of it, and then one of the App,
        /// Config or Comm subkeys is appended.
        /// </summary>
        private const string REG_KEY_IXRILOR_SHUTDOWN_APP = @"Software\RenmeVan\RenmeVan Toolset\RenmeVan Shutdown Utility";
        private const string REG_KEY_PRODUCT = @"Software\RenmeVan\RenmeVan Toolset";
        private const string PRODUCT_NAME = "RenmeVan Toolset";
        private const string COMPANY_NAME = "RenmeVan";
        private const string IXRILOR_SHUTDOWN_APP_NAME = "RenmeVan Shutdown Utility";
        private const string REG_KEY_SEPARATOR = @"\";

        /// <summary>
        /// Subkeys under the base path: App holds Status (the enabled flag), Comm holds the TCP and
        /// serial parameters, and Config holds the timing, mode, application and DateTime values.
        /// </summary>
        private const string REG_SUBKEY_APP = "App";
        private const string REG_SUBKEY_CONFIG = "Config";
        private const string REG_SUBKEY_COMM = "Comm";

        /// <summary>
        /// Holds the save time as ticks in a QWord; LoadConfig compares this value across hives to
        /// pick the newest copy of the settings.
        /// </summary>
        private const string REG_ENTRY_DATETIME = "DateTime";
        private const string REG_ENTRY_TCPADDR = "TcpAddr";
        private const string REG_ENTRY_TCPPORT = "TcpPort";
        private const string REG_ENTRY_COMMTYPE = "CommType";       // Unprecise definition
        private const string REG_ENTRY_COMPORT = "ComPort";
        private const string REG_ENTRY_BAUDRATE = "BaudRate";
        private const string REG_ENTRY_PARITY = "Parity";
        private const string REG_ENTRY_STOPBITS = "StopBits";
        private const string REG_ENTRY_SLAVEADDR = "SlaveAddr";
        private const string REG_ENTRY_LANGUAGE = "Language";
        private const string REG_ENTRY_LASTFILE = "LastFile";
        private const string REG_ENTRY_DEVICE = "Device";
        private const string REG_ENTRY_INTERVAL = "Interval";
        private const string REG_ENTRY_STATUS = "Status";
        private const string REG_ENTRY_TIMEBUFFERING = "TimeBuffering";
        private const string REG_ENTRY_SHUTDOWNNOSTOP = "ShutdownNoStop";
        private const string REG_ENTRY_STARTSERVICEATSTARTUP = "StartServiceAtStartup";
        private const string REG_ENTRY_MODE = "Mode";

        private const string REG_ENTRY_APPPATH = "AppPath";
        private const string REG_ENTRY_APPARGS = "AppArgs";
        private const string REG_ENTRY_APPDURATION = "AppDuration";

        /// <summary>
        /// Upper limit that LoadFromArea applies to timeBuffering: 360000 s / 3600 = 100 h.
        /// </summary>
        private const int MAX_TIMEBUFFERING_PERIOD = 360000; // seconds == 100h


        //
        // perform registry save to persist power failure sub-system settings
        //
        public static bool SaveSettings(Settings cfg)
        {
            // Shared by every using statement below; each one assigns a newly created key to it
            // and disposes that key right after its single SetValue.
            RegistryKey key;
            bool result;

            // Each value opens its subkey, creating it when missing, sets one value and closes the
            // key again. Any exception ends the sequence and returns false, and values written
            // before the failure stay in the registry. Booleans are stored as DWord, so true
            // becomes 1 and false becomes 0, which the bool LoadItem overload reads back as
            // nonzero and zero.
            try
            {

                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_TIMEBUFFERING, cfg.timeBuffering, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue(REG_ENTRY_TCPADDR, cfg.tcpIp, RegistryValueKind.String);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue(REG_ENTRY_TCPPORT, cfg.tcpPort, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue( REG_ENTRY_COMPORT, cfg.comPort, RegistryValueKind.String);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue(REG_ENTRY_BAUDRATE, cfg.comBaudrate, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue(REG_ENTRY_PARITY, cfg.comParity, RegistryValueKind.String);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue(REG_ENTRY_STOPBITS, cfg.comStopBits, RegistryValueKind.String);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM))
                if (key != null)
                    key.SetValue(REG_ENTRY_SLAVEADDR, cfg.comSlave, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_INTERVAL, cfg.timeBuffering, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_SHUTDOWNNOSTOP, cfg.shutdownNoStop, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_STARTSERVICEATSTARTUP, cfg.startAtBoot, RegistryValueKind.DWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_APP))
                if (key != null)
                    key.SetValue(REG_ENTRY_STATUS, cfg.enabled, RegistryValueKind.DWord);
                // The timestamp is DateTime.Now in ticks, so this save outranks any older copy
                // when LoadConfig chooses a hive.
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_DATETIME, DateTime.Now.Ticks, RegistryValueKind.QWord);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_MODE, cfg.mode, RegistryValueKind.DWord);

                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_APPPATH, cfg.apppath, RegistryValueKind.String);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_APPARGS, cfg.appargs, RegistryValueKind.String);
                using (key = Registry.CurrentUser.CreateSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG))
                if (key != null)
                    key.SetValue(REG_ENTRY_APPDURATION, cfg.appduration, RegistryValueKind.DWord);
                key.Close();
                // Mono writes a key's values to its files only when a handle on it is closed (or seconds later):
                // closing Comm and App too lets the service read everything at once on RELOAD.
                Registry.CurrentUser.OpenSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM).Close();
                Registry.CurrentUser.OpenSubKey(REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_APP).Close();

                // Reached only when every write and both extra closes finish without an exception.
                result = true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        //
        // perform settings load from registry
        //
        public static Settings LoadConfig()
        {
            // Names of all loaded user hives under HKEY_USERS; each is checked below for its own
            // timestamped copy of the settings.
            string[] users = Registry.Users.GetSubKeyNames();
            // Starting candidate: if no hive holds a readable DateTime, LoadFromArea still reads
            // from HKEY_LOCAL_MACHINE, and if nothing exists there either, the Settings defaults
            // are returned.
            string targetProfile = "HKEY_LOCAL_MACHINE" ;
            DateTime latestProfileDateTime = new DateTime(0);
            long ticksReaded = 0;
            // ticksReaded is reused for every candidate, but it is compared only after LoadItem
            // returned true, so a value left over from an earlier hive is never used.
            if (LoadItem("HKEY_LOCAL_MACHINE\\" + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_DATETIME, ref ticksReaded))
            {
                
                if (ticksReaded > latestProfileDateTime.Ticks)
                {
                    // The local machine copy counts only when its timestamp is before three years
                    // from now; user hive copies below have no such upper limit and only need to
                    // be newer than the best found so far.
                    if (ticksReaded < DateTime.Now.AddYears(3).Ticks)
                    {
                        targetProfile = "HKEY_LOCAL_MACHINE";
                        latestProfileDateTime = new DateTime(ticksReaded);
                    }
                }
            }
            // Example: the local machine copy was saved at ticks 100, user A at 250 and user B at
            // 180. A replaces the machine copy (250 > 100), B is skipped (180 < 250), and the
            // settings are read from HKEY_USERS\A. On equal timestamps the earlier candidate is
            // kept, because the test is strictly greater.
            foreach (var user in users)
            {
                if (LoadItem("HKEY_USERS\\" + user + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_DATETIME, ref ticksReaded))
                {
                    if (ticksReaded > latestProfileDateTime.Ticks)
                    {
                        targetProfile = "HKEY_USERS" + REG_KEY_SEPARATOR + user;
                        latestProfileDateTime = new DateTime(ticksReaded);
                    }
                }
            }

            // LoadFromArea gives null when the chosen area holds no value at all; a new Settings
            // with constructor defaults replaces it, so this method never returns null.
            Settings cfg = LoadFromArea(targetProfile);
            if (cfg == null)
                cfg = new Settings();
            return cfg;
        }

        /// <summary>
        /// area is a registry root path such as "HKEY_LOCAL_MACHINE" or "HKEY_USERS\" plus a hive
        /// name. Each value is read on its own, so a missing value keeps the default from the
        /// Settings constructor, and found records whether at least one value existed.
        /// </summary>
        public static Settings LoadFromArea(string area)
        {
            Settings cfg = new Settings();
            bool found = false;

            // |= evaluates every LoadItem call even after found is already true, so each value is
            // still read; a short-circuit || would stop at the first hit.
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_APP, REG_ENTRY_STATUS, ref cfg.enabled);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_TIMEBUFFERING, ref cfg.timeBuffering);
            // Clamp example: a stored 500000 becomes 360000, while smaller values, negative ones
            // included, pass unchanged.
            if (cfg.timeBuffering > MAX_TIMEBUFFERING_PERIOD) 
                cfg.timeBuffering = MAX_TIMEBUFFERING_PERIOD;
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_TCPADDR, ref cfg.tcpIp);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_TCPPORT, ref cfg.tcpPort);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_COMPORT, ref cfg.comPort);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_BAUDRATE, ref cfg.comBaudrate);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_PARITY, ref cfg.comParity);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_STOPBITS, ref cfg.comStopBits);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_COMM, REG_ENTRY_SLAVEADDR, ref cfg.comSlave);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_INTERVAL, ref cfg.shutdownDelay);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_SHUTDOWNNOSTOP, ref cfg.shutdownNoStop);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_STARTSERVICEATSTARTUP, ref cfg.startAtBoot);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_MODE, ref cfg.mode);

            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_APPPATH, ref cfg.apppath);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_APPARGS, ref cfg.appargs);
            found |= LoadItem(area + REG_KEY_SEPARATOR + REG_KEY_IXRILOR_SHUTDOWN_APP + REG_KEY_SEPARATOR + REG_SUBKEY_CONFIG, REG_ENTRY_APPDURATION, ref cfg.appduration);

            // Example: an area that holds only Comm\ComPort yields a Settings with that port and
            // defaults everywhere else.
            if (found)
                return cfg;
            return null;
        }

        //
        // Generic Registry item helpers
        //
        public static bool LoadItem(string key, string value, ref bool dest)
        {
            // All four overloads follow one pattern. A first read with a null default tells
            // whether the value exists, because Registry.GetValue returns null for a missing key
            // and the default for a missing value. Only then is the value read again and converted
            // into dest. If anything throws, dest stays unchanged and the result is false.
            try
            {
                object read = null;
                read = Registry.GetValue(key, value, null);
                if (read != null)
                {
                    read = Registry.GetValue(key, value, dest);
                    // Values stored as text are parsed as integers, so "0" gives false and "1" or
                    // "7" give true. A DWord is unboxed directly, and any other kind, such as a
                    // QWord, throws at the cast and is reported as false.
                    if (read is string)
                        dest = (int.Parse((string)read) == 0) ? false : true;
                    else dest = ((int)read == 0) ? false : true;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Integer version of the bool overload: a string such as "38400" is parsed and a DWord is
        /// unboxed. A QWord or a non-numeric string throws and returns false with dest untouched.
        /// </summary>
        public static bool LoadItem(string key, string value, ref int dest)
        {
            try
            {
                object read = null;
                read = Registry.GetValue(key, value, null);
                if (read != null)
                {
                    read = Registry.GetValue(key, value, dest);
                    if (read is string)
                        dest = int.Parse((string)read);
                    else dest = (int)read;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Whatever is stored is cast to string, so a DWord or QWord value throws
        /// InvalidCastException and is reported as not found.
        /// </summary>
        public static bool LoadItem(string key, string value, ref string dest)
        {
            try
            {
                object read = null;
                read = Registry.GetValue(key, value, null);
                if (read != null)
                {
                    dest = (string)Registry.GetValue(key, value, dest);
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
        /// <summary>
        /// Reads the DateTime ticks: a QWord is unboxed as long and a string is parsed. A value
        /// stored as DWord comes back as a boxed int, which cannot be unboxed as long, so it throws
        /// and returns false.
        /// </summary>
        public static bool LoadItem(string key, string value, ref long dest)
        {
            try
            {
                object read = null;
                read = Registry.GetValue(key, value, null);
                if (read != null)
                {
                    read = Registry.GetValue(key, value, dest);
                    if (read is string)
                        dest = long.Parse((string)read);
                    else dest = (long)read;
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        //
        // definition of an shutdown service data
        //
        public class SrvcData
        {
            /// <summary>
            /// Size of one state report on the pipe: 1 byte of state plus the 4 bytes of the Int32
            /// timeout.
            /// </summary>
            public const int SerializedByteCount = 5;

            public eIxrilorShutdownSrvcState state;
            public int timeout; // in milliseconds

            public SrvcData()
            {
                state = eIxrilorShutdownSrvcState.ASSS_STOPPED;
                timeout = 0;
            }

            /// <summary>
            /// Byte 0 is the state and bytes 1 to 4 are the timeout, in BitConverter's byte order
            /// for this machine. An array shorter than 5 bytes throws, and extra bytes are ignored.
            /// A state byte that matches no enum member is still cast and kept as a bare number.
            /// </summary>
            public void FromBytes(ref byte[] ba)
            {
                if (ba.Length >= SerializedByteCount)
                {
                    state = (eIxrilorShutdownSrvcState)ba[0];
                    timeout = BitConverter.ToInt32(ba, 1);
                }
                else
                    throw new Exception("Invalid byte array size for de-serialization");
            }
            /// <summary>
            /// Example: ASSS_WAITING_FOR_TRIGGER (32) with timeout 1000 gives the bytes 20 E8 03 00
            /// 00 in hex on a little-endian machine.
            /// </summary>
            public byte[] ToBytes()
            {
                byte[] result = new byte[SerializedByteCount];

                // Convert.ToByte throws OverflowException for a value above 255; every defined
                // state fits, the largest being 127.
                result[0] = Convert.ToByte(state);
                FillBytes(ref result, 1, timeout);
                return result;
            }
            /// <summary>
            /// Copies SerializedByteCount - 1 = 4 bytes, the whole Int32, into ba starting at
            /// startIndex, so ba needs room up to startIndex + 3.
            /// </summary>
            public void FillBytes(ref byte[] ba, int startIndex, int value)
            {
                byte[] val = BitConverter.GetBytes(value);
                for (int i = 0; i < SerializedByteCount-1 ; i++)
                    ba[startIndex + i] = val[i];
            }
        }

        //
        // definition of a shutdown service client
        // just used from the hmi's
        //
        public class SrvcClient
        {
            /// <summary>
            /// Holds the last received report or a locally set state (NOT_POLLED,
            /// PIPE_DISCONNECTED, PIPE_PARSING_ERROR); the same instance is passed to the callback
            /// on every report.
            /// </summary>
            public SrvcData data;
            /// <summary>
            /// Message of the last exception raised while decoding a report on a live pipe; it is
            /// cleared on each successful report.
            /// </summary>
            public string lastErr;
            /// <summary>
            /// Written by the reader thread: true once a service has connected to the input pipe,
            /// false once the loss is noticed. Shutdown.ServiceRunning falls back on it where no
            /// service manager answers.
            /// </summary>
            public bool connected;
            /// <summary>
            /// Detects if the pipe was runned in any time after last initialization
            /// </summary>
            public bool pipeRunned;

            /// <summary>
            /// ipc output pipe
            /// used when sending commands such as start, stop and reload
            /// and also for requisitioning the shutdown service to update it's
            /// data to make it visible to the parent application by the input pipe
            /// </summary>
            private NamedPipeClientStream pipeOut;
            /// <summary>
            /// Serializes Send and ResetPipes, because Send runs both on the initializer worker
            /// thread and on the caller's thread, for example when Shutdown.Save sends RELOAD.
            /// </summary>
            private readonly object pipeOutLock = new object();
            /// <summary>
            /// ipc input pipe
            /// with the simple token message exchange only
            /// the input pipe is used to refresh the different fields on the hmi
            /// representing the states of the shutdown system when the update
            /// request is made by the parent application
            /// </summary>
            private NamedPipeServerStream pipeIn;

            /// <summary>
            /// notifier for pipe input messages
            /// as the input messages are raised from a separate thread
            /// in order to avoid blocking operations on the application graphical interface
            /// a dedicated notifier is implemented here
            /// </summary>
            private BackgroundWorker reader;
            /// <summary>
            /// Short-lived worker that keeps sending GETSTATE while the reader waits for the
            /// service to connect. A new one is made for each wait and cancelled once a connection
            /// arrives.
            /// </summary>
            private BackgroundWorker initializer;
            /// <summary>
            /// callback token for runned states
            /// </summary>
            private ReceptionCallback rcvdCallback;

            // Callback function return definition
            public delegate void ReceptionCallback(bool err, SrvcData data);

            /// <summary>
            /// Without a callback nothing reads the input pipe: the client can only send commands,
            /// and data stays at ASSS_NOT_POLLED.
            /// </summary>
            public SrvcClient(ReceptionCallback callback = null)
            {
                data = new SrvcData();
                lastErr = "";
                connected = false;
                // NOT_POLLED marks that no report has arrived yet, unlike the STOPPED value that
                // the SrvcData constructor sets.
                data.state = ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_NOT_POLLED;

                rcvdCallback = callback;
                if (callback != null)
                {
                    if (reader != null) throw new Exception("Multiple callbacks allocated to shutdown service interface");
                    // The worker runs the endless reader_DoWork loop. ProgressChanged is raised
                    // through the synchronization context captured by RunWorkerAsync, so the
                    // callback runs on the UI thread when the client is created there.
                    reader = new BackgroundWorker();
                    // Required, because ReportProgress throws InvalidOperationException when
                    // WorkerReportsProgress is false.
                    reader.WorkerReportsProgress = true;
                    reader.DoWork += new DoWorkEventHandler(reader_DoWork);
                    reader.ProgressChanged += new ProgressChangedEventHandler(reader_ProgressChanged);
                    reader.RunWorkerAsync();
                }
            }

            /// <summary>
            /// Each pass of this loop creates the server end of the S2A pipe if needed and reports
            /// a dropped connection once. It then waits for the service to connect while the
            /// initializer asks for its state, and finally reads one 5-byte report and forwards it.
            /// Progress 0 marks a normal report and progress 1 a decoding error.
            /// </summary>
            void reader_DoWork(object sender, DoWorkEventArgs e)
            {
                while (true)
                {
                    if (pipeIn == null)
                    {
                        // Off Windows (Mono) pipe access rules throw and Message mode is not supported:
                        // the pipe is made with no security and in Byte mode there.
                        bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;
                        // PipeSecurity stays null off Windows, and the pipe constructor then uses
                        // default security.
                        PipeSecurity security = windows ? new PipeSecurity() : null;
                        if (windows)
                        {
                            // Any member of Users, not only the creator, may read and write data
                            // and attributes and create instances of the pipe; CREATOR OWNER and
                            // SYSTEM get full control.
                            security.AddAccessRule(new PipeAccessRule("Users", PipeAccessRights.ReadData | PipeAccessRights.WriteData | PipeAccessRights.ReadAttributes | PipeAccessRights.WriteAttributes | PipeAccessRights.ReadExtendedAttributes | PipeAccessRights.WriteExtendedAttributes | PipeAccessRights.CreateNewInstance | PipeAccessRights.ReadPermissions, AccessControlType.Allow));
                            security.AddAccessRule(new PipeAccessRule("CREATOR OWNER", PipeAccessRights.FullControl, AccessControlType.Allow));
                            security.AddAccessRule(new PipeAccessRule("SYSTEM", PipeAccessRights.FullControl, AccessControlType.Allow));
                        }
                        // Inbound only, at most one server instance with this name, and 64-byte in
                        // and out buffers.
                        pipeIn = new NamedPipeServerStream("IxrilorShutdownPipeS2A", PipeDirection.In, 1, windows ? PipeTransmissionMode.Message : PipeTransmissionMode.Byte, PipeOptions.WriteThrough, 64, 64, security);
                    }
                    try
                    {
                        // A connection that dropped since the last pass is reported once:
                        // connected turns false and the callback receives PIPE_DISCONNECTED with
                        // err false.
                        if (pipeIn.IsConnected == false)
                        {
                            if (connected == true)
                            {
                                data.state = eIxrilorShutdownSrvcState.ASSS_PIPE_DISCONNECTED;
                                connected = false;
                                reader.ReportProgress(0, data);
                                Thread.Sleep(100);
                            }
                        }
                        // Loops until a client connects. If the wait fails, ResetPipeIn sets
                        // pipeIn to null, and the next IsConnected check throws
                        // NullReferenceException. The outermost handler catches it, so the outer
                        // loop creates a new pipe.
                        while (pipeIn.IsConnected == false)
                        {
                            try
                            {
                                if (pipeIn.IsConnected == false)
                                {
                                    // A previous initializer is cancelled and given one second to
                                    // notice, since its loop checks for cancellation only every
                                    // 500 ms, before it is disposed and replaced.
                                    if (initializer != null)
                                    {
                                        initializer.CancelAsync();
                                        Thread.Sleep(1000);
                                        initializer.Dispose();
                                    }

                                    initializer = new BackgroundWorker();
                                    initializer.WorkerReportsProgress = false;
                                    initializer.WorkerSupportsCancellation = true;
                                    initializer.DoWork += new DoWorkEventHandler(initializer_DoWork);
                                    initializer.RunWorkerAsync();

                                    // Blocks this thread until the service opens the other end;
                                    // meanwhile the initializer sends GETSTATE about once a
                                    // second.
                                    pipeIn.WaitForConnection();

                                    // Stops the GETSTATE requests now that the service is
                                    // connected.
                                    initializer.CancelAsync();
                                    if (FirstRun && Globals.cfg.configuration.shutdown.pauseOnAvs)
                                    {
                                        FirstRun = false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                ResetPipeIn();
                            }
                        }

                        // Reflects the pipe after the wait, so the next pass can spot a drop and
                        // report it once.
                        connected = pipeIn.IsConnected;
                        try
                        {
                            byte[] ba = new byte[SrvcData.SerializedByteCount];
                            // End of stream means the service has gone (on Mono IsConnected stays true)
                            if (pipeIn.Read(ba, 0, SrvcData.SerializedByteCount) <= 0) { ResetPipeIn(); continue; }
                            // The decoded record overwrites data in place, and that same object
                            // then goes to the callback.
                            data.FromBytes(ref ba);
                            // The report is forwarded only while the pipe is still connected, with
                            // progress 0, so the callback sees err false.
                            if (pipeIn != null && pipeIn.IsConnected == true)
                            {
                                lastErr = "";
                                reader.ReportProgress(0, data);
                            }
                        }
                        catch (NullReferenceException)
                        {
                        }
                        catch (Exception Eg)
                        {
                            // A read failure on a dead pipe is reported as a plain update with err
                            // false and connected false. On a live pipe it becomes
                            // ASSS_PIPE_PARSING_ERROR with progress 1, so the callback gets err
                            // true and lastErr holds the message.
                            if (pipeIn == null || pipeIn.IsConnected == false)
                            {
                                connected = false;
                                reader.ReportProgress(0, data);
                            }
                            else
                            {
                                lastErr = Eg.Message;
                                data.state = eIxrilorShutdownSrvcState.ASSS_PIPE_PARSING_ERROR;
                                reader.ReportProgress(1, data);
                            }
                        }
                    }
                    catch (NullReferenceException)
                    {
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            /// <summary>
            /// Static, so it is shared by every SrvcClient in the process; it is cleared on the
            /// first connection made while the pauseOnAvs setting is on.
            /// </summary>
            private static bool FirstRun = true;
            /// <summary>
            /// Maps progress 0 to err false and any other value to err true, then sets pipeRunned,
            /// which Shutdown.PipeShouldBeConnected reads to expect a live pipe.
            /// </summary>
            void reader_ProgressChanged(object sender, ProgressChangedEventArgs e)
            {
                if (rcvdCallback != null)
                    rcvdCallback((e.ProgressPercentage==0) ? false : true, (SrvcData)e.UserState);
                pipeRunned = true;
            }

            /// <summary>
            /// Sends GETSTATE about once per second, checking for cancellation after each 500 ms
            /// half, until Send succeeds. Once one command has been written the worker ends, even
            /// if the service has not yet connected back.
            /// </summary>
            private void initializer_DoWork(object sender, DoWorkEventArgs e)
            {
                do
                {
                    Thread.Sleep(500);
                    if (initializer.CancellationPending)
                        return;
                    Thread.Sleep(500);
                    if (initializer.CancellationPending)
                        return;
                } while (Send(eIxrilorShutdownSrvcCmd.ASSC_GETSTATE) == false);
            }

            /// <summary>
            /// Close and Dispose are wrapped separately, so a throw from either one, or a null
            /// pipeIn, cannot skip the other step or the reset to null; the reader loop then
            /// creates a new pipe.
            /// </summary>
            private void ResetPipeIn()
            {
                try
                {
                    pipeIn.Close();
                }
                catch (Exception)
                {
                }
                try
                {
                    pipeIn.Dispose();
                }
                catch (Exception)
                {
                }
                pipeIn = null;
            }


            //
            // eIxrilorShutdownOutCmd message output functions
            //

            public bool Send(eIxrilorShutdownSrvcCmd data)
            {
                // Makes at most two attempts. A connect that fails within 200 ms returns false at
                // once without a retry, while a failed write discards the pipe and tries once more
                // with a new connection. Example: the write fails because the service restarted,
                // retries drops to 1, a new pipe connects, the byte is written and true is
                // returned.
                int retries;
                bool sent = false;

                lock (pipeOutLock)
                for (retries = 2; retries > 0; retries--)
                {
                    if (pipeOut == null)
                    {
                        // "." is the local machine; the stream is reused across calls while it
                        // stays connected.
                        pipeOut = new NamedPipeClientStream(".", "IxrilorShutdownPipeA2S", PipeDirection.Out, PipeOptions.WriteThrough);
                    }
                    if (!pipeOut.IsConnected)
                    {
                        try
                        {
                            pipeOut.Connect(200);
                        }
                        catch (Exception)
                        {
                            sent = false;
                            break;
                        }
                    }

                    try
                    {
                        // Each command is the enum value as a single byte; ASSC_RELOAD, for
                        // example, is written as 0x22.
                        byte thedata = (byte)data;
                        pipeOut.WriteByte(thedata);
                        sent = true;
                    }
                    catch (Exception)
                    {
                        ResetPipeOut();
                        continue;
                    }
                    break;
                }
                // retries reaches 0 only when both attempts failed at the write, and sent is
                // already false then.
                if (retries <= 0)
                    sent = false;
                return sent;
            }

            /// <summary>
            /// Same pattern as ResetPipeIn; the next Send creates a new stream.
            /// </summary>
            private void ResetPipeOut()
            {
                try
                {
                    pipeOut.Close();
                }
                catch (Exception)
                {
                }
                try
                {
                    pipeOut.Dispose();
                }
                catch (Exception)
                {
                }
                pipeOut = null;
            }

            /// <summary>
            /// To be called before closing the client
            /// and leave the system free of second instance blocking
            /// bug after closing the process only on windows OS
            /// </summary>
            public void ResetPipes()
            {
                // The output pipe is reset under the lock so the reset cannot overlap a Send on
                // another thread; the input pipe is reset without it.
                lock (pipeOutLock) ResetPipeOut();
                ResetPipeIn();
            }
        }

        // Possible states of the shutdown service
        //
        public enum eIxrilorShutdownSrvcState
        {
            /// <summary>
            /// Per these comments, values 0 to 2 are set only inside this client, and only values
            /// from 16 up arrive over the pipe.
            /// </summary>
            ASSS_PIPE_DISCONNECTED = 0,     // this is a internal state, not sent over the wire
            ASSS_PIPE_PARSING_ERROR = 1,    // this is a internal state, not sent over the wire
            ASSS_NOT_POLLED = 2,            // this is a internal state (no report received yet), not sent over the wire
            /// <summary>
            /// The stopped codes share the range 16 to 31 (0x10 to 0x1F); values above it mark the
            /// monitoring states.
            /// </summary>
            ASSS_STOPPED = 16, // state when the shutdow service is stopped
            // third bit shown means some sort of stop error occoured
            // that prevents the monitoring of power failures by the service
            ASSS_STOPPED_PORT_NOT_FOUND = 17,
            ASSS_STOPPED_PORT_BUSY = 18,
            ASSS_STOPPED_PORT_INVALID = 19,
            ASSS_STOPPED_TCP_INVALID = 20,
            ASSS_STOPPED_ERROR = 31,

            /// <summary>
            /// Shutdown service is waiting for the UPS mains input to be interrupted
            /// </summary>
            ASSS_WAITING_FOR_TRIGGER = 32,
            /// <summary>
            /// Shutdown service has detected that the main line were interrupted
            /// and is waiting for the configured shutdown delay to expire in order
            /// to trigger the system shutdown
            /// </summary>
            ASSS_TRIGGERED = 64,
            /// <summary>
            /// Shutdown service has triggered the shutdown
            /// </summary>
            ASSS_SHUTTINGDOWN = 127
        }

        //
        // Possible commands to be sent to the shutdown service
        //
        public enum eIxrilorShutdownSrvcCmd
        {
            /// <summary>
            /// Send writes each command as one byte. 0x011 and 0x012 are hexadecimal 17 and 18, the
            /// same as 0x11 and 0x12.
            /// </summary>
            ASSC_NONE = 0x00,
            ASSC_PIPEDISCONNECTED = 0x10,
            ASSC_PIPECONNECTED = 0x011,
            ASSC_PIPEREADERROR = 0x012,
            ASSC_STOP = 0x20,
            ASSC_START = 0x21,
            ASSC_RELOAD = 0x22,
            ASSC_GETSTATE = 0x30
        }

        //
        // Definition of the power Failure tab settings and parameters
        // used both for service cfg communication as well as the settings load
        // from/to csv file
        //
        public class Settings
        {
            // service on/off
            public bool enabled;

            // Interval
            public int timeBuffering;

            // TCP MODBUS
            public string tcpIp;
            public int tcpPort;

            // COM MODBUS
            public string comPort;
            public int comBaudrate;
            /// <summary>
            /// Parity and stop bits are kept as text; Shutdown.AlignComSettings compares them with
            /// the ToString of the configured serial parameters.
            /// </summary>
            public string comParity;
            public string comStopBits;
            public int comSlave;
            public int shutdownDelay;
            public bool shutdownNoStop;
            public bool startAtBoot;

            //Mode
            public int mode;

            //App Mode
            public string apppath;
            public string appargs;
            public int appduration;

            /// <summary>
            /// Defaults used for any value missing from the registry: serial port "DISABLED", 38400
            /// baud, even parity, one stop bit, slave 0, Modbus TCP port 502, shutdown delay 60,
            /// start at boot on, and the service disabled.
            /// </summary>
            public Settings()
            {
                enabled = false;
                timeBuffering = 0;
                tcpIp = "";
                tcpPort = 502;
                comPort = "DISABLED";
                comBaudrate = 38400;
                comParity = "EVEN";
                comStopBits = "ONE";
                comSlave = 0;
                shutdownDelay = 60;
                shutdownNoStop = false;
                startAtBoot = true;

                //mode 0 - shutdown, 1 - app
                mode = 0;
                apppath = "";
                appargs = "";
                appduration = 0;
            }
            /// <summary>
            /// Copies field by field; every field is a value type or an immutable string, so later
            /// changes to the copy never reach cfg. A null cfg throws NullReferenceException.
            /// </summary>
            public Settings(Settings cfg)
            {
                enabled = cfg.enabled;
                // literal values of csv configuration file
                //
                timeBuffering = cfg.timeBuffering;

                tcpPort = cfg.tcpPort;
                tcpIp = cfg.tcpIp;
                comPort = cfg.comPort;
                comBaudrate = cfg.comBaudrate;
                comParity = cfg.comParity;
                comStopBits = cfg.comStopBits;
                comSlave = cfg.comSlave;
                shutdownDelay = cfg.shutdownDelay;
                shutdownNoStop = cfg.shutdownNoStop;
                startAtBoot = cfg.startAtBoot;

                mode = cfg.mode;
                apppath = cfg.apppath;
                appargs = cfg.appargs;
                appduration = cfg.appduration;
            }
        }
    }
}
