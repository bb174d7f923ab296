/*
 * Holds the shutdown utility's configuration in static fields and fills them from the Windows
 * registry. Load first resets every field through LoadDefaults. It then reads a DateTime tick
 * stamp from the app's Config subkey in HKEY_LOCAL_MACHINE and in each hive under HKEY_USERS, and
 * reads the rest of the settings from the area with the newest plausible stamp. If that area is a
 * user hive, Load writes the values back into HKEY_LOCAL_MACHINE with a new stamp. Reads go
 * through the typed LoadItem overloads, which log each outcome and catch exceptions, so an entry
 * that is missing or of the wrong kind leaves the earlier value in place.
 */
using System;
using System.Linq;
using Microsoft.Win32;
using System.IO.Ports;
using Modbus.Device;
using System.Diagnostics;

namespace ZalriBex
{
    public static class Settings
    {
        /// <summary>
        /// Modbus TCP endpoint; the port defaults to 502, the standard Modbus TCP port, and both
        /// values come from the Comm subkey.
        /// </summary>
        public static class Tcp
        {
            public static string ip;
            public static int port;
        }
        /// <summary>
        /// Serial line settings, read from the Comm subkey. Parity and stop bits are kept as text
        /// exactly as stored in their string entries ("Even" and "One" by default).
        /// </summary>
        public static class Com
        {
            public static string port;
            public static int baudrate;
            public static string parity;
            public static string stopBits;
        }
        /// <summary>
        /// Shutdown behaviour. Several fields use registry entry names that differ from the field
        /// names: enabled is App\Status, timeout is Config\Interval, unstoppable is
        /// Config\ShutdownNoStop, startOnBoot is Config\StartServiceAtStartup and ExternalAppDelay
        /// is Config\AppDuration.
        /// </summary>
        public static class Shutdown
        {
            public static bool enabled;
            public static bool startOnBoot;
            public static ShutdownMode Mode;
            public static int slaveAddress;
            /// <summary>
            /// Read as a DWORD and clamped to MAX_TIMEBUFFERING_PERIOD by LoadFromArea.
            /// </summary>
            public static int timeBuffering;
            public static int timeout;
            public static bool unstoppable;
            public static string ExternalAppPath;
            public static string ExternalAppArgs;
            public static int ExternalAppDelay;
        }
        /// <summary>
        /// Stored in Config\Mode as a DWORD and turned back into the enum by a plain cast, so the
        /// stored number is the member's position: Shutdown=0, LaunchApp=1, LaunchAppAndShutdown=2,
        /// LaunchAppWaitAndShutdown=3. Reordering or inserting members changes what settings that
        /// are already saved mean.
        /// </summary>
        public enum ShutdownMode
        {
            Shutdown, LaunchApp, LaunchAppAndShutdown, LaunchAppWaitAndShutdown
        }

        private const string PRODUCT_NAME = "RenmeVan Toolset";
        private const string COMPANY_NAME = "RenmeVan";
        private const string IXRILOR_SHUTDOWN_APP_NAME = "RenmeVan Shutdown Utility";

        private const string REG_KEY_PRODUCT = "Software\\" + COMPANY_NAME + "\\" + PRODUCT_NAME;
        /// <summary>
        /// Path of the app's key below a hive root, built as Software\company\product\app. The App,
        /// Config and Comm subkeys are appended to it with REG_KEY_SEPARATOR.
        /// </summary>
        private const string REG_KEY_APP = "Software\\" + COMPANY_NAME + "\\" + PRODUCT_NAME + "\\" + IXRILOR_SHUTDOWN_APP_NAME;
        private const string REG_KEY_SEPARATOR = "\\";
        /// <summary>
        /// App holds Status. Config holds the stamp, timing, mode and external-app entries. Comm
        /// holds the TCP and serial entries.
        /// </summary>
        private const string REG_SUBKEY_APP = "App";
        private const string REG_SUBKEY_CONFIG = "Config";
        private const string REG_SUBKEY_COMM = "Comm";

        /// <summary>
        /// A QWORD holding DateTime.Ticks. Load compares it across hives to decide which area's
        /// settings are newest.
        /// </summary>
        private const string REG_ENTRY_DATETIME = "DateTime";
        private const string REG_ENTRY_TCPADDR = "TcpAddr";
        private const string REG_ENTRY_TCPPORT = "TcpPort";
        private const string REG_ENTRY_COMMTYPE = "CommType";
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
        private const string REG_ENTRY_MODE = "Mode";
        private const string REG_ENTRY_APPPATH = "AppPath";
        private const string REG_ENTRY_APPARGS = "AppArgs";
        private const string REG_ENTRY_APPDURATION = "AppDuration";
        private const string REG_ENTRY_TIMEBUFFERING = "TimeBuffering";
        private const string REG_ENTRY_SHUTDOWNNOSTOP = "ShutdownNoStop";
        private const string REG_ENTRY_STARTSERVICEATSTARTUP = "StartServiceAtStartup";

        /// <summary>
        /// Serves both as the default for timeBuffering and as its upper bound. A larger stored
        /// value is cut down to this one.
        /// </summary>
        private const int MAX_TIMEBUFFERING_PERIOD = 360000;

        /// <summary>
        /// Load calls this first, so any entry absent from the chosen registry area keeps these
        /// values: port 502, 38400 baud, even parity, one stop bit, shutdown disabled, and plain
        /// Shutdown mode.
        /// </summary>
        public static void LoadDefaults()
        {
            Tcp.ip = "";
            Tcp.port = 502;
            Com.port = "";
            Com.baudrate = 38400;
            Com.parity = "Even";
            Com.stopBits = "One";
            Shutdown.enabled = false;
            Shutdown.Mode = ShutdownMode.Shutdown;
            Shutdown.slaveAddress = 0;
            Shutdown.timeBuffering = MAX_TIMEBUFFERING_PERIOD;
            Shutdown.timeout = 10;
            Shutdown.unstoppable = false;
            Shutdown.ExternalAppPath = "";
            Shutdown.ExternalAppArgs = "";
            Shutdown.ExternalAppDelay = 0;
        }
        public static void Load()
        {
            LoadDefaults();

            // Lists every hive currently loaded under HKEY_USERS. Each one is probed below for its
            // own copy of the settings.
            string[] UserKeys = Registry.Users.GetSubKeyNames();
            // A null BestPath means that no area had a usable stamp. BestTime starts at MinValue,
            // so the first stamp that is found and plausible wins.
            string BestPath = null;
            DateTime BestTime = DateTime.MinValue;
            // Shared by every stamp read. The long LoadItem leaves it unchanged when an entry is
            // missing, but it is only compared after a read that returned true.
            long RegDate = 0;

            DateTime StartTime = DateTime.Now;
            ZalriBex.AddToLogBoot(StartTime.ToString() + " - Loading timestamp from HKEY_LOCAL_MACHINE..." + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);

            // The machine-wide hive is probed first. Because user hives must have a strictly
            // greater stamp to replace it, HKEY_LOCAL_MACHINE wins a tie.
            if (LoadItem(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_DATETIME, ref RegDate))
            {
                if (RegDate > BestTime.Ticks)
                {
                    // Rejects stamps more than three years ahead of the current time. Otherwise a
                    // corrupt, very large tick value would outrank every later save for good.
                    if (RegDate < DateTime.Now.AddYears(3).Ticks)
                    {
                        BestPath = @"HKEY_LOCAL_MACHINE";
                        BestTime = new DateTime(RegDate);
                    }
                }
            }

            foreach (string UserKey in UserKeys)
            {
                ZalriBex.AddToLogBoot(DateTime.Now.ToString() + " - Loading timestamp from HKEY_USERS/" + UserKey + "..." + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                // Path form: HKEY_USERS\sid\Software\...\Config. GetValue splits off the
                // HKEY_USERS part again to pick the hive.
                if (LoadItem(@"HKEY_USERS\" + UserKey + @"\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_DATETIME, ref RegDate))
                {
                    // Same two checks as for the machine hive: strictly newer than the best stamp
                    // so far, and not more than three years in the future. With several user
                    // hives, the newest of them wins.
                    if (RegDate > BestTime.Ticks && RegDate < DateTime.Now.AddYears(3).Ticks)
                    {
                        BestPath = @"HKEY_USERS\" + UserKey;
                        BestTime = new DateTime(RegDate);
                    }
                }
            }

            // With no usable stamp anywhere, the defaults from LoadDefaults stay in force.
            if (BestPath != null)
            {
                ZalriBex.AddToLogBoot(DateTime.Now.ToString() + " - Newest settings are in " + BestPath + ". Loading now everything else from there..." + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                // The copy and the "Done!" log happen only when LoadFromArea read at least one
                // entry. If it read none, the fields still hold defaults and nothing is written.
                if (LoadFromArea(BestPath))
                {
                    DateTime EndTime = DateTime.Now;
                    ZalriBex.AddToLogBoot(EndTime.ToString() + " - Done!" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);

                    // Settings found in a user hive are mirrored into HKEY_LOCAL_MACHINE. Because
                    // the Config\DateTime written below is the current time, the next Load picks
                    // the machine copy unless a user hive is saved again later.
                    if (!BestPath.Equals(@"HKEY_LOCAL_MACHINE"))
                    {
                        ZalriBex.AddToLogBoot(DateTime.Now.ToString() + " - Saving to HKEY_LOCAL_MACHINE (port name: HKEY_LOCAL_MACHINE\\" + Settings.REG_KEY_APP + "\\" + REG_SUBKEY_COMM + "\\" + REG_ENTRY_COMPORT + " = " + Com.port + ")..." + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                        // Registry.SetValue creates missing keys. These calls sit outside any
                        // try/catch, so a failure to write HKEY_LOCAL_MACHINE, for instance
                        // without administrative rights, propagates out of Load after the fields
                        // have already been filled. Booleans are written as DWORD 1 or 0, which
                        // the bool LoadItem reads back as nonzero or zero.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_APP, Settings.REG_ENTRY_STATUS, (Shutdown.enabled ? 1 : 0), RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_TIMEBUFFERING, Shutdown.timeBuffering, RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_TCPADDR, Tcp.ip, RegistryValueKind.String);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_TCPPORT, Tcp.port, RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_BAUDRATE, Com.baudrate, RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_COMPORT, Com.port, RegistryValueKind.String);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_BAUDRATE, Com.baudrate, RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_PARITY, Com.parity, RegistryValueKind.String);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_STOPBITS, Com.stopBits, RegistryValueKind.String);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_SLAVEADDR, Shutdown.slaveAddress, RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_INTERVAL, Shutdown.timeout, RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_SHUTDOWNNOSTOP, (Shutdown.unstoppable ? 1 : 0), RegistryValueKind.DWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_STARTSERVICEATSTARTUP, (Shutdown.startOnBoot ? 1 : 0), RegistryValueKind.DWord);
                        // New stamp as a QWORD of ticks, matching the long LoadItem overload that
                        // reads it. This makes the machine copy the newest one on the next Load.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_DATETIME, DateTime.Now.Ticks, RegistryValueKind.QWord);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_APPPATH, Shutdown.ExternalAppPath, RegistryValueKind.String);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_APPARGS, Shutdown.ExternalAppArgs, RegistryValueKind.String);
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_APPDURATION, Shutdown.ExternalAppDelay, RegistryValueKind.DWord);
                        // The enum is written as its underlying int, the same number LoadFromArea
                        // casts back.
                        Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_MODE, (int)Shutdown.Mode, RegistryValueKind.DWord);
                       
                        DateTime endTime2 = DateTime.Now;
                        ZalriBex.AddToLogBoot(endTime2.ToString() + " - Done!" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    }
                }
            }
            else
            {
                ZalriBex.AddToLogBoot(DateTime.Now.ToString() + " - No settings found!" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
        }


        /// <summary>
        /// Reads a DWORD flag: any nonzero value gives true, and 0 gives false. The first GetValue
        /// with a null default tells "absent" (false is returned, dest is untouched) apart from
        /// "present". The second read unboxes to int, so a value stored as a string or QWORD throws
        /// InvalidCastException, is logged by the catch, and returns false with dest unchanged.
        /// </summary>
        private static bool LoadItem(string key, string value, ref bool dest)
        {
            object r = null;
            ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            try
            {
                r = GetValue(key, value, null);
                if (r != null)
                {
                    dest = (((int)GetValue(key, value, 0)) != 0);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + (dest?"true":"false") + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }
        /// <summary>
        /// Same pattern for QWORD values such as the DateTime stamp. Registry reads return a QWORD
        /// as a boxed long, so only a QWORD converts here; a DWORD throws on the unboxing cast and
        /// false is returned.
        /// </summary>
        private static bool LoadItem(string key, string value, ref long dest)
        {
            try
            {
                object r = null;
                r = GetValue(key, value, null);
                if (r != null)
                {
                    // The current dest is passed as the default, but the null check above has
                    // already established that the value exists.
                    dest = (long)GetValue(key, value, dest);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + dest.ToString() + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }
        /// <summary>
        /// Same pattern as the other overloads. The unboxing cast succeeds only when the stored
        /// object is exactly a boxed ulong; otherwise the exception is caught and false is
        /// returned.
        /// </summary>
        private static bool LoadItem(string key, string value, ref ulong dest)
        {
            try
            {
                object r = null;
                ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                r = GetValue(key, value, null);
                if (r != null)
                {
                    dest = (ulong)GetValue(key, value, dest);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + dest.ToString() + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }
        /// <summary>
        /// Same pattern. The cast needs a boxed ushort exactly; any other stored type ends in the
        /// catch and returns false.
        /// </summary>
        private static bool LoadItem(string key, string value, ref ushort dest)
        {
            try
            {
                object r = null;
                ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                r = GetValue(key, value, null);
                if (r != null)
                {
                    dest = (ushort)GetValue(key, value, dest);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + dest.ToString() + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }
        /// <summary>
        /// Used for DWORD entries (ports, baud rate, slave address, timings, mode). A DWORD comes
        /// back as a boxed int, so it converts here. A string or QWORD stored under the same name
        /// makes the cast throw, and the field keeps its earlier value.
        /// </summary>
        private static bool LoadItem(string key, string value, ref int dest)
        {
            try
            {
                object r = null;
                ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                r = GetValue(key, value, null);
                if (r != null)
                {
                    dest = (int)GetValue(key, value, dest);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + dest.ToString() + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }
        /// <summary>
        /// For REG_SZ entries. A multi-string comes back as a string array, so the cast fails and
        /// the catch returns false.
        /// </summary>
        private static bool LoadItem(string key, string value, ref string dest)
        {
            try
            {
                object r = null;
                ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                r = GetValue(key, value, null);
                if (r != null)
                {
                    dest = (string)GetValue(key, value, dest);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + dest + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }
        /// <summary>
        /// Accepts whatever object the registry returns, with no cast. It therefore succeeds for
        /// any value kind that exists under the name.
        /// </summary>
        private static bool LoadItem(string key, string value, ref object dest)
        {
            try
            {
                object r = null;
                ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                r = GetValue(key, value, null);
                if (r != null)
                {
                    dest = GetValue(key, value, dest);
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => " + dest.ToString() + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                    return true;
                }
                else
                {
                    ZalriBex.AddToLog("                            " + "LoadItem" + " " + key + @"\" + value + " => null" + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
                }
            }
            catch (Exception e)
            {
                ZalriBex.AddToLog("                            " + "LoadItem" + " exception " + key + @"\" + value + ":" + e.Message + Environment.NewLine, System.Diagnostics.TraceEventType.Information, 0);
            }
            return false;
        }

        /// <summary>
        /// Registry.GetValue for the hives read here, but closing the key it opens: Mono keeps serving
        /// the values first read from a key left open, so a RELOAD would not see what the app saved since.
        /// </summary>
        private static object GetValue(string key, string value, object defaultValue)
        {
            // Everything before the first backslash names the hive. "HKEY_USERS\sid\Software\..."
            // opens Users with the subkey "sid\Software\...". Any other prefix, HKEY_LOCAL_MACHINE
            // included, opens LocalMachine. A key with no backslash makes IndexOf return -1, and
            // Substring throws; the calling LoadItem catches that.
            string hive = key.Substring(0, key.IndexOf('\\'));
            // OpenSubKey opens the key read-only and gives null when the key does not exist. That
            // null is returned as the value, which LoadItem treats as an absent entry.
            using (RegistryKey k = (hive == "HKEY_USERS" ? Registry.Users : Registry.LocalMachine).OpenSubKey(key.Substring(hive.Length + 1)))
                return k == null ? null : k.GetValue(value, defaultValue);
        }

        /// <summary>
        /// Fills the fields from one area, either "HKEY_LOCAL_MACHINE" or "HKEY_USERS\sid", and
        /// returns true if at least one entry was found and converted. Fields whose entries are
        /// missing keep their current values, normally the defaults set by Load.
        /// </summary>
        private static bool LoadFromArea(string area)
        {
            bool r = false;
            // Mode is read into a local int because an enum field cannot be passed as a ref int.
            // If the entry is absent it stays 0, which casts to ShutdownMode.Shutdown.
            int Mode = 0;

            // The call is placed before "|| r" so that it always runs. Written as "r ||
            // LoadItem(...)", short-circuiting would skip every read after the first success.
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_APP, Settings.REG_ENTRY_STATUS, ref Shutdown.enabled)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_TIMEBUFFERING, ref Shutdown.timeBuffering)) || r;
            // Clamps after the read. For example, a stored 500000 becomes 360000, while 120000 is
            // kept as it is.
            if(Shutdown.timeBuffering > MAX_TIMEBUFFERING_PERIOD)
            {
                Shutdown.timeBuffering = MAX_TIMEBUFFERING_PERIOD;
            }
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_TCPADDR, ref Tcp.ip)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_TCPPORT, ref Tcp.port)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_COMPORT, ref Com.port)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_BAUDRATE, ref Com.baudrate)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_PARITY, ref Com.parity)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_STOPBITS, ref Com.stopBits)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_COMM, Settings.REG_ENTRY_SLAVEADDR, ref Shutdown.slaveAddress)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_INTERVAL, ref Shutdown.timeout)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_SHUTDOWNNOSTOP, ref Shutdown.unstoppable)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_STARTSERVICEATSTARTUP, ref Shutdown.startOnBoot)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_APPPATH, ref Shutdown.ExternalAppPath)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_APPARGS, ref Shutdown.ExternalAppArgs)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_APPDURATION, ref Shutdown.ExternalAppDelay)) || r;
            r = (LoadItem(area + "\\" + Settings.REG_KEY_APP + Settings.REG_KEY_SEPARATOR + Settings.REG_SUBKEY_CONFIG, Settings.REG_ENTRY_MODE, ref Mode)) || r;
            // The cast does not check the range. A stored 2 gives LaunchAppAndShutdown, and a
            // stored 7 gives an enum value that matches no named member.
            Shutdown.Mode = (ShutdownMode)Mode;
            return r;
        }
    }
}
