/*
 * Keeps a rotating binary data log of device register values, and a scheme file that fixes which
 * catalog parameters are logged and ties device serial numbers to slots; it also exports the log
 * as semicolon-separated CSV. Init loads or rebuilds the scheme. Changed is polled to append one
 * record for the enabled eligible devices once the polling interval has passed. CreateCsv walks
 * the log files backward from the current one to build the export. The static logEntryDataCfg
 * scheme, the logDataTrk tracking info and the devListFull flag are shared by all these paths, and
 * a scheme that cannot be read back with the expected size makes AppLogDataClear delete all log
 * and scheme files and start again.
 */
using System;
using System.IO;
using System.Text;

namespace MibeNia
{
    public static class LogData
    {
        /// <summary>
        /// Base name of the scheme file, stored as this name plus .dat under Logs.DataFilePath;
        /// dropping its last four characters leaves DataLgC_, so the DataLgC_* pattern finds scheme
        /// files of any version.
        /// </summary>
        private const String LFS_FN_DATALOG_CFG = "DataLgC_1_00";
        /// <summary>
        /// Name prefix of the data log files; dropping its last five characters leaves DtLog_, so
        /// the DtLog_* pattern in AppLogDataClear matches log files of every version.
        /// </summary>
        private const String LFS_FN_DATALOG = "DtLog_1_03_";
        // Log files count
        private const int LOG_DATA_FILE_COUNT = 24;
        // Log devices count
        public const Byte LOG_DATA_MAXDEVS = 200;
        // Max Number of parameters in a Log dataItem
        public const int LOG_DATA_MAX_LENGTH = 50;
        /// <summary>
        /// Bit 0 of logEntryDataCfgDev_t.flags; Changed writes a device into a record only when its
        /// slot has this bit set.
        /// </summary>
        private const UInt32 LOG_DATA_CFGDEV_FLAGS_ENABLED = (1 << 0);
        // Size of filename"DATA0001.LOG"
        private const int FILENAME_FOR_LOG_SIZE = 32;
        /// <summary>
        /// The loaded scheme: polling interval, logged catalog indexes and the 200 device slots.
        /// Assigned only in SchemeLoad, and read by the CSV export and by logEntryDataArray_t to
        /// know which registers to copy.
        /// </summary>
        private static logEntryDataCfg_t logEntryDataCfg;

        /// <summary>
        /// Tracking for the 24 rotating DtLog files; the cost argument is one byte plus the largest
        /// serialized data item, and fileMaxLength is kept in step with the configuration by
        /// UpdateTrackingInfo.
        /// </summary>
        private static Logs.TrackingInfo logDataTrk = new Logs.TrackingInfo(
        new Logs.TrackingInfo.Definition(
            LFS_FN_DATALOG,
            LOG_DATA_FILE_COUNT,
            0,  // offset
            (byte)Logs.log_entry_type_e.DATA_VALUES,
            (ushort)(1 + logEntryDataItem_t.byteCount) // cost
        ));
        // Last calculated download page
        private static ushort logDataDownloadPage = 0;


        /// <summary>
        /// Copies the configured maximum log size into the tracking definition, writing only when
        /// the value differs.
        /// </summary>
        private static void UpdateTrackingInfo()
        {
            if ((long)logDataTrk.definition.fileMaxLength != Globals.cfg.configuration.dataLog.maximumSize)
            {
                logDataTrk.definition.fileMaxLength = (uint)Globals.cfg.configuration.dataLog.maximumSize;
            }
        }

        /// <summary>
        /// Resets the cached slot index of every configured device to -1 between AppDevListOpen and
        /// AppDevListClose, so Changed finds slots again by serial number, then loads the scheme
        /// and registers the tracking info with Logs.
        /// </summary>
        public static void Init()
        {
            UpdateTrackingInfo();
            NordeTiaCfg.AppDevListOpen();
            foreach (NordeTiaCfg.Device dev in Globals.cfg.devices)
            {
                dev.device.datalog.indexInScheme = -1;
            }
            NordeTiaCfg.AppDevListClose();
            SchemeLoad();
            // When the first call has just built and saved a default scheme, this call reads that
            // file back through the size check in SchemeLoad.
            SchemeLoad();
            Logs.InitSingle(ref logDataTrk);
        }
        /// <summary>
        /// Loads the scheme from disk. A file whose size matches the current set of logged
        /// registers is parsed, and a mismatch or parse failure clears all logs and schemes. With
        /// no readable file, a scheme file of any other version also causes a clear; otherwise a
        /// default scheme is built and saved.
        /// </summary>
        private static void SchemeLoad()
        {
            BinaryReader br = null;
            bool success = false;
            try
            {
                br = new BinaryReader(File.Open(Logs.DataFilePath + LFS_FN_DATALOG_CFG + ".dat", FileMode.Open));
                success = true;
            }
            catch (Exception)
            {
            }
            if (success)
            {
                ushort lRegNum = 0;
                int lParam = 0;
                // Counts the holding registers whose catalog entry is flagged for data logging;
                // each call's result is passed back in as the third argument of the next.
                for (int lIndex = 0; lIndex < Params.LOW_PROT_HR_NUM; ++lIndex)
                {
                    lParam = Params.HoldingRegister2ParamCatalog(new paramsCBI280_R032(), lIndex, lParam);
                    if (lParam != Params.INVALID_SCAT_IDX && (Params.ParametersSuperCatalogTable[lParam].logType & Params.par_log_type_bm.PAR_LOG_TYPE_DATA) != 0)
                    {
                        lRegNum++;
                    }
                }
                // The file stores only registerCount catalog indexes, so the expected size is
                // byteCount less the unused index slots; with 10 logged registers that is 32 + 2 +
                // 2 + 20 + 200 × 40 = 8056 bytes.
                long lExpectedByteCount = 2 * lRegNum + (logEntryDataCfg_t.byteCount - Params.LOW_PROT_HR_NUM * 2);
                // A file saved with a different number of logged registers fails this check and
                // leads to the clear below.
                if (br.BaseStream.Length == lExpectedByteCount)
                {
                    try
                    {
                        logEntryDataCfg = new logEntryDataCfg_t(br);
                        br.Close();
                        devListFull = false;
                        return;
                    }
                    catch (System.Exception)
                    {
                    }
                }
                if (br != null)
                {
                    try
                    {
                        br.Close();
                    }
                    catch (System.Exception)
                    {
                    }
                }
                // AppLogDataClear deletes the scheme and log files and re-runs Init, which writes
                // a fresh default scheme.
                AppLogDataClear();
            }
            else
            {
                // The current-version file could not be opened; the DataLgC_* search looks for
                // scheme files of any version.
                string[] files = Directory.GetFiles(Logs.DataFilePath,
                    LFS_FN_DATALOG_CFG.Substring(0, LFS_FN_DATALOG_CFG.Length - 4)+"*",
                    SearchOption.TopDirectoryOnly);

                // Any leftover scheme file leads to a full clear, which recreates the default
                // scheme itself through Init.
                if (files.Length > 0)
                {
                    AppLogDataClear();
                    return;
                }

                // No scheme file exists at all, so the default scheme is built from the current
                // parameter table and saved.
                logEntryDataCfg = new logEntryDataCfg_t();
                AppLogDataSchemeSave();
                devListFull = false;
            }
        }

        /// <summary>
        /// Writes logEntryDataCfg to the scheme file and returns false if the file cannot be opened
        /// or written. OpenOrCreate writes over an existing file from its start without truncating
        /// it.
        /// </summary>
        private static bool AppLogDataSchemeSave()
        {
            System.IO.BinaryWriter bw = null;
            bool success = false;
            try
            {
                bw = new System.IO.BinaryWriter(new FileStream(Logs.DataFilePath + LFS_FN_DATALOG_CFG + ".dat", FileMode.OpenOrCreate));
                success = true;
            }
            catch (System.Exception)
            {
            }
            if (success)
            {
                try
                {
                    logEntryDataCfg.Save(bw);
                    bw.Close();
                    // After a successful save, the next Changed may again try to reuse slots.
                    devListFull = false;
                    return true;
                }
                catch (System.Exception)
                {
                }
                if (bw != null)
                {
                    try
                    {
                        bw.Close();
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
            return false;
        }

        //! data log file scheme
        public static void AppLogDataClear()
        {
            // Log writing is paused while files are deleted, and resumed only after Init has
            // rebuilt the scheme and re-registered the tracking info.
            Logs.Pause();

            // DtLog_* matches data log files of every version.
            string[] files = Directory.GetFiles(Logs.DataFilePath,
                LFS_FN_DATALOG.Substring(0, LFS_FN_DATALOG.Length - 5)+"*",
                SearchOption.TopDirectoryOnly);

            foreach (string file in files)
            {
                System.IO.File.Delete(file);
            }

            string[] confFiles = Directory.GetFiles(Logs.DataFilePath,
                LFS_FN_DATALOG_CFG.Substring(0, LFS_FN_DATALOG_CFG.Length - 4) + "*",
                SearchOption.TopDirectoryOnly);
            foreach (string file in confFiles)
            {
                System.IO.File.Delete(file);
            }

            // With no scheme files left, Init builds and saves a default scheme, resets cached
            // slot indexes and re-initialises tracking of the emptied log.
            Init();

            Logs.Resume();
        }


        #region "scheme items handling"
        /// <summary>
        /// Finds the scheme slot that holds this device's serial number.
        /// </summary>
        private static logEntryDataCfgDev_t DataCfgDevSearch1(NordeTiaCfg.Device pDev)
        {
            return DataCfgDevSearch2(pDev.serialNumber);
        }
        /// <summary>
        /// Linear scan of all 200 slots, where the first match wins. Serial 0 marks a free slot, so
        /// a uid of 0 returns null instead of matching a free slot.
        /// </summary>
        private static logEntryDataCfgDev_t DataCfgDevSearch2(uint uid)
        {
            if (uid == 0)
                return null;
            for (int i = 0; i < LOG_DATA_MAXDEVS; ++i)
            {
                logEntryDataCfgDev_t lEntry = logEntryDataCfg.devices[i];
                if (uid == lEntry.serialNumber)
                    return lEntry;
            }
            return null;
        }
        /// <summary>
        /// Claims a slot for the device, copies its serial and name, sets the enabled bit as asked
        /// and caches the index in indexInScheme. Slots are scanned in order. A free slot is taken
        /// at once. With overwrite set, an occupied slot is also taken when its serial belongs to
        /// no configured device and occurs in no stored log record. Returns null for serial 0 or
        /// when no slot qualifies.
        /// </summary>
        private static logEntryDataCfgDev_t DataCfgDevAdd(NordeTiaCfg.Device pDev, bool enabled, bool overwrite)
        {
            if (pDev.serialNumber != 0)
            {
                // find an empty place
                for (int i = 0; i < LOG_DATA_MAXDEVS; ++i)
                {
                    logEntryDataCfgDev_t lEntry = logEntryDataCfg.devices[i];
                    if (lEntry.serialNumber == 0)
                    {
                        lEntry.serialNumber = pDev.serialNumber;
                        lEntry.name = pDev.name;
                        if (enabled)
                            lEntry.flags = LOG_DATA_CFGDEV_FLAGS_ENABLED;
                        else
                            lEntry.flags = 0;
                        pDev.device.datalog.indexInScheme = i;
                        return lEntry;
                    }
                    else if (overwrite)
                    {
                        // over an entry if serial number is not used
                        bool used = false;
                        foreach (NordeTiaCfg.Device lDev in Globals.cfg.devices)
                        {
                            if (lDev.serialNumber == lEntry.serialNumber)
                            {
                                used = true;
                                break;
                            }
                        }
                        // The && order means the log files are only read for slots whose serial no
                        // configured device uses.
                        if (!used && !CheckUidPresent(lEntry.serialNumber))
                        {
                            lEntry.serialNumber = pDev.serialNumber;
                            lEntry.name = pDev.name;
                            if (enabled)
                                lEntry.flags = LOG_DATA_CFGDEV_FLAGS_ENABLED;
                            else
                                lEntry.flags = 0;
                            pDev.device.datalog.indexInScheme = i;
                            return lEntry;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Only DATA_VALUES entries carry device snapshots; they are checked from the last stored
        /// device to the first.
        /// </summary>
        private static bool CheckUidPresentInItem(uint uid, Logs.logEntryItem_t lei)
        {
            if (lei.entrytype == Logs.log_entry_type_e.DATA_VALUES)
            {
                logEntryDataItem_t lDataItem = (logEntryDataItem_t)lei.data;
                Byte i = lDataItem.devCount;
                while (i != 0)
                {
                    i--;
                    if (uid == lDataItem.data[i].serialNumber)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reports whether uid occurs in any stored data record. A separate TrackingInfo built from
        /// logDataTrk is moved from the current file downward, each file being read backward until
        /// its position reaches 0, and the scan stops at the first hit.
        /// </summary>
        private static bool CheckUidPresent(uint uid)
        {
            Logs.TrackingInfo trk = new Logs.TrackingInfo(logDataTrk);
            int findex = 0;
            uint fnum;
            bool present = false;
            findex = trk.fileNumber;
            for (fnum = 0; fnum < LOG_DATA_FILE_COUNT && !present; ++fnum)
            {
                if (fnum != 0)
                {
                    int findexexpd = findex - ((int)fnum - 1);
                    if (findexexpd > LOG_DATA_FILE_COUNT)
                        findexexpd += LOG_DATA_FILE_COUNT;
                    // Unless the tracker already sits at the start of file findex - (fnum - 1), it
                    // is moved to file findex - fnum and positioned there by
                    // GetNextEmptyItemOfFile.
                    if (trk.fileNumber != findexexpd || trk.filePosition != 0)
                    {
                        // The difference is cast to ushort, so going below zero wraps: with findex
                        // 2 and fnum 3, -1 becomes 65535, which is over 24, and adding 24 wraps it
                        // again to 23.
                        trk.fileNumber = (ushort)(findex - fnum);
                        if (trk.fileNumber > LOG_DATA_FILE_COUNT)
                            trk.fileNumber += LOG_DATA_FILE_COUNT;
                        int lRet = Logs.GetNextEmptyItemOfFile(ref trk, null);
                        // Only return codes 0 and -1 let the scan go on; any other code ends it,
                        // and present is still false at that point.
                        if (lRet == -5)//synthaxe error
                            return present;
                        else if ((lRet != 0) && (lRet != -1))
                            return present;
                    }
                }
                // The last step (fnum 23) repositions but reads nothing, and at step 0 a current
                // file at position 0 holds nothing to read.
                if (fnum != LOG_DATA_FILE_COUNT - 1)
                {
                    if (fnum != 0 || trk.filePosition != 0)
                    {
                        BinaryReader br = null;
                        Logs.logEntryItem_t lei = null;
                        do
                        {
                            // A negative return ends reading of this file. br is kept across calls
                            // and closed once the file is done.
                            if (0 > Logs.AppLogGetPreviousItem(trk, ref br, ref lei))
                                break;
                            if (CheckUidPresentInItem(uid, lei))
                                present = true;
                        } while (trk.filePosition != 0 && !present);
                        if (br != null && br.BaseStream != null)
                        {
                            try
                            {
                                br.Close();
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }/*else no entry on last log file */
                } /* else older data item is in last page */
            } /* scan all log files */
            return present;
        }
        #endregion "scheme items handling"

        #region "data log items"
        /// <summary>
        /// Set when no slot can be found even by reuse, so that Changed stops repeating the reuse
        /// scan, which reads through the log files. It is cleared by a loaded or saved scheme, and
        /// when appending moves logging to another file.
        /// </summary>
        public static bool devListFull = false;
        /// <summary>
        /// Called repeatedly. When data logging is enabled and the polling interval has passed, it
        /// appends one DATA_VALUES record with the registers of every eligible device that has an
        /// enabled slot, and assigns slots to new devices along the way.
        /// </summary>
        public static void Changed()
        {
            if (Globals.cfg.configuration.dataLog.enabled)
            {
                // A changed polling interval is stored in the scheme and saved at once.
                if (logEntryDataCfg.interval != (ushort)Globals.cfg.configuration.dataLog.pollingInterval)
                {
                    logEntryDataCfg.interval = (ushort)Globals.cfg.configuration.dataLog.pollingInterval;
                    AppLogDataSchemeSave();
                }
                UpdateTrackingInfo();
                DateTime nextUpdateTime = Globals.cfg.configuration.dataLog.lastUpdate.AddSeconds(Globals.cfg.configuration.dataLog.pollingInterval);
                // With a 60 s interval and lastUpdate at t = 0, a call at t = 90 finds next = 60
                // due and next + 60 = 120 still ahead, so lastUpdate becomes 60 and the cadence
                // holds; a call at t = 130 is a full interval late, so lastUpdate jumps to now.
                if (nextUpdateTime.CompareTo(DateTime.Now) <= 0)
                {
                    //The Last Update will be always updated with this formula but the polling time we are ablo to manage.
                    if (nextUpdateTime.AddSeconds(Globals.cfg.configuration.dataLog.pollingInterval).CompareTo(DateTime.Now) <= 0)
                        Globals.cfg.configuration.dataLog.lastUpdate = DateTime.Now;
                    else
                        Globals.cfg.configuration.dataLog.lastUpdate = nextUpdateTime;
                    // The record has room for 200 devices; devCount counts the filled entries from
                    // index 0.
                    logEntryDataItem_t lItem = new logEntryDataItem_t();
                    lItem.devCount = 0;
                    NordeTiaCfg.AppDevListOpen();
                    foreach (NordeTiaCfg.Device dev in Globals.cfg.devices)
                    {
                        // Only connected, supported devices with valid registers and a property
                        // table are logged.
                        if (dev != null &&
                            dev.device != null &&
                            dev.device.connected &&
                            dev.device.supported &&
                            dev.device.hasValidRegs &&
                            dev.device.propTable != null)
                        {
                            logEntryDataCfgDev_t lDataCfgDev = null;
                            // The cached index is used when it is in range and its slot still
                            // holds this serial. Otherwise the slot is searched by serial, then a
                            // free slot is claimed, and a reusable one only while devListFull is
                            // clear.
                            if ((dev.device.datalog.indexInScheme >= 0) &&
                                (dev.device.datalog.indexInScheme < LOG_DATA_MAXDEVS))
                            {
                                lDataCfgDev = logEntryDataCfg.devices[dev.device.datalog.indexInScheme];
                            }
                            if (lDataCfgDev == null || lDataCfgDev.serialNumber != dev.serialNumber)
                            {
                                // search for an existing device
                                lDataCfgDev = DataCfgDevSearch1(dev);
                                if (lDataCfgDev == null)
                                {
                                    lDataCfgDev = DataCfgDevAdd(dev, true, false);
                                    if (lDataCfgDev == null && !devListFull)
                                    {
                                        lDataCfgDev = DataCfgDevAdd(dev, true, true);
                                    }
                                    if (lDataCfgDev != null)
                                    {
                                        // A newly assigned slot is written to the scheme file
                                        // right away.
                                        AppLogDataSchemeSave();
                                    }
                                    else
                                    {
                                        devListFull = true;
                                    }
                                }
                            }
                            // A slot without the enabled bit keeps its assignment, but its device
                            // is left out of the record.
                            if (lDataCfgDev != null && (lDataCfgDev.flags & LOG_DATA_CFGDEV_FLAGS_ENABLED) != 0)
                            {
                                lItem.data[lItem.devCount] = new logEntryDataArray_t(dev);
                                lItem.devCount++;
                            }
                        }
                    }
                    NordeTiaCfg.AppDevListClose();

                    if (lItem.devCount != 0)
                    {
                        // The file number is compared before and after appending; a change clears
                        // devListFull, so slot reuse is tried again on the next cycle.
                        ushort lFileNumber = logDataTrk.fileNumber;
                        Logs.AppLogAppend(logDataTrk, lItem);
                        if (lFileNumber != logDataTrk.fileNumber)
                        {
                            devListFull = false;
                        }
                    }
                }
            }
        }
        #endregion "data log items"

        #region "data log csv"
        /// <summary>
        /// Builds the whole CSV export as one string, with one call per file step. The first call
        /// fills the download tracking info, and the loop bound is read from its definition's
        /// fileMaxCount.
        /// </summary>
        public static String CreateCsv()
        {
            Logs.TrackingInfo logDataDownloadTrk = null;
            StringBuilder sb = new StringBuilder();
            uint fil = 0;
            do
            {
                AppLogDataCreateMultiCsv(ref sb, fil, ref logDataDownloadTrk);
                fil++;
            }
            while (fil < logDataDownloadTrk.definition.fileMaxCount);
            return sb.ToString();
        }

        /// <summary>
        /// Appends the rows of one log file step. Step 0 writes the header, takes the tracking info
        /// from logDataTrk and remembers its file in logDataDownloadPage. Each later step goes one
        /// file further back from there, with the same wrap-around and repositioning as
        /// CheckUidPresent, and reads that file's items backward to position 0.
        /// </summary>
        private static void AppLogDataCreateMultiCsv(ref StringBuilder sb, uint fnumber, ref Logs.TrackingInfo logDataDownloadTrk)
        {
            // Steps past the 24 log files add nothing.
            if (fnumber >= LOG_DATA_FILE_COUNT)
                return;
            if (fnumber == 0)
                AppLogDataCsvHeader(ref sb);
            if (logDataDownloadTrk == null || fnumber == 0)
            {
                //proceeding from set of data logs
                Logs.GetTrackingInfo(ref logDataDownloadTrk, logDataTrk);
                logDataDownloadPage = logDataDownloadTrk.fileNumber;
            }
            if (fnumber != 0)
            {
                // With a starting page of 2 and fnumber 3, the expected file is 2 - 2 = 0 and the
                // target is 2 - 3, which wraps as a ushort to 65535 and then, plus 24, to 23.
                ushort findexexpd = (ushort)(logDataDownloadPage - (fnumber - 1));
                if (findexexpd > LOG_DATA_FILE_COUNT)
                    findexexpd += LOG_DATA_FILE_COUNT;
                if (logDataDownloadTrk.fileNumber != findexexpd || logDataDownloadTrk.filePosition != 0)
                {
                    logDataDownloadTrk.fileNumber = (ushort)(logDataDownloadPage - fnumber);
                    if (logDataDownloadTrk.fileNumber > LOG_DATA_FILE_COUNT)
                        logDataDownloadTrk.fileNumber += LOG_DATA_FILE_COUNT;
                    int lRet = Logs.GetNextEmptyItemOfFile(ref logDataDownloadTrk, null);
                    // Only return codes 0 and -1 continue; any other code leaves this step without
                    // rows.
                    if (lRet == -5)//synthaxe error
                        return;
                    else if ((lRet != 0) && (lRet != -1))
                        return;
                }
            }
            // Step 23 adds no rows, and neither does step 0 when the current file is at position
            // 0.
            if (fnumber != LOG_DATA_FILE_COUNT - 1)
            {
                if (fnumber != 0 || logDataDownloadTrk.filePosition != 0)
                {
                    BinaryReader br = null;
                    Logs.logEntryItem_t lei = null;
                    do
                    {
                        if (0 > Logs.AppLogGetPreviousItem(logDataDownloadTrk, ref br, ref lei))
                            break;
                        AppLogDataCsvItem(ref sb, lei);
                    }
                    while (logDataDownloadTrk.filePosition != 0);
                    if (br != null && br.BaseStream != null)
                    {
                        try
                        {
                            br.Close();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }/*else no entry on last log file */
            } /* else older data item is in last page */
        }

        /// <summary>
        /// Writes one line per device of a DATA_VALUES record, from the last stored device to the
        /// first. Each line holds the timestamp, the serial as 8 hex digits, the slot name (or
        /// nothing when the serial has no slot) and one field per logged register with an
        /// mqttTagOid. This is the same filter AppLogDataCsvHeader uses, which keeps columns
        /// aligned. When ti is given, three empty fields follow, then the entry number, file number
        /// and file position.
        /// </summary>
        private static void AppLogDataCsvItem(ref StringBuilder sb, Logs.logEntryItem_t lei, Logs.TrackingInfo ti = null)
        {
            if (lei.entrytype == Logs.log_entry_type_e.DATA_VALUES)
            {
                logEntryDataItem_t lDataItem = (logEntryDataItem_t)lei.data;
                Byte devIndex = lDataItem.devCount;
                while (devIndex != 0)
                {
                    sb.Append(lei.timestamp.ToString());
                    sb.Append(";");
                    devIndex--;
                    logEntryDataArray_t lDataArray = lDataItem.data[devIndex];
                    sb.Append(lDataArray.serialNumber.ToString("X8"));
                    sb.Append(";");

                    logEntryDataCfgDev_t lCfgDev = DataCfgDevSearch2(lDataArray.serialNumber);
                    if (lCfgDev != null)
                    {
                        sb.Append(lCfgDev.name);
                    }
                    sb.Append(";");

                    ushort lsindex = 0;
                    // Stored register r is read through the current scheme's catalog index r.
                    for (int r = 0; r < logEntryDataCfg.registerCount; r++)
                    {
                        UInt16 lRegVal = lDataArray.holdingRegisters[r];
                        lsindex = logEntryDataCfg.scatIndexes[r];
                        if (Params.ParametersSuperCatalogTable[lsindex].mqttTagOid.Length != 0)
                        {
                            // Catalog index 11 is written as the device serial in hex instead of
                            // its register value.
                            if (lsindex == 11)
                            {
                                sb.Append(lDataArray.serialNumber.ToString("X8"));
                            }
                            else
                            {
                                paramscatalog_entry_t pScat = Params.ParametersSuperCatalogTable[lsindex];
                                WriteSingleParam(ref sb, pScat, lRegVal, lsindex);
                            }
                            sb.Append(";");
                        }
                    }
                    if (ti != null)
                    {
                        sb.Append(";");
                        sb.Append(";");
                        sb.Append(";");
                        sb.Append(ti.entryNumber);
                        sb.Append(";");
                        sb.Append(ti.fileNumber);
                        sb.Append(";");
                        sb.Append(ti.filePosition);
                    }
                    sb.Append("\n");
                }
            }
        }

        /// <summary>
        /// Formats one register value. With a label function its text is used, cut at the first
        /// occurrence of the unit when that lies after position 0: a label 12.5 kW with unit kW
        /// gives 12.5 followed by a space, and an empty unit is found at 0 and leaves the text
        /// whole. Without one, RawValToText formats the raw value with the tabulated decimal digits
        /// for catalog index cScat.
        /// </summary>
        public static void WriteSingleParam(ref StringBuilder sb, paramscatalog_entry_t pScat,ushort regVal,int cScat)
        {
            if (pScat.ptrGetLabelFunction != null)
            {
                String stringValue = pScat.ptrGetLabelFunction(null, regVal);
                int unitPos = stringValue.IndexOf(pScat.Unit, 0);
                if (unitPos > 0)
                {
                    stringValue = stringValue.Substring(0, unitPos);
                }
                sb.Append(stringValue);
            }
            else
            {
                string lDecimalPlaces = "";
                UiGraphics.RawValToText(ref lDecimalPlaces, pScat, regVal,
                                      UiGraphics.TabulatedNumDecDigits((Params.par_supercatalog_indexes_e)cScat));
                sb.Append(lDecimalPlaces);
            }
        }
        /// <summary>
        /// Writes three header lines, each beginning with three fields for time, UID and name. The
        /// first holds units in brackets, the second the mqttTagOid of each logged parameter, and
        /// the third localized Time, UID and Name labels followed by parameter names. Registers
        /// without an mqttTagOid are skipped in all three lines.
        /// </summary>
        public static void AppLogDataCsvHeader(ref StringBuilder sb)
        {
            sb.Append(";;;");
            for (int r = 0; r < logEntryDataCfg.registerCount; r++)
            {
                paramscatalog_entry_t pScat = Params.ParametersSuperCatalogTable[logEntryDataCfg.scatIndexes[r]];
                if (pScat.mqttTagOid.Length == 0)
                    continue;
                if (pScat.Unit.Length != 0)
                {
                    // The unit is converted from UTF-8 to ASCII with an empty replacement string,
                    // so characters outside ASCII are dropped; a unit of °C becomes C.
                    string lStrUnit = Encoding.ASCII.GetString(Encoding.Convert(Encoding.UTF8,
                             Encoding.GetEncoding(Encoding.ASCII.EncodingName, new EncoderReplacementFallback(string.Empty),
                                                  new DecoderExceptionFallback()), Encoding.UTF8.GetBytes(pScat.Unit)));
                    sb.Append("[" + lStrUnit + "]");
                }
                sb.Append(";");
            }
            sb.Append("\n");

            sb.Append(";;;");
            for (int r = 0; r < logEntryDataCfg.registerCount; r++)
            {
                if (Params.ParametersSuperCatalogTable[logEntryDataCfg.scatIndexes[r]].mqttTagOid.Length == 0)
                    continue;
                sb.Append(Params.ParametersSuperCatalogTable[logEntryDataCfg.scatIndexes[r]].mqttTagOid);
                sb.Append(";");
            }
            sb.Append("\n");
            sb.Append(Params.lang[(int)Params.STR_NUM.STR_TIME]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.STR_NUM.STR_UID]);
            sb.Append(";");
            sb.Append(Params.lang[(int)Params.STR_NUM.STR_NAME]);
            sb.Append(";");
            ushort lsindex = 0;
            for (int r = 0; r < logEntryDataCfg.registerCount; r++)
            {
                lsindex = logEntryDataCfg.scatIndexes[r];
                if (Params.ParametersSuperCatalogTable[lsindex].mqttTagOid.Length != 0)
                {
                    sb.Append(Params.PUBLISHEDDATA_NAMEL_GET(lsindex));
                    sb.Append(";");
                }
            }
            sb.Append("\n");
        }
        #endregion "data log csv"

        #region "file read/write"
        /// <summary>
        /// Register snapshot of one device: its serial number and the values of the scheme's logged
        /// registers, stored as a 4-byte serial followed by 2 bytes per register.
        /// </summary>
        public class logEntryDataArray_t
        {
            public UInt32 serialNumber;
            public Int32 holdingRegisterCount;
            public UInt16[] holdingRegisters = new UInt16[Params.LOW_PROT_HR_NUM];

            /// <summary>
            /// byteCount must be at least 4 and even. Everything after the serial is read as
            /// registers, so byteCount 10 gives a serial and 3 registers, and the array is resized
            /// to exactly that count.
            /// </summary>
            public logEntryDataArray_t(System.IO.BinaryReader br, Int32 byteCount)
            {
                if ((byteCount < 4) || ((byteCount % 2) != 0))
                    throw new System.Exception("byte count not compatible with data log item data");
                serialNumber = br.ReadUInt32();
                byteCount -= 4;
                holdingRegisterCount = byteCount / 2;
                holdingRegisters = new UInt16[holdingRegisterCount];
                int index = 0;
                for (; byteCount != 0; byteCount -= 2)
                {
                    holdingRegisters[index] = br.ReadUInt16();
                    ++index;
                }
            }


            /// <summary>
            ///  Copy from live device to optimize disk space
            /// </summary>
            /// <param name="dev"></param>
            public logEntryDataArray_t(NordeTiaCfg.Device dev)
            {
                // Each logged catalog index is mapped to the device's property table and from
                // there to its holding register; registers the device does not map stay 0.
                serialNumber = dev.serialNumber;
                holdingRegisterCount = logEntryDataCfg.registerCount;
                for (int r = 0; r < logEntryDataCfg.registerCount; r++)
                {
                    ushort propTableIndex = Params.ParamCatalog2ParamTable(logEntryDataCfg.scatIndexes[r], dev.device);
                    if (propTableIndex != Params.INVALID_SCAT_IDX)
                    {
                        holdingRegisters[r] = dev.device.holdingRegisters[dev.device.propTable.Items[propTableIndex].HRNumber];
                    }
                }
            }
            /// <summary>
            /// Writes only holdingRegisterCount registers, so the bytes written equal length.
            /// </summary>
            public void Save(System.IO.BinaryWriter bw)
            {
                bw.Write(serialNumber);
                for (int i = 0; i < holdingRegisterCount; ++i)
                {
                    bw.Write(holdingRegisters[i]);
                }
            }

            public Int32 length
            {
                get
                {
                    return 4 + 2 * holdingRegisterCount;
                }
            }
            /// <summary>
            /// Largest possible size, with all LOW_PROT_HR_NUM registers present.
            /// </summary>
            public static Int32 byteCount
            {
                get
                {
                    return 4 + 2 * Params.LOW_PROT_HR_NUM;
                }
            }
        }

        /// <summary>
        /// One DATA_VALUES log record: a device count byte followed by that many register
        /// snapshots, all of the same size on disk.
        /// </summary>
        public class logEntryDataItem_t : Logs.logEntryData_t
        {
            public Byte devCount;
            public logEntryDataArray_t[] data;
            public logEntryDataItem_t()
            {
                devCount = 0;
                data = new logEntryDataArray_t[LOG_DATA_MAXDEVS];
            }
            /// <summary>
            /// Reads the count byte and splits the remaining bytes evenly across the devices:
            /// byteCount 21 with 2 devices leaves 20, 10 each, so a serial and 3 registers per
            /// device. A remainder throws, and a count of 0 makes the modulo throw
            /// DivideByZeroException. On end of stream the position is restored before the
            /// exception is rethrown.
            /// </summary>
            public logEntryDataItem_t(System.IO.BinaryReader br, Int32 byteCount)
            {
                long brpos = br.BaseStream.Position;
                try
                {
                    devCount = br.ReadByte();
                    byteCount--;
                    if ((byteCount % devCount) != 0)
                        throw new System.Exception("byte count is not a multiple of dev count in log data entry");
                    byteCount = (int)byteCount / devCount;
                    data = new logEntryDataArray_t[devCount];
                    for (int i = 0; i < devCount; ++i)
                    {
                        data[i] = new logEntryDataArray_t(br, byteCount);
                    }
                }
                catch (System.IO.EndOfStreamException lEOSE)
                {
                    br.BaseStream.Seek(brpos, System.IO.SeekOrigin.Begin);
                    throw lEOSE;
                }
            }
            public override void Save(System.IO.BinaryWriter bw)
            {
                bw.Write(devCount);
                for (int i = 0; i < devCount; ++i)
                {
                    data[i].Save(bw);
                }
            }
            /// <summary>
            /// Counts 1 for the count byte plus the length of each filled entry; null entries of
            /// the 200-entry array add nothing.
            /// </summary>
            public override Int32 length
            {
                get
                {
                    Int32 length = 1;
                    foreach (logEntryDataArray_t dataArray in data)
                    {
                        if (dataArray != null)
                        {
                            length += dataArray.length;
                        }
                    }
                    return length;
                }
            }
            /// <summary>
            /// Largest record: the common item header, the count byte and 200 full-size snapshots.
            /// </summary>
            public static Int32 byteCount
            {
                get
                {
                    return Logs.logEntryItem_t.byteCount + 1 + LOG_DATA_MAXDEVS * logEntryDataArray_t.byteCount;
                }
            }
        }
        /// <summary>
        /// One scheme slot: serial number (0 when free), flags and a name, 40 bytes on disk with
        /// the name in a fixed 32-byte field.
        /// </summary>
        public class logEntryDataCfgDev_t
        {
            public UInt32 serialNumber;
            public UInt32 flags;
            public string name;
            public static Int32 byteCount
            {
                get
                {
                    return 8 + FILENAME_FOR_LOG_SIZE;
                }
            }
            public logEntryDataCfgDev_t()
            {
                serialNumber = 0;
                flags = 0;
                name = "";
            }
            public logEntryDataCfgDev_t(System.IO.BinaryReader br)
            {
                serialNumber = br.ReadUInt32();
                flags = br.ReadUInt32();
                name = Utils.BinaryReadFixedLengthString(br, FILENAME_FOR_LOG_SIZE);
            }
            public void Save(System.IO.BinaryWriter bw)
            {
                bw.Write(serialNumber);
                bw.Write(flags);
                Utils.BinaryWriteFixedLengthString(bw, name, FILENAME_FOR_LOG_SIZE);
            }
        }
        /// <summary>
        /// The scheme: a 32-byte name field, the polling interval, the catalog indexes of the
        /// logged registers and 200 device slots. Only registerCount indexes go to disk, so the
        /// real file is smaller than byteCount, which counts all LOW_PROT_HR_NUM.
        /// </summary>
        public class logEntryDataCfg_t
        {
            public string filenameForLog;
            public UInt16 interval;
            public UInt16 registerCount;
            public UInt16[] scatIndexes = new UInt16[Params.LOW_PROT_HR_NUM];

            public logEntryDataCfgDev_t[] devices = new logEntryDataCfgDev_t[LOG_DATA_MAXDEVS];
            public static Int32 byteCount
            {
                get
                {
                    return (FILENAME_FOR_LOG_SIZE + 2 + 2 + Params.LOW_PROT_HR_NUM * 2) + LOG_DATA_MAXDEVS * logEntryDataCfgDev_t.byteCount;
                }
            }

            /// <summary>
            /// Default scheme from the paramsCBI280_R032 table. Each holding register whose catalog
            /// entry is flagged for data logging adds its index, packed to the front of
            /// scatIndexes. The interval comes from the configuration, and all slots start free.
            /// </summary>
            public logEntryDataCfg_t()
            {
                paramsCBI280_R032 pt = new paramsCBI280_R032();
                int lcIdx = 0;
                filenameForLog = LFS_FN_DATALOG_CFG;
                interval = (ushort)Globals.cfg.configuration.dataLog.pollingInterval;
                registerCount = 0;
                for (int hr = 0; hr < Params.LOW_PROT_HR_NUM; ++hr)
                {
                    // registerCount never exceeds hr, so zeroing slot hr first leaves every entry
                    // after the packed indexes at 0.
                    scatIndexes[hr] = 0;
                    lcIdx = Params.HoldingRegister2ParamCatalog(pt, hr, lcIdx);
                    if (lcIdx != Params.INVALID_SCAT_IDX &&
                        (Params.ParametersSuperCatalogTable[lcIdx].logType & Params.par_log_type_bm.PAR_LOG_TYPE_DATA) != 0)
                    {
                        scatIndexes[registerCount] = (ushort)lcIdx;
                        registerCount++;
                    }
                }
                for (int i = 0; i < LOG_DATA_MAXDEVS; ++i)
                {
                    devices[i] = new logEntryDataCfgDev_t();
                }
            }

            /// <summary>
            /// Reads exactly registerCount indexes, then slots until end of stream; the size check
            /// in SchemeLoad ensures that this is 200 slots.
            /// </summary>
            public logEntryDataCfg_t(System.IO.BinaryReader br)
            {
                filenameForLog = Utils.BinaryReadFixedLengthString(br, FILENAME_FOR_LOG_SIZE);
                interval = br.ReadUInt16();
                registerCount = br.ReadUInt16();
                scatIndexes = new UInt16[registerCount];
                int index = 0;
                for (; index < registerCount; ++index)
                {
                    scatIndexes[index] = br.ReadUInt16();
                }
                index = 0;
                while (br.BaseStream.Position != br.BaseStream.Length)
                {
                    devices[index] = new logEntryDataCfgDev_t(br);
                    index++;
                }
            }

            /// <summary>
            /// Writes every slot in devices, so the file size depends only on registerCount.
            /// </summary>
            public void Save(System.IO.BinaryWriter bw)
            {
                Utils.BinaryWriteFixedLengthString(bw, filenameForLog, FILENAME_FOR_LOG_SIZE);
                bw.Write(interval);
                bw.Write(registerCount);
                int index = 0;
                for (; index < registerCount; ++index)
                {
                    bw.Write(scatIndexes[index]);
                }
                index = 0;
                for (; index < devices.Length; ++index)
                {
                    devices[index].Save(bw);
                }
            }
        }
        #endregion "file read/write"
    }

    /// <summary>
    /// Per-device log state; indexInScheme caches the device's slot in logEntryDataCfg.devices and
    /// is -1 when not yet known.
    /// </summary>
    public class logdata_devdata_t
    {
        public int indexInScheme;
        public logdata_devdata_t()
        {
            indexInScheme = -1;
        }
    }
}
