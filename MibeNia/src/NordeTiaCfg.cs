/*
 * The application's configuration: global settings and the device list, kept as a JSON file.
 * NotifyChange is the only commit point: it saves the file and calls the registered listeners.
 * The device list is shared by the UI, Comm and Logs threads, which take AppDevListOpen /
 * AppDevListClose around every access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace MibeNia
{
    /// <summary>
    /// Loads the configuration by populating this instance from JSON, with replace semantics so the
    /// file's lists and nested objects take the place of the defaults, and writes it back with
    /// Save, which serializes under the device-list monitor and writes the file after releasing it.
    /// Change listeners and per-device data-polled listeners are kept as callback/context pairs;
    /// they are copied under a lock and then called outside it, marshalled through Invoke when
    /// their context needs it. Advanced operations are guarded by a SHA-256 hash of password and
    /// timeout stored in the file, while the unlock expiry lives only in memory.
    /// </summary>
    public class NordeTiaCfg
    {
        public enum Protocol { ModBusRTU, ModBusTCP }

        public delegate void ChangeCallback_t(NordeTiaCfg cfg);

        public class AdvancedOperations
        {
            // Kept only in memory: the file holds advancedOpHash instead. It is filled in again
            // when the password is entered correctly.
            [JsonIgnore]
            public string password = "";
            /// <summary>
            /// Seconds an entered password stays valid; it is also hashed, so changing it changes
            /// the hash that matches.
            /// </summary>
            public int timeout = 600; // s

            /// <summary>
            /// Lowercase hex SHA-256 of "password|timeout", 64 characters; for example password
            /// "abc" with timeout 600 hashes the text "abc|600".
            /// </summary>
            public string GetHash()
            {
                // The using block disposes the hash object once the digest is read.
                using (SHA256 sha = SHA256.Create())
                {
                    byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(password + "|" + timeout.ToString()));
                    StringBuilder sb = new StringBuilder();
                    foreach (byte b in hash)
                        sb.Append(b.ToString("x2"));
                    return sb.ToString();
                }
            }
        }

        public class ModBusRtuCfg
        {
            public string port = "DISABLED";
            public int baudrate = 38400;
            public Parity parity = Parity.Even;
            public StopBits stopbits = StopBits.One;
        }

        public class DataLogCfg
        {
            public bool enabled = true;
            public int pollingInterval = 10; // s
            /// <summary>
            /// 50 * 1048576 = 52,428,800 bytes.
            /// </summary>
            public int maximumSize = 50 * 1048576; // bytes
            [JsonIgnore]
            public DateTime lastUpdate = DateTime.MinValue;
        }

        public class EventLogCfg
        {
            public bool enabled = true;
            public int maximumSize = 50 * 1048576; // bytes
        }

        public class AlarmsCfg
        {
            public bool popup = true;
            // Indexed by Params.EcuAlarmFilteringIndex[alarm], as PnlSettings writes it.
            public List<bool> masked = new List<bool>();

            /// <summary>
            /// An index at or beyond masked.Count counts as unmasked, so the empty default list
            /// leaves every alarm unmasked.
            /// </summary>
            public bool IsMasked(Params.pwd_alarm_e alarm)
            {
                int j = Params.EcuAlarmFilteringIndex[(int)alarm];
                return j < masked.Count && masked[j];
            }
        }

        public class ShutdownCfg
        {
            public bool pauseOnAvs = false;
        }

        public class ConfigurationCfg
        {
            public int pollingInterval = 1000; // ms
            public ModBusRtuCfg modBusRTU = new ModBusRtuCfg();
            public DataLogCfg dataLog = new DataLogCfg();
            public EventLogCfg eventLog = new EventLogCfg();
            public AlarmsCfg alarms = new AlarmsCfg();
            public AdvancedOperations advancedOperations = new AdvancedOperations();
            /// <summary>
            /// Hash from AdvancedOperations.GetHash; empty, or the hash of an empty password with
            /// the current timeout, means protection is off.
            /// </summary>
            public string advancedOpHash = "";
            public ShutdownCfg shutdown = new ShutdownCfg();
        }

        public class Device
        {
            public delegate void DataPolledCallback_t(Device dev, bool success);

            [JsonIgnore]
            public device_entry_t device;
            public Protocol protocol;
            public string address; // RTU: slave number; TCP: as GetAddressTCP builds it
            public string name;
            public ushort deviceType;
            public uint serialNumber;
            [JsonIgnore]
            public DateTime lastUpdate;
            /// <summary>
            /// Read by ThreadSleepUntilWriteProsecuted.
            /// </summary>
            [JsonIgnore]
            public int WriteProsecutionDelay = 500; // ms the device needs before a written value reads back

            /// <summary>
            /// Pairs of callback and the object used to marshal the call; guarded by locking the
            /// list itself.
            /// </summary>
            private List<KeyValuePair<DataPolledCallback_t, ISynchronizeInvoke>> dataPolledListeners = new List<KeyValuePair<DataPolledCallback_t, ISynchronizeInvoke>>();

            /// <summary>
            /// As the only constructor, it is the one Json.NET calls for each loaded device, so
            /// device exists and the default name is set before the file's name replaces it.
            /// </summary>
            public Device(Protocol protocol, string address)
            {
                device = new device_entry_t();
                this.protocol = protocol;
                this.address = address;
                SetDefaultName();
            }

            /// <summary>
            /// "ip:port:slave", or "" when the IP is not an IPv4 address, the port is not 1..65535
            /// or the slave is not 0..247.
            /// </summary>
            public static string GetAddressTCP(string ip, string port, string slave)
            {
                IPAddress ipAddr;
                int p;
                byte s;
                ip = ip.Trim();
                // The four-part split rejects short forms such as "10.1" that IPAddress.TryParse
                // would otherwise accept and expand.
                if (ip.Split('.').Length != 4 || !IPAddress.TryParse(ip, out ipAddr) || ipAddr.AddressFamily != AddressFamily.InterNetwork)
                    return "";
                if (!int.TryParse(port.Trim(), out p) || p < 1 || p > 65535)
                    return "";
                // Parsing as byte already rejects negatives and values above 255; the check then
                // narrows to 0..247.
                if (!byte.TryParse(slave.Trim(), out s) || s > 247)
                    return "";
                return ip + ":" + p.ToString() + ":" + s.ToString();
            }

            /// <summary>
            /// byte.Parse throws when the address is not a number from 0 to 255.
            /// </summary>
            public byte GetAddressModBusRTU()
            {
                return byte.Parse(address);
            }

            /// <summary>
            /// The three getters split on ':' and expect the "ip:port:slave" layout GetAddressTCP
            /// builds.
            /// </summary>
            public string GetIpModBusTCP()
            {
                return address.Split(':')[0];
            }

            public int GetPortModBusTCP()
            {
                return int.Parse(address.Split(':')[1]);
            }

            public byte GetAddressModBusTCP()
            {
                return byte.Parse(address.Split(':')[2]);
            }

            public string GetAddressDescription()
            {
                if (protocol == Protocol.ModBusTCP)
                    return "ModBus TCP " + GetIpModBusTCP() + ":" + GetPortModBusTCP().ToString() + ", slave " + GetAddressModBusTCP().ToString();
                return "ModBus RTU, slave " + address;
            }

            private string GetDefaultName()
            {
                return (protocol == Protocol.ModBusTCP ? "ModBus TCP " : "ModBus RTU ") + address;
            }

            /// <summary>
            /// Compared with the name built from the current protocol and address, so after an
            /// address change an earlier default name no longer counts as default.
            /// </summary>
            public bool HasDefaultName()
            {
                return name == GetDefaultName();
            }

            public void SetDefaultName()
            {
                name = GetDefaultName();
            }

            public void NotifyChange()
            {
                Globals.cfg.NotifyChange();
            }

            public void RegisterDataPolled(DataPolledCallback_t callback, ISynchronizeInvoke callcontext)
            {
                lock (dataPolledListeners)
                    dataPolledListeners.Add(new KeyValuePair<DataPolledCallback_t, ISynchronizeInvoke>(callback, callcontext));
            }

            /// <summary>
            /// Calls every registered listener; a listener whose control has been disposed is
            /// dropped, as nothing unregisters it.
            /// </summary>
            public void InformDataPolled(bool success)
            {
                List<KeyValuePair<DataPolledCallback_t, ISynchronizeInvoke>> listeners;
                lock (dataPolledListeners)
                {
                    // Pruning here is the only way listeners leave, since this list has no removal
                    // method.
                    dataPolledListeners.RemoveAll(l => l.Value is Control && ((Control)l.Value).IsDisposed);
                    // Calling a copy lets callbacks run without holding the lock, so a callback
                    // may register another listener without deadlock.
                    listeners = new List<KeyValuePair<DataPolledCallback_t, ISynchronizeInvoke>>(dataPolledListeners);
                }
                foreach (var l in listeners)
                {
                    // Invoke is synchronous: the polling thread waits until each UI listener has
                    // finished.
                    if (l.Value != null && l.Value.InvokeRequired)
                        l.Value.Invoke(l.Key, new object[] { this, success });
                    else
                        l.Key(this, success);
                }
            }

            public void UpdateSerialNumber()
            {
                // The high word is widened to uint before the 16-bit shift; for example high 1 and
                // low 2 give 65538.
                serialNumber = ((uint)PwdHoldingRegs_defs.PWD_HR40013_SerialNumberHigh(device) << 16) | PwdHoldingRegs_defs.PWD_HR40012_SerialNumberLow(device);
            }

            public void ThreadSleepUntilWriteProsecuted()
            {
                // Blocks the calling thread for WriteProsecutionDelay milliseconds.
                Thread.Sleep(WriteProsecutionDelay);
            }

            /// <summary>
            /// Null when the device is disconnected or of unknown type.
            /// </summary>
            public ExportedParams ExportParams()
            {
                if (!device.connected || device.propTable == null)
                    return null;
                return new ExportedParams(this);
            }
        }

        public ConfigurationCfg configuration = new ConfigurationCfg();
        public List<Device> devices = new List<Device>();

        public static string DefaultFilePath
        {
            // The file sits in a folder named after the application inside the user's roaming
            // application data.
            get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Globals.AppName), Globals.AppName + ".json"); }
        }

        /// <summary>
        /// Static, so every configuration instance and thread shares the same device-list monitor.
        /// </summary>
        private static readonly object devListLock = new object();

        private string filePath;
        private List<KeyValuePair<ChangeCallback_t, ISynchronizeInvoke>> changeListeners = new List<KeyValuePair<ChangeCallback_t, ISynchronizeInvoke>>();
        /// <summary>
        /// Kept out of the file, so a restart always asks for the password again.
        /// </summary>
        private DateTime advancedOpExpiry = DateTime.MinValue;

        /// <summary>
        /// Loads the file at path; when it doesn't exist, it is created with the defaults if
        /// createIfMissing is set, otherwise FileNotFoundException is thrown. Any other I/O or
        /// format error is thrown to the caller.
        /// </summary>
        public NordeTiaCfg(string path, bool createIfMissing)
        {
            filePath = path;
            if (File.Exists(path))
            {
                // Replace makes the file's devices list and nested objects take the place of the
                // defaults instead of being merged into them.
                JsonConvert.PopulateObject(File.ReadAllText(path), this, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
                // A file holding explicit nulls would otherwise leave these fields null.
                if (configuration == null) configuration = new ConfigurationCfg();
                if (devices == null) devices = new List<Device>();
            }
            else if (createIfMissing)
            {
                // A missing file is written at once with the field defaults, creating its folder.
                Save();
            }
            else
                throw new FileNotFoundException("Configuration file not found", path);
        }

        private void Save()
        {
            string dir = Path.GetDirectoryName(filePath);
            // GetDirectoryName gives "" for a bare file name, and CreateDirectory would reject
            // that.
            if (dir.Length != 0)
                Directory.CreateDirectory(dir);
            string text;
            // Serialization walks the devices list, so it runs under the monitor; the slower file
            // write follows after release.
            AppDevListOpen();
            try
            {
                text = JsonConvert.SerializeObject(this, Formatting.Indented);
            }
            finally
            {
                AppDevListClose();
            }
            File.WriteAllText(filePath, text);
        }

        public static void AppDevListOpen()
        {
            // Monitor.Enter is reentrant: a thread may open the list again, and each open needs
            // its own close.
            Monitor.Enter(devListLock);
        }

        /// <summary>
        /// Does nothing when this thread doesn't hold the list.
        /// </summary>
        public static void AppDevListClose()
        {
            // Monitor.Exit releases one level of a nested entry, so after two opens the list stays
            // held until the second close.
            if (Monitor.IsEntered(devListLock))
                Monitor.Exit(devListLock);
        }

        /// <summary>
        /// Combo order: 0 None/Two, 1 Odd/One, 2 Even/One, 3 None/One; -1 for any other pair.
        /// </summary>
        public static int ModBusRtuModeToCbbItemIndex(Parity parity, StopBits stopbits)
        {
            if (parity == Parity.None && stopbits == StopBits.Two) return 0;
            if (parity == Parity.Odd && stopbits == StopBits.One) return 1;
            if (parity == Parity.Even && stopbits == StopBits.One) return 2;
            if (parity == Parity.None && stopbits == StopBits.One) return 3;
            return -1;
        }

        /// <summary>
        /// Inverse of ModBusRtuModeToCbbItemIndex; index 2, -1 and any other value give Even/One,
        /// matching ModBusRtuCfg's default.
        /// </summary>
        public static void ModBusRtuModeFromCbbItemIndex(int index, out Parity parity, out StopBits stopbits)
        {
            switch (index)
            {
                case 0: parity = Parity.None; stopbits = StopBits.Two; break;
                case 1: parity = Parity.Odd; stopbits = StopBits.One; break;
                case 3: parity = Parity.None; stopbits = StopBits.One; break;
                default: parity = Parity.Even; stopbits = StopBits.One; break;
            }
        }

        /// <summary>
        /// Adds or removes the application in the current user's Run key, started with -autorun.
        /// </summary>
        public static void StartAppOnBoot(bool enable)
        {
            // CreateSubKey opens the key when it already exists.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (enable)
                    key.SetValue(Globals.AppName, "\"" + Application.ExecutablePath + "\" -autorun -minimized");
                else
                    key.DeleteValue(Globals.AppName, false);
            }
        }

        /// <summary>
        /// Saves the file, then calls every listener, through its context when that is needed.
        /// </summary>
        public void NotifyChange()
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                // A failed save is reported, and the listeners below are still called with the
                // in-memory configuration.
                MessageBox.Show("Cannot save configuration file: " + filePath + Environment.NewLine + ex.Message);
            }

            List<KeyValuePair<ChangeCallback_t, ISynchronizeInvoke>> listeners;
            // Copied under the lock so listeners may unregister themselves while being called.
            lock (changeListeners)
                listeners = new List<KeyValuePair<ChangeCallback_t, ISynchronizeInvoke>>(changeListeners);
            foreach (var l in listeners)
            {
                if (l.Value != null && l.Value.InvokeRequired)
                    l.Value.Invoke(l.Key, new object[] { this });
                else
                    l.Key(this);
            }
        }

        public void NotifyMeOnChange(ChangeCallback_t callback, ISynchronizeInvoke callcontext)
        {
            lock (changeListeners)
                changeListeners.Add(new KeyValuePair<ChangeCallback_t, ISynchronizeInvoke>(callback, callcontext));
        }

        /// <summary>
        /// Removes every pair matching both callback and context; delegates compare equal when
        /// target and method match.
        /// </summary>
        public void StopNotifyingMeOnChange(ChangeCallback_t callback, ISynchronizeInvoke callcontext)
        {
            lock (changeListeners)
                changeListeners.RemoveAll(l => l.Key == callback && l.Value == callcontext);
        }

        public bool IsAdvancedOperationPasswordEnabled()
        {
            // A fresh AdvancedOperations has an empty password, so its hash with the current
            // timeout is what the file holds when no password is set.
            AdvancedOperations none = new AdvancedOperations();
            none.timeout = configuration.advancedOperations.timeout;
            return configuration.advancedOpHash.Length != 0 && configuration.advancedOpHash != none.GetHash();
        }

        public void ExpireAdvancedOperationPassword()
        {
            advancedOpExpiry = DateTime.MinValue;
        }

        /// <summary>
        /// True when protection is off, when the password was entered within the last
        /// advancedOperations.timeout seconds (unless forceAsk) or when it is entered now; false on
        /// a wrong password; null when the dialog is cancelled. With retry a wrong password asks
        /// again.
        /// </summary>
        public bool? CheckAdvancedOperationPassword(bool forceAsk, Control owner, bool retry = false)
        {
            if (!IsAdvancedOperationPasswordEnabled())
                return true;
            // forceAsk ignores a still-valid unlock and asks again.
            if (!forceAsk && DateTime.Now < advancedOpExpiry)
                return true;

            while (true)
            {
                string pwd = AskPassword(owner);
                if (pwd == null)
                    return null;
                // The typed password is hashed with the configured timeout, as GetHash does for
                // the stored value.
                AdvancedOperations candidate = new AdvancedOperations();
                candidate.password = pwd;
                candidate.timeout = configuration.advancedOperations.timeout;
                if (candidate.GetHash() == configuration.advancedOpHash)
                {
                    // Keeping the password in memory lets the settings page recompute the hash,
                    // for example after a timeout change.
                    configuration.advancedOperations.password = pwd;
                    // For example, with timeout 600 an entry at 10:00:00 stays valid until
                    // 10:10:00.
                    advancedOpExpiry = DateTime.Now.AddSeconds(configuration.advancedOperations.timeout);
                    return true;
                }
                MessageBox.Show(owner, "Wrong password!", Globals.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Without retry, one wrong entry ends the check; with it, the loop asks again
                // until a match or cancel.
                if (!retry)
                    return false;
            }
        }

        /// <summary>
        /// Modal password prompt; null when cancelled.
        /// </summary>
        private static string AskPassword(Control owner)
        {
            // Disposing the form also disposes the controls added to it.
            using (Form frm = new Form())
            {
                Label lbl = new Label();
                TextBox txt = new TextBox();
                Button btnOk = new Button();
                Button btnCancel = new Button();

                frm.Text = Globals.ProductName;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;
                frm.ShowInTaskbar = false;
                frm.ClientSize = new Size(300, 96);

                lbl.Text = "Advanced operation password:";
                lbl.SetBounds(12, 12, 276, 16);
                txt.UseSystemPasswordChar = true;
                txt.SetBounds(12, 32, 276, 20);
                btnOk.Text = "OK";
                btnOk.DialogResult = DialogResult.OK;
                btnOk.SetBounds(132, 64, 75, 23);
                btnCancel.Text = "Cancel";
                btnCancel.DialogResult = DialogResult.Cancel;
                btnCancel.SetBounds(213, 64, 75, 23);

                frm.Controls.AddRange(new Control[] { lbl, txt, btnOk, btnCancel });
                // Enter presses OK and Escape presses Cancel; closing the window also returns
                // Cancel, so every way out except OK gives null.
                frm.AcceptButton = btnOk;
                frm.CancelButton = btnCancel;

                // With an owner the dialog centers on it and stays modal to it.
                DialogResult res = owner != null ? frm.ShowDialog(owner) : frm.ShowDialog();
                return res == DialogResult.OK ? txt.Text : null;
            }
        }
    }
}
