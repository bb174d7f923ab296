using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;

namespace MibeNia
{
    public static class Logs
    {
        const ushort FILENUMBER_INVALID = 65535;
        public const int FILESIZE_UNIT = 1048576;
        // Results of GetNextEmptyItemOfFile (see its retval list)
        public const int LOG_BIN_TRK_ERROR_NONE = 0;
        public const int LOG_BIN_TRK_ERROR_EMPTY_LOG = -1;
        public const int LOG_BIN_TRK_ERROR_NO_ITEM_EXIST = -5;

        public class AlarmChange
        {
            public NordeTiaCfg.Device dev;
            public Params.pwd_alarm_e alarm;
            public bool newValue;
            public AlarmChange(NordeTiaCfg.Device dev, Params.pwd_alarm_e alarm, bool newValue = true)
            {
                this.dev = dev;
                this.alarm = alarm;
                this.newValue = newValue;
            }
        }

        static BlockingCollection<AlarmChange> alarmChanges = new BlockingCollection<AlarmChange>(new ConcurrentQueue<AlarmChange>());
        public static void AlarmChangeNotify(AlarmChange ac)
        {
            alarmChanges.Add(ac);
        }
        public static AlarmChange AlarmChangeGet()
        {
            AlarmChange ret;
            if (alarmChanges.TryTake(out ret))
                return ret;
            return null;
        }
        public static void AlarmChangeClear()
        {
            AlarmChange ret;
            do
            {
            } while (alarmChanges.TryTake(out ret));
        }

        public static string DataFilePath = Globals.DataFilePath;
        public const int PARAMSSET_DEFS_MAX_DEV_NAME_LENGTH = 32;
        //Useful accessories
        public static void Init()
        {
            bw_pause = new ManualResetEvent(true);
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.WorkerReportsProgress = false;
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_Completed);
            bw.RunWorkerAsync();
        }

        public static void InitSingle(ref TrackingInfo pTrkInfo)
        {
            bool startFromScratch = false;
            ushort fileMaxCount = pTrkInfo.definition.fileMaxCount;
            byte filenameIndexCharPos = pTrkInfo.definition.filenameIndexCharPos;

            ushort lowestEntryFile = FILENUMBER_INVALID;

            pTrkInfo.fileNumber = FILENUMBER_INVALID;
            pTrkInfo.entryNumber = 0;
            //first we find the lowest entryNumber valid with some checks done. These checks were written under win32 but are more than valid
            //under a ZGateway environment (1)
            for (ushort i = 0; i < fileMaxCount; i++)
            {
                pTrkInfo.fileNumber = i;
                if (File.Exists(pTrkInfo.currentFilename))
                {  //let's check if we can open that file and the header is valid (1)
                    BinaryReader br = new BinaryReader(File.Open(pTrkInfo.currentFilename, FileMode.Open));
                    try
                    {
                        var header = new logEntryHeader(br);
                        if (pTrkInfo.fileNumber == FILENUMBER_INVALID || ((header.sequenceNumber - pTrkInfo.entryNumber) & 0x80000000) == 0)
                        {
                            pTrkInfo.entryNumber = header.sequenceNumber;
                            lowestEntryFile = i;
                        }
                    }
                    catch (Exception) { }
                    br.Close();
                }
            }
            //we have the lowset entry valid and the filenumber where it's located;
            pTrkInfo.fileNumber = lowestEntryFile;
            if (pTrkInfo.fileNumber == FILENUMBER_INVALID) //this means there's no valid files.
            {
                pTrkInfo.entryNumber = 0;
                pTrkInfo.fileNumber = FILENUMBER_INVALID;
                startFromScratch = true;
            }
            else
            {
                //we now go forward until we can't to find the highest Entry number in that file
                int result = GetNextEmptyItemOfFile(ref pTrkInfo);
                switch (result)
                {
                    case 0: break;
                    case -1: startFromScratch = true; break;//this file is big, so start another
                    case -2: //at end of file, so add filesize to entryNumber and we shouldn't have start other file
                        pTrkInfo.entryNumber += (uint)(pTrkInfo.definition.fileMaxLength >> 4);   //we're not sure we're at EOF yet. next call (in startNextFile) will set entryNumber accordingly.
                        startFromScratch = true;
                        break;
                    default:
                        startFromScratch = true;
                        pTrkInfo.entryNumber += (uint)(pTrkInfo.definition.fileMaxLength >> 4);     //we're not sure we're at EOF yet. next call (in startNextFile) will set entryNumber accordingly.
                        break;
                }
            }
            if (startFromScratch)
            {
                byte tries = 3;
                //try three  times in case some files have no valid size
                do
                {
                    if (tries == 0) return;
                    startNextFile(ref pTrkInfo);
                    tries--;
                } while (pTrkInfo.fileNumber == FILENUMBER_INVALID);
            }
        }
        /*-----------------------------------------------------------------------------/
         * AppLogGetPreviousItem
         * <p>Gets the previous item in the log system</p>
         * <p> If startOrAnotherFile is set to true, then pTrkInfo.entryNumber
         * must have the number of the first file AFTER the last registred entry.
         * Only useful on initialization state and retrieves its last data item. </p>
         *   <param> pTrkInfo: pointer to the LogsTrackingInfo structure with the information about the log file tracking</param>
         *   <param> item: output parameter with the item result</param>
         *   <retval> 0 if operation is ok with the result in item
         *   <retval> -1 if not found
         *   <retval> -2 if file or filesystem error or the end was found
         *   <retval> -3 if the item found is invalid (and there're still valid entries to retrieve in another file)
         *   <retval> -4 if the item found is invalid
         *   <retval> -5 if a severe error found
         *   <retval> -6 if entry number in pTrkInfo does not match current file */
        public static int AppLogGetPreviousItem(TrackingInfo pTrkInfo, ref BinaryReader br, ref logEntryItem_t item)
        {
            if (pTrkInfo.fileNumber == FILENUMBER_INVALID)
            { //no valid files, so nothing to return  (1)
                return -1;
            }
            if (pTrkInfo.filePosition == 0)
            {   //we have to look past the file limit using he preceeding function
                uint tmp = pTrkInfo.entryNumber;
                if (pTrkInfo.fileNumber == 0)
                    pTrkInfo.fileNumber = pTrkInfo.definition.fileMaxCount;
                pTrkInfo.fileNumber--;
                pTrkInfo.preLen = 0;
                pTrkInfo.filePosition = 0;
                if ((br != null) && (br.BaseStream != null))
                { //close old opened stream if any
                    try
                    {
                        br.Close();
                    }
                    catch (Exception) { }
                }
                try
                {
                    br = new BinaryReader(File.Open(pTrkInfo.currentFilename, FileMode.Open));
                }
                catch (Exception)
                {
                    return -2;  //this file does not exist so it is an error, no further checks needed because this file presumably must exist
                }
                int res = GetNextEmptyItemOfFile(ref pTrkInfo, br);
                if (res != 0 && res != -1)
                {  //end of file or disk not found
                    if ((br != null) && (br.BaseStream != null))
                    { //close old opened stream if found
                        try
                        {
                            br.Close();
                        }
                        catch (Exception) { }
                    }
                    return -2;
                }
                //check for incoherence
                if ((int)(pTrkInfo.entryNumber - tmp) > 0)
                {  //Entrynumber found is greater than the original one.... incoherences
                    if ((br != null) && (br.BaseStream != null))
                    { //close old opened stream if any
                        try
                        {
                            br.Close();
                        }
                        catch (Exception) { }
                    }
                    return -6;
                }
            }
            else
            {
                if ((br == null) || (br.BaseStream == null))
                {  //check if the func was called with NULL br, so we open it in this func then.
                    try
                    {
                        br = new BinaryReader(File.Open(pTrkInfo.currentFilename, FileMode.Open));
                    }
                    catch (Exception)
                    {
                        return -2;  //this file does not exist so it is an error, no further checks needed because this file presumably must exist
                    }
                }
            }
            if (pTrkInfo.preLen == 0)
                return -2;  //really severe (filesystem) error, no further checks needed
            if ((br != null) && (br.BaseStream != null))
            {
                uint backPos = pTrkInfo.filePosition - pTrkInfo.preLen;
                if (br.BaseStream.Seek((long)backPos, SeekOrigin.Begin) != backPos)
                {    //no more valid entries, (there'll be no more entries because there's no room for new at this file yet)  
                    return -3;
                }
                logEntryHeader header;
                try
                {
                    header = new logEntryHeader(br);
                }
                catch (Exception)
                {
                    return -3;
                }
                pTrkInfo.filePosition = backPos;
                pTrkInfo.preLen = header.preLen;
                pTrkInfo.entryNumber = header.sequenceNumber;
                if (header.length > pTrkInfo.definition.itemMaxLength)
                {     //item too big, stop searching for valid entries in this file.
                    return -3;
                }

                //It was already checked. We're in a valid entry now, let's find the entry by its type
                try
                {
                    item = new logEntryItem_t(br, header);
                    return 0;
                }
                catch (Exception)
                {
                }

                return -3;
            }

            return -5;
        }
        /*-----------------------------------------------------------------------------/
         * GetNextEmptyItemOfFile
         * <p>Obtains the first position in the specified log file that doesn't contain a log entry.</p>
         * <p>Will start reading the file from the file position,entry number and file prelen specified in the last access, in the LogsTrackingInfo //structure.</p>
         * <p>If the file doesn't exist, is not open or the structure was cleared, it will be opened and proceed as above.</p>
         *   <param> pTrkInfo: pointer to the LogsTrackingInfo structure with the information about the log file tracking</param>
         *   <param> fd: Optional descriptor of the opened file. If NULL, the func opens the file</param>
         *   <retval> 0 if an empty item was found at specified file, so pTrkInfo now contains the position, entryNumber and prelen that corresponds //to the empty entry;
         *   <retval> -1 if a file is specified and the remaining file length //cannot hold an item of maximum size.
         *   <retval> -2 if the end of file was reached without problems before being able to check for -1, this means that tryAnotherFile //shouldn't be true because could be the physical file that's bigger
         *   <retval> -3 file corrupt
         *   <retval> -4 if there are more data to check but the item is invalid, this means caller should retry with next item if file is still valid
         *   <retval> -5 general error on file access */
        public static int GetNextEmptyItemOfFile(ref TrackingInfo pTrkInfo, BinaryReader br = null)
        {
            int result = -2;
            bool noFileOpened = false;
            int sumLen = 0;
            try
            {
                if (br == null)
                {  //check if the func was called with NULL br, so we open it in this func then.
                    noFileOpened = true;
                    br = new BinaryReader(File.Open(pTrkInfo.currentFilename, FileMode.Open));
                }
                int retryRemains = 3;
                while (true)
                {
                    try
                    {
                        logEntryHeader header = new logEntryHeader(br);
                        sumLen += logEntryHeader.byteCount;
                        if ((sumLen > br.BaseStream.Length) || (header.length < logEntryHeader.byteCount) || (header.length > pTrkInfo.definition.itemMaxLength))
                        {    //check for end of file or header is invalid
                            result = -3;
                            break;
                        }
                        pTrkInfo.entryNumber = (uint)header.sequenceNumber;
                        pTrkInfo.preLen = header.length;
                        long aux = br.BaseStream.Position + header.length - logEntryHeader.byteCount;
                        if ((aux < 0) || (aux > br.BaseStream.Length))
                        {
                            result = -3;
                            break;
                        }
                        pTrkInfo.filePosition = (uint)br.BaseStream.Seek(header.length - logEntryHeader.byteCount, SeekOrigin.Current);
                        pTrkInfo.entryNumber++;

                        if ((aux != pTrkInfo.filePosition))
                        {
                            result = -3;
                            break;
                        }
                        if (pTrkInfo.filePosition == br.BaseStream.Length)
                        {  //if file is physically at end, we found a room
                            result = 0;
                            if ((pTrkInfo.definition.fileMaxLength / pTrkInfo.definition.fileMaxCount) < pTrkInfo.definition.itemMaxLength ||
                                br.BaseStream.Length >= (pTrkInfo.definition.fileMaxLength / pTrkInfo.definition.fileMaxCount - pTrkInfo.definition.itemMaxLength)) //file too big
                                result = -1;
                            break;
                        }
                        //an item was found.. let's continue
                    }
                    catch (EndOfStreamException)
                    { //last item read and ended exactly at end of file
                        result = 0;
                        if ((pTrkInfo.definition.fileMaxLength / pTrkInfo.definition.fileMaxCount) < pTrkInfo.definition.itemMaxLength ||
                            br.BaseStream.Length >= (pTrkInfo.definition.fileMaxLength / pTrkInfo.definition.fileMaxCount - pTrkInfo.definition.itemMaxLength)) //file too big
                            result = -1;
                        pTrkInfo.filePosition = (uint)br.BaseStream.Length;
                        pTrkInfo.entryNumber++;
                        break;
                    }
                    catch (IOException)
                    { //lost contact with SD... retry
                        if (retryRemains == 0)
                        {   //lost contact with SD too many times
                            pTrkInfo.entryNumber++;
                            result = -4;
                            break;
                        }
                        else
                            retryRemains--;
                    }
                    catch (Exception)
                    { //any other severe error on SD card
                        pTrkInfo.entryNumber++;
                        result = -3;
                        break;
                    }
                }

                if (noFileOpened)
                {
                    br.Close();
                }
            }
            catch (Exception)
            {
                if ((noFileOpened) && (br != null) && (br.BaseStream != null))
                {
                    try
                    {
                        br.Close();
                    }
                    catch (Exception) { }
                }
                return -5;
            }
            if ((noFileOpened) && (br != null) && (br.BaseStream != null))
            {
                try
                {
                    br.Close();
                }
                catch (Exception) { }
            }
            return result;
        }
        /*-----------------------------------------------------------------------------/
        *   * startNextFile
        *   * <p>Moves to next file in the series</p>
        *   <note> It also deletes the current file to be overwritten as a circular buffer.  Assumes newly nonexistent file is the oldest. </note>
        ------------------------------------------------------------------------------*/

        static void startNextFile(ref TrackingInfo pTrkInfo)
        {

            pTrkInfo.fileNumber++;
            if (pTrkInfo.fileNumber == pTrkInfo.definition.fileMaxCount)
            {
                pTrkInfo.fileNumber = 0;
            }
            pTrkInfo.filePosition = pTrkInfo.preLen = 0;

            //try deleting the new current file
            try
            {
                File.Delete(pTrkInfo.currentFilename);
            }
            catch (DirectoryNotFoundException)
            {

            }
            catch (Exception)
            {
                // if there's an error, then no more tries on this attack
                pTrkInfo.fileNumber = FILENUMBER_INVALID;
            }
        }
        /*-----------------------------------------------------------------------------/
         * AppLogAppend
         * <p>Adds an item of log information to the log file specified in the pTrkInfo structure</p>
         *   <param> pTrkInfo: pointer to the LogsTrackingInfo structure with the information about the log file tracking</param>
         *   <param> led: pointer the log //item to add</param> */
        public static void AppLogAppend(TrackingInfo pTrkInfo, logEntryData_t led)
        {
            string filename = pTrkInfo.currentFilename;

            if (pTrkInfo.fileNumber == FILENUMBER_INVALID)
            {  //file is not set because limits are zero or disk error: don't try anything
                return;
            }

            BinaryWriter bw;
            try
            {
                bw = new BinaryWriter(new FileStream(filename, FileMode.Append));
            }
            catch (Exception)
            {
                return;
            }

            logEntryItem_t li = new logEntryItem_t(pTrkInfo, led);
            pTrkInfo.entryNumber++;
            pTrkInfo.preLen = li.header.length;

            if (pTrkInfo.filePosition != (uint)bw.BaseStream.Position)
            {   //maybe the file is corrupt, so let's start a new file.
                try
                {
                    bw.Close();
                }
                catch (Exception) { }
                startNextFile(ref pTrkInfo);
                pTrkInfo.entryNumber--;
                AppLogAppend(pTrkInfo, led);
                return;
            }
            long fileLength = -1;
            try
            {
                li.Save(bw);
                fileLength = bw.BaseStream.Length;
            }
            catch (Exception)
            {
                fileLength = -1;
            }
            try
            {
                bw.Close();
            }
            catch (Exception) { }

            //-1 is for when an unexpected error occurs
            if ((fileLength == -1) || (pTrkInfo.definition.fileMaxLength / pTrkInfo.definition.fileMaxCount) < pTrkInfo.definition.itemMaxLength ||
                fileLength >= (pTrkInfo.definition.fileMaxLength / pTrkInfo.definition.fileMaxCount - pTrkInfo.definition.itemMaxLength))
            { //file overload => we try a new file
                startNextFile(ref pTrkInfo);
            }
            else
            {
                pTrkInfo.filePosition += li.header.length;
            }
        }
        /*-----------------------------------------------------------------------------/
         * GetTrackingInfo
         * <p>Retrieve tracking information for an specific application log message at LOG_FILE_* format</p>
         * <p>This func also opens and initializes the tracking structure from Flash (or whatever media) if the info.logsfilename field is != NULL</p>
         * <p>If so, also, previous structure is cleared thus, lost</p>
         *   <param> pDest: pointer to the LogsTrackingInfo to retrieve the information to. If events mode is set, the pointer will be the pointer to the apropriate info inside the union</param>
         *   <param> pSrc: pointer to the info structure to retrieve basic information about the tracking mechanism</param> */
        public static void GetTrackingInfo(ref TrackingInfo pDest, TrackingInfo pSrc)
        {
            pDest = new TrackingInfo(pSrc);
        }

        //Enter here log entries of any drawing out to do. In a preemptable way, but in a context-manner in which
        //they're to be processed in the same order as they were called via Act().
        public class Action
        {
            public enum ActionType { LOG_DATA_AUTOMATIC, LOG_EVENT_DEV_UPDATE, LOG_EVENT_TURN_OFF, LOG_EVENT_CUSTOM_ALARM, LOG_WATCHDOG };
            public ActionType actionType;
            public object callbackData;
            public delegate void Callback_t(Action action);
            public Callback_t callback;
            public ISynchronizeInvoke callcontext;
            public Action(ActionType type, Callback_t callback = null, ISynchronizeInvoke callcontext = null)
            {
                actionType = type;
                this.callback = callback;
                this.callcontext = callcontext;
                callbackData = null;
            }
        }

        public class ActionLogData : Action
        {
            public ActionLogData(Callback_t callback, ISynchronizeInvoke callcontext)
                : base(ActionType.LOG_DATA_AUTOMATIC, callback, callcontext) { }
        }
        public class ActionLogDevUpdate : Action
        {   //Device connected event (or at least possible device connection event):
            //-looks up the device in cfgdevicelist by its serial number
            //-logs the device update to the event log
            public NordeTiaCfg.Device likelyDev;
            public uint serialNumber;
            public ActionLogDevUpdate(Callback_t callback, ISynchronizeInvoke callcontext)
                : base(ActionType.LOG_EVENT_DEV_UPDATE, callback, callcontext)
            {
                likelyDev = null;
                serialNumber = 0;
            }
            public ActionLogDevUpdate(Callback_t callback, ISynchronizeInvoke callcontext, NordeTiaCfg.Device likelyDev)
                : base(ActionType.LOG_EVENT_DEV_UPDATE, callback, callcontext)
            {
                this.likelyDev = likelyDev;
                this.serialNumber = likelyDev.serialNumber;
            }
            public ActionLogDevUpdate(Callback_t callback, ISynchronizeInvoke callcontext, NordeTiaCfg.Device likelyDev, uint serialNumber)
                : base(ActionType.LOG_EVENT_DEV_UPDATE, callback, callcontext)
            {
                this.likelyDev = likelyDev;
                this.serialNumber = serialNumber;
            }
        }
        public class ActionLogTurnOff : Action
        {   //Microgateway is turning Off (i.e.: will be turned off in X time) do necessary on logs)
            //-logs on eventlog the "turnoff"  event
            public ActionLogTurnOff(Callback_t callback, ISynchronizeInvoke callcontext)
                : base(ActionType.LOG_EVENT_TURN_OFF, callback, callcontext)
            {
            }
        }
        public class ActionLogCustomAlarm : Action
        {
            public NordeTiaCfg.Device likelyDev;
            public uint serialNumber;
            public bool turnOn;
            public string text;
            public ActionLogCustomAlarm(Callback_t callback, ISynchronizeInvoke callcontext)
                : base(ActionType.LOG_EVENT_CUSTOM_ALARM, callback, callcontext)
            {
                likelyDev = null;
                serialNumber = 0;
                turnOn = true;
                text = "";
            }
        }

        private static ManualResetEvent bw_pause = null;
        /// Background worker controls writing to database
        private static BackgroundWorker bw = new BackgroundWorker();

        private static BlockingCollection<Action> actionsLow = new BlockingCollection<Action>(new ConcurrentQueue<Action>());
        private static BlockingCollection<Action>[] actions = { actionsLow };
        public static bool Act(Action action)
        {
            if (actionsLow != null)
            {
                actionsLow.Add(action);
                return true;
            }
            return false;
        }

        public static void Pause()
        {
            bw_pause.Reset();
            Thread.Sleep(200);
        }

        public static void Resume()
        {
            bw_pause.Set();
        }

        /// <summary>
        /// Just handle completetion -- not needed
        /// </summary>
        private static void bw_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
            }
            else if (e.Error != null)
            {
            }
        }

        /// <summary>
        /// Processes all queued requests in the order they were queued.
        /// </summary>
        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Action pendingRequest = null;
            while (true)
            {
                Action thisRequest = pendingRequest;
                if (thisRequest == null)
                    BlockingCollection<Action>.TakeFromAny(actions, out thisRequest);	/// Block while no requests are pending

                pendingRequest = null;
                bw_pause.WaitOne();                 /// Check for Pause request

                if (thisRequest != null)             /// Process next request 
                {
                    if (thisRequest is ActionLogData)
                    {
                        LogData.Changed();
                    }
                    else if (thisRequest is ActionLogDevUpdate)
                    {  //Device connected event
                        //We try to:
                        //-find the device in cfgdevicelist by its serial number
                        //-logs in the device log that was added / updated, if any
                        ActionLogDevUpdate thisdevdata = (ActionLogDevUpdate)thisRequest;

                        NordeTiaCfg.AppDevListOpen();
                        if (thisdevdata.likelyDev == null || thisdevdata.likelyDev.serialNumber != thisdevdata.serialNumber)
                        {
                            thisdevdata.likelyDev = null;
                            foreach (NordeTiaCfg.Device d in Globals.cfg.devices)
                            {
                                if (d.serialNumber == thisdevdata.serialNumber)
                                {    //Found last 100% guess linked to device
                                    //This was done because when the device connects, could send "bad" serial number... Once it did so... serialnumber changes to the "currently" right
                                    thisdevdata.likelyDev = d;
                                    break;
                                }
                            }
                        }
                        if (thisdevdata.likelyDev != null)
                        {
                            LogEvent.AppLogEventDevUpdate(thisdevdata.likelyDev);
                        }

                        NordeTiaCfg.AppDevListClose();
                    }
                    else if (thisRequest is ActionLogTurnOff)
                    {   //Gateway is / is going to turn off
                        //We try to update everything that needs update.
                        //-updates devices on list with a "logout" event
                        //-disconnects all active TCP connections
                        LogEvent.AppLogEventAddTurnOff();
                    }
                    else if (thisRequest is ActionLogCustomAlarm)
                    {
                        ActionLogCustomAlarm thislogdata = (ActionLogCustomAlarm)thisRequest;
                        if (thislogdata.likelyDev == null)
                        {
                            LogEvent.AppLogEventAddCustomAlarm(thislogdata.turnOn, thislogdata.text, null);
                        }
                        else
                        {
                            //assert likelyDev is good once more, if not, device was deleted.. something VERY GAMMA is happening
                            NordeTiaCfg.AppDevListOpen();
                            if (thislogdata.likelyDev.serialNumber != thislogdata.serialNumber)
                            {
                                thislogdata.likelyDev = null;
                                foreach (NordeTiaCfg.Device d in Globals.cfg.devices)
                                {
                                    if (d.serialNumber == thislogdata.serialNumber)
                                    {    //Found last 100% guess linked to device
                                        //This was done because when the device connects, could send "bad" serial number... Once it did so... serialnumber changes to the "currently" right
                                        thislogdata.likelyDev = d;
                                        break;
                                    }
                                }
                            }
                            if (thislogdata.likelyDev != null)
                            {
                                LogEvent.AppLogEventAddCustomAlarm(thislogdata.turnOn, thislogdata.text, thislogdata.likelyDev);
                            }

                            NordeTiaCfg.AppDevListClose();
                        }
                    }


                    if (thisRequest.callback != null)
                    {
                        if (thisRequest.callcontext == null)
                            thisRequest.callback(thisRequest);
                        else
                        {
                            try
                            {
                                thisRequest.callcontext.Invoke(thisRequest.callback, new object[] { thisRequest });
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }
        public static class FastMode
        {   //this structure stores all global variables currently needed for FastMode operation
            public static TrackingInfo.Definition definition = null;
            public static ushort fileNumber = FILENUMBER_INVALID;
            // this is to be initialized with a writable filestream
            public static BinaryReader br = null;
            public static BinaryWriter bw = null;
        }
        //--------------------File Descriptors
        public class TrackingInfo
        {
            // definition is a field from a tracking info structure that READ-ONLY and is only present to avoid continuous memory allocatings. //It has to be initialized before calling any operation
            public Definition definition;
            public uint entryNumber;
            public uint filePosition;
            public ushort preLen;
            public ushort fileNumber;
            public FastMode fastMode;
            public BinaryReader br;
            public BinaryWriter bw;
            public string currentFilename
            {
                get
                {
                    if (fileNumber == FILENUMBER_INVALID)
                        return Logs.DataFilePath + definition.basicFilename + 'A' + ".dat";
                    else
                        return Logs.DataFilePath + definition.basicFilename + (char)('A' + fileNumber) + ".dat";
                }
            }
            public enum FastMode { REGULAR, FASTMODE, FASTMODE_OWNED }
            public TrackingInfo(Definition definition) //Requested creator, without file
            {
                this.definition = definition;
                br = null;
                bw = null;
            }
            public TrackingInfo(TrackingInfo src) //Copyfrom creator, without files
            {
                definition = new Definition(src.definition);
                entryNumber = src.entryNumber;
                fastMode = FastMode.REGULAR;
                fileNumber = src.fileNumber;
                filePosition = src.filePosition;
                preLen = src.preLen;
                br = null;
                bw = null;
            }
            public class Definition
            {
                public string basicFilename;
                public uint fileMaxLength;
                public ushort fileMaxCount;
                public byte filenameIndexCharPos;
                public ushort itemMaxLength;
                public Definition(string basicFilename, ushort fileMaxCount, uint fileMaxLength, byte filenameIndexCharPos, ushort itemMaxLength)
                {
                    this.basicFilename = basicFilename;
                    this.fileMaxCount = fileMaxCount;
                    this.fileMaxLength = fileMaxLength;
                    this.filenameIndexCharPos = filenameIndexCharPos;
                    this.itemMaxLength = itemMaxLength;
                }
                public Definition(Definition def)
                {
                    basicFilename = def.basicFilename;
                    fileMaxLength = def.fileMaxLength;
                    fileMaxCount = def.fileMaxCount;
                    filenameIndexCharPos = def.filenameIndexCharPos;
                    itemMaxLength = def.itemMaxLength;
                }
            };
        };
        // raw file format
        public class logEntryHeader
        {
            public ushort length;   //length of data+header
            public ushort preLen;      //length of previous entry
            public uint sequenceNumber; //entry number

            public logEntryHeader(BinaryReader br)
            {
                long pos = br.BaseStream.Position;
                try
                {
                    length = br.ReadUInt16();
                    preLen = br.ReadUInt16();
                    sequenceNumber = br.ReadUInt32();
                }
                catch (EndOfStreamException e)
                {
                    br.BaseStream.Seek(pos, SeekOrigin.Begin);
                    throw (e);
                }
            }
            public logEntryHeader()
            {

            }
            public void Save(BinaryWriter bw)
            {
                bw.Write(length);
                bw.Write(preLen);
                bw.Write(sequenceNumber);
            }
            public static int byteCount { get { return 2 + 2 + 4; } }
        };
        public class logEntryTimestamp_t
        {
            public ushort year;
            public byte month;
            public byte day;
            public byte hour;
            public byte minute;
            public byte second;
            public logEntryTimestamp_t(BinaryReader br)
            {
                long pos = br.BaseStream.Position;
                try
                {
                    year = br.ReadUInt16();
                    month = br.ReadByte();
                    day = br.ReadByte();
                    hour = br.ReadByte();
                    minute = br.ReadByte();
                    second = br.ReadByte();
                }
                catch (EndOfStreamException e)
                {
                    br.BaseStream.Seek(pos, SeekOrigin.Begin);
                    throw e;
                }
            }
            public logEntryTimestamp_t()
            {
                year = (ushort)DateTime.Now.Year; month = (byte)DateTime.Now.Month; day = (byte)DateTime.Now.Day; hour = (byte)DateTime.Now.Hour; minute = (byte)DateTime.Now.Minute; second = (byte)DateTime.Now.Second;
            }
            public void Save(BinaryWriter bw)
            {
                bw.Write(year);
                bw.Write(month);
                bw.Write(day);
                bw.Write(hour);
                bw.Write(minute);
                bw.Write(second);
            }
            public override string ToString()
            {
                return year.ToString("D4") + "/" + month.ToString("D2") + "/" + day.ToString("D2") + " " + hour.ToString("D2") + ":" + minute.ToString("D2") + ":" + second.ToString("D2");
            }
            public static int byteCount { get { return 2 + 1 + 1 + 1 + 1 + 1; } }
        }
        public enum log_entry_type_e
        {
            EVENT_BOOT, EVENT_TURNOFF, EVENT_CONNECTION, EVENT_DISCONNECTION, EVENT_REGISTER_CHANGE, EVENT_ALARM_ON, EVENT_ALARM_OFF, EVENT_ALARM_CUSTOM_ON, EVENT_ALARM_CUSTOM_OFF, EVENT_NUMBER, 
            DATA_CFG = 0x80, DATA_VALUES
        };  //EVENT_NUMBER zero based
        public class logEntryItem_t
        {
            public logEntryHeader header;         // always valid this struct will be totally valid
            public logEntryTimestamp_t timestamp; // always valid this struct will be totally valid
            public log_entry_type_e entrytype;    // always valid this struct will be totally valid
            public logEntryData_t data;

            public logEntryItem_t(BinaryReader br, logEntryHeader header = null, logEntryTimestamp_t timestamp = null)   // will read from file whatever is necessary to populate struct
            {
                long pos = br.BaseStream.Position;
                try
                {
                    if (header == null)
                        this.header = new logEntryHeader(br);
                    else
                        this.header = header;

                    if (timestamp == null)
                        this.timestamp = new logEntryTimestamp_t(br);
                    else
                        this.timestamp = timestamp;

                    entrytype = (log_entry_type_e)br.ReadByte();
                    switch (entrytype)
                    {
                        case log_entry_type_e.EVENT_BOOT:
                            this.data = new LogEvent.logEntryEventBoot_t();
                            break;
                        case log_entry_type_e.EVENT_TURNOFF:
                            this.data = new LogEvent.logEntryEventTurnOff_t();
                            break;
                        case log_entry_type_e.EVENT_ALARM_CUSTOM_ON:
                            this.data = new LogEvent.logEntryEventAlarmCustomOn_t(br);
                            break;
                        case log_entry_type_e.EVENT_ALARM_CUSTOM_OFF:
                            this.data = new LogEvent.logEntryEventAlarmCustomOff_t(br);
                            break;
                        case log_entry_type_e.DATA_VALUES:
                            this.data = new LogData.logEntryDataItem_t(br, this.header.length - logEntryHeader.byteCount - logEntryTimestamp_t.byteCount - 1);
                            break;
                        case log_entry_type_e.EVENT_ALARM_ON:
                            this.data = new LogEvent.logEntryEventAlarmOn_t(br);
                            break;
                        case log_entry_type_e.EVENT_ALARM_OFF:
                            this.data = new LogEvent.logEntryEventAlarmOff_t(br);
                            break;
                        case log_entry_type_e.EVENT_CONNECTION:
                            this.data = new LogEvent.logEntryEventConnectionIn_t(br);
                            break;
                        case log_entry_type_e.EVENT_DISCONNECTION:
                            this.data = new LogEvent.logEntryEventConnectionOut_t(br);
                            break;
                        case log_entry_type_e.EVENT_REGISTER_CHANGE:
                            this.data = new LogEvent.logEntryEventRegister_t(br);
                            break;
                        default:
                            throw new Exception("Unsupported entrytype on log item");
                    }
                }
                catch (EndOfStreamException e)
                {
                    br.BaseStream.Seek(pos, SeekOrigin.Begin);
                    throw e;
                }
            }
            public void Save(BinaryWriter bw)
            {
                header.Save(bw);
                timestamp.Save(bw);
                bw.Write((byte)entrytype);
                data.Save(bw);
            }
            public logEntryItem_t(TrackingInfo pTrkInfo, logEntryData_t data) // This format is intended to be used to create new log items (when new data is available)
            {
                this.data = data;
                header = new logEntryHeader();
                timestamp = new logEntryTimestamp_t();
                if (this.data is LogData.logEntryDataItem_t) entrytype = log_entry_type_e.DATA_VALUES;
                else if (this.data is LogEvent.logEntryEventBoot_t) entrytype = log_entry_type_e.EVENT_BOOT;
                else if (this.data is LogEvent.logEntryEventTurnOff_t) entrytype = log_entry_type_e.EVENT_TURNOFF;
                else if (this.data is LogEvent.logEntryEventAlarmCustomOn_t) entrytype = log_entry_type_e.EVENT_ALARM_CUSTOM_ON;
                else if (this.data is LogEvent.logEntryEventAlarmCustomOff_t) entrytype = log_entry_type_e.EVENT_ALARM_CUSTOM_OFF;
                else if (this.data is LogEvent.logEntryEventConnectionIn_t) entrytype = log_entry_type_e.EVENT_CONNECTION;
                else if (this.data is LogEvent.logEntryEventConnectionOut_t) entrytype = log_entry_type_e.EVENT_DISCONNECTION;
                else if (this.data is LogEvent.logEntryEventAlarmOn_t) entrytype = log_entry_type_e.EVENT_ALARM_ON;
                else if (this.data is LogEvent.logEntryEventAlarmOff_t) entrytype = log_entry_type_e.EVENT_ALARM_OFF;
                else if (this.data is LogEvent.logEntryEventRegister_t) entrytype = log_entry_type_e.EVENT_REGISTER_CHANGE;
                else throw new Exception("Unsupported log entry");

                header.length = (ushort)(byteCount + data.length);
                header.preLen = pTrkInfo.preLen;
                header.sequenceNumber = pTrkInfo.entryNumber;
            }
            public static int byteCount
            {
                get
                {
                    return logEntryHeader.byteCount + logEntryTimestamp_t.byteCount + 1 /*entrytype*/;
                }
            }

        };
        //abstract base class for log entrydata, polymorphically linked
        public abstract class logEntryData_t
        {
            protected logEntryData_t() { }
            public abstract void Save(BinaryWriter bw);
            virtual public int length { get { return 0; } }
        };
    };
};
