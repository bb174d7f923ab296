/*
 * Serializes all Modbus RTU and Modbus TCP traffic through one background worker, which drains
 * three queues of Action objects in priority order. Callers build an Action subclass, submit it
 * with Do, and receive it back through its callback, either directly on the worker thread or
 * marshalled through an ISynchronizeInvoke. The worker works out the kind of request from the
 * object's runtime type, runs it against the shared RTU or TCP driver, and writes the outcome into
 * the action's result field and into the device's connection state. All RTU operations share one
 * timestamp so that consecutive serial transactions keep a minimum gap. Init must be called before
 * Start, and the worker restarts itself if it ends with an error. The trailing catalog class only
 * holds the values it is constructed with.
 */
using System;
using System.ComponentModel;
using System.Collections.Concurrent;
using System.Threading;
using System.IO.Ports;
using System.Runtime.Remoting.Messaging;

using Modbus;


namespace MibeNia
{
    public static class Comm
    {
		private const long maxModBusOperationInterval = 300; 	// 300 Intervallo minimo in ms tra comunicazioni sul BUS MODBUS
        private const int maxModBusTcpRetries = 3;
        private const int maxModBusRtuRetries = 3;

        /// <summary>
        /// The low and high queues are fed by Do. The medium queue is fed only by the worker, when
        /// it postpones an ActionWait.
        /// </summary>
        private static BlockingCollection<Action> actionsLow = new BlockingCollection<Action>(new ConcurrentQueue<Action>());
        private static BlockingCollection<Action> actionsMedium = new BlockingCollection<Action>(new ConcurrentQueue<Action>());
        private static BlockingCollection<Action> actionsHigh = new BlockingCollection<Action>(new ConcurrentQueue<Action>());
		/// <summary>
		/// The queues are listed high, medium, low because TakeFromAny checks collections in array
		/// order. When several queues hold items, high-priority work is taken first, then postponed
		/// waits, then ordinary work.
		/// </summary>
		private static BlockingCollection<Action>[] actions = { actionsHigh, actionsMedium, actionsLow };
		
        /// <summary>
        /// This is the single consumer thread for all queues, so the drivers and
        /// lastModBusOperationDT are only touched from it.
        /// </summary>
        private static BackgroundWorker bw = new BackgroundWorker();

        private static DrvModBusRTU drvModBusRTU = new DrvModBusRTU();
        private static DrvModBusTCP drvModBusTCP = new DrvModBusTCP();

        /// <summary>
        /// Holds the time of the last RTU transaction, used to throttle the serial bus. It starts
        /// at tick 0, so the first computed interval is hugely negative and no sleep happens. Only
        /// RTU branches update it. TCP traffic never does.
        /// </summary>
        private static DateTime lastModBusOperationDT = new DateTime(0);
		
		/// <summary>
		/// Passes through the RTU driver's own flag. It reflects the driver state and says nothing
		/// about the queue.
		/// </summary>
		public static bool ModBusRtuConnectionError
		{
			get
			{
				return drvModBusRTU.SerialPortOpeningError;
			}
		}
		
		/// <summary>
		/// Wires the worker handlers. It must run once before Start, because a second call would
		/// subscribe the handlers again.
		/// </summary>
		public static void Init()
		{
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
			bw.WorkerReportsProgress = false;
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_Completed);
		}


        /// <summary>
        /// Starts the endless dispatch loop. As with any BackgroundWorker, calling it while the
        /// worker is still busy throws InvalidOperationException.
        /// </summary>
        public static void Start(){
            bw.RunWorkerAsync();

        }

        /// <summary>
        /// Reconfigures the serial driver directly on the caller's thread, bypassing the queue,
        /// while ActionChangeParams is the queued route. It calls Change only when the port is
        /// closed or at least one setting differs. port must not be null, because Equals is called
        /// on it.
        /// </summary>
        public static void ModBusRTUChange(string port, int baudrate, Parity parity, StopBits stopbits){
            if (!drvModBusRTU.IsOpen || !port.Equals(drvModBusRTU.Port) || baudrate != drvModBusRTU.BaudRate || parity != drvModBusRTU.Parity || stopbits != drvModBusRTU.Stopbits){
                drvModBusRTU.Change(port, baudrate, parity, stopbits);
            }

        }

		/// <summary>
		/// Enqueues an action on the high or low queue. When retries is greater than 1, the
		/// caller's callbackData and callback are wrapped in an Envelope3 together with the count,
		/// and RetryCallback is installed in their place.
		/// </summary>
		public static void Do(Action action, bool highPriority = false, int retries = 0)
        {
            // Because RetryCallback requeues regardless of the result, the action executes exactly
            // retries times. The original callback runs once, after the last execution. Example:
            // retries=3 gives three executions. retries of 0 or 1 gives a single execution with no
            // wrapping.
            if (retries > 1){
                action.callbackData = new Envelope3(action.callbackData, action.callback, retries);
                action.callback = new Action.Callback_t(RetryCallback);
            }
            
            // Nothing from outside is ever placed on the medium queue.
            if (highPriority)
                actionsHigh.Add(action);
            else
                actionsLow.Add(action);
        }

        /// <summary>
        /// Runs as the action's callback after each execution, on the worker thread or on the call
        /// context. It throws if the envelope installed by Do is missing.
        /// </summary>
        private static void RetryCallback(Action action){
            if (!(action.callbackData is Envelope3) || !(((Envelope3)action.callbackData).obj3 is int))
                throw new Exception("Unexpected callback data on communication retry callback");

            // Example with a count of 3: the first run decrements it to 2, which is still above 1,
            // so the action is requeued. The second run decrements it to 1, so the original
            // callback and data are restored before requeuing. The third run then reports to the
            // original callback.
            int current = (int)((Envelope3)action.callbackData).obj3;
            current--;
            if (current > 1){
                ((Envelope3)action.callbackData).obj3 = current;
				actionsHigh.Add(action);
            }
            else {
                // The envelope is unwrapped in this order so that the original callback sees
                // exactly the callbackData it supplied.
                action.callback = (Action.Callback_t)((Envelope3)action.callbackData).obj2;
                action.callbackData = ((Envelope3)action.callbackData).obj1;
                actionsHigh.Add(action);    // Execute the last retry at high priority!
            }
			
            return;
		}

        
        //----
        // Eventuale classe di comodo per trasportare due oggetti di tipo object in un unico puntatore di tipo Object
        private class Envelope2 {
            public Object obj1, obj2;
            public Envelope2(Object object1, Object object2){
                obj1 = object1;
                obj2 = object2;
            }
        }

        /// <summary>
        /// Carries the caller's callbackData, the caller's callback and the remaining execution
        /// count, in that order, for the retry mechanism.
        /// </summary>
        private class Envelope3 {
            public Object obj1, obj2, obj3;
            public Envelope3(Object object1, Object object2, Object object3){
                obj1 = object1;
                obj2 = object2;
                obj3 = object3;
           }
        }

        //----
        // Classi delle possibili azioni
        public class Action
        {
            /// <summary>
            /// actionType is set by each subclass but is not used for dispatch. The worker tests
            /// runtime types instead, which is why ActionAbortWaits can carry WAIT without being
            /// handled as an ActionWait.
            /// </summary>
            public enum ActionType { WAIT, CALLBACK, POLL, WRITE, WRITENCHECK, READ, SEARCHDEV, CHANGECOMMPARAMS, RELEASEPORT }
			public ActionType actionType;
            /// <summary>
            /// Opaque to the worker. Do replaces it with an Envelope3 while retries are pending.
            /// </summary>
            public object callbackData;
            public Callback_t callback;
            /// <summary>
            /// When this is null the callback runs synchronously on the worker thread. Otherwise it
            /// is run through Invoke on this context.
            /// </summary>
            public ISynchronizeInvoke callcontext;

            public Action(ActionType type, Callback_t callback = null, ISynchronizeInvoke callcontext = null)
            {
                actionType = type;
                this.callback = callback;
                this.callcontext = callcontext;
                this.callbackData = null;
            }

            /// <summary>
            /// The callback receives the same action object, so it reads the result and output
            /// fields directly from it.
            /// </summary>
            public delegate void Callback_t(Action action);
        }

        /// <summary>
        /// Reads the device's full holding-register block starting at address 0 and refreshes the
        /// device's type, connection state and reply counter. result starts as ERROR and is reset
        /// to ERROR by the worker.
        /// </summary>
        public class ActionPoll : Action {

			public NordeTiaCfg.Device device;
            public IxrilorResult result;

            public ActionPoll(NordeTiaCfg.Device device, Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null) : base(ActionType.POLL, callback: callback, callcontext: callcontext)
            {
                this.device = device;
                this.result = IxrilorResult.ERROR;
            }
        }


        /// <summary>
        /// Reads count registers starting at address into values. values remains null unless the
        /// read succeeds. Reads do not touch the device's reply counter or connected flag.
        /// </summary>
        public class ActionRead : Action
        {
            public NordeTiaCfg.Device device;
            public ushort address;
            public ushort count;
            public bool verify;
            public IxrilorResult result;
            public ushort[] values;

            public ActionRead(NordeTiaCfg.Device device, ushort address, ushort count, Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null) : base(ActionType.READ, callback: callback, callcontext: callcontext)
            {
                this.device = device;
                this.address = address;
                this.count = count;
                this.result = IxrilorResult.ERROR;
                values = null;
            }
        }

        /// <summary>
        /// Runs no bus operation. The worker sleeps for delay milliseconds when it is nonzero, then
        /// invokes the callback, which lets a callback be sequenced behind already-queued work.
        /// </summary>
        public class ActionCallback : Action {

            public int delay;

            public ActionCallback(Action.Callback_t callback, ISynchronizeInvoke callcontext = null, int delay = 0):base(ActionType.CALLBACK, callback, callcontext)
            {
                this.delay = delay;
            }
        }

        /// <summary>
        /// Completes, that is invokes its callback, when timestamp is reached. A high-priority
        /// action arriving earlier can postpone it once or end it early, depending on
        /// abortOnHighPriorityActionQueued.
        /// </summary>
        public class ActionWait : Action {

            
            /// <summary>
            /// This is an absolute deadline, not a duration. A timestamp already in the past
            /// completes immediately.
            /// </summary>
            public DateTime timestamp;

            /// <summary>
            /// When false, the first high-priority arrival postpones the wait onto the medium queue
            /// with this flag set. When true, a high-priority arrival ends the wait at once.
            /// </summary>
            public bool abortOnHighPriorityActionQueued;

            public ActionWait(Action.Callback_t callback, ISynchronizeInvoke callcontext, DateTime timestamp, bool abortOnHighPriorityActionQueued = false) : base(ActionType.WAIT, callback, callcontext)
            {
                this.timestamp = timestamp;
                this.abortOnHighPriorityActionQueued = abortOnHighPriorityActionQueued;
            }
        }

        /// <summary>
        /// Enqueued at high priority, it ends any ActionWait that is currently blocking. The worker
        /// runs it as a no-op and then calls its own callback.
        /// </summary>
        public class ActionAbortWaits : Action
        {
            public ActionAbortWaits(Action.Callback_t callback, ISynchronizeInvoke callcontext) : base(ActionType.WAIT, callback, callcontext){
   
            }
        }


        /// <summary>
        /// Writes one holding register. With verify set, it reads the value back and reports
        /// SUCCESS only on a match, updating the cached register array.
        /// </summary>
        public class ActionWrite : Action
        {
            public NordeTiaCfg.Device device;
            public ushort address;
            public ushort value;
            public bool verify;
            public IxrilorResult result;
            
            public ActionWrite(NordeTiaCfg.Device device, ushort address, ushort value, Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null, bool verify = false):base(ActionType.WRITE, callback:callback, callcontext:callcontext)
            {
                this.device = device;
                this.address = address;
                this.value = value;                
                this.verify = verify;
                this.result = IxrilorResult.ERROR;
            }

        }


        /// <summary>
        /// Queued counterpart of ModBusRTUChange. It always reports SUCCESS once the driver's
        /// Change returns.
        /// </summary>
        public class ActionChangeParams : Action
        {          
            public string port;
            public int baudrate;
            public Parity parity;
            public StopBits stopbits;
            public IxrilorResult result;

            public ActionChangeParams(string port, int baudrate, Parity parity = Parity.Even, StopBits stopbits = StopBits.One, Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null) : base(ActionType.CHANGECOMMPARAMS, callback: callback, callcontext: callcontext)
            {
                this.port = port;
                this.baudrate = baudrate;
                this.parity = parity;
                this.stopbits = stopbits;
                this.result = IxrilorResult.ERROR;
            }

            /// <summary>
            /// Leaves port null, which the worker interprets as keeping the driver's current port.
            /// </summary>
            public ActionChangeParams(int baudrate, Parity parity = Parity.Even, StopBits stopbits = StopBits.One, Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null) : base(ActionType.CHANGECOMMPARAMS, callback: callback, callcontext: callcontext)
            {
                this.port = null;
                this.baudrate = baudrate;
                this.parity = parity;
                this.stopbits = stopbits;
                this.result = IxrilorResult.ERROR;
            }
        }

        /// <summary>
        /// Closes the RTU driver from the worker thread, so the close cannot overlap a transaction
        /// in progress.
        /// </summary>
        public class ActionReleaseSerial : Action
        {
            public int milliseconds;
            public IxrilorResult result;


            public ActionReleaseSerial(Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null) : base(ActionType.RELEASEPORT, callback: callback, callcontext: callcontext)
            {
                this.result = IxrilorResult.ERROR;
            }
        }




        /// <summary>
        /// Probes a single slave with one read of register 8. A non-null ip selects Modbus TCP at
        /// ip and port. A null ip selects the RTU bus.
        /// </summary>
        public class ActionSearchDev : Action
        {            
            public byte slave;
            public string ip;
            public ushort port;
            public IxrilorResult result;

            public ActionSearchDev(byte slave, string ip = null, ushort port = 0, Action.Callback_t callback = null, ISynchronizeInvoke callcontext = null) : base(ActionType.SEARCHDEV, callback: callback, callcontext: callcontext)
            {
                this.ip = ip;
                this.port = port;
                this.slave = slave;
                this.result = IxrilorResult.ERROR;
            }
        }


        //----


        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Holds a high-priority action already taken by an ActionWait, so that it runs next
            // without returning to a queue.
            Action nextAction = null;
            while (true){

                Action action = nextAction;
                if (action == null){
                    // Blocks until any queue has an item. An exception thrown from here, as from
                    // anywhere outside the inner try blocks, ends DoWork with an error, and
                    // bw_Completed restarts the worker. Queued actions survive the restart because
                    // the queues are static.
                    BlockingCollection<Action>.TakeFromAny(actions, out action);
                }
                
                nextAction = null;
				
                if (action != null)
                {

                    //----
                    if (action is ActionPoll)
                    {
                        // result is reset so that any path leaving early, such as the shutdown
                        // conflict or a failure before the read, reports ERROR unless it sets
                        // otherwise.
                        var actionPoll = (ActionPoll)action;
                        actionPoll.result = IxrilorResult.ERROR;

                        // Open and Close bracket every device-touching branch (poll, write, read)
                        // around its access to the device list.
                        NordeTiaCfg.AppDevListOpen();
                        // The device's property table fixes the register count only after a
                        // successful connection. Before that, the minimum request count is read.
                        int hrCount = PwdHoldingRegs_defs.PWD_HOLDING_REGISTERS_MINIMUM_REQUEST;
                        if(actionPoll.device.device.connected && actionPoll.device.device.propTable != null)
                            hrCount = actionPoll.device.device.propTable.HrCount;

                        if (actionPoll.device.protocol == NordeTiaCfg.Protocol.ModBusRTU)
                        {
                            // The cache is reallocated whenever its length differs from the count
                            // about to be read, so a later index into it matches hrCount.
                            if (actionPoll.device.device.holdingRegisters == null || actionPoll.device.device.holdingRegisters.Length != hrCount)
                                actionPoll.device.device.holdingRegisters = new ushort[hrCount];
                            try
                            {

                                // The loop makes at most three reads. Each pass lets the freshly
                                // read registers select the property table, and a pass repeats
                                // only when that table asks for a different register count.
                                for (int i = 3; i != 0; i--)
                                {
                                    var oldPropTable = actionPoll.device.device.propTable;

                                       // Ticks are 100 ns, so dividing by 10000 gives
                                       // milliseconds. Example: the last RTU operation was 120 ms
                                       // ago, so -120 + 300 = 180 and the thread sleeps 180 ms. If
                                       // it was 500 ms ago, the result is -200 and there is no
                                       // sleep.
                                       long interval = ((lastModBusOperationDT.Ticks - DateTime.Now.Ticks) / 10000) + maxModBusOperationInterval;
                                    if (interval > 0) Thread.Sleep((int)interval);

                                    // SUCCESS is set right after the read. Any later exception,
                                    // including the deliberate type-change throw, overwrites it
                                    // with TIMEOUT in the catch.
                                    actionPoll.device.device.holdingRegisters = drvModBusRTU.ReadHoldingRegisters(actionPoll.device.GetAddressModBusRTU(), 0, (ushort)hrCount);
                                    actionPoll.result = IxrilorResult.SUCCESS;

                                    // Evito che il firmware HSA risponda in automatico con la lettura dei primi n (=40) holding registers! Messaggio modbus errato!
                                    actionPoll.device.deviceType = PwdHoldingRegs_defs.PWD_HR40067_ProductName(actionPoll.device.device); // all'interno di questa variabile indirizzo il device in propTable
                                    Params.AppDevListUpdateDevType(actionPoll.device);
                                    // With no recognized property table, the read data is replaced
                                    // by a zeroed 124-entry array and the poll still counts as
                                    // successful.
                                    if (actionPoll.device.device.propTable == null) { actionPoll.device.device.holdingRegisters = new ushort[124]; break; }

                                    // A table change forces the failure path. Setting noReplyCount
                                    // to 3 makes the catch's increment reach 4, so the device is
                                    // marked disconnected at once instead of after further
                                    // failures.
                                    if (actionPoll.device.device.propTable != oldPropTable){
                                        actionPoll.device.device.noReplyCount = 3; //I set noreply = 3 so as to permit the Change event to download all holding registers before I generate it...
                                        throw new Exception("Device type changed");
                                    }
                                    else if (actionPoll.device.device.propTable.HrCount == hrCount){ break; }

                                    hrCount = actionPoll.device.device.propTable.HrCount;   // In questo modo sarà il valore corretto del progetto il numero delle LETTURE EFFETTIVAMENTE FATTE
                                    actionPoll.device.device.holdingRegisters = new ushort[hrCount];
                                    // Clearing hasValidRegs makes the code after the loop reload
                                    // the default log events once the correctly sized read
                                    // completes.
                                    actionPoll.device.device.hasValidRegs = false;
                                }

                                // Reached after at most three reads, even if the count was still
                                // changing on the last pass.
                                actionPoll.device.device.connected = true;

                                // Runs on the first successful poll after a table change or a
                                // reset, then latches until the flag is cleared again.
                                if (actionPoll.device.device.hasValidRegs == false){
                                    LogEvent.AppLogEventSetDefault(actionPoll.device);
                                    actionPoll.device.device.hasValidRegs = true;
                                }

                                actionPoll.device.device.noReplyCount = 0;
                                actionPoll.device.UpdateSerialNumber(); //Deve essere subito dopo che ho aggiornato la propTable
                                Logs.Act(new Logs.ActionLogDevUpdate(null, null, actionPoll.device)); 

                            }
                            catch (Exception)
                            {
                                // The failure counter tolerates three consecutive failures.
                                // Starting from 0, failures 1 to 3 leave the device connected. The
                                // fourth makes the count exceed 3, so it is clamped at 4 and the
                                // device is marked disconnected and logged.
                                actionPoll.result = IxrilorResult.TIMEOUT;
                                actionPoll.device.device.noReplyCount += 1;
                                if (actionPoll.device.device.noReplyCount > 3)
                                {
                                    actionPoll.device.device.noReplyCount = 4;  // Eviti di andar fuori scala come byte
                                    actionPoll.device.device.connected = false;
                                    Logs.Act(new Logs.ActionLogDevUpdate(null, null, actionPoll.device));
                                }
                            }
                            // Updated after every RTU poll, successful or not, so a failed
                            // transaction still enforces the gap before the next one.
                            lastModBusOperationDT = DateTime.Now;
                        }
                        else if (actionPoll.device.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                        {
                            // Unlike the RTU branch, the cache is allocated only when missing and
                            // is not resized to hrCount here.
                            if (actionPoll.device.device.holdingRegisters == null)
                            {
                                actionPoll.device.device.holdingRegisters = new ushort[hrCount];
                            }

                            // An exception from the address getters or the shutdown checks lands
                            // in the outer empty catch, leaving result at ERROR and the reply
                            // counter unchanged.
                            try
                            {
                                String ip = actionPoll.device.GetIpModBusTCP();
                                int port = actionPoll.device.GetPortModBusTCP();
                                byte comSlave = actionPoll.device.GetAddressModBusTCP();

                                // The device is not polled when its IP, port and slave all equal
                                // the shutdown service's configured target while that service is
                                // triggered, waiting, shutting down or reporting a pipe parsing
                                // error. It is reported as CONFLICT and forced into the
                                // disconnected state instead.
                                if(Shutdown.settings.tcpIp.Equals(ip) && Shutdown.settings.tcpPort.Equals(port) && Shutdown.settings.comSlave.Equals(comSlave) &&
                                    (Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_TRIGGERED ||
                                        Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_WAITING_FOR_TRIGGER ||
                                        Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_SHUTTINGDOWN ||
                                        Shutdown.cli.data.state == ShutdownSrvcInterface.eIxrilorShutdownSrvcState.ASSS_PIPE_PARSING_ERROR))
                                {
                                    actionPoll.device.device.hasValidRegs = false;
                                    actionPoll.result = IxrilorResult.CONFLICT;
                                    actionPoll.device.device.noReplyCount = 4;  // Eviti di andar fuori scala come byte
                                    actionPoll.device.device.connected = false;
                                }
                                else
                                {
                                    try
                                    {
                                        // This follows the RTU retry loop, but with no
                                        // table-change check and no inter-request throttling.
                                        for (int i = 3; i != 0; i--)
                                        {
                                            actionPoll.device.device.holdingRegisters = drvModBusTCP.ReadHoldingRegisters(ip, port, comSlave, 0, (ushort)hrCount);
                                            actionPoll.result = IxrilorResult.SUCCESS;

                                            // Evito che il firmware HSA risponda in automatico con la lettura dei primi n (=40) holding registers! Messaggio modbus errato!
                                            actionPoll.device.deviceType = PwdHoldingRegs_defs.PWD_HR40067_ProductName(actionPoll.device.device);
                                            Params.AppDevListUpdateDevType(actionPoll.device);
                                            if (actionPoll.device.device.propTable == null) { actionPoll.device.device.holdingRegisters = new ushort[124]; break; }

                                            if (actionPoll.device.device.propTable.HrCount == hrCount) { break; }              // L'ho già letta a 40157
                                            hrCount = actionPoll.device.device.propTable.HrCount;   // In questo modo sarà il valore corretto del progetto il numero delle LETTURE EFFETTIVAMENTE FATTE
                                            actionPoll.device.device.holdingRegisters = new ushort[hrCount];
                                            actionPoll.device.device.hasValidRegs = false;
                                        }
                                
                                        actionPoll.device.device.connected = true;

                                        if (actionPoll.device.device.hasValidRegs == false)
                                        {
                                            LogEvent.AppLogEventSetDefault(actionPoll.device);
                                            actionPoll.device.device.hasValidRegs = true;
                                        }

                                        actionPoll.device.device.noReplyCount = 0;
                                        actionPoll.device.UpdateSerialNumber(); //Deve essere subito dopo che ho aggiornato la propTable
                                        Logs.Act(new Logs.ActionLogDevUpdate(null, null, actionPoll.device)); 
                                    }
                                    catch (Modbus.SlaveException)
                                    {
                                        // Device slave attaccato all'indirizzo comSlave del bus rs485 ma non letto sulle porte locali del ponte
                                        actionPoll.result = IxrilorResult.TIMEOUT;
                                        // A slave exception gets the same counter handling as any
                                        // other failure: disconnected after the fourth consecutive
                                        // failure.
                                        actionPoll.device.device.noReplyCount += 1;
                                        if (actionPoll.device.device.noReplyCount > 3)
                                        {
                                            actionPoll.device.device.noReplyCount = 4;  // Eviti di andar fuori scala come byte
                                            actionPoll.device.device.connected = false;
                                            Logs.Act(new Logs.ActionLogDevUpdate(null, null, actionPoll.device));
                                        }                                    
                                    }
                                    catch (Exception)
                                    {
                                        // This is the transport-level failure path, with the same
                                        // threshold and clamp as the slave-exception path.
                                        actionPoll.result = IxrilorResult.TIMEOUT;
                                        actionPoll.device.device.noReplyCount += 1;
                                        if (actionPoll.device.device.noReplyCount > 3)
                                        {
                                            actionPoll.device.device.noReplyCount = 4; // Eviti di andar fuori scala come byte
                                            actionPoll.device.device.connected = false;
                                            Logs.Act(new Logs.ActionLogDevUpdate(null, null, actionPoll.device));
                                        }  
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // Reached on every poll path that gets past the initial setup, pairing
                        // with the Open above.
                        NordeTiaCfg.AppDevListClose();
                    }
                    else if (action is ActionWrite)
                    {
                        var actionWrite = (ActionWrite)action;
                        actionWrite.result = IxrilorResult.ERROR;
                        NordeTiaCfg.AppDevListOpen();
                        // The register count here only sizes the cache array. The write itself
                        // touches one register.
                        int hrCount;
                        if (actionWrite.device.device.propTable == null)
                            hrCount = PwdHoldingRegs_defs.PWD_HOLDING_REGISTERS_MINIMUM_REQUEST;
                        else
                            hrCount = actionWrite.device.device.propTable.HrCount;
                        if (actionWrite.device.protocol == NordeTiaCfg.Protocol.ModBusRTU)
                        {
                            // A closed port skips the write entirely. The result stays ERROR, and
                            // neither the device state nor the bus timestamp is changed.
                            if (drvModBusRTU.IsOpen)
                            {
                                if (actionWrite.device.device.holdingRegisters == null || actionWrite.device.device.holdingRegisters.Length != hrCount)
                                    actionWrite.device.device.holdingRegisters = new ushort[hrCount];
                                try
                                {
                                    // This is the same minimum-gap throttle as for polls: at least
                                    // 300 ms after the previous RTU transaction.
                                    long interval = ((lastModBusOperationDT.Ticks - DateTime.Now.Ticks) / 10000) + maxModBusOperationInterval;
                                    if (interval > 0) Thread.Sleep((int)interval);

                                    drvModBusRTU.WriteHoldingRegister(actionWrite.device.GetAddressModBusRTU(), actionWrite.address, actionWrite.value);

                                    if (actionWrite.verify)
                                    {
                                        // The read-back makes up to four attempts. The first three
                                        // failures decrement the counter and the fourth rethrows
                                        // into the outer catch, producing TIMEOUT.
                                        int retries = 3;
                                        UInt16 readValue;
                                        while (true)
                                        {
                                            try
                                            {
                                                // Prima della prima lettura attendi PROSECUTION_TIME
                                                actionWrite.device.ThreadSleepUntilWriteProsecuted();
                                                // For address 0 the read-back targets the slave
                                                // address equal to the value just written, as the
                                                // existing comment explains.
                                                byte addr = actionWrite.device.GetAddressModBusRTU();
                                                // L'elaborazione ha bisogno che la generico memory write dell'indirizzo 0 sia fatta con lo stesso valore del MM_RADDRESS settato!
                                                if (actionWrite.address == 0)  //Indirizzo relativo del device scritto nella memoria condivisa del device con 0x001F e 000x561F con 0x001F (sottoraggruppo di codici [0, 0x001F] che si ripercuotono come indirizzo RTU 
                                                    addr = (byte)actionWrite.value;
                                                // Only exceptions cause another attempt. A read that
                                                // succeeds with a different value exits the loop and
                                                // is judged below.
                                                readValue = drvModBusRTU.ReadHoldingRegister(addr, actionWrite.address);

                                                break;
                                            }
                                            catch (Exception ex)
                                            {
                                                if (retries == 0) { throw ex; }

                                                retries--;
                                            }
                                        }

                                        // A mismatch gives ERROR, but the device is still marked
                                        // connected below because it did answer.
                                        if (readValue == actionWrite.value)
                                        {
                                            //Aggiorno array di holging register in caso di match della lettura
                                            if (actionWrite.address < actionWrite.device.device.holdingRegisters.Length)
                                                actionWrite.device.device.holdingRegisters[actionWrite.address]= readValue;
                                            actionWrite.result = IxrilorResult.SUCCESS; 
                                        }
                                        else
                                            actionWrite.result = IxrilorResult.ERROR;
                                    }
                                    else
                                    {
                                        actionWrite.result = IxrilorResult.SUCCESS;
                                    }

                                    // Any completed exchange, verified or not, resets the failure
                                    // counter.
                                    actionWrite.device.device.connected = true;
                                    actionWrite.device.device.noReplyCount = 0;

                                }
                                catch (Exception)
                                {
                                    // Same consecutive-failure rule as polling, but with no log
                                    // action when the device drops to disconnected.
                                    actionWrite.result = IxrilorResult.TIMEOUT;
                                    actionWrite.device.device.noReplyCount += 1;
                                    if (actionWrite.device.device.noReplyCount > 3)
                                    {
                                        actionWrite.device.device.noReplyCount = 4;
                                        actionWrite.device.device.connected= false;
                                    }  
                                }
                                // The bus timestamp is updated only when the port was open.
                                lastModBusOperationDT = DateTime.Now;
                            }
                        }
                        else if (actionWrite.device.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                        {
                            // As in the TCP poll, the cache is created only when missing.
                            if (actionWrite.device.device.holdingRegisters == null)
                                actionWrite.device.device.holdingRegisters = new ushort[hrCount];
                            try
                            {
                                String ip = actionWrite.device.GetIpModBusTCP();
                                int port = actionWrite.device.GetPortModBusTCP();
                                byte comSlave = actionWrite.device.GetAddressModBusTCP();
                                drvModBusTCP.WriteHoldingRegister(ip, port, comSlave,actionWrite.address, actionWrite.value);

                                // This wait happens even without verify, so every TCP write blocks
                                // the worker until the device's write-processing time has passed.
                                actionWrite.device.ThreadSleepUntilWriteProsecuted(); //Prima della prima lettura di verifica attendi PROSECUTION_TIME 
                                if (actionWrite.verify)
                                {
                                    DateTime now = DateTime.Now;
                                    int retries = 3;
                                    // Verification polls for up to 30 s. Each successful read
                                    // resets the retry budget to 3, so only four consecutive
                                    // exceptions abort with TIMEOUT. If time runs out on
                                    // mismatches, result is left as ERROR.
                                    while (DateTime.Now.Subtract(now).TotalMilliseconds < 30000){
                                        try
                                        {
                                            actionWrite.device.ThreadSleepUntilWriteProsecuted();//Prima della prima lettura attendi PROSECUTION_TIME 
                                            ushort readValue = drvModBusTCP.ReadHoldingRegister(ip, port, comSlave, actionWrite.address);
                                            retries = 3;
                                            if (readValue == actionWrite.value)
                                            {
                                                //Aggiorno array di holging register in caso di match della lettura
                                                if (actionWrite.address < actionWrite.device.device.holdingRegisters.Length)
                                                    actionWrite.device.device.holdingRegisters[actionWrite.address] = readValue;
                                                actionWrite.result = IxrilorResult.SUCCESS;
                                                break;
                                            }
                                            else
                                                actionWrite.result = IxrilorResult.ERROR;

                                            // Pause between mismatching read-backs. Exceptions
                                            // retry immediately after the processing wait.
                                            Thread.Sleep(200);
                                        }
                                        catch (Exception ex)
                                        {
                                            if (retries == 0) { throw ex; }

                                            retries--;
                                        }
                                    }


                                }
                                else
                                {
                                    // Without verify, success means only that the write call
                                    // returned.
                                    actionWrite.result = IxrilorResult.SUCCESS;
                                }


                                actionWrite.device.device.connected = true;
                                actionWrite.device.device.noReplyCount = 0;


                            }
                            catch (Exception)
                            {
                                actionWrite.result = IxrilorResult.TIMEOUT;
                                actionWrite.device.device.noReplyCount += 1;
                                if (actionWrite.device.device.noReplyCount > 3)
                                {
                                    actionWrite.device.device.noReplyCount = 4;
                                    actionWrite.device.device.connected = false;
                                }  
                            }
                        }
                        NordeTiaCfg.AppDevListClose();
                    }
                    //----
                    else if (action is ActionRead)
                    {
                        // Reads carry no counter or connection bookkeeping, so a failed read never
                        // disconnects a device.
                        var actionRead = (ActionRead)action;
                        actionRead.result = IxrilorResult.ERROR;
                        NordeTiaCfg.AppDevListOpen();
                        if (actionRead.device.protocol == NordeTiaCfg.Protocol.ModBusRTU)
                        {
                            // Closed port: the read is skipped, values stays null and result stays
                            // ERROR.
                            if (drvModBusRTU.IsOpen)
                            {
                                try
                                {
                                    long interval = ( (lastModBusOperationDT.Ticks - DateTime.Now.Ticks) / 10000) + maxModBusOperationInterval;
                                    if (interval > 0) Thread.Sleep((int)interval);
                                    actionRead.values = drvModBusRTU.ReadHoldingRegisters(actionRead.device.GetAddressModBusRTU(), actionRead.address, actionRead.count);
									actionRead.result = IxrilorResult.SUCCESS;
                                }
                                catch (Exception)
                                {
                                    actionRead.result = IxrilorResult.TIMEOUT;
                                }
                                lastModBusOperationDT = DateTime.Now;
                            }
                        }
                        else if (actionRead.device.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                        {
                            // TCP reads are not throttled and leave lastModBusOperationDT alone.
                            try
                            {                                
                                String ip = actionRead.device.GetIpModBusTCP();
                                int port = actionRead.device.GetPortModBusTCP();
                                byte comSlave = actionRead.device.GetAddressModBusTCP();
                                actionRead.values = drvModBusTCP.ReadHoldingRegisters(ip, port, comSlave, actionRead.address, actionRead.count);

                                actionRead.result = IxrilorResult.SUCCESS;
                            }
                            catch (Exception)
                            {
                                actionRead.result = IxrilorResult.TIMEOUT;
                            }
                        }
                        NordeTiaCfg.AppDevListClose();
                    }

                    else if (action is ActionCallback)
                    {
                        var actionCallback = (ActionCallback)action;
                        // The sleep blocks the whole worker, delaying every queued action, not
                        // just this callback.
                        if (actionCallback.delay != 0) System.Threading.Thread.Sleep(actionCallback.delay);


                    }

                    //----
                    else if (action is ActionWait)
                    {
                        // The callback runs when the deadline passes or when a high-priority
                        // action interrupts the wait.
                        var actionWait = (ActionWait)action;
                        // Despite its name, this is the time remaining until the deadline. A zero
                        // or negative value skips the wait.
                        TimeSpan elapsed = actionWait.timestamp.Subtract(DateTime.Now);
                        if (elapsed.TotalMilliseconds > 0){
                            
    		                // Blocks only on the high queue, so low and medium work cannot
    		                // interrupt a wait. Anything taken here becomes nextAction and runs on
    		                // the next loop pass.
    		                actionsHigh.TryTake(out nextAction, elapsed);

    		                // On the first interruption, the wait is re-enqueued on the medium
    		                // queue with the same deadline and the flag set, and its callback is
    		                // skipped for now. It resumes after the interrupting action and any
    		                // other high-priority work. A second interruption, or an
    		                // ActionAbortWaits, falls through and completes it.
    		                if (!actionWait.abortOnHighPriorityActionQueued && nextAction != null && !(nextAction is ActionAbortWaits))
    		                {
    						    // A new object is queued. The original instance is never reported
    						    // back.
    						    actionsMedium.Add(new ActionWait(actionWait.callback, actionWait.callcontext, actionWait.timestamp, true));
    						    continue;
    		                }
    					}
                    }

                    //----
                    else if (!(action is ActionAbortWaits))
                    {
                        if (action is ActionSearchDev)
                        {
                            // With retries starting at 0, the first exception sets TIMEOUT and
                            // ends the probe, so exactly one read is attempted. The time bound
                            // only caps that single attempt's loop.
                            var actionSearchDev = (ActionSearchDev)action;

                            if (actionSearchDev.ip != null)
                            {
                                DateTime now = DateTime.Now;
                                int retries = 0;

                                while (DateTime.Now.Subtract(now).TotalMilliseconds < 30000)
                                {
                                    try
                                    {
                                        // Only whether the read succeeds matters. The value read
                                        // is discarded.
                                        drvModBusTCP.ReadHoldingRegister(actionSearchDev.ip, actionSearchDev.port, actionSearchDev.slave, 8);

                                        actionSearchDev.result = IxrilorResult.SUCCESS;

                                        break;
                                    }
                                    catch (Exception)
                                    {
                                        if (retries == 0) { actionSearchDev.result = IxrilorResult.TIMEOUT; break; }

                                        retries--;
                                        continue;

                                    }
                                }
                            }
                            else
                            {
                                // The same single-attempt rule applies on RTU. There is no IsOpen
                                // check here, and it is throttled like the other RTU operations.
                                int retries = 0;
                                while (true)
                                {
                                    try
                                    {
                                        long interval = ((lastModBusOperationDT.Ticks - DateTime.Now.Ticks) / 10000) + maxModBusOperationInterval;
                                        if (interval > 0) Thread.Sleep((int)interval);
                                        drvModBusRTU.ReadHoldingRegister(actionSearchDev.slave, 8);

                                        actionSearchDev.result = IxrilorResult.SUCCESS;

                                        break;
                                    }
                                    catch (Exception)
                                    {
                                        if (retries == 0) { actionSearchDev.result = IxrilorResult.TIMEOUT; break; }

                                        retries--;
                                        continue;
                                    }
                                }
                                // Set once after the probe, whatever the outcome.
                                lastModBusOperationDT = DateTime.Now;
                            }
                        }
                        else if (action is ActionChangeParams)
                        {
                            var actionChangeParams = (ActionChangeParams)action;

							// A null port keeps the driver's current port, which is how the
							// constructor without a port is honoured.
							drvModBusRTU.Change(actionChangeParams.port == null ? drvModBusRTU.Port : actionChangeParams.port, actionChangeParams.baudrate, actionChangeParams.parity, actionChangeParams.stopbits);
							actionChangeParams.result = IxrilorResult.SUCCESS;
						}
                        else if (action is ActionReleaseSerial)
                        {
                            
                            // Later RTU actions then see IsOpen false until a Change reopens the
                            // port.
                            drvModBusRTU.Close();
                            ((ActionReleaseSerial)action).result = IxrilorResult.SUCCESS;
                        }

                    }


                    // Checked after each action has run. If cancellation was requested, the worker
                    // stops before invoking that action's callback.
                    if (bw.CancellationPending) { e.Cancel = true; break; }

                    //----
                    if (action.callback != null && action.callcontext == null) action.callback(action);
                    else if (action.callback != null)
                    {
                        try
                        {
                            // ISynchronizeInvoke.Invoke is synchronous, so the worker waits for
                            // the callback on the target thread. Exceptions there are swallowed,
                            // while exceptions from a callback run directly on the worker end
                            // DoWork and trigger a restart.
                            action.callcontext.Invoke(action.callback, new object[] { action });
                        }
                        catch (Exception){}
                    }
                }
            }
        }



        private static void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }


        /// <summary>
        /// Restarts the dispatch loop only when it ended with an exception. A cancelled or normal
        /// completion leaves it stopped.
        /// </summary>
        private static void bw_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled) return;

            if (e.Error == null) return;

            bw.RunWorkerAsync();

        }

    }




	/// <summary>
	/// Plain record of one parameter-catalog entry, holding exactly the values passed to its
	/// constructor. Nothing in this file reads them.
	/// </summary>
	public class paramscatalog_entry_t{
		
		public string mqttTagOid;
        public Params.par_funct_type_e FunctType;
		public Params.par_area_e Area;
		public ptrGetLabelFunction_t ptrGetLabelFunction;
		public ushort Offset;
		public ushort Divider;
		public string Unit;
		public Params.mqtt_category_bm mqttCategory;
		public Params.par_log_type_bm logType;


		/// <summary>
		/// Produces a display label for a raw parameter value of a given device.
		/// </summary>
		public delegate string ptrGetLabelFunction_t(device_entry_t dev, int Par_Value);

        public paramscatalog_entry_t(string oid, Params.par_funct_type_e funct,Params.par_area_e area, ptrGetLabelFunction_t getLabel, ushort offset, ushort divider, string unit, Params.mqtt_category_bm mqttCategory, Params.par_log_type_bm logType)
        {
			this.mqttTagOid = oid;
            this.FunctType = funct;
			this.Area = area;
			this.ptrGetLabelFunction = getLabel;
			this.Offset = offset;
			this.Divider = divider;
			this.Unit = unit;
			this.mqttCategory = mqttCategory;
			this.logType = logType;
		}

	}


}
