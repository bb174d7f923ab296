/*
 * Imports a saved parameter file into the connected device through a timer-driven state machine
 * that keeps exactly one device action outstanding at a time. The constructor checks the file
 * against the device and its current mode and refuses to start on a mismatch. Initialize, and
 * later stages 3 and 4, set skip flags for parameters the device does not use. tmr_Tick calls
 * Run_h repeatedly, and Run_h moves through numbered stages: prerequisite writes, a poll, an
 * ordered pass over battery voltages and thresholds, a generic copy of every other differing
 * register, then a save. The callbacks wrCb and pollCb either advance the stage or count a retry,
 * then signal the completed event that Run_h waits on. Repeated failures divert to a
 * factory-restore-and-save path, and the final stage reports the outcome and closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmImporting : Form
    {
        /// <summary>
        /// Each flag marks a stage that Run_h passes over without talking to the device. A flag is
        /// set when the device does not use the matching parameter, or, for saving, when the device
        /// needs no explicit save. Flags are only ever added during an import, never cleared.
        /// </summary>
        [Flags]
        private enum skipstep_e
        {
            SKIPSTEP_PWRSUPFUNC_ENABLED     = (1 << 0),
            SKIPSTEP_POWERSUPPLY_FUNCTION   = (1 << 1),
            SKIPSTEP_BATTERY_TYPE           = (1 << 2),
            SKIPSTEP_END_OF_DISCHARGE       = (1 << 3),
            SKIPSTEP_RETURN_BULK_VOLTAGE    = (1 << 4),
            SKIPSTEP_FLOAT_VOLTAGE          = (1 << 5),
            SKIPSTEP_ABSORPTION_VOLTAGE     = (1 << 6),
            SKIPSTEP_LOW_BATTERY_THRESHOLD  = (1 << 7),
            SKIPSTEP_BULK_VOLTAGE           = (1 << 8),
            SKIPSTEP_BATT_STAT_RESET        = (1 << 9),
            SKIPSTEP_FACTORY_SETTINGS       = (1 << 10),
            SKIPSTEP_SAVE_NVM               = (1 << 11),
            SKIPSTEP_BACKUP_INHIBIT         = (1 << 12),
            SKIPSTEP_HIGH_AC_V_ALARM_THRESH = (1 << 13),
            SKIPSTEP_TIME_BUFFERING         = (1 << 14),
            SKIPSTEP_TURN_OFF_SOC           = (1 << 15),
            SKIPSTEP_LOW_SOC_ALARM_THRESHOLD = (1 << 16),
        }

        /// <summary>
        /// Parsed contents of the file being imported; every COPY stage and the stage 5 comparisons
        /// look values up here by catalog index.
        /// </summary>
        private ExportedParams ep;
        private NordeTiaCfg.Device dev;
        /// <summary>
        /// Set just before the dialog closes itself, so that FormClosing does not ask the user to
        /// confirm an abort.
        /// </summary>
        private bool writingCompleted = false;
        /// <summary>
        /// Number of consecutive failures allowed on one stage. retry is reset to zero on every
        /// successful callback, so the limit applies per stage, not in total.
        /// </summary>
        private const byte UISTATE_CLONING_MAX_RETRIES = 5;
        /// <summary>
        /// Current stage of Run_h. Stages 0 to 17 are the fixed ordered stages, followed by the
        /// named constants below. A stage advances only when its callback reports success or when
        /// the stage is skipped.
        /// </summary>
        private byte step = 0;
        private byte retry;
        /// <summary>
        /// Index into hrToClone of the next register to copy during stage 18; wrCb increments this
        /// instead of step while in that stage.
        /// </summary>
        private byte hrCurrent;
        /// <summary>
        /// Configuration limits read in stage 5; stages 10 to 13 write these temporary values
        /// before stages 14 to 17 copy the file values.
        /// </summary>
        private ushort minEODV;
        private ushort minRBV;
        private ushort minFV;
        private ushort minAV;
        private ushort maxHVT;
        private skipstep_e skipstep;
        /// <summary>
        /// Upper bound on how many entries stage 18 walks, taken from the device's property table.
        /// </summary>
        private byte hrTotal;
        /// <summary>
        /// Progress bar maximum. It is set in Initialize, then replaced in stage 5 by the number of
        /// listed registers plus UISTATE_CLONING_END_STEP, so step plus hrCurrent reaches it at the
        /// end.
        /// </summary>
        private ushort hrCount;

        /// <summary>
        /// Holding register numbers that stage 5 found different from the file, terminated by
        /// UISTATE_CLONING_INVALID_HR.
        /// </summary>
        private ushort[] hrToClone = new ushort[124];
        private const ushort UISTATE_CLONING_INVALID_HR = 0xffff;

        /// <summary>
        /// Named stages after the fixed ones: 18 copies the listed registers, 19 saves and 20 ends
        /// successfully. 21 restores factory values, 22 saves them and 23 ends as aborted; 255 ends
        /// as failed.
        /// </summary>
        private const byte UISTATE_CLONING_BATT_STEP = 6;
        private const byte UISTATE_CLONING_REGS_STEP = 18;
        private const byte UISTATE_CLONING_SAVE1_STEP = 19;
        private const byte UISTATE_CLONING_END_STEP = 20;
        private const byte UISTATE_CLONING_ABORT_STEP = 21;
        private const byte UISTATE_CLONING_SAVE2_STEP = 22;
        private const byte UISTATE_CLONING_ABORTED_STEP = 23;
        private const byte UISTATE_CLONING_FAILED_STEP = 255;
        /// <summary>
        /// Milliseconds of wait queued after each write or command; COPY queues half of this.
        /// </summary>
        private const int UISTATE_CLONING_WAIT_BETWEEN_ACTIONS = 10000;
        /// <summary>
        /// Ordering decisions made in stage 5 and used in stages 5, 7, 8 and 9. Being static, they
        /// are shared by every instance of the dialog.
        /// </summary>
        private static bool eod_first = false;
        private static bool eod2_first = false;
        /// <summary>
        /// Time the battery statistics reset was sent in stage 6. If that stage is skipped, this
        /// stays at its default value far in the past, so stage 18 does not wait.
        /// </summary>
        private DateTime cloningBattResetDt;

        /// <summary>
        /// Signals that no action is outstanding. It is created signalled so the first tick runs,
        /// and WaitOne in Run_h consumes the signal. Each callback, each skipped stage and the end
        /// of the import set it again.
        /// </summary>
        private System.Threading.AutoResetEvent completed;

        public FrmImporting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Validates everything before any write and throws with a user-facing message when the
        /// file does not match or the device is not ready, so the caller must expect construction
        /// itself to fail. A file from a different but compatible device is accepted only after the
        /// user confirms with OK.
        /// </summary>
        public FrmImporting(NordeTiaCfg.Device dev, string filename)
        {
            InitializeComponent();
            this.dev = dev;
            completed = new System.Threading.AutoResetEvent(true);

            ep = new ExportedParams(filename);
            if (!ep.IsOfIdenticalType(dev))
            {
                if (!ep.IsCompatible(dev.device))
                    throw new Exception("The parameters are not compatible with the device. Check if the device from which the settings were exported is of the same type as the one selected for importing and has the same firmware version, table revision, nominal output voltage and selected battery chemistry.");
                else if (MessageBox.Show(Params.lang[202], "Different device type found", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    throw new Exception("Process aborted by the user");
            }
            // Refuses to import when bit value 2 of that alarm register is clear and the power
            // supply function is off. With the function on, this check passes and the user is
            // asked for confirmation below instead.
            if ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(dev.device) & 2) == 0 &&
                !Params.PWD_IsPowerSupplyFunctionEnabled(this.dev.device))
                throw new Exception("Battery must be disconnected from the device before importing parameters on it");
            if (!Params.PWD_IsConfigurationEnabled(this.dev.device))
                throw new Exception("The device must be in configuration mode in order to import parameters on it");
            if (Params.PWD_IsPowerSupplyFunctionEnabled(this.dev.device))
            {
                if (MessageBox.Show(
                        "The device has power supply function enabled!" + System.Environment.NewLine +
                        "Cloning settings when power supply function is" + System.Environment.NewLine +
                        "enabled can be dangerous and cause temporary" + System.Environment.NewLine +
                        "glitches on the battery terminals." + System.Environment.NewLine +
                        "Are you sure to continue?", "Power supply function enabled",
                        MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.Cancel)
                    throw new Exception("Process aborted by the user");
            }

            // Shows the progress area and pumps the message queue so it paints before Initialize
            // runs and the timer starts the state machine.
            lblInformation.Text = "Initializing...";
            lblInformation.Visible = true;
            pb.Value = 0;
            pb.Visible = true;
            System.Windows.Forms.Application.DoEvents();

            this.Initialize();

            this.tmr.Enabled = true;
        }
        /// <summary>
        /// Sets the skip flags that can be decided up front from whether the device uses each
        /// prerequisite parameter, and caches the register count; the remaining flags are decided
        /// in stages 3 and 4. Always returns true, since ret is cleared before it is negated.
        /// </summary>
        public bool Initialize()
        {
            bool ret = true;

            PropTable.paramsvalueprop_entry_t[] propTableArray = dev.device.propTable.Items;
            device_entry_t d = dev.device;

            hrCount = 49;
            ret = false;

            if ((bool)propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_POWER_SUPPLY_FUNC_ENABLED].Used.Invoke(d, (byte)Params.par_supercatalog_indexes_e.SCAT_POWER_SUPPLY_FUNC_ENABLED) == false)
                skipstep |= skipstep_e.SKIPSTEP_PWRSUPFUNC_ENABLED;
            if ((bool)propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_POWER_SUPPLY_FUNC_CONF].Used.Invoke(d, (byte)Params.par_supercatalog_indexes_e.SCAT_POWER_SUPPLY_FUNC_CONF) == false)
                skipstep |= skipstep_e.SKIPSTEP_POWERSUPPLY_FUNCTION;
            if ((bool)propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF].Used.Invoke(d, (byte)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF) == false)
                skipstep |= skipstep_e.SKIPSTEP_BATTERY_TYPE;
            if ((bool)propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_BACKUP_INHIBITED].Used.Invoke(d, (byte)Params.par_supercatalog_indexes_e.SCAT_BACKUP_INHIBITED) == false)
                skipstep |= skipstep_e.SKIPSTEP_BACKUP_INHIBIT;

            // Caps stage 18 at the number of holding registers the device's table declares.
            hrTotal = (byte)d.propTable.HrCount;

            return !ret;
        }

        /// <summary>
        /// Queues a command write followed by a full wait. It differs from WRITE only in passing
        /// false as the last ActionWrite argument. Used for the battery statistics reset, saving to
        /// flash and restoring factory values; wrCb advances the stage on success.
        /// </summary>
        public void UISTATE_CLONING_ACT(PwdHoldingRegs_defs.pwd_holding_registers_e hrnum, ushort value)
        {
            Comm.Do(new Comm.ActionWrite(dev, (ushort)hrnum, value, new Comm.Action.Callback_t(wrCb), this, false), true);
            Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(UISTATE_CLONING_WAIT_BETWEEN_ACTIONS), true), false);
        }

        /// <summary>
        /// Queues a write of a value computed by Run_h rather than taken from the file, followed by
        /// a full wait.
        /// </summary>
        public void UISTATE_CLONING_WRITE(PwdHoldingRegs_defs.pwd_holding_registers_e hrnum, ushort value)
        {
            Comm.Do(new Comm.ActionWrite(this.dev, (ushort)hrnum, value, new Comm.Action.Callback_t(this.wrCb), this, true), true);
            Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(UISTATE_CLONING_WAIT_BETWEEN_ACTIONS), true), false);
        }

        /// <summary>
        /// Finds the file parameter whose catalog entry maps to hrnum on this device, writes its
        /// stored value, then queues a half-length wait. Parameters the device lacks map to an
        /// index past the table and are passed over. Throws when no file parameter maps to hrnum,
        /// which stops the import with that message.
        /// </summary>
        public void UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e hrnum)
        {
            foreach (ExportedParams.Parameter p in ep.parameters)
            {
                int index = Params.ParamCatalog2ParamTable((int)p.scat, dev.device);
                if (index < dev.device.propTable.Items.Length &&
                    (byte)hrnum == dev.device.propTable.Items[index].HRNumber)
                {
                    Comm.Do(new Comm.ActionWrite(this.dev, (ushort)hrnum, p.value, new Comm.Action.Callback_t(this.wrCb), this, true), true);
                    Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(UISTATE_CLONING_WAIT_BETWEEN_ACTIONS / 2), true), false); // wait half the standard time
                    return;
                }
            }

            throw new Exception("Parameter missing in file");
        }

        /// <summary>
        /// Returns a parameter's lower limit for the device's present configuration when the table
        /// supplies a configuration-dependent function; otherwise returns the fixed table minimum.
        /// Throws for a parameter the device does not support.
        /// </summary>
        public ushort UISTATE_CLONING_GETMIN(Params.par_supercatalog_indexes_e scatIndex)
        {
            int pIndex = Params.ParamCatalog2ParamTable(scatIndex, dev.device);
            if (pIndex >= dev.device.propTable.Items.Length)
                throw new Exception("Invalid parameter");

            if (dev.device.propTable.Items[pIndex].ptrGetConfigDependentValueFunc != null)
                return dev.device.propTable.Items[pIndex].ptrGetConfigDependentValueFunc((device_entry_t)dev.device, PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE);
            else
                return dev.device.propTable.Items[pIndex].Min;
        }

        /// <summary>
        /// Same lookup as GETMIN, returning the upper limit instead.
        /// </summary>
        public ushort UISTATE_CLONING_GETMAX(Params.par_supercatalog_indexes_e scatIndex)
        {
            int pIndex = Params.ParamCatalog2ParamTable(scatIndex, dev.device);
            if (pIndex >= dev.device.propTable.Items.Length)
                throw new Exception("Invalid parameter");

            if (dev.device.propTable.Items[pIndex].ptrGetConfigDependentValueFunc != null)
                return dev.device.propTable.Items[pIndex].ptrGetConfigDependentValueFunc((device_entry_t)dev.device, PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE);
            else
                return dev.device.propTable.Items[pIndex].Max;
        }

        /// <summary>
        /// Runs one tick of the import. It first handles exhausted retries, then returns at once
        /// while an action is still outstanding. Otherwise it starts the action for the current
        /// stage, then either finishes the dialog or updates the progress bar. Returns true only
        /// once the dialog has closed, which tells tmr_Tick to stop.
        /// </summary>
        public bool Run_h()
        {
            // After five consecutive failures the import diverts to restoring factory values. If
            // the factory restore or its save is what failed, it ends as failed instead of
            // looping. retry is cleared so the new stage gets its own five attempts.
            if (retry >= UISTATE_CLONING_MAX_RETRIES)
            {
                if (step == UISTATE_CLONING_ABORT_STEP || step == UISTATE_CLONING_SAVE2_STEP)
                    step = UISTATE_CLONING_FAILED_STEP;
                else
                    step = UISTATE_CLONING_ABORT_STEP;
                retry = 0;
            }

            // A zero timeout makes this a non-blocking check. The signal is consumed, so only one
            // action is started per completed one.
            if (completed.WaitOne(0) == false)
                return false;

            switch (step)
            {
                // Stages 0 to 2 set prerequisites: the power supply function is written to 0, then
                // battery type and backup inhibit are copied from the file.
                case 0:
                    lblInformation.Text = "Setting pre-requisites...";
                    if ((skipstep & skipstep_e.SKIPSTEP_POWERSUPPLY_FUNCTION) == 0)
                        UISTATE_CLONING_WRITE(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_POWERSUPPLY_FUNCTION, 0);
                    else
                    {
                        // A skipped stage advances and sets the event itself, since no callback
                        // will, so the next tick runs the next stage; the same pattern repeats in
                        // every stage below.
                        step++;
                        completed.Set();
                    }
                    break;
                case 1:
                    if ((skipstep & skipstep_e.SKIPSTEP_BATTERY_TYPE) == 0)
                        UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_BATTERY_TYPE);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 2:
                    if ((skipstep & skipstep_e.SKIPSTEP_BACKUP_INHIBIT) == 0)
                        UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_BACKUP_INHIBIT);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 3:
                    {
                        var propTableArray = dev.device.propTable.Items;
                        device_entry_t d = dev.device;

                        // This skip flag is decided here, after stages 0 to 2 have been written,
                        // rather than in Initialize.
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING) == false)
                            skipstep |= skipstep_e.SKIPSTEP_TIME_BUFFERING;
                        if ((skipstep & skipstep_e.SKIPSTEP_TIME_BUFFERING) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_TIME_BUFFERING);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                        break;
                    }
                case 4:
                    {
                        var propTableArray = dev.device.propTable.Items;
                        device_entry_t d = dev.device;

                        // Decides the skip flags for every remaining battery, alarm, reset,
                        // factory and save stage. Saving is skipped also when the device does not
                        // need an explicit save.
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH) == false)
                            skipstep |= skipstep_e.SKIPSTEP_LOW_BATTERY_THRESHOLD;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_END_OF_DISCHARGE_VOLTAGE].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_END_OF_DISCHARGE_VOLTAGE) == false)
                            skipstep |= skipstep_e.SKIPSTEP_END_OF_DISCHARGE;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_VOLTAGE].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_VOLTAGE) == false)
                            skipstep |= skipstep_e.SKIPSTEP_RETURN_BULK_VOLTAGE;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_FLOAT_VOLTAGE].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_FLOAT_VOLTAGE) == false)
                            skipstep |= skipstep_e.SKIPSTEP_FLOAT_VOLTAGE;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_ABSORPTION_VOLTAGE].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_ABSORPTION_VOLTAGE) == false)
                            skipstep |= skipstep_e.SKIPSTEP_ABSORPTION_VOLTAGE;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_BULK_VOLTAGE].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_BULK_VOLTAGE) == false)
                            skipstep |= skipstep_e.SKIPSTEP_BULK_VOLTAGE;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_TURN_OFF_SOC].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_TURN_OFF_SOC) == false)
                            skipstep |= skipstep_e.SKIPSTEP_TURN_OFF_SOC;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_LOW_SOC_ALARM_THRESHOLD].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_LOW_SOC_ALARM_THRESHOLD) == false)
                            skipstep |= skipstep_e.SKIPSTEP_LOW_SOC_ALARM_THRESHOLD;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_HIGH_AC_V_ALARM_THRESH].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_HIGH_AC_V_ALARM_THRESH) == false)
                            skipstep |= skipstep_e.SKIPSTEP_HIGH_AC_V_ALARM_THRESH;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_RESET_INTERNAL_BATT_MODEL].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_RESET_INTERNAL_BATT_MODEL) == false)
                            skipstep |= skipstep_e.SKIPSTEP_BATT_STAT_RESET;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_FACTORY_SETTINGS].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_FACTORY_SETTINGS) == false)
                            skipstep |= skipstep_e.SKIPSTEP_FACTORY_SETTINGS;
                        if (propTableArray[(int)Params.par_supercatalog_indexes_e.SCAT_SAVE_TO_FLASH].Used(d, (byte)Params.par_supercatalog_indexes_e.SCAT_SAVE_TO_FLASH) == false ||
                            Params.PWD_NeedsExternalSaving(d) == false)
                            skipstep |= skipstep_e.SKIPSTEP_SAVE_NVM;

                        // Polls the device and waits; pollCb advances to stage 5, which then reads
                        // dev.device.holdingRegisters as the current values.
                        Comm.Do(new Comm.ActionPoll(dev, new Comm.Action.Callback_t(pollCb), null), true);
                        Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(UISTATE_CLONING_WAIT_BETWEEN_ACTIONS), true), false);
                        break;
                    }
                case 5:
                    {
                        var propTableArray = dev.device.propTable.Items;
                        device_entry_t d = dev.device;

                        // Reads limits for the current configuration. A skipped parameter leaves
                        // its field at its previous value, which is zero on a fresh dialog.
                        if ((skipstep & skipstep_e.SKIPSTEP_END_OF_DISCHARGE) == 0)
                            minEODV = UISTATE_CLONING_GETMIN(Params.par_supercatalog_indexes_e.SCAT_END_OF_DISCHARGE_VOLTAGE);
                        if ((skipstep & skipstep_e.SKIPSTEP_RETURN_BULK_VOLTAGE) == 0)
                            minRBV = UISTATE_CLONING_GETMIN(Params.par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_VOLTAGE);
                        if ((skipstep & skipstep_e.SKIPSTEP_FLOAT_VOLTAGE) == 0)
                            minFV = UISTATE_CLONING_GETMIN(Params.par_supercatalog_indexes_e.SCAT_FLOAT_VOLTAGE);
                        if ((skipstep & skipstep_e.SKIPSTEP_ABSORPTION_VOLTAGE) == 0)
                            minAV = UISTATE_CLONING_GETMIN(Params.par_supercatalog_indexes_e.SCAT_ABSORPTION_VOLTAGE);
                        if ((skipstep & skipstep_e.SKIPSTEP_HIGH_AC_V_ALARM_THRESH) == 0)
                            maxHVT = UISTATE_CLONING_GETMAX(Params.par_supercatalog_indexes_e.SCAT_HIGH_AC_V_ALARM_THRESH);

                        // Builds the stage 18 list. It leaves out parameters the device lacks or
                        // cannot write, those with a set function, those handled by their own
                        // stages, those without a register and those not in use. A register is
                        // listed when its device value differs from the file.
                        hrCount = 0;
                        hrCurrent = 0;
                        for (ushort i = 0; i < 204; i++)
                        {
                            ushort CurParam = Params.ParamCatalog2ParamTable(i, dev.device);
                            if (CurParam >= propTableArray.Length)
                                continue; // the parameter is not supported by the device

                            PropTable.params_management_t mgmnt = propTableArray[CurParam].ptrParamManagement; // get this param's management struct
                            if (Params.IsParameterWriteable(d, (byte)i) == false)
                                continue; // this parameter can't be changed, so we do not need a special case

                            if (mgmnt != null && mgmnt.SetParameterValueFunction != null)
                                continue; // if there is a function the GUI will guaranteedly already account for ths value

                            switch (i)
                            {
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_END_OF_DISCHARGE_VOLTAGE:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_BULK_VOLTAGE:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_ABSORPTION_VOLTAGE:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_FLOAT_VOLTAGE:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_VOLTAGE:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_BACKUP_INHIBITED:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_TURN_OFF_SOC:
                                case (ushort)Params.par_supercatalog_indexes_e.SCAT_LOW_SOC_ALARM_THRESHOLD:
                                    continue; // share actions with other parameters
                                default:
                                    break;
                            }

                            byte hrnum = propTableArray[CurParam].HRNumber;
                            if (hrnum == 0xff)
                                continue;

                            ushort currentValue = dev.device.holdingRegisters[hrnum];
                            // When the file has no entry for this parameter, the comparison is
                            // made against 0x7ffd instead.
                            ushort importedValue = 0x7ffd;

                            foreach (ExportedParams.Parameter p in ep.parameters)
                            {
                                if (p.scat == (ushort)i)
                                {
                                    importedValue = p.value;
                                    break;
                                }
                            }

                            if ((bool)propTableArray[CurParam].Used(d, (byte)i) == false)
                                continue;

                            // The high AC voltage threshold is also listed when it differs from
                            // maxHVT, because stage 13 sets it to that maximum and only stage 18
                            // puts the file value back. Example: device 250, file 250, max 270
                            // gives a listed register, so stage 18 restores 250 after stage 13
                            // wrote 270.
                            if (currentValue != importedValue || (i == (int)Params.par_supercatalog_indexes_e.SCAT_HIGH_AC_V_ALARM_THRESH && currentValue != maxHVT))
                            {
                                hrToClone[hrCount] = hrnum;
                                hrCount++;
                            }
                        }
                        // Terminates the list so stage 18 stops after the last entry. hrCount then
                        // becomes the list length plus 20, so with 7 listed registers the progress
                        // maximum is 27.
                        hrToClone[hrCount] = UISTATE_CLONING_INVALID_HR;
                        hrCount += UISTATE_CLONING_END_STEP;

                        ushort eodv = dev.device.holdingRegisters[(ushort)PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_END_OF_DISCH_VOLTAGE];
                        ushort n_eodv = 0x7ffd;
                        foreach (ExportedParams.Parameter p in ep.parameters)
                        {
                            if (p.scat == (ushort)Params.par_supercatalog_indexes_e.SCAT_END_OF_DISCHARGE_VOLTAGE)
                            {
                                n_eodv = p.value;
                                break;
                            }
                        }
                        // When the file lowers the end-of-discharge voltage, that voltage is
                        // written here and the low battery threshold follows in stage 7. When the
                        // file raises or keeps it, the threshold goes first and the voltage
                        // follows. Example: device 420 and file 400 sets eod_first, so the voltage
                        // is written first.
                        eod_first = (n_eodv < eodv);

                        ushort eodv2 = dev.device.holdingRegisters[(ushort)PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_TURN_OFF_SOC];
                        ushort n_eodv2 = 0x7ffd;
                        foreach (ExportedParams.Parameter p in ep.parameters)
                        {
                            if (p.scat == (ushort)Params.par_supercatalog_indexes_e.SCAT_TURN_OFF_SOC)
                            {
                                n_eodv2 = p.value;
                                break;
                            }
                        }
                        // Same ordering rule for turn-off state of charge and the low SOC alarm
                        // threshold in stages 8 and 9: a lower file value is written first.
                        eod2_first = (n_eodv2 < eodv2);

                        if (eod_first)
                        {
                            if ((skipstep & skipstep_e.SKIPSTEP_END_OF_DISCHARGE) == 0)
                                UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_END_OF_DISCH_VOLTAGE);
                            else
                            {
                                step++;
                                completed.Set();
                            }
                        }
                        else
                        {
                            if ((skipstep & skipstep_e.SKIPSTEP_LOW_BATTERY_THRESHOLD) == 0)
                                UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_LOWBATT_THRESH);
                            else
                            {
                                step++;
                                completed.Set();
                            }
                        }
                    }
                    break;
                case 6:
                    // Stage 6 issues the battery statistics reset as a command and records when it
                    // was sent.
                    if ((skipstep & skipstep_e.SKIPSTEP_BATT_STAT_RESET) == 0)
                    {
                        UISTATE_CLONING_ACT(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_BATTERY_STAT_RESET, 1);

                        // Workaround issue: At least certain TS20 device require some amount of time to finish before moving on
                        cloningBattResetDt = DateTime.Now;
                    }
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 7:
                    // Stage 7 writes whichever member of the end-of-discharge pair stage 5 did
                    // not.
                    if (eod_first)
                    {
                        if ((skipstep & skipstep_e.SKIPSTEP_LOW_BATTERY_THRESHOLD) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_LOWBATT_THRESH);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                    }
                    else
                    {
                        if ((skipstep & skipstep_e.SKIPSTEP_END_OF_DISCHARGE) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_END_OF_DISCH_VOLTAGE);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                    }
                    break;
                case 8:
                    // Stages 8 and 9 write turn-off SOC and the low SOC alarm threshold in the
                    // order chosen in stage 5.
                    if (eod2_first)
                    {
                        if ((skipstep & skipstep_e.SKIPSTEP_TURN_OFF_SOC) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_TURN_OFF_SOC);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                    }
                    else
                    {
                        if ((skipstep & skipstep_e.SKIPSTEP_LOW_SOC_ALARM_THRESHOLD) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_BATTERY_LOW_THRESHOLD);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                    }
                    break;
                case 9:
                    if (eod2_first)
                    {
                        if ((skipstep & skipstep_e.SKIPSTEP_LOW_SOC_ALARM_THRESHOLD) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_BATTERY_LOW_THRESHOLD);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                    }
                    else
                    {
                        if ((skipstep & skipstep_e.SKIPSTEP_TURN_OFF_SOC) == 0)
                            UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_TURN_OFF_SOC);
                        else
                        {
                            step++;
                            completed.Set();
                        }
                    }
                    break;
                case 10:
                    // Stages 10 to 13 push return-to-bulk, float and absorption voltages to their
                    // configuration minimums and the high AC threshold to its maximum. Stages 14
                    // to 17 then copy bulk, absorption, float and return-to-bulk from the file.
                    if ((skipstep & skipstep_e.SKIPSTEP_RETURN_BULK_VOLTAGE) == 0)
                        UISTATE_CLONING_WRITE(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_RETURN_BULK_VOLTAGE, minRBV);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 11: // Float voltages are not copied as is, as the divergence should be limited
                    if ((skipstep & skipstep_e.SKIPSTEP_FLOAT_VOLTAGE) == 0)
                    {
                        // Float is written above the end-of-discharge minimum: with minEODV 400
                        // and minFV 380, float is written as 401.
                        if ((skipstep & skipstep_e.SKIPSTEP_END_OF_DISCHARGE) == 0 &&
                             minFV <= minEODV)
                            minFV = (ushort)(minEODV + 1);

                        UISTATE_CLONING_WRITE(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_FLOAT_VOLTAGE, minFV);
                    }
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 12:
                    if ((skipstep & skipstep_e.SKIPSTEP_ABSORPTION_VOLTAGE) == 0)
                    {
                        // Absorption is raised to at least the float value just written: with
                        // minFV 401 and minAV 390, absorption is written as 401.
                        if ((skipstep & skipstep_e.SKIPSTEP_FLOAT_VOLTAGE) == 0 &&
                             minAV < minFV)
                            minAV = minFV;

                        UISTATE_CLONING_WRITE(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_ABSORPTION_VOLTAGE, minAV);
                    }
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 13:
                    if ((skipstep & skipstep_e.SKIPSTEP_HIGH_AC_V_ALARM_THRESH) == 0)
                        UISTATE_CLONING_WRITE(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_VAC_HIGH_THRESHOLD, maxHVT);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 14:
                    if ((skipstep & skipstep_e.SKIPSTEP_BULK_VOLTAGE) == 0)
                        UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_BULK_VOLTAGE);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 15:
                    if ((skipstep & skipstep_e.SKIPSTEP_ABSORPTION_VOLTAGE) == 0)
                        UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_ABSORPTION_VOLTAGE);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 16:
                    if ((skipstep & skipstep_e.SKIPSTEP_FLOAT_VOLTAGE) == 0)
                        UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_FLOAT_VOLTAGE);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case 17:
                    if ((skipstep & skipstep_e.SKIPSTEP_RETURN_BULK_VOLTAGE) == 0)
                        UISTATE_CLONING_COPY(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_RETURN_BULK_VOLTAGE);
                    else
                    {
                        step++;
                        completed.Set();
                    }
                    break;
                case UISTATE_CLONING_REGS_STEP:
                    lblInformation.Text = "Writing parameters...";

                    // Complete any pending wait on LCM before proceeding (some device have min delay from LCM write)
                    {
                        // Holds this stage until 3000 ms have passed since the reset in stage 6;
                        // with 1200 ms elapsed it sleeps 1800 ms. The check runs on every tick of
                        // this stage, but only the first can still fall inside the window.
                        var battResetDelta = DateTime.Now.Subtract(cloningBattResetDt).TotalMilliseconds;
                        var minBattResetDelta = 2990;

                        if (battResetDelta < minBattResetDelta)
                        {
                            System.Threading.Thread.Sleep((int)((minBattResetDelta + 10) - battResetDelta));
                        }
                    }

                    // The stage ends at the sentinel or after hrTotal entries. Each successful
                    // copy increments hrCurrent through wrCb while step stays at 18.
                    if (hrCurrent == hrTotal ||
                        hrToClone[hrCurrent] == UISTATE_CLONING_INVALID_HR)
                    {
                        step++;
                        completed.Set();
                    }
                    else
                        UISTATE_CLONING_COPY((PwdHoldingRegs_defs.pwd_holding_registers_e)hrToClone[hrCurrent]);
                    break;
                case UISTATE_CLONING_SAVE1_STEP:
                    lblInformation.Text = "Completing...";
                    // Saves to flash. When saving is skipped, step moves to 20 without setting the
                    // event, and the end check below completes the dialog in this same call.
                    if ((skipstep & skipstep_e.SKIPSTEP_SAVE_NVM) == 0)
                        UISTATE_CLONING_ACT(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_SAVE_TO_FLASH, 0x1);
                    else
                        step++;
                    break;
            }

            // Abort path, reached only from the retry check: restore factory values, then save
            // them in stage 22. Each skip falls through to the next check in this same call, so
            // with both skipped the dialog ends as aborted at once.
            if (step == UISTATE_CLONING_ABORT_STEP)
            {
                if ((skipstep & skipstep_e.SKIPSTEP_FACTORY_SETTINGS) == 0)
                    UISTATE_CLONING_ACT(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_FACTORY_SETTINGS, 0x1);
                else
                    step++;
            }
            if (step == UISTATE_CLONING_SAVE2_STEP)
            {
                if ((skipstep & skipstep_e.SKIPSTEP_SAVE_NVM) == 0)
                    UISTATE_CLONING_ACT(PwdHoldingRegs_defs.pwd_holding_registers_e.PWD_HOLDING_REG_SAVE_TO_FLASH, 0x1);
                else
                    step++;
            }
            // Every terminal stage sets the event, shows the message for its outcome and closes
            // with OK. writingCompleted is set before Close so that FormClosing skips its
            // confirmation.
            if (step == UISTATE_CLONING_END_STEP ||
                step == UISTATE_CLONING_ABORTED_STEP ||
                step == UISTATE_CLONING_FAILED_STEP)
            {
                completed.Set();
                lblInformation.Text = "Done!";
                pb.Visible = false;
                if (step == UISTATE_CLONING_END_STEP)
                    MessageBox.Show(this, Params.lang[224]);
                else if (step == UISTATE_CLONING_ABORTED_STEP)
                    MessageBox.Show(this, Params.lang[223]);
                else
                    MessageBox.Show(this, Params.lang[222]);

                this.writingCompleted = true;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
                return true;
            }
            else
            {
                // Progress is the stage number plus the registers copied so far, clamped to the
                // maximum. Example: stage 18 with 3 of 7 registers copied shows 21 of 27.
                UInt32 newValue = (UInt32)step + hrCurrent;
                if (newValue < hrCount)
                {
                    pb.Maximum = hrCount;
                    pb.Value = (int)newValue;
                }
                else
                {
                    pb.Value = pb.Maximum;
                }
            }

            return false;
        }

        /// <summary>
        /// Completion handler for every write. Success clears retry and advances hrCurrent in stage
        /// 18, or step elsewhere. Failure only counts a retry, so the same stage is reissued on the
        /// next tick. Either way the event is set so Run_h continues.
        /// </summary>
        private void wrCb(Comm.Action action)
        {
            if (((Comm.ActionWrite)action).result == IxrilorResult.SUCCESS)
            {
                retry = 0;
                if (step == UISTATE_CLONING_REGS_STEP)
                    hrCurrent++;
                else
                    step++;
            }
            else
                retry++;

            completed.Set();
        }

        /// <summary>
        /// Same handling for the poll issued in stage 4, which moves step from 4 to 5 on success.
        /// </summary>
        private void pollCb(Comm.Action action)
        {
            if (((Comm.ActionPoll)action).result == IxrilorResult.SUCCESS)
            {
                retry = 0;
                if (step == UISTATE_CLONING_REGS_STEP)
                    hrCurrent++;
                else
                    step++;
            }
            else
                retry++;

            completed.Set();
        }

        /// <summary>
        /// Disables the timer while Run_h runs so ticks cannot overlap, pumps pending messages, and
        /// re-enables the timer only while the import is still running.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e)
        {
            tmr.Enabled = false;
            System.Windows.Forms.Application.DoEvents();

            if (Run_h() == false)
                tmr.Enabled = true;
        }

        /// <summary>
        /// Closing before the import finishes needs confirmation, since the device may be left
        /// partly written. On confirmation an immediate wait action is queued; otherwise the close
        /// is cancelled and the timer keeps driving the import.
        /// </summary>
        private void FrmImporting_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.writingCompleted ||
                MessageBox.Show("If you cancel the operation some parameters will have new values and other will keep the old one. Sure to abort?", "Abort", MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
            {
                Comm.Do(new Comm.ActionWait(null, null, DateTime.Now, false), false);
            }
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Goes through FormClosing, so the user is asked to confirm unless the import has already
        /// completed.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
