/*
 * Holds a device's per-parameter metadata table and the static callbacks its rows point to. Each
 * paramsvalueprop_entry_t in Items gives a Used predicate, fixed or config-dependent
 * Default/Min/Max/AdjStep, a holding-register number and a shared params_management_t bundle of
 * delegates. A caller reads a value through the bundle's getter, steps it with Increase/Decrease,
 * asks SelectedValueAllowed for a reason byte, and turns that byte into text with the same
 * bundle's MsgValueWritingStatus, because reason bytes overlap between families. The F.SCALING
 * functions derive ranges from battery type, output voltage, product and table revision, and the
 * GetLabel functions render raw register values as text.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace MibeNia
{
    /// <summary>
    /// [PropertyTable]
    /// The prop table represents all metadata associated to the parameters.
    /// The basic information is a 1bit-RW flag that shows if the parameter is used or not by the device.
    /// This data can rely on the table revision or the hardware revision.
    /// Also it contains informations such as the label requested to display it, the associated holding register number, min/max range or action to do after changing parameter or during quit...
    /// Note: the [Zero] value is not listed in this file because the value displayed during the hardware/firmware revision is (100 or older) was sometimes without data type specified.
    /// </summary>
    public class PropTable
    {
        // ------------------------- Specific add-ons in each prop table item cell -------------------------                 
        public delegate void ptrActionAfterParameterChangeFunction_t(device_entry_t pDev, ushort Value);

        /// <summary>
        /// Fills a devlog_t with values read from the device. PWD_Logged250from41007 is the one
        /// implementation in this class, and it is reached through CBI280W_HR_RIntManagement.
        /// </summary>
        public delegate void ptrDumpParameterLog_t(device_entry_t pDev, devlog_t log);

        /// <summary>
        /// Renders a raw parameter value as display text. Most implementations below share one
        /// tail: with a null output they return the text directly, otherwise they rebind output to
        /// the text and return that same reference. Some ignore output entirely, and some always
        /// overwrite it.
        /// </summary>
        public delegate string ptrGetLabelFunction7_t(device_entry_t pDev, uint Par_Value, ref string output);

        // (GetLabel might also use a NULL *output to return a string, but not OK with ECU parameters)
        public delegate uint ptrGetParameterValue_t(device_entry_t pDev, ushort PropTableEntryIndex);

        // Used for IncreaseParameterValueFunction and DecreaseParameterValueFunction
        public delegate uint ptrHandleParameterValueFunction_t(device_entry_t pDev, ushort Value);

        /// <summary>
        /// Message or Question to confirm the editing of value
        /// </summary>        
        public delegate string ptrMsgConfirmEditFunction_t(device_entry_t pDev, uint Par_Value);

        /// <summary>
        /// Receives only the reason byte, not the device or the parameter. The text it picks
        /// therefore depends entirely on which family of reason codes the paired
        /// SelectedValueAllowed function returned.
        /// </summary>
        public delegate string ptrMsgValueWritingStatusFunction_t(byte ReasonID); //same as ptrMsgConfirmEditFunction_t, but accept as a parameter the Reason ID       
        /// <summary>
        /// Recomputes a virtual value from live registers. CBI280W_Virt_OutputLoadPowerRun stores
        /// its result in the device's virtualRegisters, where the paired getter reads it back.
        /// </summary>
        public delegate void ptrParameterComputationDaemon_t(device_entry_t pDev);
                       
        /// <summary>
        /// Same shape as paramsvalueprop_entry_t.ptrUsed_t, and the Param* predicates in the
        /// staticvoids region match it. The byte argument is a super-catalog index that
        /// PropTable.Used truncates to 8 bits.
        /// </summary>
        public delegate bool ptrParameterUsedFunction_t(device_entry_t pDev, byte scatIndex);
       
        /// <summary>
        /// Returns a reason byte. In every family defined below, 0x00 means the new value may be
        /// written, and any other value names why it may not.
        /// </summary>
        public delegate byte ptrSelectedValueAllowedFunction_t(device_entry_t pDev, uint Par_Value);

        /// <summary>
        /// Produces the value to write without looking at the current one.
        /// PWD_GenericToOne_SetActiveValue yields 1 and PWD_GenericToZero_SetActiveValue yields 0,
        /// so a command-style row always writes the same fixed number.
        /// </summary>
        public delegate ushort ptrSetParameterValueFunction_t(device_entry_t pDev);

        /// <summary>
        /// General reason codes, returned by the generic checkers near the end of the class and
        /// decoded by PWD_Default_ConfigHR_MsgValueWritingStatus. Most family-specific checkers
        /// return the 0x7D and 0x7E codes before their own codes, so each family's message function
        /// tests for them as well.
        /// </summary>
        public static byte PARAMETER_VALUE_CAN_CHANGE = 0x00;
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_BATTERYCONNECTED = 0x01;
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_BATTERYDISCONNECTED = 0x02;
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_PSF_ENABLED = 0x05;
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_PURIFICATION_CHARGE = 0x06;
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_NO_BATT_CAP = 0x07;
        /// <summary>
        /// Shared by the 40076 and 40113 checks. Each returns it when the 40076 value would end up
        /// above the 40113 value, whichever side is being edited.
        /// </summary>
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_40076_HIGHER_40113 = 0x41;
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_NOW = 0x7D;
        /// <summary>
        /// Every two-step gate tests configuration mode before permission. A device that is out of
        /// configuration mode therefore reports 0x7E, even when configuration would also not be
        /// allowed (0x7D).
        /// </summary>
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE = 0x7E;
        /// <summary>
        /// Returned by the 40099 and 40083 checks for any value other than 0 or 1.
        /// </summary>
        public static byte PARAMETER_VALUE_CANNOT_CHANGE_INVALID_VALUE = 0x7F;

        /// <summary>
        /// Uses 0x01, the same value as several other families. The byte only has meaning together
        /// with the message function of its own family.
        /// </summary>
        public static byte BOOST_CHARGE_CANNOT_START_BATTERYDISCONNECTED = 0x01;

        /// <summary>
        /// Battery-type reasons. Both PWD_CBI280W_40091_SelectedValueAllowed and
        /// PWD_CBI480W_40091_SelectedValueAllowed return them, and their matching message functions
        /// decode them.
        /// </summary>
        public static byte BATT_TYPE_CAN_CHANGE = 0x00;
        public static byte BATT_TYPE_CANNOT_CHANGE_BATTERYCONNECTED = 0x01;
        public static byte BATT_TYPE_CANNOT_CHANGE_NICD_PSUPPLY = 0x02;
        public static byte BATT_TYPE_CANNOT_CHANGE_UNSUPPORTED = 0x03;

        /// <summary>
        /// Returned by PWD_CBI280W_40066_SelectedValueAllowed and decoded by
        /// PWD_CBI280W_40066_MsgValueWritingStatus.
        /// </summary>
        public static byte FACTORY_DEFAULTS_POSSIBLE = 0x00;
        public static byte FACTORY_DEFAULTS_NOT_POSSIBLE_BATTERY_IS_CONNECTED = 0x01;

        /// <summary>
        /// PWD_CBI280W_40041_SelectedValueAllowed derives these from bits 0 and 1 of the AC power
        /// input register. A value of 1 gives POSSIBLE, 0 gives NOT_IN_BACKUP, and 2 or 3 give
        /// ALREADY_STARTED.
        /// </summary>
        public static byte FORCE_PC_SHUTDOWN_POSSIBLE = 0x00;
        public static byte FORCE_PC_SHUTDOWN_NOT_POSSIBLE_NOT_IN_BACKUP = 0x01;
        public static byte FORCE_PC_SHUTDOWN_NOT_POSSIBLE_ALREADY_STARTED = 0x02;

        /// <summary>
        /// Reasons from the 40069 checker. 0x01 is returned when bit 1 of battery alarm register
        /// 40032 is clear, which the checkers treat as a connected battery.
        /// </summary>
        public static byte BATTERY_STAT_RESET_POSSIBLE = 0x00;
        public static byte BATTERY_STAT_RESET_NOT_POSSIBLE_BATTERY_IS_CONNECTED = 0x01;

        /// <summary>
        /// Reasons from the 40040 checker. ONGOING is returned when the cable resistance
        /// measurement register reads 1.
        /// </summary>
        public static byte BATTERY_CABLE_MEAS_POSSIBLE = 0x00;
        public static byte BATTERY_CABLE_MEAS_NOT_POSSIBLE_BATTERY_IS_CONNECTED = 0x01;
        public static byte BATTERY_CABLE_MEAS_NOT_POSSIBLE_ONGOING = 0x02;

        /// <summary>
        /// Bulk voltage reasons from PWD_CBI280W_40073_SelectedValueAllowed. Each suffix names the
        /// neighbouring voltage the new bulk value would conflict with. BATTERYCONNECTED can only
        /// be returned below table revision 14.
        /// </summary>
        public static byte OK_TO_CHANGE_BULK_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_TRICKLERETURN = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_TRICKLE = 0x02;
        public static byte NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_ABSORPTION = 0x03;
        public static byte NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_BATTERYCONNECTED = 0x04;

        /// <summary>
        /// Absorption voltage reasons from PWD_CBI480W_40077_SelectedValueAllowed. The suffixes
        /// match the checks made there: bulk, trickle (float register 40082) and return-to-bulk.
        /// </summary>
        public static byte OK_TO_CHANGE_ABSORPTION_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_BULK = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_TRICKLE = 0x02;
        public static byte NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_TRICKLERETURN = 0x03;
        public static byte NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_BATTERYCONNECTED = 0x04;

        /// <summary>
        /// Float (trickle) voltage reasons from PWD_CBI280W_40082_SelectedValueAllowed, decoded by
        /// PWD_HR_40082_MsgValueWritingStatus.
        /// </summary>
        public static byte OK_TO_CHANGE_TRICKLE_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_BULK = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_ABSORPTION = 0x02;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_TRICKLERETURN = 0x03;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_BATTERYCONNECTED = 0x04;

        /// <summary>
        /// Return-to-bulk voltage reasons from PWD_CBI280W_40084_SelectedValueAllowed, decoded by
        /// PWD_HR_40084_MsgValueWritingStatus.
        /// </summary>
        public static byte OK_TO_CHANGE_TRICKLERETURN_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_BULK = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_ABSORPTION = 0x02;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_TRICKLE = 0x03;
        public static byte NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_BATTERYCONNECTED = 0x04;

        /// <summary>
        /// End-of-discharge reasons from PWD_CBI480W_40071_SelectedValueAllowed. LOWTHRESH is
        /// returned when the value would exceed the low battery threshold in register 40097.
        /// </summary>
        public static byte OK_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE_LOWTHRESH = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE_BATTERYCONNECTED = 0x02;
        public static byte NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_PSUPF = 0x03;

        /// <summary>
        /// Low battery reasons from PWD_CBI480W_40097_SelectedValueAllowed. DEEPDISCHPREVENTION is
        /// returned when the value would fall below register 40071.
        /// </summary>
        public static byte OK_TO_CHANGE_LOWBATTERY_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_BATTERYCONNECTED = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_DEEPDISCHPREVENTION = 0x02;
        public static byte NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_NOT_USED_WHEN_PSUPF = 0x03;

        public static byte OK_TO_CHANGE_SWITCHOFF_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_SWITCHOFF_VOLTAGE_BATTERYCONNECTED = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_SWITCHOFF_VOLTAGE_PSUPF = 0x02;

        public static byte OK_TO_CHANGE_TIMEBUFFERING_VALUE = 0x00;
        public static byte CANNOT_CHANGE_TIMEBUFFERING_VALUE_PSUPF = 0x01;

        /// <summary>
        /// AC threshold reasons. LOW comes from the 40036 check and HIGH from the 40037 check, and
        /// a single message function decodes both.
        /// </summary>
        public static byte OK_TO_CHANGE_VAC_THRESHOLD_VOLTAGE = 0x00;
        public static byte NOT_POSSIBLE_TO_CHANGE_VAC_THRESHOLD_VOLTAGE_LOW = 0x01;
        public static byte NOT_POSSIBLE_TO_CHANGE_VAC_THRESHOLD_VOLTAGE_HIGH = 0x02;

        /// <summary>
        /// History clearing reasons. PWD_CBI280W_40065_SelectedValueAllowed always returns the OK
        /// value.
        /// </summary>
        public static byte OK_TO_CLEAR_ALL_HISTORY = 0x00;
        public static byte NOT_CLEARABLE_HISTORY_PARAMETER = 0x01;

        /// <summary>
        /// Label seeds. Each GetLabel function copies its field into output when the caller passes
        /// null, and then overwrites output. No code in this class assigns these private fields, so
        /// they stay null and output ends up set only by the formatting step.
        /// </summary>
        private static string lblPWD_CBI280W_40104_TimeBuffering_GetLabel = null;
        private static string lblPWD_CBI280W_40098_SohPeriod_GetLabel = null    ;
        private static string lblPWD_TimeSecondsManagement_GetLabel = null;
        private static string tempLbl = null;
        private static string lblRemainingRuntime_GetLabel = null;
        private static string buzzerForceLbl = null;
        private static string backlightTimeLbl = null;
        private static string shuntThreshold = null;
        private static string lblTimeM_GetLabel = null;
        private static string datalogIntervalLbl = null;
        /// <summary>
        /// Unit suffix that Temp_GetLabel appends once the value has been converted to Celsius.
        /// </summary>
        private static string degC = "°C";
        /// <summary>
        /// nullString is used when calling the label fonctions when edit is not requested
        /// </summary>
        public static string nullString = "";

        /// <summary>
        /// Selectable datalog intervals, in seconds
        /// </summary>
        public static uint[] datalogIntervals = new uint[] { 30, 60, 120, 180, 300, 600, 900, 1200, 1800, 3600, 7200, 10800, 14400, 21600, 43200 };

        #region ParamsManagementSets

        /// <summary>
        /// Preset delegate bundles. Arguments follow the params_management_t constructor order:
        /// getter, log dump, computation, increase, decrease, set, action after change, label,
        /// allowed check, writing-status message and confirmation question. These two supply only a
        /// getter, which reads the row's holding register.
        /// </summary>
        public static PropTable.params_management_t Default_HoldingRegister_Management = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, null, null, null);
        public static PropTable.params_management_t Default_EcuHoldingRegister_Management = new PropTable.params_management_t(GetEcuHoldingRegisterValue, null, null, null, null, null, null, null, null, null, null);
        /// <summary>
        /// Every slot is null, so a caller using this bundle must check each delegate before
        /// invoking it.
        /// </summary>
        public static PropTable.params_management_t Unmanaged_SpecificPowerDevParameter_Management = new PropTable.params_management_t(null, null, null, null, null, null, null, null, null, null, null);
        /// <summary>
        /// A register getter plus a log dump that reads 250 logged values through the Comm queue.
        /// The dump blocks its caller until both block reads have finished.
        /// </summary>
        public static PropTable.params_management_t CBI280W_HR_RIntManagement = new PropTable.params_management_t(GetHoldingRegisterValue, PWD_Logged250from41007, null, null, null, null, null, null, null, null, null);
        /// <summary>
        /// Stepping only. The value cycles through 4800/9600/19200/38400, and there is no getter,
        /// label or allowed check.
        /// </summary>
        public static PropTable.params_management_t PWD_BaudRateManagement = new PropTable.params_management_t(null, null, null, CBI280W_HR_IncreaseBaudRate, CBI280W_HR_DecreaseBaudRate, null, null, null, null, null, null);
        /// <summary>
        /// A virtual value. The computation slot refreshes virtualRegisters[0] from load current
        /// and voltage, and the getter returns that slot, so a read only shows what the last run
        /// stored.
        /// </summary>
        public static PropTable.params_management_t CBI280W_Virtual_OutputLoadPowerManagement = new PropTable.params_management_t(CBI280W_Virt_GetOutputLoadPower, null, CBI280W_Virt_OutputLoadPowerRun, null, null, null, null, null, null, null, null);

        /// <summary>
        /// Command bundles. SetParameterValueFunction always yields 1, the question slot supplies
        /// the confirmation text, and the allowed/message pair reports why the command cannot run.
        /// None of these bundles has a getter.
        /// </summary>
        public static PropTable.params_management_t PWD_ClearAllHistoryManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40065_SelectedValueAllowed, PWD_CBI280W_40065_MsgValueWritingStatus, PWD_CBI280W_40065_ClearAllHistory_GetQuestion);
        public static PropTable.params_management_t PWD_ForcePCshutdownManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40041_SelectedValueAllowed, PWD_CBI280W_40041_MsgValueWritingStatus, PWD_CBI280W_40041_ForcePCshutdown_GetQuestion);
        public static PropTable.params_management_t PWD_FactorySettingsManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40066_SelectedValueAllowed, PWD_CBI280W_40066_MsgValueWritingStatus, PWD_CBI280W_40066_FactorySettings_GetQuestion);
        public static PropTable.params_management_t CBI280W_HR_BatteryStatResetManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40069_SelectedValueAllowed, PWD_CBI280W_40069_MsgValueWritingStatus, PWD_CBI280W_40069_BatteryStatReset_GetQuestion);
        public static PropTable.params_management_t CBI280W_HR_BatteryCableResMeasManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40040_SelectedValueAllowed, PWD_CBI280W_40040_MsgValueWritingStatus, PWD_CBI280W_40040_BatteryCableResMeas_GetQuestion);
        public static PropTable.params_management_t CBI280W_HR_SohManualRequestManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40099_SelectedValueAllowed, PWD_CBI280W_40099_MsgValueWritingStatus, PWD_CBI280W_40099_SohManualRequest_GetQuestion);
        public static PropTable.params_management_t PWD_ForceBulkChargeManagement = new PropTable.params_management_t(null, null, null, null, null, PWD_GenericToOne_SetActiveValue, null, null, PWD_CBI280W_40083_ForceBulkCharge_SelectedValueAllowed, PWD_CBI280W_40083_ForceBulkCharge_MsgValueWritingStatus, PWD_CBI280W_40083_ForceBulkCharge_GetQuestion);

        /// <summary>
        /// Duration bundles. Values step in seconds, with coarser steps as the value grows, and are
        /// clamped to the row's Max; each has a time label, and writes are allowed only in
        /// configuration mode. Each Increase/Decrease wrapper binds its own catalog index, so the
        /// clamp reads the right table row.
        /// </summary>
        public static PropTable.params_management_t PWD_TimeBufferingManagement = new PropTable.params_management_t(null, null, null, PWD_CBI280W_40104_TimeBuffering_IncreaseValue, PWD_CBI280W_40104_TimeBuffering_DecreaseValue, null, null, PWD_CBI280W_40104_TimeBuffering_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_DeviceSwitchoffDelayManagement = new PropTable.params_management_t(null, null, null, PWD_DeviceSwitchoffDelayManagement_IncreaseValue, PWD_DeviceSwitchoffDelayManagement_DecreaseValue, null, null, PWD_TimeSecondsManagement_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_AcVoltageAlarmDelayManagement = new PropTable.params_management_t(null, null, null, PWD_AcVoltageAlarmDelayManagement_IncreaseValue, PWD_AcVoltageAlarmDelayManagement_DecreaseValue, null, null, PWD_TimeSecondsManagement_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_ReturnAmpsDelayManagement = new PropTable.params_management_t(null, null, null, PWD_ReturnAmpsDelayManagement_IncreaseValue, PWD_ReturnAmpsDelayManagement_DecreaseValue, null, null, PWD_TimeSecondsManagement_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_ReturnToBulkDelayManagement = new PropTable.params_management_t(null, null, null, PWD_ReturnToBulkDelayManagement_IncreaseValue, PWD_ReturnToBulkDelayManagement_DecreaseValue, null, null, PWD_TimeSecondsManagement_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_PcPowerRemovalDelayManagement = new PropTable.params_management_t(null, null, null, PWD_PcPowerRemovalDelayManagement_IncreaseValue, PWD_PcPowerRemovalDelayManagement_DecreaseValue, null, null, PWD_TimeSecondsManagement_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_PcPowerOffDurationManagement = new PropTable.params_management_t(null, null, null, PWD_PcPowerOffDurationManagement_IncreaseValue, PWD_PcPowerOffDurationManagement_DecreaseValue, null, null, PWD_TimeSecondsManagement_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        /// <summary>
        /// History counters. The value is read from the register, the set function yields 0, and a
        /// question asks for confirmation. There is no allowed check, so no reason byte is ever
        /// produced for this bundle.
        /// </summary>
        public static PropTable.params_management_t PWD_HistoryManagement = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, PWD_GenericToZero_SetActiveValue, null, null, null, null, PWD_CBI280W_HistoryReset_GetQuestion);

        /// <summary>
        /// Register-backed bundles that differ only in their allowed check: always allowed, battery
        /// disconnected, no purification charge, configuration mode plus battery disconnected,
        /// configuration mode alone, and the life-test rule.
        /// </summary>
        public static PropTable.params_management_t AlwaysOk_Config_HoldingRegister_Management = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, PWD_OkAlways_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t BattOff_NoConfig_HoldingRegister_Management = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, PWD_OkOnBattOff_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t NoPurifCharge_NoConfig_HoldingRegister_Management = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, PWD_OkOnNoPurificationCharge_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t BattOff_Config_HoldingRegister_Management = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, PWD_OkOnConfigModeAndBattOff_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t Default_Config_HoldingRegister_Management = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_LifeTestManagement = new PropTable.params_management_t(GetHoldingRegisterValue, null, null, null, null, null, null, null, PWD_HR_40092_LifeTest_SelectedValueAllowed, PWD_HR_40092_LifeTest_MsgValueWritingStatus, null);

        /// <summary>
        /// Voltage and threshold bundles. Their allowed checks compare the new value with
        /// neighbouring registers, and each message function is paired with its own checker so that
        /// family-specific codes decode correctly.
        /// </summary>
        public static PropTable.params_management_t PWD_HR_BulkVoltageManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI280W_40073_SelectedValueAllowed, PWD_HR_40073_MsgValueWritingStatus, null);
        /// <summary>
        /// Turn-off SoC steps in tens up to 900 and then to the 0xFFFF sentinel. Its allowed check
        /// (40076) exempts that sentinel from the comparison with 40113.
        /// </summary>
        public static PropTable.params_management_t PWD_HR_TurnOffSocManagement = new PropTable.params_management_t(null, null, null, PWD_HR_TurnOffSoc_IncreaseValue, PWD_HR_TurnOffSoc_DecreaseValue, null, null, null, PWD_CBI280W_40076_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_HR40113_Management = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI280W_40113_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_HR_FloatVoltageManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI280W_40082_SelectedValueAllowed, PWD_HR_40082_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_HR_ReturnVoltageToBulkManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI280W_40084_SelectedValueAllowed, PWD_HR_40084_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_BatteryTemperatureThresholdsManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, Temp_GetLabel, PWD_OkOnConfigMode_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t CBPWD_HR_EndOfDischargeVoltageManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI480W_40071_SelectedValueAllowed, PWD_CBI480W_40071_MsgValueWritingStatus, null);
        public static PropTable.params_management_t CBI280W_HR_NominalOutputVoltageManagement = new PropTable.params_management_t(null, null, null, PWD_CBI280W_40096_NominalOutputVoltage_IncreaseValue, PWD_CBI280W_40096_NominalOutputVoltage_DecreaseValue, null, null, null, PWD_CBI280W_40096_SelectedValueAllowed, PWD_CBI280W_40096_MsgValueWritingStatus, null);
        public static PropTable.params_management_t CBCBI280W_HR_SohPeriodManagement = new PropTable.params_management_t(null, null, null, PWD_CBI280W_40098_SohPeriod_IncreaseValue, PWD_CBI280W_40098_SohPeriod_DecreaseValue, null, null, PWD_CBI280W_40098_SohPeriod_GetLabel, PWD_OkAlways_SelectedValueAllowed, PWD_Default_ConfigHR_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_HR_EndOfDischargeVoltageManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI480W_40071_SelectedValueAllowed, PWD_CBI480W_40071_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_HR_LowBatteryThresholdManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI480W_40097_SelectedValueAllowed, PWD_CBI480W_40097_MsgValueWritingStatus, null);
        public static PropTable.params_management_t CBI280W_HR_BatteryTypeManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI280W_40091_SelectedValueAllowed, PWD_CBI280W_40091_MsgValueWritingStatus, null);
        public static PropTable.params_management_t PWD_AbsorptionVoltageManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI480W_40077_SelectedValueAllowed, PWD_CBI480W_40077_MsgValueWritingStatus, null);
        public static PropTable.params_management_t CBI480W_HR_BatteryTypeManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, null, PWD_CBI480W_40091_SelectedValueAllowed, PWD_CBI480W_40091_MsgValueWritingStatus, null);
        /// <summary>
        /// The low and high AC thresholds share the stepping and message functions but use
        /// different allowed checks. Each check rejects a value that would reach or cross the other
        /// threshold.
        /// </summary>
        public static PropTable.params_management_t CBI280W_HR_VacLowVoltageThresholdManagement = new PropTable.params_management_t(null, null, null, PWD_CBI280W_40036_7_VacThreshold_IncreaseValue, PWD_CBI280W_40036_7_VacThreshold_DecreaseValue, null, null, null, PWD_CBI280W_40036_SelectedValueAllowed, PWD_CBI280W_40036_7_MsgValueWritingStatus, null);
        public static PropTable.params_management_t CBI280W_HR_VacHighVoltageThresholdManagement = new PropTable.params_management_t(null, null, null, PWD_CBI280W_40036_7_VacThreshold_IncreaseValue, PWD_CBI280W_40036_7_VacThreshold_DecreaseValue, null, null, null, PWD_CBI280W_40037_SelectedValueAllowed, PWD_CBI280W_40036_7_MsgValueWritingStatus, null);

        /// <summary>
        /// ECU bundles. The action-after-change handlers they reference have empty bodies, so
        /// setting these values triggers no extra work in this class.
        /// </summary>
        public static PropTable.params_management_t ECU_BaudRateManagement = new PropTable.params_management_t(null, null, null, CBI280W_HR_IncreaseBaudRate, CBI280W_HR_DecreaseBaudRate, null, ECU_BaudRateSetting, null, null, null, null);
        public static PropTable.params_management_t ECU_ParityManagement = new PropTable.params_management_t(null, null, null, null, null, null, ECU_ParitySetting, null, null, null, null);
        public static PropTable.params_management_t ECU_MasterAddressManagement = new PropTable.params_management_t(null, null, null, null, null, null, ECU_MasterAddressSetting, null, null, null, null);
        public static PropTable.params_management_t ECU_BacklightIntensityManagement = new PropTable.params_management_t(null, null, null, null, null, null, ECU_BacklightIntensitySet, null, null, null, null);
        public static PropTable.params_management_t ECU_BacklightTimeManagement = new PropTable.params_management_t(null, null, null, ECU_BacklightTime_IncreaseValue, ECU_BacklightTime_DecreaseValue, null, null, ECU_BacklightTime_GetLabel, null, null, null);
        public static PropTable.params_management_t ECU_ShuntThresholdManagement = new PropTable.params_management_t(null, null, null, ECU_ShuntThreshold_IncreaseValue, ECU_ShuntThreshold_DecreaseValue, null, null, ECU_ShuntThreshold_GetLabel, null, null, null);
        public static PropTable.params_management_t ECU_ShuntTypeManagement = new PropTable.params_management_t(null, null, null, ECU_ShuntType_IncreaseValue, ECU_ShuntType_DecreaseValue, null, ECU_ShuntType_Change, ECU_ShuntType_GetLabel, null, null, null);
        /// <summary>
        /// The data-log interval steps through the datalogIntervals table rather than by
        /// arithmetic, so only the listed intervals are reachable by stepping.
        /// </summary>
        public static PropTable.params_management_t ECU_DatalogIntervalManagement = new PropTable.params_management_t(null, null, null, ECU_DataLogInterval_IncreaseValue, ECU_DataLogInterval_DecreaseValue, null, null, ECU_DataLogInterval_GetLabel, null, null, null);
        public static PropTable.params_management_t ECU_DatalogFormatManagement = new PropTable.params_management_t(null, null, null, ECU_DataLogFormat_IncreaseValue, ECU_DataLogFormat_DecreaseValue, null, null, ECU_DataLogFormat_GetLabel, null, null, null);
        public static PropTable.params_management_t ECU_KeyboardLightManagement = new PropTable.params_management_t(null, null, null, null, null, null, ECU_KeyboardModeToggle, null, null, null, null);
        public static PropTable.params_management_t ECU_BuzzerManagement = new PropTable.params_management_t(null, null, null, null, null, null, ECU_BuzzerModeToggle, null, null, null, null);
        public static PropTable.params_management_t ECU_LanguageManagement = new PropTable.params_management_t(null, null, null, null, null, null, ECU_LanguageToggle, null, null, null, null);
        /// <summary>
        /// Label only. There is no getter, no stepping and no allowed check.
        /// </summary>
        public static PropTable.params_management_t ECU_MonitoringManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, ECU_Monitoring_GetLabel, null, null, null);
        public static PropTable.params_management_t ECU_TemperatureThresholdsManagement = new PropTable.params_management_t(null, null, null, null, null, null, null, Temp_GetLabel, null, null, null);
        public static PropTable.params_management_t ECU_BuzzerForceManagement = new PropTable.params_management_t(null, null, null, ECU_BuzzerForce_IncreaseValue, ECU_BuzzerForce_DecreaseValue, null, null, ECU_BuzzerForce_GetLabel, null, null, null);

        #endregion ParamsManagementSets

        /// <summary>
        /// Configure a set of params managed in common
        /// </summary>
        public class params_management_t
        {
            /// <summary>
            /// Reads the current raw value for a table row. GetHoldingRegisterValue uses the row's
            /// HRNumber, and the virtual getter reads virtualRegisters instead.
            /// </summary>
            public PropTable.ptrGetParameterValue_t ptrGetParameterValue;
            /// <summary>
            /// Fills a devlog_t and may block on device I/O while doing so.
            /// </summary>
            public PropTable.ptrDumpParameterLog_t ptrDumpParameterLog;
            /// <summary>
            /// Recomputes a virtual value. For the virtual output-load row, the getter only returns
            /// what this function last stored.
            /// </summary>
            public PropTable.ptrParameterComputationDaemon_t ptrParameterComputationRun;
            /// <summary>
            /// Given the current value, returns the next larger allowed value. Increase and
            /// Decrease share one delegate type, so swapping them in a constructor call still
            /// compiles.
            /// </summary>
            public PropTable.ptrHandleParameterValueFunction_t IncreaseParameterValueFunction;
            public PropTable.ptrHandleParameterValueFunction_t DecreaseParameterValueFunction;
            /// <summary>
            /// Returns a fixed value to write and ignores the current one.
            /// </summary>
            public PropTable.ptrSetParameterValueFunction_t SetParameterValueFunction;
            /// <summary>
            /// Called with the new value after a change. The ECU handlers referenced by the bundles
            /// have empty bodies.
            /// </summary>
            public PropTable.ptrActionAfterParameterChangeFunction_t ActionAfterChangeFunction;
            /// <summary>
            /// Formats a raw value for display. See ptrGetLabelFunction7_t for how output is
            /// handled.
            /// </summary>
            public PropTable.ptrGetLabelFunction7_t ptrGetLabelFunction;
            /// <summary>
            /// Returns a reason byte, where 0x00 means allowed.
            /// </summary>
            public PropTable.ptrSelectedValueAllowedFunction_t SelectedValueAllowedFunction;
            /// <summary>
            /// Must decode the codes of the same family as SelectedValueAllowedFunction; a
            /// mismatched pair would map an overlapping byte to the wrong text.
            /// </summary>
            public PropTable.ptrMsgValueWritingStatusFunction_t MsgValueWritingStatusFunction;
            /// <summary>
            /// Supplies the text shown before a command-style write.
            /// </summary>
            public PropTable.ptrMsgConfirmEditFunction_t MsgConfirmEditFunction;

            /// <summary>
            /// Takes an int value, unlike the outer PropTable.ptrParameterUsedFunction_t, which
            /// takes a device and a byte.
            /// </summary>
            public delegate bool ptrParameterUsedFunction_t(int Par_Value);
                      
            /// <summary>
            /// Stores every argument as given and accepts null for any slot. Argument order matters
            /// because several slots share a delegate type.
            /// </summary>
            public params_management_t(PropTable.ptrGetParameterValue_t ptrGetParameterValue, PropTable.ptrDumpParameterLog_t ptrDumpParameterLog, PropTable.ptrParameterComputationDaemon_t ptrParameterComputationRun, PropTable.ptrHandleParameterValueFunction_t IncreaseParameterValueFunction, PropTable.ptrHandleParameterValueFunction_t DecreaseParameterValueFunction, PropTable.ptrSetParameterValueFunction_t SetParameterValueFunction, PropTable.ptrActionAfterParameterChangeFunction_t ActionAfterChangeFunction, PropTable.ptrGetLabelFunction7_t ptrGetLabelFunction, PropTable.ptrSelectedValueAllowedFunction_t SelectedValueAllowedFunction, PropTable.ptrMsgValueWritingStatusFunction_t MsgValueWritingStatusFunction, PropTable.ptrMsgConfirmEditFunction_t MsgConfirmEditFunction)
            {
                this.ptrGetParameterValue = ptrGetParameterValue;
                this.ptrDumpParameterLog = ptrDumpParameterLog;
                this.ptrParameterComputationRun = ptrParameterComputationRun;
                this.IncreaseParameterValueFunction = IncreaseParameterValueFunction;
                this.DecreaseParameterValueFunction = DecreaseParameterValueFunction;
                this.SetParameterValueFunction = SetParameterValueFunction;
                this.ActionAfterChangeFunction = ActionAfterChangeFunction;
                this.ptrGetLabelFunction = ptrGetLabelFunction;
                this.SelectedValueAllowedFunction = SelectedValueAllowedFunction;
                this.MsgValueWritingStatusFunction = MsgValueWritingStatusFunction;
                this.MsgConfirmEditFunction = MsgConfirmEditFunction;
            }
        }

      
        /// <summary>
        /// One row of Items, describing a single parameter of a device.
        /// </summary>
        public class paramsvalueprop_entry_t
        {            
            /// <summary>
            /// Decides per device whether the row applies. It receives the device and the catalog
            /// index truncated to a byte.
            /// </summary>
            public delegate bool ptrUsed_t(device_entry_t pDev, byte scatIndex);
           
            /// <summary>
            /// Answers one of the requestedvalue_t questions for the device's current
            /// configuration. The F.SCALING functions match this signature.
            /// </summary>
            public delegate ushort ptrGetConfigDependentValueFunc_t(device_entry_t pDev, PropTable.requestedvalue_t ReqValue);
           
            /// <summary>
            /// Called through PropTable.Used, and directly by the 40099 check, which passes the
            /// literal index 100.
            /// </summary>
            public ptrUsed_t Used;
            public byte OrderInList;
            /// <summary>
            /// Supplies configuration-dependent Default/Min/Max/step/data type values in place of
            /// the fixed fields below; the F.SCALING functions fill this slot.
            /// </summary>
            public ptrGetConfigDependentValueFunc_t ptrGetConfigDependentValueFunc;

            /// <summary>
            /// Shared callback bundle. Many rows point to the same static instance, so changing a
            /// bundle changes the behaviour of every row that uses it.
            /// </summary>
            public params_management_t ptrParamManagement;
            /// <summary>
            /// Index into pDev.holdingRegisters, read by GetHoldingRegisterValue. Being a byte, it
            /// can only reach indices 0 to 255.
            /// </summary>
            public byte HRNumber;
            public PropTable.param_datatype_e DataType;
            /// <summary>
            /// Fixed default value for the row.
            /// </summary>
            public ushort Default;
            public ushort Min;
            /// <summary>
            /// The time-stepping, time-buffering and SoH period functions read Max to clamp stepped
            /// values, and PWD_TimeSeconds_DecreaseValue also reads Min as a floor.
            /// </summary>
            public ushort Max;
            /// <summary>
            /// Step size for scalar editing. The config-dependent functions return their own step
            /// when asked for RETURN_HR_ADJSTEP_VALUE.
            /// </summary>
            public byte AdjStep;

            /// <summary>
            /// The trailing unused argument is accepted and discarded; every other argument is
            /// stored as given.
            /// </summary>
            public paramsvalueprop_entry_t(PropTable.paramsvalueprop_entry_t.ptrUsed_t Used, byte OrderInList, PropTable.paramsvalueprop_entry_t.ptrGetConfigDependentValueFunc_t ptrGetConfigDependentValueFunc, PropTable.params_management_t ptrParamManagement, byte HRNumber, PropTable.param_datatype_e DataType, ushort Default, ushort Min, ushort Max, byte AdjStep, object unused = null)
            {
                this.Used = Used;
                this.OrderInList = OrderInList;
                this.ptrGetConfigDependentValueFunc = ptrGetConfigDependentValueFunc;
                this.ptrParamManagement = ptrParamManagement;
                this.HRNumber = HRNumber;
                this.DataType = DataType;
                this.Default = Default;
                this.Min = Min;
                this.Max = Max;
                this.AdjStep = AdjStep;
            }
        }

        /// <summary>
        /// Parameter kinds. Every F.SCALING function answers RETURN_HR_DATATYPE_VALUE with 2, the
        /// value of PAR_DATATYPE_SCALAR, in almost every branch.
        /// </summary>
        public enum param_datatype_e : int
        {
            PAR_DATATYPE_UNDEFINED = 0x00,   //!< don't use it, has no meaning
            PAR_DATATYPE_NONE = 0x01,        //!< virtual params, can be displayed and also provide extra or compute information about other params
            PAR_DATATYPE_SCALAR = 0x02,      //!< 16 bit integer value (also covers float optimized to 16 bit), the ScatIndex is typically a repeat interval
            PAR_DATATYPE_ONOFF = 0x03,       //!< flag with value either zero (false) or non zero (true), typically rendered as checkbox
            PAR_DATATYPE_LIST = 0x04,        //!< multiple options possible, the ScatIndex is typically a repeat interval
            PAR_DATATYPE_SETTING = 0x05,     //!< multiple options possible, each option is different from the other, the ScatIndex is typicallly a repeat interval
            PAR_DATATYPE_CUSTOM = 0x06,      //!< virtual param of custom type
        }

        /// <summary>
        /// Selects which attribute a ptrGetConfigDependentValueFunc_t call returns. Each F.SCALING
        /// function handles all five values, and requests outside them return 0 or 0xFFFF depending
        /// on the function.
        /// </summary>
        public enum requestedvalue_t : int
        {
            RETURN_HR_DEFAULT_VALUE = 0x00,
            RETURN_HR_MIN_VALUE = 0x01,
            RETURN_HR_MAX_VALUE = 0x02,
            RETURN_HR_ADJSTEP_VALUE = 0x03,
            RETURN_HR_DATATYPE_VALUE = 0x04
        }

         /// <summary>
        /// Collection of params    
        /// </summary>
        public PropTable.paramsvalueprop_entry_t[] Items; // Contains all paramsvalueprop_entry_t items
         public int HrCount;

         // Holding Register Basic - F.Scaling functions
         #region F.SCALING

         public static ushort CBI280W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             // Selects the charge current limit range from the nominal output voltage register
             // (40007). 12 V and 24 V each have their own default, minimum, maximum and step; for
             // any other voltage, every answer is 0 except the data type, which stays 2. Example:
             // a 24 V device at table revision 32 asked for the minimum gets 1000, and at revision
             // 33 it gets 200.
             ushort nRetValue;
             ushort batt_type = Params.PWD_GetBatteryType(pDev);

             // Checked first, and only for the default. Battery type 5 on a device where
             // Params.DeviceIs280based is true defaults to 5000 whatever the voltage. Its minimum
             // and maximum still come from the voltage branches below, so on 12 V the 5000 default
             // sits inside 1500..15000.
             if ((ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE) && (batt_type == 5) && (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))))
             {
                 nRetValue = 5000;
             }
             else if (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev) == 12)
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 15000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     // From table revision 33, the minimum drops from 1500 to 300, widening the
                     // range downward while the maximum stays at 15000.
                     if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 33)
                     {
                         nRetValue = 300;
                     }
                     else
                     {
                         nRetValue = 1500;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 15000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 10;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;   // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0;
                 }
             }
             else if (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev) == 24)
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 10000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {

                     // Same revision split as the 12 V branch: the minimum is 200 from revision 33
                     // and 1000 before, against a 24 V maximum of 10000.
                     if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 33)
                     {
                         nRetValue = 200;
                     }
                     else
                     {
                         nRetValue = 1000;
                     }

                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 10000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 10;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;   // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0;
                 }
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
             {
                 nRetValue = 2; // param_datatype_scalar_idx
             }
             else
             {
                 nRetValue = 0;
             }

             return nRetValue;
         }
         /// <summary>
         /// Float voltage range by battery type. Types 3 and 5 share one set and type 4 has its
         /// own. Every other type uses a set whose default depends on the exact type (0, 1 or 2)
         /// and whose minimum depends on product and revision. Unknown request kinds return 0xFFFF.
         /// Example: type 1 asked for the default returns 2250; type 6 asked for the default
         /// returns 0xFFFF, but its range still comes from the last branch.
         /// </summary>
         public static ushort PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1300;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1550;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 3450;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 3400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 3700;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     switch (battery_type)
                     {
                         case 0x00:
                             nRetValue = 2230;
                             break;
                         case 0x01:
                             nRetValue = 2250;
                             break;
                         case 0x02:
                             nRetValue = 2300;
                             break;
                         default:
                             nRetValue = 0xFFFF;
                             break;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     // The minimum drops from 2210 to 2200 from revision 17 on devices where
                     // DeviceIs480based is true, and from revision 19 on any device. Example: a
                     // non-480 device at revision 18 gets 2210, and at revision 19 it gets 2200.
                     if ((Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 17)) ||
                         (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 19))
                     {
                         nRetValue = 2200;
                     }
                     else
                     {
                         nRetValue = 2210;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 2450;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Return-to-bulk voltage range. Type 4 uses an else-if chain. Other types use separate if
         /// blocks, so the result is only settled at the end: a data-type request returns 2, and a
         /// result still at 0 becomes 0xFFFF. Example: type 0 asked for the minimum returns 2000,
         /// and type 3 asked for the maximum returns 1320.
         /// </summary>
         public static ushort PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 3200;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 3000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 3300;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
                     {
                         nRetValue = 1200;
                     }
                     else
                     {
                         nRetValue = 2130;
                     }
                 }

                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
                     {
                         nRetValue = 1200;
                     }
                     else
                     {
                         nRetValue = 2000;
                     }
                 }

                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
                     {
                         nRetValue = 1320;
                     }
                     else
                     {
                         nRetValue = 2200;
                     }
                 }

                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }                

                // Every recognised request sets a nonzero value above, so this zero test only
                // catches request kinds outside the enumeration.
                if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else if (nRetValue == 0)
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Same structure as PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc, with lower
         /// bounds. For types other than 3, 4 and 5, the value runs 1833 to 2133 with default 2000,
         /// compared with 2000 to 2200 there. Types 3 and 5 run 1100 to 1280, and type 4 runs 2750
         /// to 3200 in steps of 5.
         /// </summary>
         public static ushort PWD_HR40084_ReturnToBulkNoOverlap_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);


             if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 3000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2750;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 3200;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {               
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
                     {
                         nRetValue = 1200;
                     }
                     else
                     {
                         nRetValue = 2000;
                     }
                 }

                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
                     {
                         nRetValue = 1100;
                     }
                     else
                     {
                         nRetValue = 1833;
                     }
                 }

                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
                     {
                         nRetValue = 1280;
                     }
                     else
                     {
                         nRetValue = 2133;
                     }
                 }

                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }                

                if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else if (nRetValue == 0)
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Voltage temperature-compensation range. The data type is answered first, so every
         /// battery type reports a scalar. Types 4 and 5 then get 0 for every other request, which
         /// gives a fixed range of 0 to 0 with step 0. For all other types the range is 0 to 100 in
         /// steps of 1.
         /// </summary>
         public static ushort PWD_HR40090_VoltageTempComp_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             // Answering the data type before the battery-type test keeps the data type at 2 even
             // for the types whose other answers are all 0.
             if (ReqValue == requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
             {
                 nRetValue = 2;    // param_datatype_scalar_idx
             }
             else if ((battery_type == 4) || (battery_type == 5))   // Lead or NiMH
             {
                 nRetValue = 0;
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
             {
                 if ((battery_type == 3) || (battery_type == 5))   //Nicd
                 {
                     nRetValue = 25;
                 }
                 else
                 {
                     nRetValue = 30;
                 }
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
             {
                nRetValue = 0;
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
             {
                 nRetValue = 100;
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
             {
                 nRetValue = 1;
             }             
             else
             {
                 nRetValue = 0xFFFF;
             }

             return nRetValue;
         }

         /// <summary>
         /// Switch-off voltage without mains, by battery type, all with step 1. Type 5 returns 0
         /// for default, minimum and maximum, so its value can only be 0. Type 3 runs 1200 to 1325,
         /// type 4 runs 3000 to 3312, and all other types run 2000 to 2208 with default 2183.
         /// </summary>
         public static ushort PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if (battery_type == 3)  // Nicd
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1310;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1200;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1325;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // 48V lead
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 3274;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 3000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 3312;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 5)  // NiMH
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 0;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 0;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 0;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 2183;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 2208;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// End-of-discharge voltage range. Types 3 and 5 share one set and type 4 has its own. In
         /// both, the default rises only on a CB device of the 280 family at revision 31 or later.
         /// The maximum rises on any 280-family device at revision 31 or later, or on any device
         /// where DeviceIsIMXRTbased is true.
         /// </summary>
         public static ushort PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if ((battery_type == 3) || (battery_type == 5))  // Nicd or NiMH
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     // Needs all three conditions. Example: type 3 on a non-CB 280 device at
                     // revision 31 gets a default of 1000, while its maximum is already the higher
                     // 1350.
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))
                         && (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31))
                     {
                         nRetValue = 1310; 
                    }
                     else
                     {
                         nRetValue = 1000;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         || Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         nRetValue = 1350;
                     }
                     else
                     {
                         nRetValue = 1100;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 900;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // 48V lead
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) &&
                         (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31))
                     {
                         nRetValue = 3274;
                     }
                     else
                     {
                         nRetValue = 2500;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         || Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         nRetValue = 3375;
                     }
                     else
                     {
                         nRetValue = 3000;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 // Remaining types. A 480-family device defaults to 1750 for variant ID 225 and to
                 // 1500 otherwise. Other devices at revision 31 or later default to 2183 if CB and
                 // 1670 if not, and earlier revisions default to 1500. The minimum is 1400 in
                 // every case.
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         if (PwdHoldingRegs_defs.PWD_HR40039_VariantID(pDev) == 225)
                         {
                             nRetValue = 1750;
                         }
                         else
                         {
                             nRetValue = 1500;
                         }
                     }
                     else if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                   {
                         if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                         {
                             nRetValue = 2183;
                         }
                         else
                         {
                             nRetValue = 1670;
                         }
                     }
                     else
                     {
                         nRetValue = 1500;
                     }
                 }
                 
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         || Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         nRetValue = 2250;
                     }
                     else
                     {
                         nRetValue = 2180;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2; // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Charge current limit for the 480 family, split by nominal output voltage 12, 24 or 48
         /// with step 10. Unlike the 280 variant, a voltage outside these three returns 0 for every
         /// request, data type included. Example: a 12 V device gets 3500 to 35000 with default
         /// 35000.
         /// </summary>
         public static ushort CBI480W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             // The battery type 5 default of 5000 applies only when DeviceIs280based is true, and
             // only to the default.
             if ((ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE) && (battery_type == 5) && (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))))
             {
                 nRetValue = 5000;
             }
             else if (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev) == 12)
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 35000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 3500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 35000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 10;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;   // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0;
                 }
             }
             else if (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev) == 24)
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 20000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     // Product name value 40 raises the 24 V maximum to 30000, while the default
                     // stays at 20000.
                     if (PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev) == 40) //CBI24W3F
                     {
                         nRetValue = 30000;
                     }
                     else
                     {
                         nRetValue = 20000;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 10;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;   // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0;
                 }
             }
             else if (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev) == 48)
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 10000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 10000;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 10;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;   // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0;
                 }
             }
             else
             {
                 nRetValue = 0;
             }

             return nRetValue;
         }


         /// <summary>
         /// Bulk voltage range. For type 3, the default is 1510 on 480-family devices below
         /// revision 23 and 1450 otherwise. The minimum is 1350 on 480-family devices from revision
         /// 32 and 1400 otherwise. Types 4 and 5 have fixed sets, and every other type runs 2200 to
         /// 2500 with default 2400 and step 5.
         /// </summary>
         public static ushort PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if (battery_type == 3)  // NiCd      
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 23))
                     {
                         nRetValue = 1510;
                     }
                     else
                     {
                         nRetValue = 1450;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 32))
                     {
                         nRetValue = 1350;
                     }
                     else
                     {
                         nRetValue = 1400;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1550;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 3650;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 3400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 3700;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 5)  // Nimh
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1550;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 2400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2200;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 2500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Returns one value per battery type for every request except the data type. Default,
         /// minimum, maximum and even the step all come back equal. Example: type 3 returns 1100
         /// for each of them, and an unlisted type returns 1830.
         /// </summary>
         public static ushort CBI480W_HR40076_MaxBulkTimerStartVoltage_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
             {
                 nRetValue = 2;  // ref param_datatype_scalar_idx
             }
             else
             {
                 ushort batt_type = Params.PWD_GetBatteryType(pDev);

                 if (batt_type == 3)
                 {
                     nRetValue = 1100;  // NiCd: 11v
                 }
                 else if (batt_type == 4)
                 {
                     nRetValue = 2200;  // 48v: 22v
                 }
                 else if (batt_type == 5)
                 {
                     nRetValue = 2200;  // NiMH: 22v
                 }
                 else
                 {
                     nRetValue = 1830;  // 18v: 18.3v
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Absorption voltage range, always in steps of 5. Type 3 runs 1300 to 1550 (default
         /// 1450), type 4 runs 3400 to 3700 (default 3650), and type 5 runs 1300 to 1510 (default
         /// 1500). All other types run 2200 to 2500 (default 2375).
         /// </summary>
         public static ushort PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if (battery_type == 3)  //NiCd
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1450;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1300;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1550;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 3650;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 3400;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 3700;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 5)  // Nimh
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1500;

                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1300;  // minimum 13.0V
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1510; // maximum 15.1V
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 2375;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2200;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 2500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Absorption timer range, the same on every device: 1 to 24 in steps of 1. Only the
         /// default depends on the battery type, which is read only for that request: 8 for types 3
         /// and 5, and 4 otherwise.
         /// </summary>
         public static ushort PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;

             if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
             {
                 ushort batt_type = Params.PWD_GetBatteryType(pDev);

                 if ((batt_type == 3) || (batt_type == 5))   // Nicd or NiMH
                 {
                     nRetValue = 8;
                 }
                 else
                 {
                     nRetValue = 4;
                 }
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
             {
                 nRetValue = 1;
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
             {
                 nRetValue = 24;
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
             {
                 nRetValue = 1;
             }
             else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
             {
                 nRetValue = 2; // param_datatype_scalar_idx
             }
             else
             {
                 nRetValue = 0xFFFF;
             }

             return nRetValue;
         }

         /// <summary>
         /// Low battery threshold range, built with the same product and revision tests as the
         /// end-of-discharge function. Example: a non-CB, non-480 device at revision 31 with type 0
         /// gets end-of-discharge 1670 and low battery 1833. That pair satisfies
         /// PWD_CBI480W_40097_SelectedValueAllowed, which refuses a threshold below register 40071.
         /// </summary>
         public static ushort PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);


             if (battery_type == 3 || battery_type == 5)  // Nicd or NiMH
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) &&
                         (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31))
                     {
                         nRetValue = 1325;
                     }
                     else
                     {
                         nRetValue = 1100;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         || Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         nRetValue = 1375;                      
                     }
                     else
                     {
                         nRetValue = 1200;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     // Only type 3, not type 5, gets the lower minimum of 950, and only on
                     // 480-family devices from revision 32.
                     if (battery_type == 3 && Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 32))
                     {
                         nRetValue = 950;
                     }
                     else
                     {
                         nRetValue = 1000;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) &&
                         (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31))
                     {
                         nRetValue = 3312;
                     }
                     else
                     {
                         nRetValue = 2750;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         || Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         nRetValue = 3437;
                     }
                     else
                     {
                         nRetValue = 3200;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 // Remaining types. 480-family devices default to 1900 for variant 222 and to 1833
                 // otherwise. Other devices default to 2210 when they are CB at revision 31 or
                 // later, and to 1833 otherwise. The minimum is 1600, and the maximum is 2290 or
                 // 2180 by the same product test used for end-of-discharge.
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         if (PwdHoldingRegs_defs.PWD_HR40039_VariantID(pDev) == 222)
                         {
                             nRetValue = 1900;
                         }
                         else
                         {
                             nRetValue = 1833; //may18 bargraphcorrection   //CBI24W3F
                         }

                     }
                     else
                     {
                         if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         {
                             nRetValue = 2210;
                         }
                         else
                         {
                             nRetValue = 1833; //may18 bargraphcorrection   //CBI24W3F
                         }
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     if ((Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 31)
                         || Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                     {
                         nRetValue = 2290;
                     }
                     else
                     {
                         nRetValue = 2180;
                     }
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1600;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 1;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }

         /// <summary>
         /// Zero-SoC voltage range, always in steps of 5. Types 3 and 5 run 950 to 1150 (default
         /// 1050), type 4 runs 2415 to 2835 (default 2625), and all other types run 1500 to 1900
         /// (default 1750).
         /// </summary>
         public static ushort CBI280W_HR40120_ZeroSocVoltage_GetConfigDependentValueFunc(device_entry_t pDev, requestedvalue_t ReqValue)
         {
             ushort nRetValue = 0;
             ushort battery_type = Params.PWD_GetBatteryType(pDev);

             if (battery_type == 3 || battery_type == 5)  // Nicd or NiMH
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1050;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 950;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1150;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else if (battery_type == 4)  // Lead 48V
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 2625;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 2415;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 2835;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }
             else
             {
                 if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DEFAULT_VALUE)
                 {
                     nRetValue = 1750;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE)
                 {
                     nRetValue = 1500;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE)
                 {
                     nRetValue = 1900;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE)
                 {
                     nRetValue = 5;
                 }
                 else if (ReqValue == PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE)
                 {
                     nRetValue = 2;    // param_datatype_scalar_idx
                 }
                 else
                 {
                     nRetValue = 0xFFFF;
                 }
             }

             return nRetValue;
         }
         #endregion F.SCALING

         public bool Used(device_entry_t pDev, Params.par_supercatalog_indexes_e scatIndex)
         {
             // Maps the catalog index to this device's row through Params.ParamCatalog2ParamTable,
             // then asks that row's Used delegate. The index is passed on as a byte, so only its
             // low 8 bits reach the predicate.
             return Items[(int)Params.ParamCatalog2ParamTable(scatIndex, pDev)].Used(pDev, (byte)scatIndex);
         }

         #region staticvoids

         /// <summary>
         /// Gets the PropTable linked to a device
         /// </summary>
         public static PropTable Get(NordeTiaCfg.Device dev)
         {
             // Returns null when either the configuration entry or its device is missing, instead
             // of throwing.
             if (dev != null && dev.device != null)
             {
                 return dev.device.propTable;
             }
             else
             {
                 return null;
             }
         }

         /// <summary>
         /// Gets the PropTable linked to a device_entry_t
         /// </summary>
         public static PropTable Get(device_entry_t dev)
         {
             // Returns null for a null device instead of throwing.
             if (dev != null)
             {
                 return dev.propTable;
             }
             else
             {
                 return null;
             }
         }

         public static void strcpy(ref string dest, string src)
         {
             // Rebinds the caller's variable to src. Strings are immutable, so no characters are
             // copied.
             dest = src;
         }

         public static bool ParamShuntAssoc(device_entry_t pDev, byte scatIndex)
         {
             // Always false; neither the device nor the index is consulted.
             bool retVal = false;

             return retVal;
         }
         public static bool ParamUsed(device_entry_t pDev, byte scatIndex)
         {
             // Always true, so rows using it apply to every device.
             bool retVal = true;

             return retVal;
         }

         public static bool ParamUnused(device_entry_t pDev, byte scatIndex)
         {
             // Always false, so rows using it never apply.
             bool retVal = false;

             return retVal;
         }

         public static bool ParamUsedCB(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True only when Params.DeviceIsCB accepts the product name read from register 40067.
             if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUnusedCB(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = true;

             // The inverse of ParamUsedCB: false on CB devices and true on all others.
             if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
             {
                 retVal = false;
             }

             return retVal;
         }

         public static bool ParamUsedCBMapRevL31(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True only on CB devices below table revision 31.
             if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 31))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUnusedCBL31orUPSoff(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = true;

             // CB devices below revision 31 always get false. Every other device gets its DC UPS
             // enabled state. Example: a non-CB device with DC UPS off returns false, and with DC
             // UPS on it returns true.
             if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 31))
             {
                 retVal = false;
             }
             else
             {
                 retVal = Params.PWD_IsDCUPSEnabled(pDev);
             }

             return retVal;
         }
         public static bool ParamUnusedCBorUPSoff(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = true;

             // Any CB device returns false; all other devices return whether DC UPS is enabled.
             if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
             {
                 retVal = false;
             }
             else
             {
                 retVal = Params.PWD_IsDCUPSEnabled(pDev);
             }

             return retVal;
         }

         public static bool ParamUnusedNoLoad(device_entry_t pDev, byte scatIndex)
         {
             // Returns Params.DevHasLoad for the product, so the result is true exactly when the
             // product has a load.
             bool retVal = Params.DevHasLoad(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev));


             return retVal;

         }

         public static bool ParamUnusedMapRevL14(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True from table revision 14 (0x0E) onward.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 0x0E)
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedMapRevD10(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True for every revision except exactly 10.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) != 10)
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUnusedMapRevD10(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True only at revision 10, the complement of ParamUsedMapRevD10.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) == 10)
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedMapRevL10(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True below revision 10.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 10)
             {
                 retVal = true;
             }

             return retVal;
         }

         /// <summary>
         /// Return true if "PWD_40009_TableRevision" is not lower than 10
         /// </summary>
         public static bool ParamUnusedMapRevL10(device_entry_t pDev, byte scatIndex)
         {
             // Computes the below-10 test and negates it on return, so revision 10 returns true
             // and revision 9 returns false.
             bool retVal = false;

             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 10)
             {
                 retVal = true;
             }

             return !retVal;
         }

         public static bool ParamUsedMapRevL11(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True below revision 11.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 11)
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUnusedMapRevL11(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // Negated on return, so the result is true from revision 11 onward.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 11)
             {
                 retVal = true;
             }

             return !retVal;
         }

         public static bool ParamUnusedNiMH(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // Negated on return, so the result is false only for battery type 5 and true for
             // every other type.
             if (Params.PWD_GetBatteryType(pDev) == 5)
             {
                 retVal = true;
             }

             return !retVal;
         }

         public static bool ParamUsedBattTypeMon(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // 480-family devices qualify from revision 14. 280-family devices qualify below 10 or
             // from 14, so revisions 10 to 13 return false. The IMXRT test runs last and forces
             // true whatever the earlier result. Example: a 280 device at revision 12 returns
             // false.
             if ((Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))
                 && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 0x0E))
             {
                 retVal = true;
             }
             else if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 10) || (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) >= 0x0E))
                 {
                     retVal = true;
                 }
             }

             if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedBattTypeCfg(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True below revision 14, the opposite range from the 480 case in
             // ParamUsedBattTypeMon.
             if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 0x0E)
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedTimeBuffering(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // True when DC UPS is enabled.
             if (Params.PWD_IsDCUPSEnabled(pDev))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedShutdown(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // Needs DC UPS enabled and a nonzero time-buffering register (40104); a buffering
             // time of zero makes the result false.
             if (Params.PWD_IsDCUPSEnabled(pDev) && (PwdHoldingRegs_defs.PWD_HR40104_TimeBuffering(pDev) != 0))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedBackupInhibit(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = true;

             // Non-480 devices default to true. 480 CB devices return false, and other 480 devices
             // return true from revision 14.
             if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
             {
                 if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                 {
                     retVal = false;
                 }
                 else
                 {
                     retVal = ParamUnusedMapRevL14(pDev, scatIndex);
                 }
             }

             return retVal;
         }

         public static bool ParamUsedBattSenseHwNoNiMH(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // Needs bit mask 0x200 set in the hardware-configuration-at-powerup register (40025)
             // and a battery type other than 5.
             if (((PwdHoldingRegs_defs.PWD_HR40025_HardwareConfigAtPowerup(pDev) & 0x200) != 0) && (Params.PWD_GetBatteryType(pDev) != 5))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamUsedBattSenseHw(device_entry_t pDev, byte scatIndex)
         {
             bool retVal = false;

             // The same 0x200 test, without the battery-type condition.
             if ((PwdHoldingRegs_defs.PWD_HR40025_HardwareConfigAtPowerup(pDev) & 0x200) != 0)
             {
                 retVal = true;
             }

             return retVal;
         }

         public static bool ParamDisplayIoMvUsed(device_entry_t pDev, byte scatIndex)
         {
             // Always false.
             bool retVal = false;

             return retVal;
         }
         #endregion staticvoids

         #region CustomFunctions

         //[Virtual OutputLoadPower]

             private static void CBI280W_Virt_InitializeOutputLoadPower(device_entry_t pDev)
             {
                 // Clears slot 0 of virtualRegisters, the slot shared with the getter and the run
                 // function below.
                 pDev.virtualRegisters[0] = 0;
             }

             private static uint CBI280W_Virt_GetOutputLoadPower(device_entry_t pDev, ushort PropTableEntryIndex)
             {
                 // Returns whatever the run function last stored; no computation happens here.
                 return pDev.virtualRegisters[0];
             }

             private static void CBI280W_Virt_OutputLoadPowerRun(device_entry_t pDev)
             {
                 // Multiplies load current (40020) by load voltage (40011), adds 500000 and
                 // divides by 1000000, rounding half up to whole units. Example: 2000 × 2400 =
                 // 4800000, plus 500000 gives 5300000, and the division yields 5. The result is
                 // truncated to 16 bits when stored.
                 pDev.virtualRegisters[0] = (ushort)(((PwdHoldingRegs_defs.PWD_HR40020_LoadCurrent(pDev)* PwdHoldingRegs_defs.PWD_HR40011_LoadVoltage(pDev)) + 500000) / 1000000);
             }

         //[BaudrateIncrease/DecreaseValue]

             private static uint CBI280W_HR_IncreaseBaudRate(device_entry_t pDev, ushort Value)
             {
                // Steps up through 4800, 9600, 19200 and 38400. 38400 stays where it is, and any
                // other value is returned unchanged, so a non-listed rate is never moved onto the
                // ladder.
                uint nRetValue;

                 if (Value == 4800)
                 {
                     nRetValue = 9600;
                 }
                 else if (Value == 9600)
                 {
                     nRetValue = 19200;
                 }
                 else if (Value == 19200)
                 {
                     nRetValue = 38400;
                 }
                 else if (Value == 38400)
                 {
                     nRetValue = 38400;
                 }
                 else
                 {
                     nRetValue = Value;
                 }

                 return nRetValue;
             }

             private static uint CBI280W_HR_DecreaseBaudRate(device_entry_t pDev, ushort Value)
             {
                 // Mirror of the increase: 38400 → 19200 → 9600 → 4800. 4800 is the floor, and
                 // unknown values are returned unchanged.
                 uint nRetValue;

                 if (Value == 4800)
                 {
                     nRetValue = 4800;
                 }
                 else if (Value == 9600)
                 {
                     nRetValue = 4800;
                 }
                 else if (Value == 19200)
                 {
                     nRetValue = 9600;
                 }
                 else if (Value == 38400)
                 {
                     nRetValue = 19200;
                 }
                 else
                 {
                     nRetValue = Value;
                 }

                 return nRetValue;
             }  

         //NordeTia specific value status getters

             public static uint GetHoldingRegisterValue(device_entry_t pDev, ushort PropTableEntryIndex)
             {
                 // Returns 0 when the device or its table is missing. Otherwise it reads the
                 // register at the row's HRNumber. An entry index past Items, or an HRNumber past
                 // holdingRegisters, throws an index exception.
                 uint value = 0;

                 if ( (pDev != null) && (pDev.propTable != null) )
                 {
                     value = pDev.holdingRegisters[pDev.propTable.Items[PropTableEntryIndex].HRNumber];
                 }
                 
                 return value;
             }

             public static uint GetEcuHoldingRegisterValue(device_entry_t pDev, ushort PropTableEntryIndex)
             {
                 uint value;

                     // Same lookup as the PWD getter, with no ECU-specific handling.
                     value = PropTable.GetHoldingRegisterValue(pDev, PropTableEntryIndex);
                 return value;
             }

         //NordeTia Custom actions

             public static void itohexfixed(ulong value, ref string output, int length)
             {
                 // Formats as uppercase hex, zero-padded to length digits; longer values are not
                 // cut. Example: 0x1A with length 8 gives 0000001A.
                 output = value.ToString("X" + length);
             }

             public static Params.par_tempunit_e PWD_GetTempUnit(device_entry_t pDev)
             {
                 // Defaults to Kelvin, including for a null device. Only 480-family devices below
                 // revision 14 report the Celsius-plus-20 unit. Temp_GetLabel subtracts 20 or 273
                 // to match.
                 Params.par_tempunit_e retVal = Params.par_tempunit_e.PAR_TEMPUNIT_KELVIN;
                 
                 if (pDev != null) //typically not used in ECU as temperature allways Celsius
                 {
                     if ((Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev))) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14))
                     {
                         retVal = Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUSM20;
                     }
                 }

                 return retVal;
             }

             /// <summary>
             /// Empty body, like the other ECU action handlers below, so calling it changes
             /// nothing.
             /// </summary>
             public static void ECU_BaudRateSetting(device_entry_t pDev, ushort Value)
             {
             }

             public static void ECU_ParitySetting(device_entry_t pDev, ushort Value)
             {
             }

             public static void ECU_MasterAddressSetting(device_entry_t pDev, ushort Value)
             {
             }

             public static void ECU_BacklightIntensitySet(device_entry_t pDev, ushort Value)
             {
             }

             public static void ECU_ShuntType_Change(device_entry_t pDev, ushort Value)
             {
                
             }

             public static void ECU_KeyboardModeToggle(device_entry_t pDev, ushort Value)
             {
               
             }

             public static void ECU_BuzzerModeToggle(device_entry_t pDev, ushort Value)
             {
                
             }

             public static void ECU_LanguageToggle(device_entry_t pDev, ushort Value)
             {
             
             }



        #endregion CustomFunctions

         #region log_functions

        /// <summary>
        /// Basic device log 
        /// </summary>
        public class devlog_t
        {
            /// <summary>
            /// Length and buffer are fixed at construction. Values hands out the same array, so
            /// dump functions fill it in place.
            /// </summary>
            private ushort maxLength;
            private ushort[] ptr;

            /// <summary>
            /// A log buffer of maxLength values, filled by a dump function.
            /// </summary>
            public devlog_t(ushort maxLength)
            {
                this.maxLength = maxLength;
                this.ptr = new ushort[maxLength];
            }

            public ushort MaxLength
            {
                get { return maxLength; }
            }

            public ushort[] Values
            {
                get { return ptr; }
            }
        }

        /// <summary>
        /// Reads from the device the 250 values logged from register 41007 (index 1006), in blocks of
        /// at most 125 registers (the most one Modbus read returns), through the Comm queue; waits for
        /// each block, so it must not run on the Comm thread nor while holding the device list.
        /// Throws when a block can't be read.
        /// </summary>
        public static void PWD_Logged250from41007(device_entry_t pDev, devlog_t log)
        {
            // The log is covered by two blocks: offset 0 reads indices 1006 to 1130, and offset
            // 125 reads indices 1131 to 1255.
            const ushort firstRegister = 1006;  // 41007
            const ushort logLength = 250;
            const ushort maxBlock = 125;

            // The device list is opened only to find the configuration entry whose device is pDev,
            // and it is closed again before any read is queued.
            NordeTiaCfg.AppDevListOpen();
            NordeTiaCfg.Device dev = Globals.cfg.devices.Find(delegate (NordeTiaCfg.Device d) { return d.device == pDev; });
            NordeTiaCfg.AppDevListClose();

            for (ushort offset = 0; offset < logLength; offset += maxBlock)
            {
                // A fresh event is created for each block. The completion callback sets it and the
                // loop waits on it, so blocks are read strictly one after the other.
                System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false);
                // Math.Min trims the last block when the log length is not a multiple of the block
                // size. With 250 and 125, both blocks are full.
                Comm.ActionRead read = new Comm.ActionRead(dev, (ushort)(firstRegister + offset), Math.Min(maxBlock, (ushort)(logLength - offset)), delegate (Comm.Action a) { done.Set(); }, null);
                Comm.Do(read, true);
                done.WaitOne();
                // A failed or empty read aborts the whole dump; values already copied stay in the
                // log buffer.
                if (read.result != IxrilorResult.SUCCESS || read.values == null)
                {
                    throw new Exception("Could not read the log from the device");
                }
                // Copies read.count values to the block's offset. The log must hold at least 250
                // values, or Array.Copy throws.
                Array.Copy(read.values, 0, log.Values, offset, read.count);
            }
        }

        #endregion log_functions

        #region gerenic_functions

         #region CustomParameterManagement

         public static bool PWD_BatteryCapacityDefined(device_entry_t pDev)
         {
             // True as soon as any of the five capacity registers (40105, 40106, 40108, 40109,
             // 40112) is nonzero. When all are zero, several allowed checks return NO_BATT_CAP.
             bool retVal = false;

             if (0 != PwdHoldingRegs_defs.PWD_HR40105_BatteryCapacity(pDev))
             {
                 retVal = true;
             }
             else if (0 != PwdHoldingRegs_defs.PWD_HR40106_BatteryCapacity10h(pDev))
             {
                 retVal = true;
             }
             else if (0 != PwdHoldingRegs_defs.PWD_HR40108_BatteryCapacity5h(pDev))
             {
                 retVal = true;
             }
             else if (0 != PwdHoldingRegs_defs.PWD_HR40109_BatteryCapacity2h(pDev))
             {
                 retVal = true;
             }
             else if (0 != PwdHoldingRegs_defs.PWD_HR40112_BatteryCapacity1h(pDev))
             {
                 retVal = true;
             }

             return retVal;
         }

         public static string PWD_EthIP_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Always returns the same placeholder and leaves output untouched. The three label
             // functions below behave the same way.
             string dispValue = "--";
             
             return dispValue;
         }

         public static string PWD_EthSM_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string dispValue = "--";
             
             return dispValue;
         }

         public static string PWD_EthGW_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string dispValue = "--";
             
             return dispValue;
         }
         
         public static string PWD_TrapDestIP_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string dispValue = "--";
             
             return dispValue;
         }


         public static string PWD_SerialNumber_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {            
             // Returns an empty string for a null device and leaves output unchanged.
             string retVal = "";

             if(pDev != null)
             {
                 ulong U32_Hldg_Reg_40012 = 0;
                 // Builds a 32-bit number: the high register is shifted into bits 16 to 31, the
                 // mask clears every other bit, and the low register is ORed into bits 0 to 15.
                 // Example: high 0x0012 and low 0x3456 give 0x00123456, which renders as 00123456
                 // and is also left in output.
                 U32_Hldg_Reg_40012 |= ((ulong)(PwdHoldingRegs_defs.PWD_HR40013_SerialNumberHigh(pDev))) << 16;
                 U32_Hldg_Reg_40012 &= 0xFFFF0000;
                 U32_Hldg_Reg_40012 |= PwdHoldingRegs_defs.PWD_HR40012_SerialNumberLow(pDev);
                 PropTable.itohexfixed(U32_Hldg_Reg_40012, ref output, 8);
                 retVal = output;
             }

             return retVal;
         }

         /// <summary>
         /// For ECU devices, Params.PWD_HR40067_ProductName_GetLabel returns 'no equipement'
         /// Among the synthetic possibilities for the ECU it's little weight to add the process to the ECU-specifics
         /// </summary>
         public static string PWD_HR40067_ProductName_GetLabel(device_entry_t dev, int Par_Value)
         {
             return Params.PWD_HR40067_ProductName_GetLabel(dev, Par_Value);
         }

         /// <summary>
         /// For ECU settings
         /// </summary>
         public static string ECU_Language_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // The initial lang[949] is overwritten in both branches. Value 0 selects an entry of
             // Language.langEnglish and any other value selects lang[949]; output is ignored.
             string lblPWD_HR_40093_AlarmLanguage_GetLabel = Params.lang[949];

             if (Par_Value == 0)
             {
                 strcpy(ref lblPWD_HR_40093_AlarmLanguage_GetLabel, Language.langEnglish[1]);
             }
             else
             {
                 strcpy(ref lblPWD_HR_40093_AlarmLanguage_GetLabel, Params.lang[949]);   // --
             }

             return lblPWD_HR_40093_AlarmLanguage_GetLabel;
         }


         public static string PWD_CBI280W_40104_TimeBuffering_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // A null output is seeded from a static field that is itself null. Both branches then
             // assign output, so the caller always gets a string back.
             if (output == null)
             {
                 output = lblPWD_CBI280W_40104_TimeBuffering_GetLabel;
             }

             // Zero gets a fixed lang entry. Other values are decoded by
             // Params.PWD_Decode_TimeBuffering and formatted as hours, minutes and seconds.
             if (Par_Value == 0)
             {

                 PropTable.strcpy(ref output, Params.lang[1019]);
             }
             else
             {
                 byte hours = 0;
                 byte minutes = 0;
                 byte seconds = 0;

                 Params.PWD_Decode_TimeBuffering(Par_Value, ref hours, ref minutes, ref seconds);

                 PropTable.PWD_Time_GetLabel(ref output, hours, minutes, seconds);
               
             }

             return output;
         }

         public static string PWD_TimeSecondsManagement_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             byte hours = 0;
             byte minutes = 0;
             byte seconds = 0;

             if (output == null)
             {
                 output = lblPWD_TimeSecondsManagement_GetLabel;
             }

             // Splits plain seconds. Example: 3725 splits into 1, 2 and 5, and the label is 1h 02m
             // 05s.
             PWD_Decode_TimeSeconds(Par_Value, ref hours, ref minutes, ref seconds);

             PWD_Time_GetLabel(ref output, hours, minutes, seconds);

             return output;
         }
         #endregion

         public static void PWD_Time_GetLabel(ref string pBuffer, byte hours, byte minutes, byte seconds)
         {
             // Discards whatever pBuffer held before.
             pBuffer = "";

             if (hours != 0)
             {
                 pBuffer = pBuffer + hours.ToString() + "h ";
             }

             if ((hours != 0) || (minutes != 0))
             {
                 pBuffer = pBuffer + minutes.ToString().PadLeft(2, '0') + "m";
             }

             // Seconds are only shown below 24 hours. Traces: 3725 s gives 1h 02m 05s; 600 s gives
             // 10m 00s; 45 s skips hours and minutes and gives a leading space followed by 45 s;
             // 25 h gives 25h 00m.
             if (hours < 24)
             {
                 pBuffer = pBuffer + " ";
                 if ((hours != 0) || (minutes != 0))
                 {
                     pBuffer = pBuffer + seconds.ToString().PadLeft(2, '0') + "s";
                 }
                 else
                 {
                     pBuffer = pBuffer + seconds.ToString() + " s";
                 }
             }
         }
        
         private static void PWD_Decode_TimeSeconds(uint Par_Value, ref byte hours, ref byte minutes, ref byte seconds)
         {
             // Hours are truncated to a byte. From a 16-bit value the most is 18 hours (65535 s
             // splits into 18, 12 and 15), which fits easily.
             hours = (byte)((Par_Value / 3600)); 
             minutes = (byte)(((Par_Value % 3600)) / 60);
             seconds = (byte)(((Par_Value % 3600)) % 60);
         }
        
         /// <summary>
         /// value_Time_In_Seconds_Inc_Dec_Value
         /// </summary>
         private static uint PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e scat, device_entry_t pDev, ushort Value)
         {
             // Rounds up to the next grid point, with spacing that grows with the value: 1 s below
             // 1 min, 15 s below 10 min, 1 min below 1 h, 10 min below 6 h and 30 min above.
             // Example: 61 → 75, 600 → 660, 3600 → 4200.
             uint retVal;

             if (Value < 60)
             {
                 retVal = (uint)(Value + 1);
             }
             else if (Value < 600) // 1m-10m
             {
                 retVal = (uint)(((Value / 15) + 1) * 15);
             }
             else if (Value < 3600)
             {
                 retVal = (uint)(((Value / 60) + 1) * 60);
             }
             else if (Value < (6 * 3600))  // 1h-6h
             {
                 retVal = (uint)(((Value / (10 * 60)) + 1) * (10 * 60));
             }
             else // if >=6h
             {
                 retVal = (uint)(((Value / (30 * 60)) + 1) * (30 * 60));
             }

             // Using paramtable max value

             if ((pDev != null)&&(pDev.propTable!=null))
             {
                 // Clamps to the row's Max when the device has a table. Without a table the only
                 // cap is 0xFFFF. Example: 64800 steps to 66600, which is then clamped.
                 int tableIndex = (Params.ParamCatalog2ParamTable(scat, pDev));

                 if (retVal > pDev.propTable.Items[tableIndex].Max)
                 {
                     retVal = pDev.propTable.Items[tableIndex].Max;
                 }
             }
             else if (retVal > 0xFFFF)
             {
                 retVal = 0xFFFF;
             }

             return retVal;
         }

         /// <summary>
         /// value_Time_In_Seconds_Inc_Dec_Value
         /// </summary>
         private static uint PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e scat, device_entry_t pDev, ushort Value)
         {
             uint retVal;
             ushort minvalue = 0;
             uint maxvalue;

             // use tableIndex to point to paramstable Max/Min value to cap retVal before next step!
             if ((pDev != null)&&(pDev.propTable!=null))
             {
                 // With a table, anything above 18 h (64800) returns 64800 at once, skipping the
                 // minimum check. A value above the row's Max is first pulled down to Max and then
                 // stepped.
                 int tableIndex = (Params.ParamCatalog2ParamTable(scat, pDev));
                 maxvalue = pDev.propTable.Items[tableIndex].Max;
                 
                 if (Value > (18 * 3600))
                 {
                     return (18 * 3600);
                 }
                 else if (Value > maxvalue)
                 {
                     Value = (ushort)maxvalue;
                 }              
                 minvalue = (ushort)pDev.propTable.Items[tableIndex].Min;
             }
            
             // Values at or below the minimum are returned unchanged; without a table the minimum
             // is 0.
             if (Value <= minvalue)
             {
                 retVal = Value;
             }
             else if (Value <= 60)
             {
                 retVal = (uint)(Value - 1);
             }
             else if (Value <= 600)
             {
                 // Rounds up to the grid and then steps one grid point down, so an off-grid value
                 // lands on the grid point just below it. Example: 61 → 60, 75 → 60, 600 → 585.
                 retVal = (uint)(((Value + 14) / 15 - 1) * 15);
             }
             else if (Value <= 3600)
             {
                 retVal = (uint)(((Value + 59) / 60 - 1) * 60);
             }
             else if (Value <= (6 * 3600))
             {
                 // Example: 3605 gives (3605 + 599) / 600 = 7; minus 1 is 6, and 6 × 600 = 3600.
                 retVal = (uint)(((Value + (10 * 60) - 1) / (10 * 60) - 1) * (10 * 60));
             }
             else
             {
                 retVal = (uint)(((Value + (30 * 60) - 1) / (30 * 60) - 1) * (30 * 60));
             }

             // Keeps the stepped result from going below the row's Min.
             if (retVal < minvalue)
             {
                 retVal = minvalue;
             }

             return retVal;
         }

         public static string PWD_CBI280W_40098_SohPeriod_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Formats a period given in hours as months of 30 days, days and hours.
             uint nDays = 0;
             uint nHours = 0;

             uint nMonthsReste = 0;

             if (output == null)
             {
                 output = lblPWD_CBI280W_40098_SohPeriod_GetLabel;
             }

             if (Par_Value == 0)
             {              
                 strcpy(ref output, Params.lang[947]);
             }
             else
             {
                 nHours = Par_Value;
                 System.Text.StringBuilder sb = new System.Text.StringBuilder();

                  // Months are only used from 2160 h (90 days). Below that, the period is shown in
                  // days and hours; for example, 1440 h gives 60 days.
                  if (nHours >= 2160)
                 {
                     nMonthsReste = (nHours / (30 * 24));
                     nHours = nHours - (nMonthsReste * (30 * 24));
                     //eg. "1M 3"
                     sb.Append(nMonthsReste.ToString());
                     // Example: 2160 h leaves 0 hours after three months and prints 3 months. 2200
                     // h leaves 40 hours and prints 3M followed by the days part.
                     if (nHours == 0)
                     {
                         if (nMonthsReste != 1)
                         {
                             sb.Append(" months");
                         }
                         else
                         {
                             sb.Append(" month");
                         }
                     }
                     else  //eg. "2M 45 h"
                     {
                         sb.Append("M ");                        
                     }
                 } 

                 // cumul total jour
                 if (nHours >= 24)
                 {
                     nDays = nHours / 24;
                     nHours = nHours - (nDays * 24);
                     //eg. "3 days 12 h"
                     sb.Append(nDays.ToString());
                     // The long day words are used only when days stand alone; with months or
                     // leftover hours, the short d form is used. Example: 48 h gives 2 days, 30 h
                     // gives 1d 6h, and 2200 h gives 3M 1d 16h.
                     if (nMonthsReste == 0 && nHours == 0)
                     {
                         if (nDays != 1)
                         {
                             sb.Append(" days");
                         }
                         else
                         {
                             sb.Append(" day");
                         }
                     }
                     else if (nHours != 0)
                     {
                         //eg. "12d 12h"
                         sb.Append("d ");
                     }
                     else
                     {
                         //eg. "8 d"
                         sb.Append("d");
                     }
                 }

                 // ad heures
                 if (nHours != 0)
                 {
                     sb.Append(nHours.ToString());
                     // The long hour words are used only when no months or days come before, so 5
                     // h gives 5 hours while 30 h ends in 6h.
                     if (nMonthsReste == 0 && nDays == 0)
                     {
                         if (nHours != 1)
                         {
                             sb.Append(" hours");
                         }
                         else
                         {
                             sb.Append(" hour");
                         }
                     }
                     else 
                     {
                         sb.Append("h");
                     }

                 }

                 output = sb.ToString();
             }

             return output;
         }

         public static string RemainingRuntime_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // The value is in minutes, and 0 and 65535 both give a dash pair. Example: 1505 min
             // is 1 day with 65 min left, printed as 1d 1h 05m; 59 min prints as 0h 59m.
             uint nDays;

             if (output == null)
             {
                 output = lblRemainingRuntime_GetLabel;
             }

             if ((Par_Value == 0) || (Par_Value == 65535))
             {
                 output = "--";
             }
             else
             {
                 nDays = Par_Value / (24 * 60);

                 if (nDays != 0)
                 {
                     output = nDays.ToString() + "d ";
                 }
                 else
                 {
                     output = "";
                 }

                 output = output + (Par_Value % (24 * 60) / 60).ToString() + "h " + (Par_Value % (24 * 60) % 60).ToString("00") + "m";
             }

             return output;
         }

         public static string TempOrZero_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Passes the value to Params as an int and ignores output, as do the three wrappers
             // below.
             return Params.TempOrZero_GetLabel(pDev, (int)Par_Value);
         }

          public static string AhOrZero_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             return Params.AhOrZero_GetLabel(pDev, (int)Par_Value);
         }

          public static string mohmOrZero_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             return Params.mohmOrZero_GetLabel(pDev, (int)Par_Value);
         }

          public static string hoursOrDisabled_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             return Params.hoursOrDisabled_GetLabel(pDev, (int)Par_Value);
         }


         public static string Temp_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Converts to Celsius using the unit from PWD_GetTempUnit: subtract 273 for Kelvin,
             // 20 for the offset unit, and nothing otherwise. Example: 298 on a Kelvin device
             // gives 25°C. output is always replaced.
             double dispPar_Value = (double)Par_Value;

             if (output == null)
             {
                 output = tempLbl;
             }

             Params.par_tempunit_e tempunit = PWD_GetTempUnit(pDev);
             if (tempunit == Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUSM20)
             {
                 dispPar_Value = dispPar_Value - 20; //in "Celsius+20"
             }
             else if (tempunit == Params.par_tempunit_e.PAR_TEMPUNIT_KELVIN)
             {
                 dispPar_Value = dispPar_Value - 273; //in "Kelvin"
             }

             output = dispPar_Value.ToString() + PropTable.degC;  // "°C"
             
             return output;
         }

         public static string ECU_BuzzerForce_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             if (output == null)
             {
                 output = buzzerForceLbl;
             }

             // The value is in 10 ms units. 0 and 65535 pick lang entries; above 300 the label is
             // minutes and whole seconds, otherwise milliseconds. Example: 4500 gives 0 min 45 s,
             // 7000 gives 1 min 10 s, and 250 gives 2500 ms.
             if (Par_Value == 0)
             {
                 strcpy(ref output, Params.lang[947]); // no
             }
             else if (Par_Value == 65535)
             {
                 strcpy(ref output, Params.lang[946]);     // Continous
             }
             else if (Par_Value > 300)
             {
                 uint v = Par_Value / 6000;
                 output = v.ToString() + " min " + ((Par_Value - v * 6000) / 100).ToString() + " s";
             }
             else
             {
                 output = (Par_Value * 10).ToString() + " ms";
             }

             return output;
         }


         public static string ECU_BacklightTime_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             if (output == null)
             {
                 output = backlightTimeLbl;
             }

             // The value is in tenths of a second and is truncated. Example: 1200 gives 2 min, 900
             // gives 1 min, and 300 gives 30 s. 0 and 65535 share one lang entry.
             if ((Par_Value == 0) || (Par_Value == 65535))
             {
                 strcpy(ref output, Params.lang[946]); // "Always"
             }
             else if (Par_Value >= 600)
             {
                 output = (Par_Value / 600).ToString() + " min";
             }
             else
             {
                 output = (Par_Value / 10).ToString() + " s";
             }

             return output;
         }

         public static string ECU_DataLogInterval_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             if (output == null)
             {
                 output = datalogIntervalLbl;
             }

             // The value is in seconds and is truncated to the largest unit. Example: 5400 gives 1
             // h, and 90 gives 1 min.
             if (Par_Value >= 3600)
             {
                 output = (Par_Value / 3600).ToString() + " h";
             }
             else if (Par_Value >= 60)
             {
                 output = (Par_Value / 60).ToString() + " min";
             }
             else
             {
                 output = Par_Value.ToString() + " s";
             }

             return output;
         }


         public static string ECU_ShuntThreshold_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             if (output == null)
             {
                 output = shuntThreshold;
             }

             // Only 0 and 65535 produce text; every other value yields an empty string.
             if ((Par_Value == 0) || (Par_Value == 65535))
             {
                 strcpy(ref output, Params.lang[947]); // No
             }
             else
             {
                 output="";
             }

             return output;
         }

         public static string PWD_Bitmask_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Returns the same lang entry for any value and ignores output.
             return  Params.lang[2];
         }

         public static string PWD_NoYes_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // 0 and 1 have their own lang entries, and any other value gets lang[949]. Most
             // labels below share this tail: a null output gets the text directly, otherwise
             // output is rebound to the text and returned.
             if (Par_Value == 0)
             {
                 retVal = Params.lang[48];   // No
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[47];    // Yes
             }
             else 
             {
                 retVal = Params.lang[949];    // --
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         public static string PWD_DisabledEnabled_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // 0 maps to lang[947] and 1 to lang[948]. PWD_EnabledDisabled_GetLabel uses the same
             // two entries in the opposite order.
             if (Par_Value == 0)
             {
                 retVal = Params.lang[947];   // "Disable"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[948]; // enable
             }
             else
             {
                 retVal = Params.lang[949];    // "--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }

         }

         public static string PWD_DisabledEnabledError_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // Adds value 2, mapped to lang[4]; 3 and above fall back to lang[949].
             if (Par_Value == 0)
             {
                 retVal = Params.lang[947];   // "Disable"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[948]; // enable
             }
             else if (Par_Value == 2)
             {
                 retVal = Params.lang[4]; // error
             }
             else
             {
                 retVal = Params.lang[949];    // "--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }


         public static string PWD_DisabledEnabledBit0_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {

             string retVal;

             // Tests only bit 0, so every value gets a label: even values give lang[947] and odd
             // values give lang[948].
             if ((Par_Value & 0x01) == 0)
             {
                 retVal  = Params.lang[947];   // "Disable"
             }
             else
             {
                 retVal  = Params.lang[948]; // enable
             }

             if (output == null)
             {
                 return  retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
            
         }

         public static string PWD_StaticDynamic_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             if (Par_Value == 0)
             {
                 retVal = Params.lang[950];   //"Static"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[951];   //"Dynamic"
             }
             else
             {
                 retVal =  Params.lang[949];    // "--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }


         public static string PWD_LowHighM_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             if (Par_Value == 0)
             {
                 retVal  = Params.lang[952];   // "Low"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[953];    // "High"
             }
             else
             {
                 retVal =  Params.lang[949];    // "--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }


         public static string PWD_EnabledDisabled_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // Reverse order of PWD_DisabledEnabled_GetLabel: 0 gives lang[948] and 1 gives
             // lang[947].
             if (Par_Value == 0)
             {
                 retVal = Params.lang[948];   // "Enabled"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[947];    // "Disabled"
             }
             else
             {
                 retVal  = Params.lang[949];    // "--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }


         public static string PWD_40002_BaudRate_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // Only the four rates the baud stepping functions produce have labels; any other
             // value shows lang[949].
             if (Par_Value == 4800)
             {
                 retVal = "4800 bps";
             }
             else if (Par_Value == 9600)
             {
                 retVal = "9600 bps";
             }
             else if (Par_Value == 19200)
             {
                 retVal = "19200 bps";
             }
             else if (Par_Value == 38400)
             {
                 retVal = "38400 bps";
             }
             else
             {
                 retVal = Params.lang[949];    //"--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }
        
         /// <summary>
         /// Hold the parity label
         /// </summary>
         
         public static string PWD_40003_Parity_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // The value indexes a four-entry table of lang indices, and 4 and above give
             // lang[954]. The ulong casts make the bound test a plain unsigned comparison.
             int[] Language_toTranslate = new int[] { 955, 956, 957, 958 };   //"None" "Even" "Mixx" "odd"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = Params.lang[954];    // "--"
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }



         public static string PWD_HR40005_ChargeState_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Six charge states, 0 to 5. An out-of-range value returns a literal dash pair
             // instead of a lang entry.
             int[] Language_toTranslate = new int[] { 967, 959, 960, 961, 962, 963 }; // "--"   "Float"  "Bulk"  "Absorption"  "Return to bulk"  "Purification"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = "--";
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }

         }
         
         public static string PWD_HR40006_StateDcups_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Four states. Index 3 maps to lang[967], the same entry used for state 0 of the
             // charge-state label.
             int[] Language_toTranslate = new int[] { 964, 965, 966, 967 }; // "On Line", "Backup", "Boost Charge", "--");
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = "--";
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }

         }

         public static string PWD_HR40068_DeviceType_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // 0 and 1 map to lang entries, and all other values return a literal dash pair.
             if (Par_Value == 0)
             {
                 retVal = Params.lang[970];  // "D.C. to D.C"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[971];  // "A.C to D.C"
             }
             else
             {
                  retVal = "--";
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         public static string PWD_HR40117_CurrBattTest_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Three test states, 0 to 2; higher values return a literal dash pair.
             int[] Language_toTranslate = new int[] { 978, 979, 980 }; // "Off", "Ongoing", "Error"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                retVal = "--";
             }
             else
             {
                retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

		 public static string PWD_BatteryBrand_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // Values 0 and 1 map to lang[941] and lang[942] by offset, and 2 and above map to
             // lang[943].
             if (Par_Value >= 2)
             {
                 retVal = Params.lang[943];   // "--"
             }
             else
             {
                 retVal = Params.lang[(uint)(941 + Par_Value)];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         public static string PWD_40091_BatteryType_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Indexed directly by the battery type code, 0 to 5, the same codes the F.SCALING
             // functions test. 6 and above give a literal dash pair.
             int[] Language_toTranslate = new int[] { 972, 973, 974, 975, 976, 977 }; // "Lead 12 Vdc", "Lead 24 Vdc", "Lead 48 Vdc", "NiCd", "valve Regulated", "NiMH"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = "--";
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         public static string ECU_InputAlarm_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // 0, 1 and 2 map to lang[981] to lang[983]; other values map to lang[949].
             if (Par_Value == 0)
             {
                 retVal = Params.lang[981];  // "None",
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[982];  // "Close",
             }
             else if (Par_Value == 2)
             {
                 retVal = Params.lang[983];   // "Open",
             }
             else
             {
                 retVal = Params.lang[949];   // "--"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         // ecu
         public static string ECU_RelayBehavior_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Seven behaviours, 0 to 6; 7 and above fall back to lang[949].
             int[] Language_toTranslate = new int[] { 984, 985, 986, 987, 988, 989, 990 }; // "Norm unpowered", "Norm powered", "Latch unpowered", "Latch powered", "No connection", "Pulse push_button", "Pulse reboot"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                retVal = Params.lang[949];   // "--"
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }

         }
         public static string ECU_BuzzerNotification_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Seven entries, 0 to 6, with lang[949] for anything larger.
             int[] Language_toTranslate = new int[] { 991, 992, 993, 994, 995, 996, 997 }; // "None", "Output1", "Output2", "Output3", "Output4", "OutputAll", "OtherAlarm"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = Params.lang[949];   // "--"
             }
             else
             {
                retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }

         }
         public static string ECU_BuzzerNotifType_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             // Five entries, 0 to 4, with lang[949] for anything larger.
             int[] Language_toTranslate = new int[] { 998, 999, 1000, 1001, 1002 }; // "1st only", "Latch", "1s Pulse", "2s Pulse", "Continous"
             string retVal;

             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = Params.lang[949];   // "--"
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         #region ChangeValueFunctionCalls

         /// <summary>
         /// SetValue functions for management of HR editing from the "DeviceAlarmsView"
         /// </summary>

         public static ushort PWD_GenericToOne_SetActiveValue(device_entry_t pDev)
         {
             // Ignores the device and always returns 1, the value the command bundles write.
             return (1);
         }
         public static ushort PWD_GenericToZero_SetActiveValue(device_entry_t pDev)
         {
             // Always returns 0, the value the history bundle writes.
             return (0);
         }
        
         public static string PWD_CBI280W_40065_ClearAllHistory_GetQuestion(device_entry_t pDev, uint Par_Value)
         {
             // Fixed question text whatever the value. The other question functions work the same
             // way, except the 40066 one, which depends on device state.
             return (Params.lang[1003]);
         }

         public static string PWD_CBI280W_40041_ForcePCshutdown_GetQuestion(device_entry_t pDev, uint Par_Value)
         {
             string getLabel = Params.lang[1015];
             return getLabel;
         }

         public static string PWD_CBI280W_40069_BatteryStatReset_GetQuestion(device_entry_t pDev, uint Par_Value)
         {
             string getLabel = Params.lang[1006];
             return getLabel;
         }

         public static string PWD_CBI280W_40040_BatteryCableResMeas_GetQuestion(device_entry_t pDev, uint Par_Value)
         {
             string getLabel = Params.lang[1007];
             return getLabel;
         }

         public static byte PWD_CBI280W_40065_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // No condition: clearing history is always reported as allowed.
             byte retVal = OK_TO_CLEAR_ALL_HISTORY;

             return retVal; // Parameter value can change
         }

         public static string PWD_CBI280W_40065_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel ="";

             // Only 0x00 gets lang[3]; every other byte maps to lang[1009].
             if (ReasonID == OK_TO_CLEAR_ALL_HISTORY)
             {
                 statusLabel  =Params.lang[3];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }
             return statusLabel;
         }

        public static byte PWD_CBI280W_40041_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Masks bits 0 and 1 of register 40046. Exactly 1 allows the command, 0 refuses it as
             // not in backup, and 2 or 3 refuse it as already started.
             ushort dcups_pS = (ushort)(PwdHoldingRegs_defs.PWD_HR40046_AcPowerInput(pDev) & ((1 << 0) | (1 << 1)));
             if (dcups_pS == 0x01)   // backup
             {
                 retVal = FORCE_PC_SHUTDOWN_POSSIBLE;  // Parameter value can change
             }
             else if (dcups_pS == 0x00)  // on line
             {
                 retVal = FORCE_PC_SHUTDOWN_NOT_POSSIBLE_NOT_IN_BACKUP;
             }
             else
             {
                 retVal = FORCE_PC_SHUTDOWN_NOT_POSSIBLE_ALREADY_STARTED;
             }

             return retVal;
         }

         public static string PWD_CBI280W_40041_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel ;

             // Each of the three 40041 codes has its own entry; anything else gives lang[1009].
             if (ReasonID == FORCE_PC_SHUTDOWN_NOT_POSSIBLE_NOT_IN_BACKUP)
            {
                 statusLabel = Params.lang[1013];
             }
             else if (ReasonID == FORCE_PC_SHUTDOWN_POSSIBLE)
             {
                 statusLabel = Params.lang[3];
             }
             else if(ReasonID == FORCE_PC_SHUTDOWN_NOT_POSSIBLE_ALREADY_STARTED)
             {
                 statusLabel = Params.lang[1014];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }
             return statusLabel;
         }

         public static string PWD_CBI280W_40066_FactorySettings_GetQuestion(device_entry_t pDev, uint Par_Value)
         {

             string getLabel;

             // Chooses between two question texts depending on whether the power supply function
             // is enabled.
             if (Params.PWD_IsPowerSupplyFunctionEnabled(pDev))
             {
                 getLabel = Params.lang[1005];
             }
             else
             {
                getLabel = Params.lang[1004];
             }
             return getLabel;
         }

        // value_PWD_ReinitAllSettings_Set
         public static byte PWD_CBI280W_40066_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Gate order: configuration mode, then permission, then battery state. A connected
             // battery (bit 1 of register 40032 clear) blocks factory defaults only while the
             // power supply function is off.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 bool isConnected = ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0);

                 if ((isConnected == true) && (Params.PWD_IsPowerSupplyFunctionEnabled(pDev) != true))
                 {
                     retVal = FACTORY_DEFAULTS_NOT_POSSIBLE_BATTERY_IS_CONNECTED;  // Parameter value can't change
                 }
                 else
                 {
                     retVal = FACTORY_DEFAULTS_POSSIBLE;
                 }
             }

             return retVal;
         }

         /// <summary>
         /// Decodes both 40066 codes and the two general gate codes; other bytes give lang[1009].
         /// </summary>
         public static string PWD_CBI280W_40066_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel ;

             if (ReasonID == FACTORY_DEFAULTS_NOT_POSSIBLE_BATTERY_IS_CONNECTED)
             {
                 statusLabel = Params.lang[1016];
             }
             else if (ReasonID == FACTORY_DEFAULTS_POSSIBLE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }
             return statusLabel;
         }
        
         public static byte PWD_CBI280W_40069_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // There is no configuration-mode test here, only permission. After that, a connected
             // battery blocks the reset.
             if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 bool isConnected = ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0);

                 if (isConnected == true)
                 {
                     retVal = BATTERY_STAT_RESET_NOT_POSSIBLE_BATTERY_IS_CONNECTED;  // Parameter value can't change
                 }
                 else
                 {
                     retVal = BATTERY_STAT_RESET_POSSIBLE;
                 }
             }

             return retVal;
         }

         public static byte PWD_CBI280W_40040_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Permission first, then a connected battery, then a measurement already running
             // (register 40040 equal to 1).
             if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 bool isConnected = ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0);

                 if (isConnected == true)
                 {
                     retVal = BATTERY_CABLE_MEAS_NOT_POSSIBLE_BATTERY_IS_CONNECTED;  // Parameter value can't change
                 }
                 else if (PwdHoldingRegs_defs.PWD_HR40040_CableResMeasure(pDev) == 1)
                 {
                     retVal = BATTERY_CABLE_MEAS_NOT_POSSIBLE_ONGOING;
                 }
                 else
                 {
                     retVal = BATTERY_CABLE_MEAS_POSSIBLE;
                 }
             }

             return retVal;
         }

         public static string PWD_CBI280W_40069_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Also decodes PARAMETER_VALUE_CANNOT_CHANGE_NOW, because its checker can return it
             // ahead of the family codes.
             if (ReasonID == BATTERY_STAT_RESET_NOT_POSSIBLE_BATTERY_IS_CONNECTED)
             {
                 statusLabel = Params.lang[1010];
             }
             else if (ReasonID == BATTERY_STAT_RESET_POSSIBLE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         public static string PWD_CBI280W_40040_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == BATTERY_CABLE_MEAS_NOT_POSSIBLE_BATTERY_IS_CONNECTED)
             {
                 statusLabel = Params.lang[1011];
             }
             else if (ReasonID == BATTERY_CABLE_MEAS_NOT_POSSIBLE_ONGOING)
             {
                 statusLabel = Params.lang[1012];
             }
             else if (ReasonID == BATTERY_CABLE_MEAS_POSSIBLE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }


        public static string PWD_CBI280W_40083_ForceBulkCharge_GetQuestion(device_entry_t pDev, uint Par_Value)
         {

             string getLabel = Params.lang[1018];
             return getLabel;
         }

         //New for ThorOS

         public static uint PWD_CBI280W_40096_NominalOutputVoltage_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             // Only 12 steps up, to 24. Any other value, 24 included, is returned unchanged.
             uint retVal;

             if (Value == 12)
             {
                 retVal = 24;
             }
             else   // (Value == 24)
             {
                 retVal = Value;
             }
             return retVal;
         }

         public static uint PWD_CBI280W_40096_NominalOutputVoltage_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             // Only 24 steps down, to 12, and other values are unchanged, so the two functions
             // simply toggle between 12 and 24.
             uint retVal;

             if (Value == 24)
             {
                 retVal = 12;
             }
             else   // (Value == 12)
             {
                 retVal = Value;
             }
             return retVal;
         }

         public static uint PWD_CBI280W_40098_SohPeriod_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             // Decreases a period in hours, with a step that grows with the value. Up to 120 it
             // drops to 0; up to 360 it drops by 24; up to 720 by 120; up to 2160 by 360; above
             // that by 720. Example: 480 → 360, 360 → 336, 121 → 97, then 97 → 0. The result is
             // capped at the row's Max, or at 18000 without a table.
             uint lRetValue;

             uint SOHTEST_MAXIMUM_Value = 18000;    

             if ((pDev != null) && (pDev.propTable != null))
             {
                 int tableIndex = (Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_PERIOD, pDev));

                 SOHTEST_MAXIMUM_Value = pDev.propTable.Items[tableIndex].Max;

             }

             if (Value <= 120) // 5 days
             {
                 lRetValue = 0x00;
             }
             else if (Value <= (15 * 24)) // less than 2 weeks
             {
                 lRetValue = (uint)(Value - (1 * 24));
             }
             else if (Value <= (30 * 24)) // less than a month
             {
                 lRetValue = (uint)(Value - (5 * 24));
             }
             else if (Value <= (3 * (30 * 24))) // less than 3 months
             {
                 lRetValue = (uint)(Value - (15 * 24));
             }
             else  // more than 3 months
             {
                 lRetValue = (uint)(Value - (30 * 24));
             }

             if (lRetValue > SOHTEST_MAXIMUM_Value)
             {
                 lRetValue = (ushort)SOHTEST_MAXIMUM_Value;
             }

             return lRetValue;
         }

         public static uint PWD_CBI280W_40098_SohPeriod_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             // Mirror of the decrease. Below 120 it jumps to 120; then it adds 24 below 360, 120
             // below 720, 360 below 2160 and 720 above. At or above Max the value is kept, and the
             // result is capped at Max. Example: 0 → 120, 336 → 360, 600 → 720, 720 → 1080.
             uint lRetValue;

             ushort SOHTEST_MAXIMUM_Value = 18000;

             if ((pDev != null) && (pDev.propTable != null))
             {
                 int tableIndex = (Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_PERIOD, pDev));

                 SOHTEST_MAXIMUM_Value = (ushort)pDev.propTable.Items[tableIndex].Max;

             }

             if (Value < SOHTEST_MAXIMUM_Value)
             {
                 if (Value < 120) // 5 days
                 {
                     lRetValue = 120;
                 }
                 else if (Value < (15 * 24)) // 2 weeks - 1 day
                 {
                     lRetValue = (uint)(Value + (1 * 24));
                 }
                 else if (Value < (30 * 24)) // up to 1 month - 5 days
                 {
                     lRetValue = (uint)(Value + (5 * 24));
                 }
                 else if (Value < (3 * (30 * 24))) // up to 3 months - 15 days
                 {
                     lRetValue = (uint)(Value + (15 * 24));
                 }
                 else // up to x months: 30 days
                 {
                     lRetValue = (uint)(Value + (30 * 24));
                 }
             }
             else
             {
                 lRetValue = Value;
             }

             if (lRetValue > SOHTEST_MAXIMUM_Value)
             {
                 lRetValue = SOHTEST_MAXIMUM_Value;
             }

             return lRetValue;
         }

         public static uint PWD_DeviceSwitchoffDelayManagement_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             // Binds the device switch-off delay catalog index, so the shared seconds stepper
             // clamps against that row's Max and Min. The wrappers below do the same for their own
             // indices.
             return (PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e.SCAT_DEVICE_SWITCHOFF_DELAY, pDev, Value));
         }

         public static uint PWD_DeviceSwitchoffDelayManagement_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e.SCAT_DEVICE_SWITCHOFF_DELAY, pDev, Value));
         }

         public static uint PWD_AcVoltageAlarmDelayManagement_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e.SCAT_AC_VOLTAGE_ALARM_DELAY, pDev, Value));
         }

         public static uint PWD_AcVoltageAlarmDelayManagement_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e.SCAT_AC_VOLTAGE_ALARM_DELAY, pDev, Value));
         }

         public static uint PWD_ReturnAmpsDelayManagement_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e.SCAT_RETURN_AMPS_DELAY, pDev, Value));
         }

         public static uint PWD_ReturnAmpsDelayManagement_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e.SCAT_RETURN_AMPS_DELAY, pDev, Value));
         }

         public static uint PWD_ReturnToBulkDelayManagement_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_TIME_DELAY, pDev, Value));
         }

         public static uint PWD_ReturnToBulkDelayManagement_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_TIME_DELAY, pDev, Value));
         }

         public static uint PWD_PcPowerRemovalDelayManagement_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY, pDev, Value));
         }

         public static uint PWD_PcPowerRemovalDelayManagement_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY, pDev, Value));
         }

         public static uint PWD_HR_TurnOffSoc_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Cycles 0 … 890, 900, then 0xFFFF, then back to 0; anything from 890 upward steps to
             // 900. Otherwise the value rounds up to the next multiple of 10, so 123 → 130.
             if (Value == 65535)
             {
                 retVal = 0;
             }
             else if (Value == 900)
             {
                 retVal = 65535;
             }
             else if (Value >= 890)
             {
                 retVal = 900;
             }
             else
             {
                 retVal = (uint)(((Value / 10) + 1) * 10);
             }

             return retVal;
         }

         public static uint PWD_HR_TurnOffSoc_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Reverse cycle: 0xFFFF → 900, 0 → 0xFFFF, and below 10 → 0. Otherwise the result is
             // ((v + 5) / 10 − 1) × 10, so 900 → 890 and 25 → 20.
             if (Value == 65535)
             {
                 retVal = 900;
             }
             else if (Value == 0)
             {
                 retVal = 65535;
             }
             else if (Value < 10)
             {
                 retVal = 0;
             }
             else
             {
                 retVal = (uint)(((Value + 5) / 10 - 1) * 10);
             }

             return retVal;
         }

         public static uint PWD_PcPowerOffDurationManagement_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_IncreaseValue(Params.par_supercatalog_indexes_e.SCAT_PC_PWROFF_DURATION, pDev, Value));
         }

         public static uint PWD_PcPowerOffDurationManagement_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (PWD_TimeSeconds_DecreaseValue(Params.par_supercatalog_indexes_e.SCAT_PC_PWROFF_DURATION, pDev, Value));
         }


         public static uint PWD_CBI280W_40104_TimeBuffering_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;


             // Grid spacing grows with the value: 1 s, 1 min, 10 min below 6 h, and 30 min below
             // 60000. A result past 60000 becomes 60020, and from there steps are 60 counted from
             // 60020. Example: 59400 steps to 61200 and becomes 60020, and 60020 steps to 60080.
             // 65000 and up give 65535.
             if (Value < 60)
             {
                 retVal = (uint)(Value + 1);
             }
             else if (Value < 3600)
             {
                 retVal = (uint)(((Value / 60) + 1) * 60);
             }
             else if (Value < (6 * 3600))
             {
                 retVal = (uint)(((Value / (10 * 60)) + 1) * (10 * 60));
             }
             else if (Value < (1000 * 60))
             {
                 retVal = (uint)(((Value / (30 * 60)) + 1) * (30 * 60));
                 if(retVal > (1000*60))
                 {
                     retVal = 60020;
                 }
             }
             else if (Value < (65000))
             {
                 retVal = (uint)((((Value - 60020) / 60) + 1) * (60) + 60020);
             }
             else
             {
                 retVal = (65535);
             }

             // maximum value from paramstable

             if ((pDev != null) && (pDev.propTable != null))
             {
                 // Clamped to the row's Max. Without a table the cap is 65000, so the 65535 case
                 // comes back as 65000.
                 int tableIndex = (Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING, pDev));

                 if (retVal > pDev.propTable.Items[tableIndex].Max)
                 {
                     retVal = pDev.propTable.Items[tableIndex].Max;
                 }
             }
             else if(retVal > 65000)
             {
                 retVal = (65000);
             }
             
             return retVal;
         }

         public static uint PWD_CBI280W_40104_TimeBuffering_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             byte maximumstep = (6 * 10);
             uint retVal;

             // maximum value from paramstable
             if ((pDev != null) && (pDev.propTable != null))
             {
                 int tableIndex = (Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING, pDev));

                 ushort maxvalue = pDev.propTable.Items[tableIndex].Max;

                 // At the row's Max, 60000 steps directly to 59400 and 65535 to 64800; any other
                 // Max falls through to the grid below.
                 if (Value == maxvalue)
                 {
                     if (maxvalue == 60000)
                     {
                         return 59400;
                     }
                     else if (maxvalue == 65535)
                     {                        
                         return 64800;
                     }
                 }

                
             }

             // Zero stays 0. This decrease applies no Min check.
             if (Value == 0)
             {
                 retVal = Value;
             }
             else if (Value <= 60)
             {
                 retVal = (uint)(Value - 1);
             }
             else if (Value <= (60 * 60))
             {
                 retVal = (uint)((((Value + (59)) / 60) - 1) * 60);
             }
             else if (Value <= ((6 * 60) * 60))
             {
                 retVal = (uint)((((Value + ((10 * 60) - 1)) / (10 * 60)) - 1) * (10 * 60));
             }
             else if (Value <= ((1000 * 60)))
             {
                 retVal = (uint)((((Value + ((30 * 60) - 1)) / (30 * 60)) - 1) * (30 * 60));
             }
             else if (Value <= (60020))
             {
                 // Every value from 60001 to 60020 drops to 59400.
                 retVal = 59400;
             }
             else
             {
                 // Above 60020, steps of 60 are counted from 60020. Example: 60080 → 60020, and
                 // 60140 → 60080.
                 retVal = (uint)(((Value - (60020) + (60 - 1)) / (maximumstep)-1) * (maximumstep) + (60020));
             }

             return retVal;
         }

        public static string PWD_CBI280W_HistoryReset_GetQuestion(device_entry_t pDev, uint Par_Value)
         {
             string getLabel = Params.lang[1020];
             return getLabel;
         }

         /* Reason for rejection */
         // value_BatteryBulkVoltage_Set

         public static byte PWD_CBI280W_40073_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Gate order: configuration mode, permission, then battery state (only below revision
             // 14). After that, the new bulk voltage must be at least the absorption voltage (not
             // checked for battery type 5), at least the float voltage, and above the
             // return-to-bulk voltage. Example: with absorption 2375, float 2230 and return 2130,
             // a bulk of 2300 is refused as below absorption.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                  retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_BATTERYCONNECTED;
                 }
                 else
                 {
                     ushort battery_type = Params.PWD_GetBatteryType(pDev);

                     if ((battery_type != 5) && (Par_Value < PwdHoldingRegs_defs.PWD_HR40077_AbsorptionVoltage(pDev)))
                     {
                         retVal = NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_ABSORPTION;
                     }
                     else
                     {
                         if (Par_Value < PwdHoldingRegs_defs.PWD_HR40082_FloatVoltage(pDev))
                         {
                             retVal = NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_TRICKLE;
                         }
                         else
                         {
                             if (Par_Value <= PwdHoldingRegs_defs.PWD_HR40084_ReturnBulkVoltage(pDev))
                             {
                                 retVal = NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_TRICKLERETURN;
                             }
                             else
                                 retVal = OK_TO_CHANGE_BULK_VOLTAGE;  // Parameter value can change
                         }
                     }
                 }
             }
             return retVal;
         }


         // value_BatteryMaxBulkTimerthreshold_Set
         public static byte PWD_CBI280W_40076_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Needs a defined battery capacity. Then any value above register 40113 is refused,
             // except the 0xFFFF sentinel.
             if (!PWD_BatteryCapacityDefined(pDev))
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NO_BATT_CAP;
             }
             else
             {
                 if ((Par_Value != 0xFFFF) && (Par_Value > PwdHoldingRegs_defs.PWD_HR40113_BatterySocLowThreshold(pDev)))
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_40076_HIGHER_40113;
                 }
                 else
                 {
                     retVal = PARAMETER_VALUE_CAN_CHANGE;
                 }
             }
             return retVal;
         }

        // value_Trickle_Set

         public static byte PWD_CBI280W_40082_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // The float voltage must not exceed bulk, must not exceed absorption (unless the
             // battery type is 5), and must stay above return-to-bulk. Being equal to bulk or
             // absorption is accepted.
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_BATTERYCONNECTED;
                 }
                 else
                 {
                     if (Par_Value > PwdHoldingRegs_defs.PWD_HR40073_BulkVoltage(pDev))
                     {
                         retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_BULK;
                     }
                     else
                     {
                         ushort battery_type = Params.PWD_GetBatteryType(pDev);

                         if ((battery_type != 5) && (Par_Value > PwdHoldingRegs_defs.PWD_HR40077_AbsorptionVoltage(pDev)))
                         {
                             retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_ABSORPTION;
                         }
                         else
                         {
                             if (Par_Value <= PwdHoldingRegs_defs.PWD_HR40084_ReturnBulkVoltage(pDev))
                             {
                                 retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_TRICKLERETURN;
                             }
                             else
                                 retVal = OK_TO_CHANGE_TRICKLE_VOLTAGE;  // Parameter value can change
                         }
                     }
                 }
             }
             return retVal;
         }

        // value_ReturnBulk_Set
         public static byte PWD_CBI280W_40084_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // Return-to-bulk must stay strictly below bulk, absorption (except for type 5) and
             // float; equality with any of them is refused.
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_BATTERYCONNECTED;
                 }
                 else
                 {
                     if (Par_Value >= PwdHoldingRegs_defs.PWD_HR40073_BulkVoltage(pDev))
                     {
                         retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_BULK;
                     }
                     else
                     {
                         ushort battery_type = Params.PWD_GetBatteryType(pDev);

                         if ((battery_type != 5) && (Par_Value >= PwdHoldingRegs_defs.PWD_HR40077_AbsorptionVoltage(pDev)))
                         {
                             retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_ABSORPTION;
                         }
                         else
                         {
                             if (Par_Value >= PwdHoldingRegs_defs.PWD_HR40082_FloatVoltage(pDev))
                             {
                                 retVal = NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_TRICKLE;
                             }
                             else
                                 retVal = OK_TO_CHANGE_TRICKLERETURN_VOLTAGE;  // Parameter value can change
                         }
                     }
                 }
             }

             return retVal;
         }

        // value_SocLowThreshold_Set
         public static byte PWD_CBI280W_40113_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // Mirror of the 40076 check: the low SoC threshold must not fall below register
             // 40076, unless 40076 holds 0xFFFF.
             byte retVal;

             if (!PWD_BatteryCapacityDefined(pDev))
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NO_BATT_CAP;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40076_TurnOffSoc(pDev) != 0xFFFF) && (Par_Value < PwdHoldingRegs_defs.PWD_HR40076_TurnOffSoc(pDev)))
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_40076_HIGHER_40113;
                 }
                 else
                 {
                     retVal = PARAMETER_VALUE_CAN_CHANGE;
                 }
             }
             return retVal;
         }

         // value_BatteryType_Set
         public static byte PWD_CBI280W_40091_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // Checks in order: configuration mode, permission, a connected battery below revision
             // 14, battery type 3 with the power supply function on, and then types above 3 on
             // firmware IDs below 4406. Example: type 5 on firmware 4400 is refused as
             // unsupported.
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
             {
                 retVal = BATT_TYPE_CANNOT_CHANGE_BATTERYCONNECTED;
             }
             else if ((Params.PWD_IsPowerSupplyFunctionEnabled(pDev)) && Par_Value == 3)
             {
                 retVal = BATT_TYPE_CANNOT_CHANGE_NICD_PSUPPLY;  // Parameter value can't change if NiCd and power supply function enabled
             }
             else if ((Par_Value > 3) && (PwdHoldingRegs_defs.PWD_HR40103_FirmwareID(pDev) < 4406))
             {
                 retVal = BATT_TYPE_CANNOT_CHANGE_UNSUPPORTED;
             }
             else
             {
                 retVal = BATT_TYPE_CAN_CHANGE;
             }
             
             return retVal;
         }

         public static string PWD_CBI280W_40091_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Decodes all four battery-type codes plus the two gate codes.
             if (ReasonID == BATT_TYPE_CANNOT_CHANGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1021];
             }
             else if (ReasonID == BATT_TYPE_CANNOT_CHANGE_NICD_PSUPPLY)
             {
                statusLabel = Params.lang[1022];
             }
             else if (ReasonID == BATT_TYPE_CAN_CHANGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == BATT_TYPE_CANNOT_CHANGE_UNSUPPORTED)
             {
                                 statusLabel = Params.lang[1023];                     
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         // value_EndOfDischargeVoltage_Set

         public static byte PWD_CBI480W_40071_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // After the gates, the end-of-discharge voltage may equal, but not exceed, the low
             // battery threshold in register 40097.
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE_BATTERYCONNECTED;
                 }
                 else if (Par_Value > PwdHoldingRegs_defs.PWD_HR40097_LowBatteryThreshold(pDev))                  
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE_LOWTHRESH;
                 }
                 else
                     retVal = OK_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE;  // Parameter value can change
             }

             return retVal;
         }

         public static string PWD_CBI480W_40071_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == OK_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE_LOWTHRESH)
             {
                 statusLabel = Params.lang[1025];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_DEEPDISCHPREVENTION_VOLTAGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         // value_NominalOutputVoltage_Set
         public static byte PWD_CBI280W_40096_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // The connected-battery test here applies at every revision, unlike the bulk, float
             // and absorption checks.
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 bool isConnected = ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0);

                 if (isConnected == true)
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_BATTERYCONNECTED;  // Parameter value can't change
                 }
                 else
                 {
                     retVal = PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
                 }
             }

             return retVal;
         }

         public static string PWD_CBI280W_40096_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == PARAMETER_VALUE_CAN_CHANGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         // value_WarningLowBatteryVoltage_Set
         public static byte PWD_CBI480W_40097_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             // The low battery threshold may equal, but not fall below, register 40071. Together
             // with the 40071 check this keeps 40071 ≤ 40097.
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_BATTERYCONNECTED;
                 }
                 else if (Par_Value < PwdHoldingRegs_defs.PWD_HR40071_EndOfDischargeVoltage(pDev))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_DEEPDISCHPREVENTION;
                 }
                 else
                     retVal = OK_TO_CHANGE_LOWBATTERY_VOLTAGE;  // Parameter value can change
             }

             return retVal;
         }

         public static string PWD_CBI480W_40097_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == OK_TO_CHANGE_LOWBATTERY_VOLTAGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_DEEPDISCHPREVENTION)
             {
                     statusLabel = Params.lang[1027];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_LOWBATTERY_VOLTAGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }
             return statusLabel;
         }

         public static string PWD_HR_40073_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Maps each bulk code to its own text. BATTERYCONNECTED shares lang[1026] with the
             // other families.
             if (ReasonID == OK_TO_CHANGE_BULK_VOLTAGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_TRICKLERETURN)
             {
                 statusLabel = Params.lang[1028];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_TRICKLE)
             {
                 statusLabel = Params.lang[1029];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_ABSORPTION)
             {
                 statusLabel = Params.lang[1030];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_BULK_VOLTAGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         // value_VacLowThreshold_Dec_Set
         public static uint PWD_CBI280W_40036_7_VacThreshold_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Above 305, the value snaps to 305. On 280-family devices, 136 to 180 jump straight
             // to 135, skipping that band. Otherwise the value steps down by 1 to a floor of 90.
             // Example: 180 → 135 on a 280 device and 180 → 179 elsewhere.
             if (Value > 305)
             {
                 retVal = 305;
             }
             else if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (Value > 135 && Value <= 180))
             {
                 retVal = 135;
             }
             else if (Value > 90)
             {
                 retVal = (uint)(Value - 1);
             }
             else
             {
                 retVal = Value;
             }

             return retVal;
         }

         // value_VacLowThreshold_Inc_Set
         public static uint PWD_CBI280W_40036_7_VacThreshold_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Below 90, the value jumps to 90. On 280-family devices, 135 to 179 jump to 180.
             // Otherwise the value steps up by 1 to a ceiling of 305. Example: 135 → 180 on a 280
             // device.
             if (Value < 90)
             {
                 retVal = 90;
             }
             else if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) && (Value >= 135 && Value < 180))
             {
                 retVal = 180;
             }
             else if (Value < 305)
             {
                 retVal = (uint)(Value + 1);
             }
             else
             {
                 retVal = Value;
             }

             return retVal;
         }

         // value_VacLowVoltageThreshold_Set
         public static byte PWD_CBI280W_40036_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 // The low threshold must stay strictly below the high threshold in register
                 // 40037.
                 if (Par_Value >= PwdHoldingRegs_defs.PWD_HR40037_VacHighThreshold(pDev))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_VAC_THRESHOLD_VOLTAGE_LOW;
                 }
                 else
                     retVal = OK_TO_CHANGE_VAC_THRESHOLD_VOLTAGE;  // Parameter value can change
             }
             return retVal;
         }

         // value_VacHighVoltageThreshold_Set
         public static byte PWD_CBI280W_40037_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 // The high threshold must stay strictly above register 40036, so the two
                 // thresholds can never be equal.
                 if (Par_Value <= PwdHoldingRegs_defs.PWD_HR40036_VacLowThreshold(pDev))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_VAC_THRESHOLD_VOLTAGE_HIGH;
                 }
                 else
                     retVal = OK_TO_CHANGE_VAC_THRESHOLD_VOLTAGE;  // Parameter value can change
             }
             return retVal;
         }

         public static string PWD_CBI280W_40036_7_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Decodes both threshold codes and the two gate codes.
             if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_VAC_THRESHOLD_VOLTAGE_LOW)
             {
                 statusLabel = Params.lang[1042];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_VAC_THRESHOLD_VOLTAGE_HIGH)
             {
                 statusLabel = Params.lang[1043];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }
             return statusLabel;
         }

         // value_AbsorptionVoltage_Set

         public static byte PWD_CBI480W_40077_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 // Absorption must lie between float and bulk, both inclusive, and must stay above
                 // return-to-bulk. The connected-battery test applies only below revision 14.
                 if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 14) && ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_BATTERYCONNECTED;
                 }
                 else if (Par_Value > PwdHoldingRegs_defs.PWD_HR40073_BulkVoltage(pDev))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_BULK;
                 }
                 else if (Par_Value < PwdHoldingRegs_defs.PWD_HR40082_FloatVoltage(pDev))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_TRICKLE;
                 }
                 else
                 if (Par_Value <= PwdHoldingRegs_defs.PWD_HR40084_ReturnBulkVoltage(pDev))
                 {
                     retVal = NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_TRICKLERETURN;
                 }
                 else
                     retVal = OK_TO_CHANGE_ABSORPTION_VOLTAGE;  // Parameter value can change
             }

             return retVal;
         }

         public static string PWD_CBI480W_40077_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == OK_TO_CHANGE_ABSORPTION_VOLTAGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_BULK)
             {
                 statusLabel = Params.lang[1031];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_TRICKLE)
             {
                 statusLabel = Params.lang[1032];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_TRICKLERETURN)
             {
                 statusLabel = Params.lang[1033];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_ABSORPTION_VOLTAGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         public static string PWD_HR_40082_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == OK_TO_CHANGE_TRICKLE_VOLTAGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_BULK)
             {
                 statusLabel = Params.lang[1034];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_ABSORPTION)
             {
                 statusLabel = Params.lang[1035];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_TRICKLERETURN)
             {
                 statusLabel = Params.lang[1036];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLE_VOLTAGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         public static string PWD_HR_40084_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == OK_TO_CHANGE_TRICKLERETURN_VOLTAGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_BULK)
             {
                 statusLabel = Params.lang[1037];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_ABSORPTION)
             {
                 statusLabel = Params.lang[1038];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_TRICKLE)
             {
                 statusLabel = Params.lang[1039];
             }
             else if (ReasonID == NOT_POSSIBLE_TO_CHANGE_TRICKLERETURN_VOLTAGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

        // value_SohManualRequest_Set
         public static byte PWD_CBI280W_40099_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Resolves the row of the SoH-test-possible parameter first. Its Used predicate is
             // called later with the literal index 100.
             int tableIndex = (Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_POSSIBLE, pDev));
             // A connected battery is required. If the test-possible row applies and register
             // 40100 reads 0, the request is refused for now; otherwise only 0 and 1 are accepted.
             // There is no configuration-mode gate.
             if ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0)
             {
                 if ((pDev.propTable != null) && (pDev.propTable.Items[tableIndex].Used(pDev, 100)) && (PwdHoldingRegs_defs.PWD_HR40100_SohTestPossible(pDev) == 0))
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
                 }
                 else if (Par_Value == 0 || Par_Value == 1)      // Applied only if it's compliant
                 {
                     retVal = PARAMETER_VALUE_CAN_CHANGE;
                 }
                 else
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_INVALID_VALUE;
                 }
             }
             else     // Battery is disconnected
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_BATTERYDISCONNECTED;
             }
             return retVal;
         }

         public static string PWD_CBI280W_40099_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Only the disconnected and not-now codes get their own text, and not-now uses
             // lang[241] rather than the lang[238] used by other families. Every other byte, 0x00
             // included, gives lang[1009].
             if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_BATTERYDISCONNECTED)
             {
                 statusLabel = Params.lang[1017];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[241];
             }
            else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         public static string PWD_CBI280W_40099_SohManualRequest_GetQuestion(device_entry_t pDev, uint Par_Value)
         {
             string getLabel = Params.lang[1008];
             return getLabel;
         }

         // value_BoostChargeStart_Set
         public static byte PWD_CBI280W_40083_ForceBulkCharge_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Configuration gates first, then a connected battery, then only 0 or 1 are accepted.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 if ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0)
                 {
                     if (Par_Value == 0 || Par_Value == 1)      // Applied only if it's compliant
                     {
                         retVal = PARAMETER_VALUE_CAN_CHANGE;
                     }
                     else
                     {
                         retVal = PARAMETER_VALUE_CANNOT_CHANGE_INVALID_VALUE;
                     }
                 }
                 else     // Battery is disconnected
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_BATTERYDISCONNECTED;
                 }
             }

             return retVal;
         }

         public static byte PWD_OkAlways_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {

             // No condition at all.
             return PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
         }

         public static byte PWD_OkOnConfigMode_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // The two-step gate reused by many checkers: configuration mode first, then
             // permission.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 retVal = PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
             }
             return retVal;
         }

         public static byte PWD_OkOnBattOff_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Allowed only while bit 1 of register 40032 is set, the state the checkers treat as
             // battery disconnected.
             if ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_BATTERYCONNECTED;
             }
             else
             {
                 retVal = PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
             }
             return retVal;
         }

         public static byte PWD_OkOnNoPurificationCharge_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Needs a defined battery capacity, then refuses while charge state register 40005
             // equals 5.
             if (!PWD_BatteryCapacityDefined(pDev))
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NO_BATT_CAP;
             }
             else
             {
                 if (PwdHoldingRegs_defs.PWD_HR40005_ChargeState(pDev) == 0x05)  // purification charge: 0x05
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_PURIFICATION_CHARGE;
                 }
                 else
                 {
                     retVal = PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
                 }
             }
             return retVal;
         }

         public static byte PWD_OkOnConfigModeAndBattOff_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Configuration gates, followed by the disconnected-battery requirement.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else
             {
                 bool isConnected = ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0);

                 if (isConnected == true)
                 {
                     retVal = PARAMETER_VALUE_CANNOT_CHANGE_BATTERYCONNECTED;  // Parameter value can't change
                 }
                 else
                 {
                     retVal = PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
                 }
             }

             return retVal;
         }

         public static byte PWD_HR_40092_LifeTest_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Configuration gates, then a refusal while power supply function register 40004 is
             // nonzero.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else if (PwdHoldingRegs_defs.PWD_HR40004_PowerSupplyFunc(pDev) != 0)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_PSF_ENABLED;
             }
             else
             {
                 retVal = PARAMETER_VALUE_CAN_CHANGE;                 // Parameter value can change
             }
             return retVal;
         }

       
         public static string PWD_Default_ConfigHR_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Decodes the codes of the generic checkers: battery connected, purification charge,
             // no capacity, 40076 above 40113, configuration mode and permission. Codes such as
             // PSF_ENABLED, INVALID_VALUE or BATTERYDISCONNECTED fall through to lang[1009].
             if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1026];
             }
             else if (ReasonID == PARAMETER_VALUE_CAN_CHANGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_PURIFICATION_CHARGE)
             {
                 statusLabel = Params.lang[239];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NO_BATT_CAP)
             {
                 statusLabel = Params.lang[240];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_40076_HIGHER_40113)
             {
                 statusLabel = Params.lang[1024];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }
             return statusLabel;
         }


         public static string PWD_CBI280W_40083_ForceBulkCharge_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Paired with the force-bulk checker. BATTERYDISCONNECTED gets lang[1040], and
             // INVALID_VALUE falls through to lang[1009].
             if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_BATTERYDISCONNECTED)
             {
                 statusLabel = Params.lang[1040];
             }
             else if (ReasonID == PARAMETER_VALUE_CAN_CHANGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         public static string PWD_HR_40092_LifeTest_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             // Paired with the life-test checker; PSF_ENABLED gets lang[1041].
             if (ReasonID == PARAMETER_VALUE_CAN_CHANGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_PSF_ENABLED)
             {
                 statusLabel = Params.lang[1041];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }


         // value_BatteryTypeCfg_Set
         public static byte PWD_CBI480W_40091_SelectedValueAllowed(device_entry_t pDev, uint Par_Value)
         {
             byte retVal;

             // Unlike the 280 variant, a connected battery blocks the change at every revision,
             // there is no power-supply test, and types above 3 need firmware ID 5010 or later.
             if (Params.PWD_IsConfigurationEnabled(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE;
             }
             else if (Params.PWD_IsConfigurationAllowed(pDev) == false)
             {
                 retVal = PARAMETER_VALUE_CANNOT_CHANGE_NOW;
             }
             else if ((PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(pDev) & (1 << 1)) == 0)
             {
                 retVal = BATT_TYPE_CANNOT_CHANGE_BATTERYCONNECTED;
             }
             else
                 if (Par_Value > 3 && (PwdHoldingRegs_defs.PWD_HR40103_FirmwareID(pDev) < 5010))
                 {
                     retVal = BATT_TYPE_CANNOT_CHANGE_UNSUPPORTED;
                 }
                 else
                 {
                     retVal = BATT_TYPE_CAN_CHANGE;                 // Parameter value can change
                 }

             return retVal;
         }

         public static string PWD_CBI480W_40091_MsgValueWritingStatus(byte ReasonID)
         {
             string statusLabel;

             if (ReasonID == BATT_TYPE_CANNOT_CHANGE_BATTERYCONNECTED)
             {
                 statusLabel = Params.lang[1021];
             }
             else if (ReasonID == BATT_TYPE_CAN_CHANGE)
             {
                 statusLabel = Params.lang[3];
             }
             else if (ReasonID == BATT_TYPE_CANNOT_CHANGE_UNSUPPORTED)
             {
                 statusLabel = Params.lang[1023];    // FW unsupported              
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOT_IN_CFG_MODE)
             {
                 statusLabel = Params.lang[237];
             }
             else if (ReasonID == PropTable.PARAMETER_VALUE_CANNOT_CHANGE_NOW)
             {
                 statusLabel = Params.lang[238];
             }
             else
             {
                 statusLabel = Params.lang[1009];
             }

             return statusLabel;
         }

         #endregion ChangeValueFunctionCalls

         #region IncrementAndDecrementValueFunctions

         /// <summary>
         /// value_BuzzerForce_Inc_Dec_Func
         /// </summary>
         public static uint ECU_BuzzerForce_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // The value is in 10 ms units. Steps are 5 below 20, 10 below 100, 50 below 300, 100
             // below 1000, 500 below 3000, 1000 below 6000 and 3000 below 60000, after which the
             // value becomes 0xFFFF. Example: 15 → 20, 95 → 105, 59000 → 62000 → 0xFFFF.
             if (Value < 20)  //200ms
             {
                 retVal = (uint)(Value + 5);
             }
             else if (Value < 100)   //1s
             {
                 retVal = (uint)(Value + 10);
             }
             else if (Value < 300)   //3s
             {
                 retVal = (uint)(Value + 50);
             }
             else if (Value < 1000)  //10s
             {
                 retVal = (uint)(Value + 100);
             }
             else if (Value < 3000)  //30s
             {
                 retVal = (uint)(Value + 500);
             }
             else if (Value < 6000)  //60s
             {
                 retVal = (uint)(Value + 1000);
             }
             else if (Value < 60000) //600s
             {
                 retVal = (uint)(Value + 3000);
             }
             else  //>600s
             {
                 retVal = 0xFFFF;
             }

             return retVal;
         }

         /// <summary>
         /// value_BuzzerForce_Inc_Dec_Func
         /// </summary>
         public static uint ECU_BuzzerForce_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Reverse ladder: 0xFFFF → 60000, then steps of 3000, 1000, 500, 100, 50, 10 and 5 as
             // the value shrinks, with 0 staying 0. Example: 6000 → 5000 (above 3000, so minus
             // 1000), and 25 → 15.
             if (Value == 65535)  //600s
             {
                 retVal = 60000;
             }
             else if (Value > 6000)  //>60s
             {
                 retVal = (uint)(Value - 3000);
             }
             else if (Value > 3000)  //>30s
             {
                 retVal = (uint)(Value - 1000);
             }
             else if (Value > 1000)  //>10s
             {
                 retVal = (uint)(Value - 500);
             }
             else if (Value > 300)   //>3s
             {
                 retVal = (uint)(Value - 100);
             }
             else if (Value > 100)   //>1s
             {
                 retVal = (uint)(Value - 50);
             }
             else if (Value > 20)    //>200ms
             {
                 retVal = (uint)(Value - 10);
             }
             else if (Value != 0)
             {
                 retVal = (uint)(Value - 5);     //<200ms
             }
             else
             {
                 retVal = 0;     //0
             }

             return retVal;
         }

         /// <summary>
         /// value_BacklightTime_Inc_Dec_Func
         /// </summary>
         public static uint ECU_BacklightTime_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Snaps up to the next preset: 100, 300, 600, 1200, 3000, 6000, 18000 or 36000. From
             // 36000 on, it goes to 0xFFFF. Example: 150 → 300.
             if (Value < 100)    //10s
             {
                 retVal = 100;
             }
             else if (Value < 300)   //30s
             {
                 retVal = 300;
             }
             else if (Value < 600)   //60s
             {
                 retVal = 600;
             }
             else if (Value < 1200)  //120s
             {
                 retVal = 1200;
             }
             else if (Value < 3000)  //300s
             {
                 retVal = 3000;
             }
             else if (Value < 6000)  //600s
             {
                 retVal = 6000;
             }
             else if (Value < 18000) //1800s
             {
                 retVal = 18000;
             }
             else if (Value < 36000) //3600s
             {
                 retVal = 36000;
             }
             else  //Hard coded value!
             {
                 retVal = 0xFFFF;
             }

             return retVal;
         }

         /// <summary>
         /// value_BacklightTime_Inc_Dec_Func
         /// </summary>
         public static uint ECU_BacklightTime_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Snaps down one preset. Anything above 36000, 0xFFFF included, goes to 36000; 100 to
             // 299 go to 0; values below 100 are kept. Example: 1500 → 600.
             if (Value > 36000)  //1h equal or more
             {
                 retVal = 36000;
             }
             else if (Value == 36000)    //1h
             {
                 retVal = 18000;
             }
             else if (Value >= 18000)    //30min
             {
                 retVal = 6000;
             }
             else if (Value >= 6000)    //10min
             {
                 retVal = 3000;
             }
             else if (Value >= 3000)    //5min
             {
                 retVal = 1200;
             }
             else if (Value >= 1200)    //2min
             {
                 retVal = 600;
             }
             else if (Value >= 600)    //1min
             {
                 retVal = 300;
             }
             else if (Value >= 300)   //30s
             {
                 retVal = 100;
             }
             else if (Value >= 100)    //10s
             {
                 retVal = 0;
             }
             else  //10s=min
             {
                 retVal = Value;
             }

             return retVal;
         }

         /// <summary>
         /// value_ShuntThreshold_Inc_Dec_Func
         /// </summary>
         public static uint ECU_ShuntThreshold_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             // Returns the next multiple of 500 strictly above the value; from 65000 it jumps to
             // 0xFFFF. Example: 1200 → 1500, and 1000 → 1500.
             if (Value >= 65000)
             {
                 return (0xFFFF);
             }

             return (uint)(500 * ((Value / 500) + 1));
         }

         /// <summary>
         /// value_ShuntThreshold_Inc_Dec_Func
         /// </summary>
         public static uint ECU_ShuntThreshold_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             // Truncates to a multiple of 500 and steps one below, so 1200 → 500 and 1500 → 1000.
             // 500 and below go to 0, and 0xFFFF goes to 65000.
             if (Value <= 500)
             {
                 return (0x0000);
             }

             return (uint)(500 * ((Value / 500) - 1));
         }

         /// <summary>
         /// value_ShuntType_Inc_Dec_Func
         /// </summary>
         public static uint ECU_ShuntType_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Counts 0, 1, 2 and stops at 2; values above 2 stay as they are.
             if (Value < 2)
             {
                 retVal = (uint)(Value + 1);
             }
             else
             {
                 retVal = Value;
             }

             return retVal;
         }

         /// <summary>
         /// value_ShuntType_Inc_Dec_Func
         /// </summary>
         public static uint ECU_ShuntType_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             uint retVal;

             // Steps down to 0, and any value above 2 also goes straight to 0.
             if ((Value != 0) && (Value <= 2))
             {
                 retVal = (uint)(Value - 1);
             }
             else
             {
                 retVal = 0;
             }

             return retVal;
         }

         public static string ECU_ShuntType_GetLabel(device_entry_t pDev, uint Par_Value, ref string output
             )
         {
             string retVal;

             // Values 0 to 2 take their name from Params.shunt_sensor_type; other values get
             // lang[945].
             if (Par_Value <= 2)
             {

                 retVal = Params.shunt_sensor_type[Par_Value].name;

             }
             else
             {
                 retVal = Params.lang[945];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }

         public static string ECU_Monitoring_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             int[] Language_toTranslate = new int[] { 1045, 1046, 1047, 1048, 1049 }; //"None", "Internal", "HydroMnt", "Double", "Manual"
             string retVal;

             // Five modes, 0 to 4; 5 and above give lang[1050].
             if ((ulong)Par_Value >= (ulong)Language_toTranslate.Length)
             {
                 retVal = Params.lang[1050];
             }
             else
             {
                 retVal = Params.lang[Language_toTranslate[Par_Value]];
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }
         /// <summary>
         /// value_DatalogInterval_Inc_Dec_Func
         /// </summary>
         public static uint ECU_DataLogInterval_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             byte i;
             // Returns the first table entry strictly above the value, or the last entry (43200)
             // when there is none. Example: 300 → 600, 400 → 600, 50000 → 43200.
             byte maxIndex = (byte)PropTable.datalogIntervals.Length;

             for (i = 0; i < maxIndex; i++)
             {
                 if (Value < datalogIntervals[i])
                 {
                     return (datalogIntervals[i]);
                 }
             }

             return (datalogIntervals[maxIndex - 1]);
         }

         /// <summary>
         /// value_DatalogInterval_Inc_Dec_Func
         /// </summary>
         public static uint ECU_DataLogInterval_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             byte maxIndex = (byte)PropTable.datalogIntervals.Length;

             // Scans from the end for the first entry strictly below the value, or returns the
             // first entry (30) when there is none. Example: 600 → 300, 30 → 30, 0 → 30.
             while (maxIndex-- != 0)
             {
                 if (Value > datalogIntervals[maxIndex])
                 {
                     return (datalogIntervals[maxIndex]);
                 }
             }

             return (datalogIntervals[0]);
         }

         /// <summary>
         /// value_OutputFormat_Inc_Dec_Func
         /// </summary>
         public static uint ECU_DataLogFormat_IncreaseValue(device_entry_t pDev, ushort Value)
         {
             // Always returns 1, and the decrease always returns 0. Stepping therefore only
             // reaches the first two formats, while the label maps 2 and above to lang[1053].
             return (1);
         }

         /// <summary>
         /// value_OutputFormat_Inc_Dec_Func
         /// </summary>
         public static uint ECU_DataLogFormat_DecreaseValue(device_entry_t pDev, ushort Value)
         {
             return (0);
         }

         public static string ECU_DataLogFormat_GetLabel(device_entry_t pDev, uint Par_Value, ref string output)
         {
             string retVal;

             // 0 and 1 have their own entries, and every other value shares lang[1053].
             if (Par_Value == 0)
             {
                 retVal = Params.lang[1051];  // "None"
             }
             else if (Par_Value == 1)
             {
                 retVal = Params.lang[1052]; // "CSV"
             }
             else
             {
                 retVal = Params.lang[1053]; // "SQL"
             }

             if (output == null)
             {
                 return retVal;
             }
             else
             {
                 PropTable.strcpy(ref output, retVal);
                 return output;
             }
         }


         #endregion IncrementAndDecrementValueFunctions
        #endregion gerenic_functions
    }



}
