/*
 * The constructor builds one fixed table of 125 parameter entries for a device register map and
 * records that 114 holding registers exist. Each entry ties a register index, or the INVALID_HR
 * marker, to a usage flag, an optional function for configuration-dependent values, a management
 * handler, a data type and four numbers. The handlers and the PropTable base act on these values,
 * while this class only chooses them. Beyond building the array, nothing is computed, and the
 * table is complete when the constructor returns.
 */
using System;

namespace MibeNia
{
    /// <summary>
    /// Specialises PropTable only through its constructor and adds two constants, with no methods
    /// or overrides. Changing how a register behaves here means editing its entry in the table.
    /// Entries that act alike share a handler: holding registers 47 to 63 all use
    /// PWD_HistoryManagement with PAR_DATATYPE_SETTING, and most plain registers use
    /// Default_HoldingRegister_Management or Default_Config_HoldingRegister_Management.
    /// Temperatures are written in kelvin, per the entry comments at indices 92 and 93. Under that
    /// rule, the 273 used at indices 25 and 28 reads as 0 °C, and the 293 at index 92 reads as 20
    /// °C.
    /// </summary>
    public class paramsCBI280_R015 : PropTable
    {
        /// <summary>
        /// This is the eighth constructor argument of the first entry, which its comment marks as
        /// the slave address, so that entry's numbers are 1, 1 and 32. The same constant is also
        /// the second argument of the entries for holding registers 68 and 88. Changing it
        /// therefore alters all three entries at once.
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;	/* Device Address (list) */

	    /// <summary>
	    /// 0xff is 255, which is above the highest register index in this table (113) and above
	    /// HrCount, so it never coincides with a real index. Eleven entries carry it. One is the
	    /// OutputLoadPower entry, handled by CBI280W_Virtual_OutputLoadPowerManagement. The other
	    /// ten are the reserved entries at the end of the table, which use
	    /// Unmanaged_SpecificPowerDevParameter_Management.
	    /// </summary>
	    public const int INVALID_HR = 0xff;
	
        /// <summary>
        /// Sets HrCount and then Items, creating a new array and new entries on every construction.
        /// Nine entries pass a function instead of null in the third slot: holding registers 70,
        /// 71, 72, 76, 77, 81, 83, 86 and 96. Each of those function names carries 40001 plus the
        /// register index. For example, index 70 pairs with
        /// PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc, and index 96 pairs with
        /// PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc.
        /// </summary>
        public paramsCBI280_R015()
        {
            // Equals the number of distinct register indices in the table, 0 through 113, which is
            // 114. It is smaller than the array's 125 entries because the virtual OutputLoadPower
            // entry and the ten reserved entries carry INVALID_HR instead of an index. Adding an
            // entry for index 114 would leave this count one short of the indices present.
            HrCount = 114;
            // C# requires the size 125 to match the number of initialisers exactly, so adding or
            // removing an entry means changing it too. Array position equals register index only
            // for positions 0 to 30. Position 31 holds the OutputLoadPower entry, so positions 32
            // to 114 hold indices 31 to 113, each one less than its position; for example, index
            // 68 sits at position 69. Positions 115 to 124 hold the reserved INVALID_HR entries.
            // Entries typed PAR_DATATYPE_NONE with all-zero numbers stand for reserved or
            // unprogrammed registers, such as index 9.
            Items = new paramsvalueprop_entry_t[125] {
                new paramsvalueprop_entry_t( ParamUnused, 1, null, Default_HoldingRegister_Management, 0, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, PWD_MAX_SLAVE_ADDRESS, 0x01),// 0 Slave address
                new paramsvalueprop_entry_t( ParamUnused, 2, null, PWD_BaudRateManagement, 1, param_datatype_e.PAR_DATATYPE_CUSTOM, 9600, 4800, 38400, 0x00 ),
                new paramsvalueprop_entry_t( ParamUnused, 3, null, Default_HoldingRegister_Management, 2, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3, 0x01 ),
                new paramsvalueprop_entry_t( ParamUnused, 144, null, Default_HoldingRegister_Management, 3, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0x00 ),
                new paramsvalueprop_entry_t( ParamUsed, 64, null, Default_HoldingRegister_Management, 4, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0x00 ),
                new paramsvalueprop_entry_t( ParamUsed, 16, null, Default_HoldingRegister_Management, 5, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 2, 0x00 ),
                new paramsvalueprop_entry_t( ParamUsed, 48, null, Default_HoldingRegister_Management, 6, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 48, 0x00 ),	/* InternalTemperature */
                new paramsvalueprop_entry_t( ParamUsed, 80, null, Default_HoldingRegister_Management, 7, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 7000, 30000, 100 ),	/* InputCurrentLimit */
                new paramsvalueprop_entry_t( ParamUsed, 128, null, Default_HoldingRegister_Management, 8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 9, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* HR9 is not programmed in this product */
                new paramsvalueprop_entry_t( ParamUsed, 7, null, Default_HoldingRegister_Management, 10, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* Model Id H */
                new paramsvalueprop_entry_t( ParamUsed, 112, null, Default_HoldingRegister_Management, 11, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* Model Id L */
                new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 12, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* Software Version */
                new paramsvalueprop_entry_t( ParamUsed, 96, null, Default_HoldingRegister_Management, 13, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* Hardware Version */
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 14, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
                new paramsvalueprop_entry_t( ParamUsed, 68, null, Default_HoldingRegister_Management, 15, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x01 ),	/* C_EnergyAcc */
                new paramsvalueprop_entry_t( ParamUsed, 112, null, Default_HoldingRegister_Management, 16, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* BeeperMuteKidU16 Unsupported by CBI280W */
                new paramsvalueprop_entry_t( ParamUsed, 74, null, Default_HoldingRegister_Management, 17, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* BattSocKidU16 */
                new paramsvalueprop_entry_t( ParamUsed, 72, null, Default_HoldingRegister_Management, 18, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 95, 100, 0x00 ),	/* BattFloatingChargeThrKidU16 */
                new paramsvalueprop_entry_t( ParamUsed, 8, null, Default_HoldingRegister_Management, 19, param_datatype_e.PAR_DATATYPE_SCALAR, 8000, 0, 20000, 100 ),	/* BattCapacity */
                new paramsvalueprop_entry_t( ParamUsed, 70, null, Default_HoldingRegister_Management, 20, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 100, 100, 0x00 ),	/* BattAlarmLevel */
                new paramsvalueprop_entry_t( ParamUsed, 56, null, Default_HoldingRegister_Management, 21, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* BattCurrent */
                new paramsvalueprop_entry_t( ParamUsed, 48, null, Default_HoldingRegister_Management, 22, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1000, 0x00 ),	/* BattRemainingTimeHH */
                new paramsvalueprop_entry_t( ParamUsed, 16, null, Default_HoldingRegister_Management, 23, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0x00 ),	/* BattState */
                new paramsvalueprop_entry_t( ParamUnused, 1, null, Default_HoldingRegister_Management, 24, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* BattType */
                new paramsvalueprop_entry_t( ParamUsed, 128, null, Default_HoldingRegister_Management, 25, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 0x01 ),	/* Battery high threshold temperature */
                new paramsvalueprop_entry_t( ParamUsed, 64, null, Default_HoldingRegister_Management, 26, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0x00 ),	/* BattDegradedStatus Unsupported by CBI280W */
                new paramsvalueprop_entry_t( ParamUsed, 76, null, Default_HoldingRegister_Management, 27, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x01 ),	/* input frequency */
                new paramsvalueprop_entry_t( ParamUnused, 32, null, Default_HoldingRegister_Management, 28, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 0x01 ),	/* Battery low threshold temperature */
                new paramsvalueprop_entry_t( ParamUsed, 12, null, Default_HoldingRegister_Management, 29, param_datatype_e.PAR_DATATYPE_SCALAR, 200, 70, 300, 0x01 ),	/* BattLastDischargeTime */
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 30, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
                new paramsvalueprop_entry_t( ParamUsed, 9, null, CBI280W_Virtual_OutputLoadPowerManagement, INVALID_HR, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	/* OutputLoadPower */
                new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 31, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 191, 0x00 ),	
				
                new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 32, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 259, 0x00 ),	//34
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 33, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */// 35
                new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 34, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 7, 0x00 ),//36
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 35, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved *///37
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 36, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */// 38
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 37, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 144, null, Default_HoldingRegister_Management, 38, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x01 ),	
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 39, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	//41	/* C_PWD Reserved _Management */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 40, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	//43	/* C_PWD Reserved _Management */
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 42, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 9, 0x00 ),	//44	
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 43, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1,  0x00 ),	//45	
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 44, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3, 0x00 ),//46	
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 45, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1,  0x00 ),//47	
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 46, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0x00 ),	//48

				new paramsvalueprop_entry_t( ParamUsed, 64, null, PWD_HistoryManagement, 47, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 68, null, PWD_HistoryManagement, 48, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 76, null, PWD_HistoryManagement, 49, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 72, null, PWD_HistoryManagement, 50, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 96, null, PWD_HistoryManagement, 51, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 92, null, PWD_HistoryManagement, 52, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 3, null, PWD_HistoryManagement, 53, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 2, null, PWD_HistoryManagement, 54, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 1, null, PWD_HistoryManagement, 55, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 1, null, PWD_HistoryManagement, 56, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 80, null, PWD_HistoryManagement, 57, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 84, null, PWD_HistoryManagement, 58, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 1, null, PWD_HistoryManagement, 59, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 40, null, PWD_HistoryManagement, 60, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 88, null, PWD_HistoryManagement, 61, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 2, null, PWD_HistoryManagement, 62, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 36, null, PWD_HistoryManagement, 63, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0x00 ),
				new paramsvalueprop_entry_t( ParamUsed, 0, null, PWD_ClearAllHistoryManagement, 64, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 0x01 ),	
				new paramsvalueprop_entry_t( ParamUsed, 3, null, PWD_FactorySettingsManagement, 65, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 0x01 ),								
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 66, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUnused, 80, null, Default_HoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0x00 ),	
                new paramsvalueprop_entry_t( ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, CBI280W_HR_BatteryStatResetManagement, 68, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 0x01 ),// 69
                new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 69, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00),//70
                new paramsvalueprop_entry_t( ParamUnusedCBorUPSoff, 0x70, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc, CBPWD_HR_EndOfDischargeVoltageManagement, 70, param_datatype_e.PAR_DATATYPE_SCALAR, 1500, 1400, 2180, 10 ),
                new paramsvalueprop_entry_t( ParamUsed, 40, CBI280W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 0, 15000, 10 ),
                new paramsvalueprop_entry_t( ParamUsed, 48, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc, PWD_HR_BulkVoltageManagement, 72, param_datatype_e.PAR_DATATYPE_SCALAR, 2400, 1400, 2500, 5 ),

                new paramsvalueprop_entry_t( ParamUsed, 52, null, Default_Config_HoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR, 8, 1, 24, 1 ),
                new paramsvalueprop_entry_t( ParamUsed, 54, null, Default_Config_HoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_SCALAR, 2, 1, 5, 1 ),
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_Config_HoldingRegister_Management, 75, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),
                new paramsvalueprop_entry_t( ParamUsed, 64, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc, PWD_AbsorptionVoltageManagement, 76, param_datatype_e.PAR_DATATYPE_SCALAR, 2375, 1300, 2500, 5 ),
                new paramsvalueprop_entry_t( ParamUsed, 68, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 77, param_datatype_e.PAR_DATATYPE_SCALAR, 4, 1, 24, 1 ),
                new paramsvalueprop_entry_t( ParamUsed, 70, null, Default_Config_HoldingRegister_Management, 78, param_datatype_e.PAR_DATATYPE_SCALAR, 15, 1, 240, 1 ),
                new paramsvalueprop_entry_t( ParamUsed, 72, null, Default_Config_HoldingRegister_Management, 79, param_datatype_e.PAR_DATATYPE_SCALAR, 6, 1, 100, 1 ),
                new paramsvalueprop_entry_t( ParamUsed, 76, null, PWD_ReturnAmpsDelayManagement, 80, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1 ),

                new paramsvalueprop_entry_t( ParamUsed, 80, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc, PWD_HR_FloatVoltageManagement, 81, param_datatype_e.PAR_DATATYPE_SCALAR, 2230, 1300, 2450, 5 ),
                new paramsvalueprop_entry_t( ParamUsed, 144, null, PWD_ForceBulkChargeManagement, 82, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 0x01 ),
                new paramsvalueprop_entry_t( ParamUsed, 84, PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc, PWD_HR_ReturnVoltageToBulkManagement, 83, param_datatype_e.PAR_DATATYPE_SCALAR, 2130, 0, 2200, 5 ),
                new paramsvalueprop_entry_t( ParamUsed, 86, null, PWD_ReturnToBulkDelayManagement, 84, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1 ),
                new paramsvalueprop_entry_t( ParamUnused, 0, null,  Default_HoldingRegister_Management, 85, param_datatype_e.PAR_DATATYPE_SCALAR, 50, 0, 65535, 0x00 ),

                new paramsvalueprop_entry_t( ParamUsedCB   , 120, PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 86, param_datatype_e.PAR_DATATYPE_SCALAR, 2183, 2000, 2208, 0x00 ),
                new paramsvalueprop_entry_t( ParamUsed, 2, null, Default_Config_HoldingRegister_Management, 87, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 0x00 ),
                new paramsvalueprop_entry_t( ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, Default_HoldingRegister_Management, 88 , param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 89, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),
                new paramsvalueprop_entry_t( ParamUnused, 1, null, CBI280W_HR_BatteryTypeManagement, 90, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 4, 0x01 ),
                new paramsvalueprop_entry_t( ParamUsed, 152, null, Default_Config_HoldingRegister_Management, 91, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 0x01 ),

                new paramsvalueprop_entry_t( ParamUsed, 96, null, PWD_BatteryTemperatureThresholdsManagement, 92, param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333, 0x01 ), /* 60C=333K */
                new paramsvalueprop_entry_t( ParamUsed, 98,  null, PWD_BatteryTemperatureThresholdsManagement, 93, param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293, 0x01 ), /* -20C=253K */
                new paramsvalueprop_entry_t( ParamUnused, 0, null, BattOff_Config_HoldingRegister_Management, 94, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 0x01 ),
                new paramsvalueprop_entry_t( ParamUnused, 0, null, CBI280W_HR_NominalOutputVoltageManagement, 95, param_datatype_e.PAR_DATATYPE_SCALAR, 12, 12, 24, 12 ),
                new paramsvalueprop_entry_t( ParamUnusedCBorUPSoff, 114, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc, PWD_HR_LowBatteryThresholdManagement, 96, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),

                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 97, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),
                new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 98, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 99, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0x00 ),	
				new paramsvalueprop_entry_t( ParamUsed, 26, null, AlwaysOk_Config_HoldingRegister_Management, 100, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 5000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 28, null, BattOff_NoConfig_HoldingRegister_Management, 101, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 5000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 96, null, Default_HoldingRegister_Management, 102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsedTimeBuffering, 1, null, PWD_TimeBufferingManagement, 103, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 59400, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 16, null, BattOff_NoConfig_HoldingRegister_Management, 104, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 18, null, BattOff_NoConfig_HoldingRegister_Management, 105, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 1, null, PWD_DeviceSwitchoffDelayManagement, 106, param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 20, null, BattOff_NoConfig_HoldingRegister_Management, 107, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 22, null, BattOff_NoConfig_HoldingRegister_Management, 108, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 109, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Default_HoldingRegister_Management, 110, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUsed, 24, null, BattOff_NoConfig_HoldingRegister_Management, 111, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 0x01 ),
				new paramsvalueprop_entry_t( ParamUsed, 8, null, AlwaysOk_Config_HoldingRegister_Management, 112, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 900, 10 ),
				new paramsvalueprop_entry_t( ParamUsed, 0, null, Default_HoldingRegister_Management, 113, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 0x01 ),

				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 ),	/* C_PWD Reserved */			
				new paramsvalueprop_entry_t( ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0x00 )	/* C_PWD Reserved */
			};
        }
        
    }
}
