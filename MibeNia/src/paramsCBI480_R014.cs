/*
 * Builds one fixed parameter table by filling the inherited Items array with 125
 * paramsvalueprop_entry_t records, all inside the constructor; nothing is computed at run time.
 * Each record pairs a flag such as ParamUsed or ParamUnused with a small number, an optional
 * function, a management member, a slot number (the fifth argument), a param_datatype_e kind and
 * four trailing numbers. Slot numbers 0 to 113 each appear once. The eleven remaining entries
 * carry 255, which is the INVALID_HR value, so 114 distinct slots match HrCount. The table is
 * complete once the constructor returns, and the class has no other methods.
 */
using System;
using System.IO.Ports;
using System.ServiceProcess;

namespace MibeNia
{
    /// <summary>
    /// HrCount, Items and the flag and management members named in the entries are not declared
    /// here, so they come from PropTable or its bases. This class adds only two constants and the
    /// constructor.
    /// </summary>
    public class paramsCBI480_R014 : PropTable
    {
		/// <summary>
		/// Appears only in Items[0], as the third of its four trailing numbers (1, 1, 32, 1).
		/// Changing it alters that one entry and nothing else in this file.
		/// </summary>
		public const Int32 PWD_MAX_SLAVE_ADDRESS = 32;
		/// <summary>
		/// Its value, 255, is the slot number in Items[31] and Items[115] to Items[124]. Those
		/// entries write it as the literal 255 rather than through this constant, so editing the
		/// constant does not change them.
		/// </summary>
		public const Int32 INVALID_HR = 255;

		/// <summary>
		/// Every entry is a fixed assignment to a fixed index. The only ordering need is that Items
		/// is allocated before the first assignment.
		/// </summary>
		public paramsCBI480_R014()
        {
			// 114 is the number of distinct slot numbers (0 to 113) in the fifth arguments below,
			// while Items holds 125 entries. If a slot is added or removed, this count and the
			// slot numbers must be changed together.
			HrCount = 114;

			// With 125 elements the valid indexes are 0 to 124. Each of them is assigned below, so
			// no element is left null.
			Items = new paramsvalueprop_entry_t[125];

			// From here through Items[30] the slot number equals the array index. This entry's
			// upper trailing bound is PWD_MAX_SLAVE_ADDRESS, so it reads 1, 1, 32, 1.
			Items[0] = new paramsvalueprop_entry_t(ParamUnused, 1, null, Default_HoldingRegister_Management, 0, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, PWD_MAX_SLAVE_ADDRESS, 1);
			// The only entry using PWD_BaudRateManagement. Its first three trailing numbers, 9600,
			// 4800 and 38400, are standard serial baud rates, and its last number is 0.
			Items[1] = new paramsvalueprop_entry_t(ParamUnused, 2, null, PWD_BaudRateManagement, 1, param_datatype_e.PAR_DATATYPE_CUSTOM, 9600, 4800, 38400, 0);
			// A LIST-typed entry whose first trailing number, 2, lies inside the span 0 to 3 given
			// by the next two.
			Items[2] = new paramsvalueprop_entry_t(ParamUnused, 3, null, Default_HoldingRegister_Management, 2, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3, 1);
			Items[3] = new paramsvalueprop_entry_t(ParamUnused, 144, null, Default_HoldingRegister_Management, 3, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[4] = new paramsvalueprop_entry_t(ParamUsed, 64, null, Default_HoldingRegister_Management, 4, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0);
			Items[5] = new paramsvalueprop_entry_t(ParamUsed, 16, null, Default_HoldingRegister_Management, 5, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[6] = new paramsvalueprop_entry_t(ParamUsed, 48, null, Default_HoldingRegister_Management, 6, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 48, 0);
			Items[7] = new paramsvalueprop_entry_t(ParamUsed, 80, null, Default_HoldingRegister_Management, 7, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 7000, 30000, 100);
			Items[8] = new paramsvalueprop_entry_t(ParamUsed, 128, null, Default_HoldingRegister_Management, 8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			// Entries typed PAR_DATATYPE_NONE, like this one, carry zero for all four trailing
			// numbers. Apart from Items[11], whose second argument is 112, they also carry zero as
			// their second argument.
			Items[9] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 9, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[10] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 10, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			Items[11] = new paramsvalueprop_entry_t(ParamUnused, 112, null, Default_HoldingRegister_Management, 11, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[12] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 12, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[13] = new paramsvalueprop_entry_t(ParamUsed, 96, null, Default_HoldingRegister_Management, 13, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			Items[14] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 14, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[15] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 15, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[16] = new paramsvalueprop_entry_t(ParamUsed, 112, null, Default_HoldingRegister_Management, 16, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			Items[17] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 17, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[18] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 18, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			// The only entry flagged ParamShuntAssoc. Its first trailing number, 18000, lies
			// within 0 to 35000, the same span that Items[72] uses.
			Items[19] = new paramsvalueprop_entry_t(ParamShuntAssoc, 1, null, Default_HoldingRegister_Management, 19, param_datatype_e.PAR_DATATYPE_SCALAR, 18000, 0, 35000, 100);
			Items[20] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 20, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[21] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 21, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[22] = new paramsvalueprop_entry_t(ParamUnused, 48, null, Default_HoldingRegister_Management, 22, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[23] = new paramsvalueprop_entry_t(ParamUsed, 16, null, Default_HoldingRegister_Management, 23, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0);
			Items[24] = new paramsvalueprop_entry_t(ParamUnused, 1, null, Default_HoldingRegister_Management, 24, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			// Items[25] and Items[28] share the trailing numbers 273, 253, 333. Their span of 253
			// to 333 is exactly the two spans of Items[94] (253 to 293) and Items[93] (293 to 333)
			// put together.
			Items[25] = new paramsvalueprop_entry_t(ParamUsed, 128, null, Default_HoldingRegister_Management, 25, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);
			Items[26] = new paramsvalueprop_entry_t(ParamUsed, 64, null, Default_HoldingRegister_Management, 26, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[27] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 27, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[28] = new paramsvalueprop_entry_t(ParamUsed, 32, null, Default_HoldingRegister_Management, 28, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);
			Items[29] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 29, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			Items[30] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 30, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			// Items[31] breaks the index-to-slot match by carrying slot 255. From Items[32] on,
			// each slot is the index minus one: for example, Items[32] carries 31 and Items[114]
			// carries 113. Inserting or removing an entry anywhere after this point shifts that
			// offset for every later entry.
			Items[31] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 255, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			// These SCALAR entries give their upper bounds as small values (31 here, then 7, 1, 9
			// and 1 further down), unlike the 65535 used by the wider entries nearby.
			Items[32] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 31, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 31, 0);
			Items[33] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 32, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[34] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 33, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[35] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 34, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 7, 0);
			Items[36] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 35, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[37] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 36, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[38] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 37, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[39] = new paramsvalueprop_entry_t(ParamUsed, 144, null, Default_HoldingRegister_Management, 38, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);
			Items[40] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 39, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[41] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 40, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[42] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[43] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 42, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 9, 0);
			Items[44] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 43, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[45] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 44, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[46] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 45, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[47] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 46, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			// Items[48] to Items[59] and Items[62] share PWD_HistoryManagement, the SETTING type
			// and the span 0 to 65535 where PWD_HistoryManagement is used. Their second arguments
			// are not in order (1, 2, 4, 3, 9, 8, 1, 1, 5, 6, 7), and 1 occurs three times, so
			// that number is not unique within this group.
			Items[48] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_HistoryManagement, 47, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[49] = new paramsvalueprop_entry_t(ParamUsed, 2, null, PWD_HistoryManagement, 48, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[50] = new paramsvalueprop_entry_t(ParamUsed, 4, null, PWD_HistoryManagement, 49, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[51] = new paramsvalueprop_entry_t(ParamUsed, 3, null, PWD_HistoryManagement, 50, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[52] = new paramsvalueprop_entry_t(ParamUsed, 9, null, PWD_HistoryManagement, 51, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[53] = new paramsvalueprop_entry_t(ParamUsed, 8, null, PWD_HistoryManagement, 52, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			// Items[54], Items[55], Items[60] and Items[63] sit inside the PWD_HistoryManagement
			// run but are flagged ParamUnused, use Default_HoldingRegister_Management and carry
			// zero as their second argument.
			Items[54] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 53, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[55] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 54, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[56] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_HistoryManagement, 55, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[57] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_HistoryManagement, 56, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[58] = new paramsvalueprop_entry_t(ParamUsed, 5, null, PWD_HistoryManagement, 57, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[59] = new paramsvalueprop_entry_t(ParamUsed, 6, null, PWD_HistoryManagement, 58, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[60] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 59, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[61] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 60, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[62] = new paramsvalueprop_entry_t(ParamUsed, 7, null, PWD_HistoryManagement, 61, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[63] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 62, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			Items[64] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 63, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			// Items[65] and Items[66] each have a management member of their own and the SETTING
			// span 0 to 1 with a last number of 1. They occupy slots 64 and 65.
			Items[65] = new paramsvalueprop_entry_t(ParamUsed, 0, null, PWD_ClearAllHistoryManagement, 64, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			Items[66] = new paramsvalueprop_entry_t(ParamUsed, 3, null, PWD_FactorySettingsManagement, 65, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			Items[67] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 66, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			Items[68] = new paramsvalueprop_entry_t(ParamUnused, 80, null, Default_HoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);
			Items[69] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 68, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[70] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 69, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			// From here to Items[97], ten entries pass a function as the third argument. The
			// number in each function's name is the array index plus 40000 (Items[71] uses
			// HR40071), which is two more than the slot at Items[71] and Items[72] (70 and 71)
			// because of the Items[31] shift. Items[71] is flagged ParamUnusedCBorUPSoff, and its
			// first trailing number, 1500, lies within 1400 to 2180.
			Items[71] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 17, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc, PWD_HR_EndOfDischargeVoltageManagement, 70, param_datatype_e.PAR_DATATYPE_SCALAR, 1500, 1400, 2180, 10);
			Items[72] = new paramsvalueprop_entry_t(ParamUsed, 2, CBI480W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 0, 35000, 10);
			// Items[73], Items[77], Items[82] and Items[84] all end with 5. Their first trailing
			// numbers, 2400, 2375, 2230 and 2130, each fall inside the entry's own span: for
			// example, 2230 lies within 1300 to 2450.
			Items[73] = new paramsvalueprop_entry_t(ParamUsed, 3, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc, PWD_HR_BulkVoltageManagement, 72, param_datatype_e.PAR_DATATYPE_SCALAR, 2400, 1400, 2500, 5);
			// Second arguments rise from 2 to 13 in index order from Items[72] to Items[85].
			// Items[76] (0) and Items[83] (19) break the run, and 14 does not appear.
			Items[74] = new paramsvalueprop_entry_t(ParamUsed, 4, null, Default_Config_HoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR, 8, 1, 24, 1);
			Items[75] = new paramsvalueprop_entry_t(ParamUsed, 5, null, Default_Config_HoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_SCALAR, 2, 1, 5, 1);
			// Flagged ParamUnused with all four trailing numbers zero, yet it still passes a
			// function. The flag and the function argument are set independently of each other in
			// this table.
			Items[76] = new paramsvalueprop_entry_t(ParamUnused, 0, CBI480W_HR40076_MaxBulkTimerStartVoltage_GetConfigDependentValueFunc, Default_HoldingRegister_Management, 75, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[77] = new paramsvalueprop_entry_t(ParamUsed, 6, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc, PWD_AbsorptionVoltageManagement, 76, param_datatype_e.PAR_DATATYPE_SCALAR, 2375, 1300, 2500, 5);
			Items[78] = new paramsvalueprop_entry_t(ParamUsed, 7, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 77, param_datatype_e.PAR_DATATYPE_SCALAR, 4, 1, 24, 1);
			Items[79] = new paramsvalueprop_entry_t(ParamUsed, 8, null, Default_Config_HoldingRegister_Management, 78, param_datatype_e.PAR_DATATYPE_SCALAR, 15, 1, 240, 1);
			Items[80] = new paramsvalueprop_entry_t(ParamUsed, 9, null, Default_Config_HoldingRegister_Management, 79, param_datatype_e.PAR_DATATYPE_SCALAR, 6, 1, 100, 1);
			// Items[81], Items[85] and Items[107] are CUSTOM entries with their own management
			// members and the span 1 to 240. Their first numbers are 30, 30 and 10.
			Items[81] = new paramsvalueprop_entry_t(ParamUsed, 10, null, PWD_ReturnAmpsDelayManagement, 80, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1);
			Items[82] = new paramsvalueprop_entry_t(ParamUsed, 11, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc, PWD_HR_FloatVoltageManagement, 81, param_datatype_e.PAR_DATATYPE_SCALAR, 2230, 1300, 2450, 5);
			Items[83] = new paramsvalueprop_entry_t(ParamUsed, 19, null, PWD_ForceBulkChargeManagement, 82, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			Items[84] = new paramsvalueprop_entry_t(ParamUsed, 12, PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc, PWD_HR_ReturnVoltageToBulkManagement, 83, param_datatype_e.PAR_DATATYPE_SCALAR, 2130, 0, 2200, 5);
			Items[85] = new paramsvalueprop_entry_t(ParamUsed, 13, null, PWD_ReturnToBulkDelayManagement, 84, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1);
			Items[86] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 85, param_datatype_e.PAR_DATATYPE_SCALAR, 40, 0, 65535, 0);
			// The only entry flagged ParamUsedCB. Its first trailing number, 2183, sits near the
			// top of the narrow span 2000 to 2208.
			Items[87] = new paramsvalueprop_entry_t(ParamUsedCB, 18, PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 86, param_datatype_e.PAR_DATATYPE_SCALAR, 2183, 2000, 2208, 5);
			// The only entry flagged ParamUsedBackupInhibit. It is an ONOFF entry with the span 0
			// to 1 and a first number of 0.
			Items[88] = new paramsvalueprop_entry_t(ParamUsedBackupInhibit, 2, null, Default_Config_HoldingRegister_Management, 87, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
			Items[89] = new paramsvalueprop_entry_t(ParamUsed, 32, null, Default_HoldingRegister_Management, 88, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);
			Items[90] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 89, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			// Flagged ParamUnused, but it still carries the LIST type, the span 0 to 5 and a
			// management member of its own.
			Items[91] = new paramsvalueprop_entry_t(ParamUnused, 1, null, CBI480W_HR_BatteryTypeManagement, 90, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 5, 1);
			Items[92] = new paramsvalueprop_entry_t(ParamUsed, 20, null, PWD_LifeTestManagement, 91, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
			// Items[93] and Items[94] share PWD_BatteryTemperatureThresholdsManagement. Their
			// spans, 293 to 333 and 253 to 293, meet at 293, and their first numbers sit at the
			// outer ends, 333 and 253.
			Items[93] = new paramsvalueprop_entry_t(ParamUsed, 15, null, PWD_BatteryTemperatureThresholdsManagement, 92, param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333, 1);
			Items[94] = new paramsvalueprop_entry_t(ParamUsed, 16, null, PWD_BatteryTemperatureThresholdsManagement, 93, param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293, 1);
			Items[95] = new paramsvalueprop_entry_t(ParamUnused, 0, null, BattOff_Config_HoldingRegister_Management, 94, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
			Items[96] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 95, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			// Shares the ParamUnusedCBorUPSoff flag and the second argument 17 with Items[71].
			// Unlike that entry, all four of its trailing numbers are zero.
			Items[97] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 17, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc, PWD_HR_LowBatteryThresholdManagement, 96, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[98] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 97, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[99] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 98, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[100] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 99, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[101] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 100, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[102] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 101, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			Items[103] = new paramsvalueprop_entry_t(ParamUsed, 96, null, Default_HoldingRegister_Management, 102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);
			// The only entry flagged ParamUsedTimeBuffering. It is CUSTOM, with the span 0 to
			// 60000 and a first number of 0.
			Items[104] = new paramsvalueprop_entry_t(ParamUsedTimeBuffering, 1, null, PWD_TimeBufferingManagement, 103, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 60000, 1);
			Items[105] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 104, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);
			Items[106] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 105, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			// Flagged ParamUnused but still given PWD_DeviceSwitchoffDelayManagement and nonzero
			// trailing numbers (10 within 1 to 240).
			Items[107] = new paramsvalueprop_entry_t(ParamUnused, 0, null, PWD_DeviceSwitchoffDelayManagement, 106, param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240, 1);
			Items[108] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 107, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[109] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 108, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[110] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 109, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[111] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 110, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[112] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 111, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[113] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 112, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			// Carries slot 113, the highest slot in use and one below HrCount.
			Items[114] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 113, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			// Items[115] to Items[124] are identical: ParamUnused,
			// Unmanaged_SpecificPowerDevParameter_Management, slot 255, NONE and zeros. Together
			// with Items[31], they are the eleven entries beyond HrCount.
			Items[115] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[116] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[117] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[118] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[119] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[120] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[121] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[122] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[123] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
			Items[124] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
		}
    }

}
