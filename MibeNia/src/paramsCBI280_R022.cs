/*
 * Fills in the parameter table for one device model by setting the HrCount and Items members
 * inherited from PropTable, all inside the constructor. Each row is a paramsvalueprop_entry_t
 * built from ten arguments. These are a usage flag, a number, an optional config-dependent value
 * function, a management handler, a holding-register index, a data type and four more numbers.
 * Rows run in register-index order from 0 to 113, and rows with no register carry INVALID_HR. The
 * usage flags, handlers and value functions are named without qualification and are not declared
 * here, so C# resolves them to members inherited through PropTable.
 */
using System.ComponentModel.Design;

namespace MibeNia
{
    /// <summary>
    /// Changes PropTable only through its constructor, adding two public constants and no other
    /// members. Any lookup, read or write over the rows therefore happens in inherited code or in
    /// the handlers each row names.
    /// </summary>
    public class paramsCBI280_R022 : PropTable
    {
        /// <summary>
        /// Value 32, used in two rows. It is the ninth argument of the index-0 row, which is
        /// flagged ParamUnused and sits beside 1 and 1. It is also the second argument of the
        /// index-110 row. Changing it changes both rows at once.
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;
        /// <summary>
        /// Stands in the register-index slot of rows that have no register number. 255 lies outside
        /// the 0 to 113 range that every other row uses, so it never matches a real index. Eleven
        /// rows use it. One sits between indices 30 and 31 and uses the
        /// CBI280W_Virtual_OutputLoadPowerManagement handler. The other ten are the trailing rows
        /// handled by Unmanaged_SpecificPowerDevParameter_Management.
        /// </summary>
        public const int INVALID_HR = 255;

        /// <summary>
        /// Both members are set with literal values, and nothing derives HrCount from Items, so the
        /// two agree only because they are kept in step by hand. Several rows share one handler.
        /// PWD_HistoryManagement serves indices 47 to 63,
        /// PWD_BatteryTemperatureThresholdsManagement serves 92 and 93, and
        /// AlwaysOk_Config_HoldingRegister_Management serves 100, 101 and 112.
        /// BattOff_NoConfig_HoldingRegister_Management serves 104, 105, 107, 108 and 111. A change
        /// inside one of these handlers reaches every row listed for it.
        /// </summary>
        public paramsCBI280_R022()
        {
            // 114 is the number of distinct register indices in Items: indices 0 through 113 each
            // appear once, and 113 + 1 = 114. It is not the array length of 125, which also counts
            // the eleven INVALID_HR rows. A new row with index 114 would leave this count one
            // short unless the count is raised with it.
            HrCount = 114;

            // C# requires the initializer to hold exactly 125 elements, so adding or removing a
            // row without changing this size fails to compile. Counting the rows: 31 rows for
            // indices 0 to 30, one INVALID_HR row, 83 rows for 31 to 113 and ten trailing
            // INVALID_HR rows, giving 31 + 1 + 83 + 10 = 125. Because of the extra row after index
            // 30, array position equals register index only up to 30. From 31 on, the position is
            // the index plus one, so the index-35 row sits at Items[36].
            Items = new paramsvalueprop_entry_t[125] {
            new paramsvalueprop_entry_t(
                ParamUnused, 1, null, Default_HoldingRegister_Management, 0, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, PWD_MAX_SLAVE_ADDRESS, 1
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 2, null, PWD_BaudRateManagement, 1, param_datatype_e.PAR_DATATYPE_CUSTOM, 9600, 4800, 38400, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 3, null, Default_HoldingRegister_Management, 2, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3, 1
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0x90, null, Default_HoldingRegister_Management, 3, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed, 0x40, null, Default_HoldingRegister_Management, 4, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed, 0x10, null, Default_HoldingRegister_Management, 5, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 2, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed, 0x30, null, Default_HoldingRegister_Management, 6, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 48, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed, 0x50, null, Default_HoldingRegister_Management, 7, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 7000, 30000, 100
            ),
            new paramsvalueprop_entry_t(
               ParamUsed, 0x80, null, Default_HoldingRegister_Management, 8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed,0x68, null, Default_HoldingRegister_Management, 9, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 63999, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 7, null, Default_HoldingRegister_Management, 10, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 0x70, null, Default_HoldingRegister_Management, 11, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 0, null, Default_HoldingRegister_Management, 12, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 0x60, null, Default_HoldingRegister_Management, 13, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Default_HoldingRegister_Management, 14, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed, 0x44, null, Default_HoldingRegister_Management, 15, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1
            ), 
            new paramsvalueprop_entry_t(
            ParamUsed,0x70, null, Default_HoldingRegister_Management, 16, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 0x4A, null, Default_HoldingRegister_Management, 17, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,0x48, null, Default_HoldingRegister_Management, 18, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 95, 100, 0
            ),
            new paramsvalueprop_entry_t(
           ParamUsed,  8, null, Default_HoldingRegister_Management, 19, param_datatype_e.PAR_DATATYPE_SCALAR, 8000, 0, 20000, 100
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 0x46, null, Default_HoldingRegister_Management, 20, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 100, 100, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,0x38, null, Default_HoldingRegister_Management, 21, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,0x30,   null, Default_HoldingRegister_Management, 22, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1000, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 16,    null, Default_HoldingRegister_Management, 23, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 5, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 1, null, Default_HoldingRegister_Management, 24, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed, 128,    null, Default_HoldingRegister_Management, 25, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,0x40, null, Default_HoldingRegister_Management, 26, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,    76, null,    CBI280W_HR_RIntManagement , 27, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 32,    null,   Default_HoldingRegister_Management, 28, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,12,    null,    Default_HoldingRegister_Management, 29, param_datatype_e.PAR_DATATYPE_SCALAR, 200, 70, 300, 1
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0,    null, Default_HoldingRegister_Management, 30, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUsed, 9,    null, CBI280W_Virtual_OutputLoadPowerManagement, INVALID_HR, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t(
            ParamUsed,  0,    null, Default_HoldingRegister_Management, 31, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 191, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_WarningVector = 32,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 32, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 259, 0   
            ), 
            new paramsvalueprop_entry_t( //     HRT_PcPowerOff_Duration = 33,
                ParamUsedShutdown,  48,    null, PWD_PcPowerOffDurationManagement, 33, param_datatype_e.PAR_DATATYPE_CUSTOM, 20, 2, 300, 1
            ), 
            new paramsvalueprop_entry_t( //      HRT_Timeout_after_PC_shut_on = 34,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 34, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 7, 0
            ),
            new paramsvalueprop_entry_t( //      HR_40036_VacLowVoltageThreshold = 35,
                ParamUsed,  0,    null, CBI280W_HR_VacLowVoltageThresholdManagement, 35, param_datatype_e.PAR_DATATYPE_SCALAR, 100, 90, 305, 1
            ),
            new paramsvalueprop_entry_t( //      HR_40037_VacHighVoltageThreshold = 36,
                ParamUsed,  0,    null, CBI280W_HR_VacHighVoltageThresholdManagement, 36, param_datatype_e.PAR_DATATYPE_SCALAR, 277, 90, 305, 1
            ),
            new paramsvalueprop_entry_t( //      HR_40038_Reserved = 37,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 37, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t( //      HR_40039_VacTolerance = 38,
                ParamUsed,  0x90,    null, Default_HoldingRegister_Management, 38, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1
            ),
            new paramsvalueprop_entry_t( //      HR_40040_BatteryCableResistanceMeas = 39,
                ParamUsed,  0x1D,    null, CBI280W_HR_BatteryCableResMeasManagement, 39, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_PcPowerDown_Disable = 40,
                ParamUsedShutdown,  0x38,    null, PWD_ForcePCshutdownManagement , 40, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Reserved_41,
                ParamUnused,  0,    null, Default_HoldingRegister_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t( //     HRT_Internal_Aux_Relays_Set = 42,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 42, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 9, 0 
            ),
            new paramsvalueprop_entry_t( //      HRT_Reserved_43,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 43, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Reserved_44,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 44, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3, 0
            ),
            new paramsvalueprop_entry_t( //     HRT_Reserved_45,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 45, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Reserved_46,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 46, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Vacin_Fail = 47,
                ParamUsed,  64,    null, PWD_HistoryManagement, 47, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_PC_Shutdown = 48,
                ParamUsed,  68,    null, PWD_HistoryManagement , 48, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Temperature = 49,
                ParamUsed,76,      null,  PWD_HistoryManagement, 49, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //     HRT_Clear_History_Battery_Failur = 50,
                ParamUsed,72,      null,  PWD_HistoryManagement, 50, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_BLE_Pairing = 51,
                ParamUsed,  96,    null, PWD_HistoryManagement, 51, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_SOH = 52,
                ParamUsed,  92,    null, PWD_HistoryManagement, 52, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Load_Events = 53,
                ParamUsed,  3,      null,  PWD_HistoryManagement, 53, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Battery_Events = 54,
                ParamUsed,  2,      null,  PWD_HistoryManagement, 54, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Status_Events = 55,
                ParamUsed,  1,      null,  PWD_HistoryManagement, 55, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Set_Events = 56,
                ParamUsed,  1,      null,  PWD_HistoryManagement, 56, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_60sec_Meas = 57,
                ParamUsed,  80,      null,  PWD_HistoryManagement , 57, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_24hour_Meas = 58,
                ParamUsed,  84,      null,  PWD_HistoryManagement , 58, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_24hour_MinMaxAvgFC = 59,
                ParamUsed,  1,      null,  PWD_HistoryManagement , 59, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_24hour_ReplenishedAh = 60,
                ParamUsed,  0x28,      null,  PWD_HistoryManagement , 60, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_CapacityAh = 61,
                ParamUsed,  88,      null,  PWD_HistoryManagement , 61, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_Reset = 62,
                ParamUsed,  2,      null, PWD_HistoryManagement , 62, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_History_24hour_DischargedAh = 63,
                ParamUsed,  0x24,      null,  PWD_HistoryManagement , 63, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_ClearAll = 64,
                ParamUsed,  0,      null, PWD_ClearAllHistoryManagement, 64, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Factory_Reset = 65,
                ParamUsed,  0x80,    null, PWD_FactorySettingsManagement, 65, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_LED_Status = 66,
                ParamUsed,  0,    null, Default_HoldingRegister_Management, 66, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0  
            ),
            new paramsvalueprop_entry_t( //      HRT_WarningStatus = 67,
                ParamUnused, 80,    null, Default_HoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_WarningStatus_Clear = 68,
                ParamUsed,  32,    null,  CBI280W_HR_BatteryStatResetManagement, 68, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //     HRT_CommandState,
                ParamUnused,  0,    null,  Default_HoldingRegister_Management, 69, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_EOD_voltage = 70,
                ParamUnusedCBorUPSoff,  0x70, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc , CBPWD_HR_EndOfDischargeVoltageManagement, 70, param_datatype_e.PAR_DATATYPE_SCALAR, 1500, 1400, 2180, 10
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_current_Limit = 71,
                ParamUsed,  0x28, CBI280W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 0, 15000, 10
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_Target_voltage = 72,
                ParamUsed,  0x30, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc, PWD_HR_BulkVoltageManagement, 72, param_datatype_e.PAR_DATATYPE_SCALAR, 2400, 1400, 2500, 5
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_bulk_timer = 73,
                ParamUsed,  0x34, null, Default_Config_HoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR, 8, 1, 24, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_Absorption_timer = 74,
                ParamUsed,  0x36, null, Default_Config_HoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_SCALAR, 2, 1, 5, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Reserved_75,
                ParamUnused,  0,    null, Default_Config_HoldingRegister_Management, 75, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_Absorption_Voltage = 76,
                ParamUsed,  0x40, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc, PWD_AbsorptionVoltageManagement, 76, param_datatype_e.PAR_DATATYPE_SCALAR, 2375, 1300, 2500, 5
            ),
            new paramsvalueprop_entry_t( //     HRT_Battery_Max_absorption_timer = 77,
                ParamUsed,  0x44, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc    , Default_Config_HoldingRegister_Management, 77, param_datatype_e.PAR_DATATYPE_SCALAR, 4, 1, 24, 1
            ),
            new paramsvalueprop_entry_t( //     HRT_Battery_OverCharge_timeout = 78,
                ParamUsed,  0x46, null, Default_Config_HoldingRegister_Management, 78, param_datatype_e.PAR_DATATYPE_SCALAR, 15, 1, 240, 1
            ),
            new paramsvalueprop_entry_t( //     HRT_Battery_Charge_bulk_detect_timeout = 79,
                ParamUsed,  0x48, null, Default_Config_HoldingRegister_Management, 79, param_datatype_e.PAR_DATATYPE_SCALAR, 6, 1, 100, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_time_for_resistence_measurement = 80,
                ParamUsed,  0x4C, null, PWD_ReturnAmpsDelayManagement, 80, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Float_Voltage = 81,
                ParamUsed,  0x50, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc, PWD_HR_FloatVoltageManagement, 81, param_datatype_e.PAR_DATATYPE_SCALAR, 2230, 1300, 2450, 5
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Force_Bulk_Charge = 82,
                ParamUsed,  0x90, null, PWD_ForceBulkChargeManagement, 82, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Return_Voltage_To_Bulk = 83,
                ParamUsed,  0x54, PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc, PWD_HR_ReturnVoltageToBulkManagement, 83, param_datatype_e.PAR_DATATYPE_SCALAR, 2130, 0, 2200, 5  
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Return_To_Bulk_Delay = 84,
                ParamUsed,  0x56, null, PWD_ReturnToBulkDelayManagement, 84, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Reserved_85,
                ParamUnused,  0,    null, Default_HoldingRegister_Management, 85, param_datatype_e.PAR_DATATYPE_SCALAR, 50, 0, 65535, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Switchoff_Voltage_no_Mains = 86,
                ParamUsedCB,  0x78, PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc , Default_Config_HoldingRegister_Management , 86, param_datatype_e.PAR_DATATYPE_SCALAR, 2183, 2000, 2208, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Temperature_compensation = 87,
                ParamUsed, 0x60, null,   Default_Config_HoldingRegister_Management, 87, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Temperature_Compensation_Coefficient = 88,
                ParamUsed, 32, null, Default_HoldingRegister_Management, 88, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_Voltage_Temp_Comp = 89,
                ParamUsed, 0x80, PWD_HR40090_VoltageTempComp_GetConfigDependentValueFunc ,Default_Config_HoldingRegister_Management, 89, param_datatype_e.PAR_DATATYPE_SCALAR, 30, 0, 100, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Type = 90,
                ParamUnused, 0x1, null, CBI280W_HR_BatteryTypeManagement, 90, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 4, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Charge_P_Control = 91,
                ParamUsed, 0x98, null, Default_Config_HoldingRegister_Management, 91, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_MinTemperature = 92,
                ParamUsed, 0x60, null, PWD_BatteryTemperatureThresholdsManagement, 92, param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_MaxTemperature = 93,
                ParamUsed, 0x62, null, PWD_BatteryTemperatureThresholdsManagement, 93, param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Management = 94,
                ParamUnused, 0, null, BattOff_Config_HoldingRegister_Management, 94, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_AC_Out_Nominal_Voltage = 95,
                ParamUnused, 0x00, null, CBI280W_HR_NominalOutputVoltageManagement , 95, param_datatype_e.PAR_DATATYPE_SCALAR, 12, 12, 24, 12
            ),
            new paramsvalueprop_entry_t( //      HRT_Low_Battery_Threshold = 96,
                ParamUnusedCBorUPSoff, 0x72, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc,   PWD_HR_LowBatteryThresholdManagement, 96, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0
            ), 
            new paramsvalueprop_entry_t( //      HRT_Always_battery_SOH_Period = 97,
                ParamUsed,   6, null, CBCBI280W_HR_SohPeriodManagement, 97, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 18000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_SOH_Manual_Request = 98,
                ParamUsed, 4, null, CBI280W_HR_SohManualRequestManagement , 98, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HR_40099_CBCB_Mode = 99,
                ParamUsed, 78, null, Default_HoldingRegister_Management, 99, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_AlwaysOK_AC_in_min_Voltage_Threshold = 100,
                ParamUsed, 0x1A, null, AlwaysOk_Config_HoldingRegister_Management, 100, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 5000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_AlwaysOK_AC_in_max_Voltage_Threshold = 101,
                ParamUsed, 0x1C, null, AlwaysOk_Config_HoldingRegister_Management, 101, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 5000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_AC_in_Voltage_time_window_filter = 102,
                ParamUsed, 0x60, null, Default_HoldingRegister_Management, 102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1
            ),
            new paramsvalueprop_entry_t( //     HRT_Battery_Life_Factor = 103,
                ParamUsedTimeBuffering, 0x10, null,  PWD_TimeBufferingManagement, 103, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 59400, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Life_capacity = 104,
                ParamUsed, 0x10, null, BattOff_NoConfig_HoldingRegister_Management, 104, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Life_Cycle_Adj = 105,
                ParamUsed, 0x12, null,  BattOff_NoConfig_HoldingRegister_Management , 105, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_BLE_Pairing_time_window = 106,
                ParamUsed, 0x01, null, PWD_DeviceSwitchoffDelayManagement, 106, param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_220_Capacity_Adj = 107,
                 ParamUsed, 0x14, null, BattOff_NoConfig_HoldingRegister_Management , 107, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Battery_Life_Temperature_Adj = 108,
                ParamUsed, 0x16, null, BattOff_NoConfig_HoldingRegister_Management, 108, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_End = 109,
                ParamUnused, 0, null, Default_HoldingRegister_Management, 109, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t( //      HR_40110_PC_Shutdown_Options_Timeout = 110,
                ParamUsedShutdown, PWD_MAX_SLAVE_ADDRESS, null, PWD_PcPowerRemovalDelayManagement                 , 110, param_datatype_e.PAR_DATATYPE_CUSTOM, 60, 0, 65535, 1
            ), 
            new paramsvalueprop_entry_t( //     HR_40111_PC_CommunicationState = 111,
                ParamUsed, 0x18, null,BattOff_NoConfig_HoldingRegister_Management, 111, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1
            ),
            new paramsvalueprop_entry_t( //      HR_40112_AC_Output_Supply_Options = 112,
                ParamUsed, 8, null, AlwaysOk_Config_HoldingRegister_Management, 112, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 900, 10
            ),
            new paramsvalueprop_entry_t( //      HRT_Clear_Statistic = 113,
                ParamUsed, 0, null, Default_HoldingRegister_Management, 113, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1
            ),
            new paramsvalueprop_entry_t( //      HRT_Unmanaged_SpecificPowerDev_Parameters_0 = 114,
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            new paramsvalueprop_entry_t(
                ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0
            ),
            };
        }
    }
}
