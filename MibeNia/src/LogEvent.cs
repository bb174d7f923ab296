/*--------------------------------------------------------------------------
LogEvent.cs

Track and report event log events.
--------------------------------------------------------------------------*/
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace MibeNia
{
    /// <summary>
    /// Records device events (boot, turn-off, connections, built-in alarms, custom alarms and
    /// register changes) as binary entries through the Logs tracking in logEventTrk, and exports
    /// every stored entry as semicolon-separated CSV text. AppLogEventDevUpdate finds new events by
    /// comparing each device's live state with a snapshot it keeps in pDev.device.eventlog.
    /// </summary>
    public static class LogEvent
    {
        /////////////////////////////////////////////////////////////////////////
        // app defined constants
        /////////////////////////////////////////////////////////////////////////
        private const int CUSTOM_ALARM_TEXT_SIZE = 32; // see logEntryEventAlarmCustom_t
        /// <summary>
        /// Bit in the per-device eventlog.devflags that remembers whether the device was connected
        /// at the previous AppLogEventDevUpdate call.
        /// </summary>
        private const UInt16 DEVLIST_DEVICE_FLAG_CONNECTED = 0x2000;
        /// <summary>
        /// This is 0x2000 inverted within 16 bits, so ANDing devflags with it clears only the
        /// connected bit.
        /// </summary>
        private const UInt16 DEVLIST_DEVICE_FLAG_CONNECTED_NEGATED = 0xDFFF;
        /// <summary>
        /// The tracking definition receives this value plus one, so 11 is passed as a byte.
        /// </summary>
        public const int LOG_EVENT_MAX_LENGTH = 10; // quantity of log events
        /// <summary>
        /// Log file name prefix given to the tracking definition; AppLogEventClear also builds its
        /// delete pattern from it.
        /// </summary>
        private const String LFS_FN_EVENTLOG = "EvLog_1_03_";
        /// <summary>
        /// Number of event log files; CSV export uses it as the upper bound for file indexes and as
        /// the wrap amount when a computed file number underflows.
        /// </summary>
        private const int LOG_EVENT_FILE_COUNT = 24;

        /// <summary>
        /// True when the super-catalog entry at index i has the event bit set in its logType, so a
        /// change to that parameter may be written as a register-change record.
        /// </summary>
        private static bool LOG_EVENT_PARAM_TO_EVENTLOG(int i) { return ((Params.ParametersSuperCatalogTable[i].logType & Params.par_log_type_bm.PAR_LOG_TYPE_EVENT) != 0); }

        /// <summary>
        /// Set to true at the end of Init, after the tracking is initialized and the boot record is
        /// appended.
        /// </summary>
        private static bool logEventInitialized = false;
        /// <summary>
        /// Shared tracking state for every append in this class; CSV export works on a copy of it.
        /// The item size is one byte plus the largest payload size from logEntryEventAll_t.
        /// </summary>
        private static Logs.TrackingInfo logEventTrk
            = new Logs.TrackingInfo(
                new Logs.TrackingInfo.Definition(
                    LFS_FN_EVENTLOG, LOG_EVENT_FILE_COUNT/* see LFS_FILE_COUNT*/, 0/* start index*/, (byte)(LOG_EVENT_MAX_LENGTH + 1),
                    (UInt16)(1 + logEntryEventAll_t.byteCount)));

        /////////////////////////////////////////////////////////////////////////
        // type definitions
        /////////////////////////////////////////////////////////////////////////

        public abstract class logEntryEventAll_t   // for sizeof calculation
        {
            /// <summary>
            /// Largest payload size among the event record types. Shown sizes: register 44,
            /// connection 36, alarm 37, custom alarm 68; boot and turn-off report
            /// Logs.logEntryItem_t.byteCount, so the result is the larger of 68 and that value.
            /// </summary>
            public static int byteCount
            {
                get
                {
                    return Math.Max(logEntryEventRegister_t.byteCount,
                           Math.Max(logEntryEventConnection_t.byteCount,
                           Math.Max(logEntryEventAlarm_t.byteCount,
                           Math.Max(logEntryEventAlarmCustom_t.byteCount,
                           Math.Max(logEntryEventTurnOff_t.byteCount,
                                    logEntryEventBoot_t.byteCount)))));
                }
            }
            /// <summary>
            /// Protected constructor: the type is never instantiated and exists only to carry
            /// byteCount.
            /// </summary>
            protected logEntryEventAll_t() { }
        }

        /// <summary>
        /// Boot record with an empty payload: Save writes nothing, length is 0, and the reading
        /// constructor consumes no bytes.
        /// </summary>
        public class logEntryEventBoot_t : Logs.logEntryData_t
        {
            public logEntryEventBoot_t() { UpdateTrackingInfo(); }
            public logEntryEventBoot_t(BinaryReader br, int byteCount) { UpdateTrackingInfo(); }
            public override void Save(BinaryWriter bw) { return /*void*/; }
            public override int length { get { return 0; } }
            /// <summary>
            /// Reports the common item size so that size takes part in the maximum computed by
            /// logEntryEventAll_t.
            /// </summary>
            public static int byteCount { get { return Logs.logEntryItem_t.byteCount; } }
        }  // EVENT_BOOT

        /// <summary>
        /// Turn-off record; like the boot record it has no payload bytes, and only its type
        /// distinguishes it.
        /// </summary>
        public class logEntryEventTurnOff_t : Logs.logEntryData_t
        {
            public logEntryEventTurnOff_t() { UpdateTrackingInfo(); }
            public logEntryEventTurnOff_t(BinaryReader br, int byteCount) { UpdateTrackingInfo(); }
            public override void Save(BinaryWriter bw) { return /*void*/; }
            public override int length { get { return 0; } }
            public static int byteCount { get { return Logs.logEntryItem_t.byteCount; } }
        }  // EVENT_TURNOFF

        /// <summary>
        /// Device identity stored in most payloads: a 4-byte serial number followed by the name in
        /// a fixed 32-byte field, 36 bytes in all.
        /// </summary>
        public class logEntryEventDevId  // NordeTiaCfg.Device dev;
        {
            public UInt32 serialNumber;
            public String name;
            /// <summary>
            /// A null device yields serial 0 and an empty name; serial 0 later leaves the CSV
            /// serial column blank.
            /// </summary>
            public logEntryEventDevId(NordeTiaCfg.Device pDev)
            {
                LogEvent.UpdateTrackingInfo();
                if (pDev == null)
                {
                    serialNumber = 0;
                    name = "";
                    return;
                }
                serialNumber = pDev.serialNumber;
                name = pDev.name;
            }
            public logEntryEventDevId(BinaryReader br)
            {
                LogEvent.UpdateTrackingInfo();
                serialNumber = br.ReadUInt32();
                // The name is read with the same fixed size that Save writes, so the reader stays
                // aligned with the fields that follow.
                name = Utils.BinaryReadFixedLengthString(br, CUSTOM_ALARM_TEXT_SIZE);
            }
            public void Save(BinaryWriter bw)
            {
                bw.Write(serialNumber);
                Utils.BinaryWriteFixedLengthString(bw, name, CUSTOM_ALARM_TEXT_SIZE);
            }
            /// <summary>
            /// Fixed at 36 bytes whatever the name length, because the name always occupies the
            /// full fixed field.
            /// </summary>
            public int length { get { return 4 + CUSTOM_ALARM_TEXT_SIZE; } }
            public static int byteCount { get { return 4 + CUSTOM_ALARM_TEXT_SIZE; } }
        }

        /// <summary>
        /// Custom alarm payload: device identity, then the free text in a fixed 32-byte field, for
        /// 36 + 32 = 68 bytes.
        /// </summary>
        public abstract class logEntryEventAlarmCustom_t : Logs.logEntryData_t
        {
            public logEntryEventDevId dev;
            public String text;
            public logEntryEventAlarmCustom_t() { UpdateTrackingInfo(); }
            /// <summary>
            /// Reads the fields in the order Save writes them: device identity first, then the
            /// text.
            /// </summary>
            public logEntryEventAlarmCustom_t(BinaryReader br)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(br);
                text = Utils.BinaryReadFixedLengthString(br, CUSTOM_ALARM_TEXT_SIZE);
            }
            /// <summary>
            /// Populate reads pTxt.Length, so pTxt must not be null; pDev may be null.
            /// </summary>
            public logEntryEventAlarmCustom_t(String pTxt, NordeTiaCfg.Device pDev) { UpdateTrackingInfo(); Populate(pTxt, pDev); }

            public void Populate(String pTxt, NordeTiaCfg.Device pDev)
            {
                // Text shorter than 32 characters is kept whole; anything longer is cut to 31. For
                // example, 31 characters are kept, while 32 or 40 characters become the first 31.
                if (pTxt.Length < CUSTOM_ALARM_TEXT_SIZE)
                    text = pTxt;
                else
                    text = pTxt.Substring(0, 32-1/* room for the terminator*/);
                // Builds the device identity after the text is set; a null device gives serial 0
                // and an empty name.
                dev = new logEntryEventDevId(pDev);
            }
            /// <summary>
            /// Byte layout must match the reading constructor: device identity, then the fixed-size
            /// text.
            /// </summary>
            public override void Save(BinaryWriter bw)
            {
                dev.Save(bw);
                Utils.BinaryWriteFixedLengthString(bw, text, CUSTOM_ALARM_TEXT_SIZE);
            }
            /// <summary>
            /// Always 36 + 32 = 68, since both parts are fixed size.
            /// </summary>
            public override int length { get { return dev.length + CUSTOM_ALARM_TEXT_SIZE; } }
            public static new int byteCount { get { return logEntryEventDevId.byteCount + CUSTOM_ALARM_TEXT_SIZE; } }
        }

        /// <summary>
        /// Same layout as the base class; only the concrete type differs from the off variant.
        /// </summary>
        public class logEntryEventAlarmCustomOn_t : logEntryEventAlarmCustom_t
        {
            public logEntryEventAlarmCustomOn_t(BinaryReader br) : base(br) { }
            public logEntryEventAlarmCustomOn_t(String pTxt, NordeTiaCfg.Device pDev) : base(pTxt, pDev) { }
        }

        /// <summary>
        /// Same layout as the on variant; AppLogEventAddCustomAlarm picks this type when alarmOn is
        /// false.
        /// </summary>
        public class logEntryEventAlarmCustomOff_t : logEntryEventAlarmCustom_t
        {
            public logEntryEventAlarmCustomOff_t(BinaryReader br) : base(br) { }
            public logEntryEventAlarmCustomOff_t(String pTxt, NordeTiaCfg.Device pDev) : base(pTxt, pDev) { }
        }

        /// <summary>
        /// Built-in alarm payload: device identity plus one byte holding the alarm's row in
        /// Params.AlarmsCatalogTable, 37 bytes in all.
        /// </summary>
        public abstract class logEntryEventAlarm_t : Logs.logEntryData_t
        {
            public logEntryEventDevId dev;
            public byte index;
            public logEntryEventAlarm_t() { UpdateTrackingInfo(); }
            /// <summary>
            /// Reads the device identity first and then the index byte, matching Save.
            /// </summary>
            public logEntryEventAlarm_t(BinaryReader br)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(br);
                index = br.ReadByte();
            }
            /// <summary>
            /// index is the loop position i from the alarm scan in AppLogEventDevUpdate, cast to
            /// byte.
            /// </summary>
            public logEntryEventAlarm_t(byte index, NordeTiaCfg.Device pDev)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(pDev);
                this.index = index;
            }
            public override void Save(BinaryWriter bw)
            {
                dev.Save(bw);
                bw.Write(index);
            }
            /// <summary>
            /// Always 36 + 1 = 37.
            /// </summary>
            public override int length { get { return dev.length + 1; } }
            public static new int byteCount { get { return logEntryEventDevId.byteCount + 1; } }
        }

        /// <summary>
        /// Written when an alarm's masked bits turn from zero to non-zero.
        /// </summary>
        public class logEntryEventAlarmOn_t : logEntryEventAlarm_t
        {
            public logEntryEventAlarmOn_t(BinaryReader br) : base(br) { }
            public logEntryEventAlarmOn_t(byte index, NordeTiaCfg.Device pDev) : base(index, pDev) { }
        }  // EVENT_ALARM_ON

        /// <summary>
        /// Written when an alarm's bits previously recorded as set are found clear, or the alarm is
        /// masked.
        /// </summary>
        public class logEntryEventAlarmOff_t : logEntryEventAlarm_t
        {
            public logEntryEventAlarmOff_t(BinaryReader br) : base(br) { }
            public logEntryEventAlarmOff_t(byte index, NordeTiaCfg.Device pDev) : base(index, pDev) { }
        }  // EVENT_ALARM_OFF

        /// <summary>
        /// Connection payload holding only the device identity, 36 bytes.
        /// </summary>
        public abstract class logEntryEventConnection_t : Logs.logEntryData_t
        {
            public logEntryEventDevId dev;
            public logEntryEventConnection_t() { UpdateTrackingInfo(); }
            public logEntryEventConnection_t(BinaryReader br)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(br);
            }
            public logEntryEventConnection_t(NordeTiaCfg.Device pDev)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(pDev);
            }
            public override void Save(BinaryWriter bw)
            {
                dev.Save(bw);
            }
            public override int length { get { return dev.length; } }
            public static new int byteCount { get { return logEntryEventDevId.byteCount; } }
        }

        /// <summary>
        /// Written when a device is connected while its stored connected flag was clear.
        /// </summary>
        public class logEntryEventConnectionIn_t : logEntryEventConnection_t
        {
            public logEntryEventConnectionIn_t(BinaryReader br) : base(br) { }
            public logEntryEventConnectionIn_t(NordeTiaCfg.Device pDev) : base(pDev) { }
        }  // EVENT_CONNECTION

        /// <summary>
        /// Written when a device is disconnected while its stored connected flag was set.
        /// </summary>
        public class logEntryEventConnectionOut_t : logEntryEventConnection_t
        {
            public logEntryEventConnectionOut_t(BinaryReader br) : base(br) { }
            public logEntryEventConnectionOut_t(NordeTiaCfg.Device pDev) : base(pDev) { }
        }  // EVENT_DISCONNECTION

        /// <summary>
        /// Register-change payload: device identity, then four UInt16 values in the order
        /// scatIndex, reserved, oldValue, newValue, giving 36 + 8 = 44 bytes.
        /// </summary>
        public class logEntryEventRegister_t : Logs.logEntryData_t
        {
            public logEntryEventDevId dev;
            public UInt16 scatIndex;     // [4]
            public UInt16 reserved;      // [3]
            public UInt16 oldValue;      // [2]
            public UInt16 newValue;      // [1]
            public logEntryEventRegister_t() { UpdateTrackingInfo(); }
            /// <summary>
            /// Field order here must match Save exactly, or every later field is read from the
            /// wrong offset.
            /// </summary>
            public logEntryEventRegister_t(BinaryReader br)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(br);
                scatIndex = br.ReadUInt16();
                reserved = br.ReadUInt16();
                oldValue = br.ReadUInt16();
                newValue = br.ReadUInt16();
            }
            /// <summary>
            /// reserved is always written as 0 for records created here.
            /// </summary>
            public logEntryEventRegister_t(NordeTiaCfg.Device pDev, UInt16 scatIndex, UInt16 oldValue, UInt16 newValue)
            {
                LogEvent.UpdateTrackingInfo();
                dev = new logEntryEventDevId(pDev);
                this.scatIndex = scatIndex;
                reserved = 0;
                this.oldValue = oldValue;
                this.newValue = newValue;
            }
            public override void Save(BinaryWriter bw)
            {
                dev.Save(bw);
                bw.Write(scatIndex);
                bw.Write(reserved);
                bw.Write(oldValue);
                bw.Write(newValue);
            }
            /// <summary>
            /// Always 36 + 8 = 44.
            /// </summary>
            public override int length { get { return dev.length + 8; } }
            public static new int byteCount { get { return logEntryEventDevId.byteCount + 8; } }
        }  // EVENT_REGISTER_CHANGE

        /////////////////////////////////////////////////////////////////////////
        // function definitions
        /////////////////////////////////////////////////////////////////////////
        private static void UpdateTrackingInfo()  // called for various actions. Slightly redundant but ensures this is done.
        {
            // Copies the configured event log size into the tracking definition only when it
            // differs. Every payload constructor and Init call this, so a configuration change
            // takes effect before the next append.
            if (logEventTrk.definition.fileMaxLength != Globals.cfg.configuration.eventLog.maximumSize)
                logEventTrk.definition.fileMaxLength = (UInt32)Globals.cfg.configuration.eventLog.maximumSize;
        }

        /// <summary>
        /// Sizing must be set and Logs.InitSingle must run before the boot record is appended,
        /// because the append uses that tracking state. The boot record is skipped when the event
        /// log is disabled.
        /// </summary>
        public static void Init()
        {
            UpdateTrackingInfo();
            Logs.InitSingle(ref logEventTrk);

            if (Globals.cfg.configuration.eventLog.enabled)
            {
                var data = new logEntryEventBoot_t();
                Logs.AppLogAppend(logEventTrk, data);
            }
            logEventInitialized = true;
        }

        /// <summary>
        /// Between Logs.Pause and Logs.Resume, deletes the event log files and runs Init again,
        /// which recreates the tracking and, if enabled, writes a new boot record.
        /// </summary>
        public static void AppLogEventClear()
        {
            Logs.Pause();
            // The pattern drops the last 5 characters of the prefix: "EvLog_1_03_" is 11 long, so
            // the search pattern becomes "EvLog_*" in the data folder only, not in subfolders.
            string[] appLogEventFiles = System.IO.Directory.GetFiles(Logs.DataFilePath, (LFS_FN_EVENTLOG.Substring(0, LFS_FN_EVENTLOG.Length - 5) + "*"), System.IO.SearchOption.TopDirectoryOnly);
            foreach (string path in appLogEventFiles) { File.Delete(path); }
            Init();
            Logs.Resume();
        }

        /// <summary>
        /// Appends an empty turn-off record, or does nothing while the event log is disabled.
        /// </summary>
        public static void AppLogEventAddTurnOff()
        {
            if (!Globals.cfg.configuration.eventLog.enabled) return;
            var data = new logEntryEventTurnOff_t();
            Logs.AppLogAppend(logEventTrk, data);
        }

        /// <summary>
        /// alarmOn selects the on or off subclass; both truncate pTxt to fit the 32-byte text
        /// field.
        /// </summary>
        public static void AppLogEventAddCustomAlarm(bool alarmOn, String pTxt, NordeTiaCfg.Device pDev)
        {
            if (!Globals.cfg.configuration.eventLog.enabled) return;
            logEntryEventAlarmCustom_t data;
            if (alarmOn == true)
                data = new logEntryEventAlarmCustomOn_t(pTxt, pDev);
            else
                data = new logEntryEventAlarmCustomOff_t(pTxt, pDev);
            Logs.AppLogAppend(logEventTrk, data);
        }

        /// <summary>
        /// Replaces the device's event snapshot with a new logevent_devdata_t built from the
        /// device, discarding the stored flags and previous register values.
        /// </summary>
        public static void AppLogEventSetDefault(NordeTiaCfg.Device pDev)
        {
            pDev.device.eventlog = new logevent_devdata_t(pDev.device);
        }

        /// <summary>
        /// Meant to be called repeatedly: each call compares the device's current state with the
        /// snapshot left by the previous call, appends one record per detected change, and then
        /// updates the snapshot. It does nothing while the event log is disabled or the device has
        /// no propTable.
        /// </summary>
        public static void AppLogEventDevUpdate(NordeTiaCfg.Device pDev)
        {
            if (!Globals.cfg.configuration.eventLog.enabled) return;
            if (pDev.device.propTable == null) return;
            // The snapshot is created on first use so the comparisons below have something to
            // read.
            if (pDev.device.eventlog == null) AppLogEventSetDefault(pDev);

            // XOR is true only when the stored flag and the live state disagree. For example, flag
            // clear (first operand true) with connected true (second operand false) gives true, so
            // a connection record is written; when both agree, nothing is logged.
            if ((((pDev.device.eventlog.devflags & DEVLIST_DEVICE_FLAG_CONNECTED) == 0) ^ (pDev.device.connected == false)) == true)
            {
                logEntryEventConnection_t data;
                if (pDev.device.connected == true)
                {
                    // On reconnection the snapshot is reset before the record is written, so
                    // values seen during an earlier connection are not compared with new ones; the
                    // connected bit is set again just below.
                    AppLogEventSetDefault(pDev);
                    data = new logEntryEventConnectionIn_t(pDev);
                }
                else
                {
                    data = new logEntryEventConnectionOut_t(pDev);
                }
                Logs.AppLogAppend(logEventTrk, data);
                // Storing the new state makes the same transition log only once, until the
                // connection changes again.
                if (pDev.device.connected)
                    pDev.device.eventlog.devflags |= DEVLIST_DEVICE_FLAG_CONNECTED;  // turn it on
                else
                    pDev.device.eventlog.devflags &= DEVLIST_DEVICE_FLAG_CONNECTED_NEGATED;  // turn it off
            }

            // Alarms and register changes are checked only while the device is connected.
            if (pDev.device.connected == true)
            {
                // Scans every row of the alarm table; row i is also the value stored in alarm
                // records and cast to Params.pwd_alarm_e for masking and notification.
                for (int i = 0; i < Params.ALARMS_TABLE_SIZE; i++)
                {
                    Params.par_supercatalog_indexes_e scat = Params.AlarmsCatalogTable[i].scat;
                    if (scat < Params.par_supercatalog_indexes_e.PWD_all_alarms_mask) // else "no more".
                    {
                        UInt16 paramIndex = Params.ParamCatalog2ParamTable(scat, pDev.device);
                        // PARAM_TABLE_SIZE from ParamCatalog2ParamTable marks a parameter the
                        // device does not have; the row is skipped unless the parameter exists, is
                        // in use and has a value getter.
                        if (paramIndex != Params.PARAM_TABLE_SIZE &&
                            pDev.device.propTable.Items[paramIndex].Used(pDev.device, (byte)scat) == true &&
                            pDev.device.propTable.Items[paramIndex].ptrParamManagement.ptrGetParameterValue != null)
                        {
                            byte hrNumber = pDev.device.propTable.Items[paramIndex].HRNumber;
                            // Keeps only the bits belonging to this alarm. For example, a register
                            // value 0x0014 with mask 0x0004 gives 0x0004, so the alarm counts as
                            // on.
                            UInt16 value = (UInt16)((UInt16)pDev.device.propTable.Items[paramIndex].ptrParamManagement.ptrGetParameterValue(pDev.device, paramIndex)
                                       & Params.AlarmsCatalogTable[i].mask);

                            // A masked alarm is treated as off, so an alarm that was recorded as
                            // on produces an off record once it becomes masked.
                            if (Globals.cfg.configuration.alarms.IsMasked((Params.pwd_alarm_e)i))
                                value = 0;  // masked

                            if (value != 0)  // on
                            {
                                // The alarm's bits in previousregs for that holding register are
                                // the stored state; a record and a notification are produced only
                                // on the transition from zero to non-zero, after which the bits
                                // are set.
                                if ((pDev.device.eventlog.previousregs[hrNumber] & Params.AlarmsCatalogTable[i].mask) == 0)  // changed from off to on                        
                                {
                                    var data = new logEntryEventAlarmOn_t((byte)i, pDev);
                                    Logs.AppLogAppend(logEventTrk, data);
                                    pDev.device.eventlog.previousregs[hrNumber] |= (UInt16)Params.AlarmsCatalogTable[i].mask;
                                    Logs.AlarmChangeNotify(new Logs.AlarmChange(pDev, (Params.pwd_alarm_e)i, true));
                                }
                            }
                            else if ((pDev.device.eventlog.previousregs[hrNumber] & Params.AlarmsCatalogTable[i].mask) != 0)  // off
                            {
                                // Clearing the bits afterwards makes the off transition log once;
                                // these bits share the previousregs slots that the register loop
                                // below compares.
                                var data = new logEntryEventAlarmOff_t((byte)i, pDev);
                                Logs.AppLogAppend(logEventTrk, data);
                                pDev.device.eventlog.previousregs[hrNumber] &= (UInt16)~Params.AlarmsCatalogTable[i].mask;
                                Logs.AlarmChangeNotify(new Logs.AlarmChange(pDev, (Params.pwd_alarm_e)i, false));
                            }
                        }
                    }
                }

                // Each search starts one past the last catalog index found, so it moves forward
                // through the catalog. Starting at -1 makes the first search begin at 0.
                int lastScatInd = -1;
                int hrCount = pDev.device.propTable.HrCount;
                for (int hr = 0; hr < hrCount; hr++)
                {
                    // Only registers whose live value differs from the snapshot are examined.
                    if (pDev.device.eventlog.previousregs[hr] != pDev.device.holdingRegisters[hr])
                    {
                        lastScatInd = Params.HoldingRegister2ParamCatalog(pDev.device.propTable, hr, lastScatInd + 1);
                        if (lastScatInd != Params.INVALID_SCAT_IDX)
                        {
                            Params.par_funct_type_e functType = Params.ParametersSuperCatalogTable[lastScatInd].FunctType;

                            // A record is written only for a parameter the device uses, whose
                            // function type is not an alarm, not zero and not the no-function
                            // type, and which is flagged for the event log.
                            if ((pDev.device.propTable.Items[Params.ParamCatalog2ParamTable(lastScatInd, pDev.device)].Used(pDev.device, (byte)lastScatInd) == true) &&
                                Params.par_funct_type_e.PAR_FUNCT_PWD_ALARM != functType && (Params.par_funct_type_e)0 != functType &&
                                Params.par_funct_type_e.PAR_FUNCT_PWD_NOFUNCT != functType &&
                                (LOG_EVENT_PARAM_TO_EVENTLOG(lastScatInd) == true)
                            )
                            {
                                // The old value comes from the snapshot and the new one from the
                                // live holding register.
                                var data = new logEntryEventRegister_t(pDev, (UInt16)lastScatInd, pDev.device.eventlog.previousregs[hr], pDev.device.holdingRegisters[hr]);
                                Logs.AppLogAppend(logEventTrk, data);
                            }
                        }
                        // The snapshot is updated even when no record is written or no catalog
                        // entry is found, so each difference is handled once.
                        pDev.device.eventlog.previousregs[hr] = pDev.device.holdingRegisters[hr];

                    }
                }
            }
        }

        /////////////////////////////////////////////////////////////////////////
        // CSV (formatted text) record export

        private static UInt16 logEventDownloadPage = 0;

        /// <summary>
        /// Builds the whole CSV text by calling the per-file helper for file indexes 0, 1, 2 and so
        /// on, until the copied tracking's fileMaxCount is reached. Index 0 is the file currently
        /// being written; higher indexes count back through older files.
        /// </summary>
        public static String CreateCsv()
        {
            // Starting with null makes the first helper call take a fresh copy of the live
            // tracking.
            Logs.TrackingInfo logEventDownloadTrk = null;
            StringBuilder sb = new StringBuilder();
            UInt32 fnumber = 0;
            do
            {
                AppLogEventCreateMultiCsv(ref sb, fnumber, ref logEventDownloadTrk);
                ++fnumber;
            }
            while (fnumber < logEventDownloadTrk.definition.fileMaxCount);
            return sb.ToString();
        }

        /// <summary>
        /// Handles one file index. Index 0 writes the header, copies the tracking and remembers the
        /// current file number. Later indexes move the copy to an older file, and each file's
        /// entries are then appended by reading from its current position back to position 0.
        /// </summary>
        private static void AppLogEventCreateMultiCsv(ref StringBuilder sb, UInt32 fnumber, ref Logs.TrackingInfo logEventDownloadTrk)
        {
            // Indexes from the file count up produce nothing.
            if (fnumber >= LOG_EVENT_FILE_COUNT)
                return;
            if (fnumber == 0)
            {
                LogEvent.AppLogEventCsvHeader(ref sb);
            }
            if ((logEventDownloadTrk == null) || (fnumber == 0))
            {
                Logs.GetTrackingInfo(ref logEventDownloadTrk, LogEvent.logEventTrk);  // copy, don't affect
                // The file number saved here is the base for every later index in the same export.
                logEventDownloadPage = logEventDownloadTrk.fileNumber;  // ignore non-first call for additional pages
            }
            if (fnumber != 0)
            {
                // UInt16 arithmetic wraps on underflow, and adding the file count brings the value
                // back into range. For example, page 2 and fnumber 4 give 2 - 3 = 65535, and 65535
                // + 24 wraps to 23.
                UInt16 adjustedFileNumber = (UInt16)(logEventDownloadPage - (fnumber - 1));
                if (adjustedFileNumber > LOG_EVENT_FILE_COUNT)
                    adjustedFileNumber += LOG_EVENT_FILE_COUNT;
                if (logEventDownloadTrk.fileNumber != adjustedFileNumber || logEventDownloadTrk.filePosition != 0)
                {
                    // The copy is moved to page minus fnumber, wrapped the same way: page 2 and
                    // fnumber 3 give 65535, which becomes 23.
                    logEventDownloadTrk.fileNumber = (UInt16)(logEventDownloadPage - fnumber);
                    if (logEventDownloadTrk.fileNumber > LOG_EVENT_FILE_COUNT)
                        logEventDownloadTrk.fileNumber += (UInt16)(LOG_EVENT_FILE_COUNT);
                    // Positions the copy within the chosen file without writing; a missing file,
                    // or any error other than an empty log, ends this index with nothing appended.
                    int result = Logs.GetNextEmptyItemOfFile(ref logEventDownloadTrk, null);  // null: read only
                    if (result == Logs.LOG_BIN_TRK_ERROR_NO_ITEM_EXIST)
                        return;
                    else if (result != Logs.LOG_BIN_TRK_ERROR_NONE && result != Logs.LOG_BIN_TRK_ERROR_EMPTY_LOG)
                    {
                        return;
                    }
                }

            }
            // Reading happens only for indexes 0 through 22; index 23 appends nothing.
            if (fnumber != (UInt16)(LOG_EVENT_FILE_COUNT - 1))
            {
                // For the current file (index 0), reading happens only if its position is
                // non-zero, meaning it holds entries.
                if (fnumber != 0 || logEventDownloadTrk.filePosition != 0)
                {
                    // The reader starts null and is passed by ref, so AppLogGetPreviousItem can
                    // open it and reuse it for each item in the file.
                    BinaryReader logEventDownloadTrkBinRd = null; Logs.logEntryItem_t data = null;
                    do
                    {
                        // A negative result ends the walk early; otherwise each item is formatted
                        // before the position is checked again.
                        if (0 > Logs.AppLogGetPreviousItem(logEventDownloadTrk, ref logEventDownloadTrkBinRd, ref data)) break;
                        AppLogEventCsvItem(ref sb, data);
                    }
                    while (logEventDownloadTrk.filePosition != 0);
                    // Closes whatever reader the walk opened; an exception from Close is ignored,
                    // so the export continues with the next file.
                    if (logEventDownloadTrkBinRd != null && logEventDownloadTrkBinRd.BaseStream != null)
                    {
                        try
                        {
                            logEventDownloadTrkBinRd.Close();
                        }
                        catch (System.Exception /*exceptionObj*/)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the eight localized column titles separated by ';' and ending with '\n';
        /// AppLogEventCsvItem must write its columns in the same order.
        /// </summary>
        public static void AppLogEventCsvHeader(ref StringBuilder sb)
        {
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_TIMESTAMP]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_DEVICE_SERIAL]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_DEVICE_DESCR]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_EVENT]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_DESCRIPTION]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_PREVIOS_VALUE]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_NEW_VALUE]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.LANG_INDEX.CSV_H_VALUE_UNITS]);
            sb.Append("\n");
        }

        /// <summary>
        /// Only register-change records have a unit, taken from their catalog entry; other types
        /// leave the cell empty.
        /// </summary>
        private static void AppLogEventUnitToString(ref StringBuilder sb, Logs.logEntryItem_t cmn)
        {
            if (cmn.entrytype == Logs.log_entry_type_e.EVENT_REGISTER_CHANGE)
            {
                logEntryEventRegister_t data = (logEntryEventRegister_t)cmn.data;
                paramscatalog_entry_t entry = Params.ParametersSuperCatalogTable[data.scatIndex];
                sb.Append(entry.Unit);
            }
        }

        /// <summary>
        /// Formats the old or new value of a register change; other record types leave the cell
        /// empty.
        /// </summary>
        private static void AppLogEventValueToString(ref StringBuilder sb, Logs.logEntryItem_t cmn, bool useOldValue)
        {
            if (cmn.entrytype == Logs.log_entry_type_e.EVENT_REGISTER_CHANGE)
            {
                logEntryEventRegister_t data = (logEntryEventRegister_t)cmn.data;
                UInt16 val;
                if (useOldValue == true)
                    val = data.oldValue;
                else
                    val = data.newValue;
                paramscatalog_entry_t entry = Params.ParametersSuperCatalogTable[data.scatIndex];
                // For the serial-number parameter, the cell shows the record's device serial
                // number as 8 hex digits instead of val.
                if (data.scatIndex == (UInt16)Params.par_supercatalog_indexes_e.PAR_MANAGEMENT_DB_SET_SN)
                {
                    // serial number (same length in hex.).
                    String tmpStrR = "";
                    PropTable.itohexfixed(data.dev.serialNumber, ref tmpStrR, 8);
                    sb.Append(tmpStrR);
                }
                else if (entry.ptrGetLabelFunction != null)
                {
                    // The label function is called with a null first argument and the raw value. A
                    // trailing "°C" is removed, line feeds become spaces and carriage returns are
                    // dropped, so the cell stays on one CSV line.
                    string tmp = entry.ptrGetLabelFunction(null, val);
                    if (tmp.EndsWith("°C")) { tmp = tmp.Substring(0, tmp.Length - "°C".Length); }
                    sb.Append(tmp.Replace('\n', ' ').Replace("\r", ""));
                }
                else
                {
                    String tmp = "";
                    // Without a label function, the raw value is converted to text using the
                    // catalog entry and the decimal digits chosen for that parameter.
                    UiGraphics.RawValToText(ref tmp, entry, val, UiGraphics.TabulatedNumDecDigits((Params.par_supercatalog_indexes_e)data.scatIndex));
                    sb.Append(tmp);
                }
            }
        }

        /// <summary>
        /// Fills the description cell: the parameter name for register changes, the localized alarm
        /// text for built-in alarms, and the stored text for custom alarms; other types leave it
        /// empty.
        /// </summary>
        private static void AppLogEventDescriptionToString(ref StringBuilder sb, Logs.logEntryItem_t cmn)
        {
            switch (cmn.entrytype)
            {
                case Logs.log_entry_type_e.EVENT_REGISTER_CHANGE:
                    {
                        logEntryEventRegister_t data = (logEntryEventRegister_t)cmn.data;
                        sb.Append(Params.PUBLISHEDDATA_NAMEL_GET(data.scatIndex));  // for CSV
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_ALARM_ON:
                case Logs.log_entry_type_e.EVENT_ALARM_OFF:
                    {
                        logEntryEventAlarm_t data = (logEntryEventAlarm_t)cmn.data;
                        // The alarm's language entry is found by offset from the first alarm
                        // entry: index 3 reads entry PUBLISHEDDATA_LANG_FIRST_ALARM + 3.
                        sb.Append(Params.lang[Params.PUBLISHEDDATA_LANG_FIRST_ALARM + data.index]);
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_ALARM_CUSTOM_ON:
                case Logs.log_entry_type_e.EVENT_ALARM_CUSTOM_OFF:
                    {
                        logEntryEventAlarmCustom_t data = (logEntryEventAlarmCustom_t)cmn.data;
                        if (data.text.Length != 0)
                            sb.Append(data.text);
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the event-title cell. Boot and turn-off use their own language entries, with the
        /// literal word in the Replace call swapped for Globals.AppName.
        /// </summary>
        private static void AppLogEventTitleToString(ref StringBuilder sb, Logs.logEntryItem_t cmn)
        {
            switch (cmn.entrytype)
            {
                case Logs.log_entry_type_e.EVENT_BOOT: sb.Append(Params.lang[(int)Params.LANG_INDEX.LOG_EVENT_SYSTEM_START].Replace("NordeTia", Globals.AppName)); break;
                case Logs.log_entry_type_e.EVENT_TURNOFF: sb.Append(Params.lang[(int)Params.LANG_INDEX.LOG_EVENT_SYSTEM_STOP_BLOCK].Replace("NordeTia", Globals.AppName)); break;
                default:
                    // Other types below EVENT_NUMBER index the language table by offset from the
                    // connection label, so an entry type with value 2 reads that label's index +
                    // 2. Anything else gets the unset label.
                    if (cmn.entrytype < Logs.log_entry_type_e.EVENT_NUMBER)
                        sb.Append(Params.lang[(int)Params.LANG_INDEX.LOG_EVENT_ENTRY_LABEL_CONNECTION_TURNED_ON + (int)cmn.entrytype]);
                    else
                        sb.Append(Params.lang[(int)Params.LANG_INDEX.LOG_EVENT_UNSET]);
                    break;
            }
        }

        /// <summary>
        /// Fills the device-name cell for every record type that carries a device identity; boot,
        /// turn-off and unknown types, as well as empty names, leave it empty.
        /// </summary>
        private static void AppLogEventDeviceInfo1ToString(ref StringBuilder sb, Logs.logEntryItem_t cmn)  // CVS devDescr
        {
            String t = "";
            switch (cmn.entrytype)
            {
                case Logs.log_entry_type_e.EVENT_ALARM_ON:
                case Logs.log_entry_type_e.EVENT_ALARM_OFF:
                    {
                        logEntryEventAlarm_t data = (logEntryEventAlarm_t)cmn.data;
                        t = data.dev.name;
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_CONNECTION:
                case Logs.log_entry_type_e.EVENT_DISCONNECTION:
                    {
                        logEntryEventConnection_t data = (logEntryEventConnection_t)cmn.data;
                        t = data.dev.name;
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_REGISTER_CHANGE:
                    {
                        logEntryEventRegister_t data = (logEntryEventRegister_t)cmn.data;
                        t = data.dev.name;
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_ALARM_CUSTOM_ON:
                case Logs.log_entry_type_e.EVENT_ALARM_CUSTOM_OFF:
                    {
                        logEntryEventAlarmCustom_t data = (logEntryEventAlarmCustom_t)cmn.data;
                        if (data.dev.name.Length != 0)
                            t = data.dev.name;
                    }
                    break;
                default: t = ""; break;
            }
            if (t.Length != 0)
                sb.Append(t);
        }

        /// <summary>
        /// Fills the serial cell as 8 uppercase hex digits, so 0x1A2B becomes "00001A2B". A serial
        /// of 0, which includes records for a null device and types without a device, leaves the
        /// cell empty.
        /// </summary>
        private static void AppLogEventDeviceInfo2ToString(ref StringBuilder sb, Logs.logEntryItem_t cmn)  // CVS devSn
        {
            UInt32 num = 0;
            switch (cmn.entrytype)
            {
                case Logs.log_entry_type_e.EVENT_REGISTER_CHANGE:
                    {
                        logEntryEventRegister_t data = (logEntryEventRegister_t)cmn.data;
                        num = data.dev.serialNumber;
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_ALARM_ON:
                case Logs.log_entry_type_e.EVENT_ALARM_OFF:
                    {
                        logEntryEventAlarm_t data = (logEntryEventAlarm_t)cmn.data;
                        num = data.dev.serialNumber;
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_CONNECTION:
                case Logs.log_entry_type_e.EVENT_DISCONNECTION:
                    {
                        logEntryEventConnection_t data = (logEntryEventConnection_t)cmn.data;
                        num = data.dev.serialNumber;
                    }
                    break;
                case Logs.log_entry_type_e.EVENT_ALARM_CUSTOM_ON:
                case Logs.log_entry_type_e.EVENT_ALARM_CUSTOM_OFF:
                    {
                        logEntryEventAlarmCustom_t data = (logEntryEventAlarmCustom_t)cmn.data;
                        num = data.dev.serialNumber;
                    }
                    break;
                default: num = 0; break;
            }
            if (num != 0)
                sb.Append(num.ToString("X8"));
        }

        /// <summary>
        /// Writes one CSV row with the eight cells in header order, each separated by ';', and ends
        /// it with '\n'. The value helper runs twice: first for the old value, then for the new
        /// one.
        /// </summary>
        private static void AppLogEventCsvItem(ref StringBuilder sb, Logs.logEntryItem_t lei, Logs.TrackingInfo ti = null)
        {
            sb.Append(lei.timestamp.ToString());
            sb.Append(";");
            AppLogEventDeviceInfo2ToString(ref sb, lei);
            sb.Append(";");
            AppLogEventDeviceInfo1ToString(ref sb, lei);
            sb.Append(";");
            AppLogEventTitleToString(ref sb, lei);
            sb.Append(";");
            AppLogEventDescriptionToString(ref sb, lei);
            sb.Append(";");
            AppLogEventValueToString(ref sb, lei, true);
            sb.Append(";");
            AppLogEventValueToString(ref sb, lei, false);
            sb.Append(";");
            AppLogEventUnitToString(ref sb, lei);
            sb.Append("\n");
        }
    }
}
