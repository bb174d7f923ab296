/*
 * Builds a fixed property table of 125 rows, each created with the same ten-argument
 * paramsvalueprop_entry_t constructor. Only rows 8, 67, 103 and 114 pass ParamUsed as the first
 * argument; every other row passes ParamUnused. Rows 0, 1, 2, 8, 65, 67, 68, 103 and 114 pass
 * Default_HoldingRegister_Management, all others pass
 * Unmanaged_SpecificPowerDevParameter_Management, and every row passes null as the third argument.
 * The whole table is built inside the constructor, so nothing else has to be called before Items
 * and HrCount can be read.
 */
using System;
using System.ServiceProcess;
using MibeNia.Properties;


namespace MibeNia
{
	/// <summary>
	/// Fills the inherited Items and HrCount, which are not declared here, and adds no methods of
	/// its own.
	/// </summary>
	public class paramsUnsupported : PropTable
	{
        /// <summary>
        /// Equal to 32 and used three ways below: as the ninth argument of row 0, as the index of
        /// row 32, and as the fifth argument of row 33. Changing it would move all three at once.
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;
        /// <summary>
        /// 255 is the largest value a byte can hold. It is passed as the fifth argument of the last
        /// ten rows, 115 through 124, while every other row passes a value of 113 or less.
        /// </summary>
        public const int INVALID_HR = 255;

        public paramsUnsupported()
        {
            // 125 - 11 = 114. Outside the INVALID_HR rows, the fifth argument takes exactly the
            // 114 distinct values 0 to 113: rows 0 to 30 pass their own index, row 31 passes 0,
            // and rows 32 to 114 pass their index minus one.
            HrCount = 125-11;

            // 125 slots, indexes 0 to 124, and every slot is assigned below, so no entry is left
            // null. The fifth argument equals the row index only up to row 30, so edits cannot
            // assume the two match.
            Items = new paramsvalueprop_entry_t[125];
            // Row 0 is the only ParamUnused row typed PAR_DATATYPE_SCALAR and the only one whose
            // second argument is 1. Its seventh to ninth arguments are 1, 1 and
            // PWD_MAX_SLAVE_ADDRESS, which is 32.
            Items[0] = new paramsvalueprop_entry_t(ParamUnused, 1, null, Default_HoldingRegister_Management, 0, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, PWD_MAX_SLAVE_ADDRESS, 1);
            // In every row the seventh argument lies between the eighth and ninth, inclusive; here
            // 9600 sits between 4800 and 38400.
            Items[1] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 1, param_datatype_e.PAR_DATATYPE_NONE, 9600, 4800, 38400, 0);
            // Rows 0 to 2 are the first three with Default_HoldingRegister_Management. Row 2
            // passes 2 within 0 to 3 and has a tenth argument of 1.
            Items[2] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 2, param_datatype_e.PAR_DATATYPE_NONE, 2, 0, 3, 1);
            // The Unmanaged_SpecificPowerDevParameter_Management rows start here. All of them are
            // ParamUnused and PAR_DATATYPE_NONE. Most pass 0 as the seventh and eighth arguments,
            // with 0, a small bound or UInt16.MaxValue as the ninth.
            Items[3] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 3, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 0);
            Items[4] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 4, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 4, 0);
            Items[5] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 5, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 2, 0);
            // Row 6 is the only row whose ninth argument is 48.
            Items[6] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 6, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 48, 0);
            Items[7] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 7, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            // Row 8 is the first ParamUsed row. It is scalar, has a second argument of 0x80 and
            // spans the full 0 to UInt16.MaxValue range.
            Items[8] = new paramsvalueprop_entry_t(ParamUsed, 0x80, null, Default_HoldingRegister_Management, 8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, UInt16.MaxValue, 0);
            Items[9] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 9, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[10] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 10, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[11] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 11, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[12] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 12, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[13] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 13, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[14] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 14, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[15] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 15, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[16] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 16, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[17] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 17, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[18] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 18, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[19] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 19, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[20] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 20, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[21] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 21, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[22] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 22, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 23's span of 0 to 4 matches row 4 above; both rows are unmanaged and
            // ParamUnused.
            Items[23] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 23, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 4, 0);
            Items[24] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 24, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[25] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 25, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[26] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 26, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[27] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 27, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[28] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 28, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[29] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 29, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[30] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 30, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[31] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 0, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            // PWD_MAX_SLAVE_ADDRESS is 32, so this assigns row 32. Its fifth argument, 31, is one
            // below the index, an offset that holds through row 114.
            Items[PWD_MAX_SLAVE_ADDRESS] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 31, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            // Row 33's fifth argument is PWD_MAX_SLAVE_ADDRESS, that is 32, again one below the
            // row index.
            Items[33] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, PWD_MAX_SLAVE_ADDRESS, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[34] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 33, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[35] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 34, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[36] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 35, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[37] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 36, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 38, like rows 3, 46, 47 and 68, has a 0 to 1 span with a tenth argument of 0.
            // The 0 to 1 rows at 66, 83, 92 and 114 pass 1 instead.
            Items[38] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 37, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 0);
            Items[39] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 38, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[40] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 39, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[41] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 40, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[42] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[43] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 42, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[44] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 43, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[45] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 44, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[46] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 45, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 0);
            Items[47] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 46, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 0);
            Items[48] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 47, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[49] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 48, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[50] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 49, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[51] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 50, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[52] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 51, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[53] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 52, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[54] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 53, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[55] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 54, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[56] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 55, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[57] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 56, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[58] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 57, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[59] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 58, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[60] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 59, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[61] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 60, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[62] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 61, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[63] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 62, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 0);
            Items[64] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 63, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 65 is the first Default_HoldingRegister_Management row after row 8. It still
            // stays ParamUnused, with PAR_DATATYPE_NONE and all-zero seventh to tenth arguments.
            Items[65] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 64, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Its seventh to tenth arguments are 0, 0, 1, 1, the same pattern as rows 83 and 92.
            Items[66] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 65, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 1);
            // Row 67 is the second ParamUsed row. It is scalar with a 0 to UInt16.MaxValue span
            // and a tenth argument of 0, matching row 8 except that its second argument is 0
            // rather than 0x80.
            Items[67] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 66, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, UInt16.MaxValue, 0);
            // Row 68 keeps Default_HoldingRegister_Management but is ParamUnused, with a 0 to 1
            // span.
            Items[68] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 0);
            Items[69] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 68, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[70] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 69, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[71] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 70, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[72] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 71, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[73] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 72, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 74 is the first row since row 2 with a nonzero seventh argument; 15 lies within
            // its 1 to 24 span. Row 78 repeats that span with 5.
            Items[74] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 73, param_datatype_e.PAR_DATATYPE_NONE, 15, 1, 24, 1);
            Items[75] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 74, param_datatype_e.PAR_DATATYPE_NONE, 60, 1, 240, 1);
            Items[76] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 75, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Rows 77 and 84 are the only rows with a tenth argument of 10. Both have narrow
            // spans: 2200 to 2450 here and 1750 to 2150 in row 84. Their seventh arguments, 2375
            // and 2000, fall inside those spans.
            Items[77] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 76, param_datatype_e.PAR_DATATYPE_NONE, 2375, 2200, 2450, 10);
            Items[78] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 77, param_datatype_e.PAR_DATATYPE_NONE, 5, 1, 24, 1);
            Items[79] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 78, param_datatype_e.PAR_DATATYPE_NONE, 15, 1, 240, 1);
            Items[80] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 79, param_datatype_e.PAR_DATATYPE_NONE, 6, 1, 50, 1);
            // Row 81's 1 to 240 span recurs in rows 75, 79, 85 and 107. Their seventh arguments
            // are 60, 15, 30 and 10, and row 81's is 30.
            Items[81] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 80, param_datatype_e.PAR_DATATYPE_NONE, 30, 1, 240, 1);
            Items[82] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 81, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[83] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 82, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 1);
            Items[84] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 83, param_datatype_e.PAR_DATATYPE_NONE, 2000, 1750, 2150, 10);
            Items[85] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 84, param_datatype_e.PAR_DATATYPE_NONE, 30, 1, 240, 1);
            // Row 86 pairs a seventh argument of 50 with the full 0 to UInt16.MaxValue span and a
            // tenth argument of 0.
            Items[86] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 85, param_datatype_e.PAR_DATATYPE_NONE, 50, 0, UInt16.MaxValue, 0);
            Items[87] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 86, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[88] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 87, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[89] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 88, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[90] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 89, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Rows 91 and 92 have spans of 0 to 3 and 0 to 1 with a tenth argument of 1, though
            // both are ParamUnused.
            Items[91] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 90, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 3, 1);
            Items[92] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 91, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 1, 1);
            Items[93] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 92, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[94] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 93, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[95] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 94, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[96] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 95, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[97] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 96, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[98] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 97, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[99] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 98, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[100] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 99, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[101] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 100, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[102] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 101, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 103 is the third ParamUsed row and the only one with a second argument of 0x60.
            // Row 104 below repeats its seventh to tenth arguments but is ParamUnused and
            // unmanaged.
            Items[103] = new paramsvalueprop_entry_t(ParamUsed, 0x60, null, Default_HoldingRegister_Management, 102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, UInt16.MaxValue, 1);
            Items[104] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 103, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, UInt16.MaxValue, 1);
            Items[105] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 104, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[106] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 105, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 107 is the last row with a nonzero seventh argument: 10, within 1 to 240.
            Items[107] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 106, param_datatype_e.PAR_DATATYPE_NONE, 10, 1, 240, 1);
            Items[108] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 107, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[109] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 108, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[110] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 109, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[111] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 110, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[112] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 111, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[113] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, 112, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 114 is the only PAR_DATATYPE_SETTING row. It is ParamUsed with a 0 to 1 span,
            // and its fifth argument, 113, is the highest value outside the INVALID_HR rows.
            Items[114] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 113, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
            // Rows 115 to 124 are identical: ParamUnused, unmanaged, a fifth argument of
            // INVALID_HR and all-zero seventh to tenth arguments.
            Items[115] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[116] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[117] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[118] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[119] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[120] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[121] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[122] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[123] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Row 124 is the last slot. Adding a row means growing the 125 in the array size and
            // rechecking the 125 - 11 used for HrCount.
            Items[124] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
        }
    }

}
