/*
 * Fills a fixed table of 80 parameter entries, stored in the Items array inherited from PropTable,
 * entirely inside the constructor, so the table is complete once the object exists. Every entry
 * comes from the same ten-argument paramsvalueprop_entry_t constructor: a usage delegate wrapping
 * ParamUsed, ParamUnused or ParamDisplayIoMvUsed, an integer, a null, a handler method, a slot
 * number (the argument that INVALID_HR fills in placeholder rows), a param_datatype_e kind and
 * four trailing numbers. Rows are grouped by handler: ECU_-prefixed handlers for individually
 * handled settings, Unmanaged_SpecificPowerDevParameter_Management for the generic blocks, and
 * Default_EcuHoldingRegister_Management near the end. The two public constants feed both entry
 * arguments and one array index, which ties several rows together.
 */
using System.Collections.Generic;

namespace MibeNia
{
    /// <summary>
    /// Adds only two constants and a constructor, so everything this table contributes ends up in
    /// the inherited Items and HrCount.
    /// </summary>
    public class paramsDPY351_R000 : PropTable
    {
        /// <summary>
        /// Used in four places: as the first and third trailing numbers of Items[2], as the second
        /// argument of Items[9] and Items[41], and as the index of slot 32. Changing its value
        /// moves that assignment. At 40, for example, the later Items[40] row would overwrite it,
        /// and slot 32 would stay null.
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;
        /// <summary>
        /// 0xff (255) fills the fifth argument of every placeholder row. Each row that uses it is
        /// also ParamUnused and PAR_DATATYPE_NONE, with second argument 0 and all four trailing
        /// numbers 0. Keep these together when adding or reviving a row.
        /// </summary>
        public const int INVALID_HR = 0xff;
        /// <summary>
        /// As written, each of the 80 slots from 0 to 79 is assigned exactly once, so no slot stays
        /// null and statement order only matters if an index is ever written twice.
        /// </summary>
        public paramsDPY351_R000()
        {
            // Set before Items is filled. Nothing else in this constructor reads it.
            HrCount = 1;
            // The length must equal the highest index assigned plus one. Adding a row at Items[80]
            // without growing this array throws IndexOutOfRangeException when the constructor
            // runs.
            Items = new paramsvalueprop_entry_t[80];
            // The fifth argument equals the slot index for Items[0] through Items[8]. Items[9]
            // reuses 8, and from there every row carries either its index minus one or INVALID_HR.
            // Inserting a row in the middle therefore means renumbering that argument for every
            // later row.
            Items[0] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 3, null, ECU_BaudRateManagement, 0, param_datatype_e.PAR_DATATYPE_CUSTOM, 38400, 4800, 38400, 0);// custom value - build customcombobox in DAQ_ParamsProcessing_f()
            Items[1] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 4, null, ECU_ParityManagement, 1, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3, 1);
            // Both the first and third trailing numbers are PWD_MAX_SLAVE_ADDRESS and the second
            // is 1. With the current constant, the trailing numbers read 32, 1, 32, 1.
            Items[2] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 2, null, ECU_MasterAddressManagement, 2, param_datatype_e.PAR_DATATYPE_SCALAR, PWD_MAX_SLAVE_ADDRESS, 1, PWD_MAX_SLAVE_ADDRESS, 1);
            // Items[0] through Items[3] are all wrapped with ParamUnused. The following block of
            // ECU_ handlers, Items[4] through Items[10], all use ParamUsed.
            Items[3] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 5, null, Unmanaged_SpecificPowerDevParameter_Management, 3, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);



            Items[4] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 16, null, ECU_BacklightIntensityManagement, 4, param_datatype_e.PAR_DATATYPE_SCALAR, 50, 0, 100, 10);
            Items[5] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 18, null, ECU_BacklightTimeManagement, 5, param_datatype_e.PAR_DATATYPE_CUSTOM, 300, 0, 65535, 0);//custom value - build  customized NumericUpDown for Time
            Items[6] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 20, null, ECU_KeyboardLightManagement, 6, param_datatype_e.PAR_DATATYPE_ONOFF, 1, 0, 1, 1);
            Items[7] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 24, null, ECU_BuzzerManagement, 7, param_datatype_e.PAR_DATATYPE_ONOFF, 1, 0, 1, 1);
            // Items[8] and Items[9] share the handler ECU_LanguageManagement and the fifth
            // argument 8. They differ in the second argument (1 versus PWD_MAX_SLAVE_ADDRESS) and
            // in the third trailing number (1 versus 0), so the fifth argument alone does not
            // identify a row.
            Items[8] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 1, null, ECU_LanguageManagement, 8, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 1, 1);// custom value - build   customcombobox
            Items[9] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), PWD_MAX_SLAVE_ADDRESS, null, ECU_LanguageManagement, 8, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 0, 1);// custom value - hard switch language
            Items[10] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 64, null, ECU_MonitoringManagement, 9, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 3, 1);//List values - Combobox



            // Items[11] through Items[39] all name Unmanaged_SpecificPowerDevParameter_Management.
            // Rows in this block differ only in delegate, second argument, fifth argument, data
            // type and trailing numbers.
            Items[11] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 1, null, Unmanaged_SpecificPowerDevParameter_Management, 10, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
            // Within this block, every PAR_DATATYPE_NONE row is ParamUnused, with 0 as second
            // argument and zeros for all four trailing numbers. Unlike the placeholders after
            // Items[49], these rows still hold an index-minus-one fifth argument rather than
            // INVALID_HR.
            Items[12] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 11, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[13] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 12, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[14] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 1, null, Unmanaged_SpecificPowerDevParameter_Management, 13, param_datatype_e.PAR_DATATYPE_ONOFF, 1, 0, 1, 1);
            Items[15] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 2, null, Unmanaged_SpecificPowerDevParameter_Management, 14, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 0, 0);
            // Items[15] through Items[17] are PAR_DATATYPE_CUSTOM yet carry four zero trailing
            // numbers. The custom rows under ECU_ handlers each carry at least one nonzero
            // trailing number.
            Items[16] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 3, null, Unmanaged_SpecificPowerDevParameter_Management, 15, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 0, 0);
            Items[17] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 4, null, Unmanaged_SpecificPowerDevParameter_Management, 16, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 0, 0);
            Items[18] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 6, null, Unmanaged_SpecificPowerDevParameter_Management, 17, param_datatype_e.PAR_DATATYPE_ONOFF, 1, 0, 1, 1);
            Items[19] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 7, null, Unmanaged_SpecificPowerDevParameter_Management, 18, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, 4094, 1);
            Items[20] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 19, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[21] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 5, null, Unmanaged_SpecificPowerDevParameter_Management, 20, param_datatype_e.PAR_DATATYPE_SCALAR, 80, 1, 65535, 1);
            Items[22] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 8, null, Unmanaged_SpecificPowerDevParameter_Management, 21, param_datatype_e.PAR_DATATYPE_ONOFF, 1, 0, 1, 1);
            Items[23] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 22, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[24] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 23, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[25] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 24, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[26] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 25, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[27] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 26, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[28] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 27, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[29] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 9, null, Unmanaged_SpecificPowerDevParameter_Management, 28, param_datatype_e.PAR_DATATYPE_ONOFF, 1, 0, 1, 1);
            // Items[30] through Items[35] are ParamUnused but still keep nonzero scalar trailing
            // numbers, unlike the zeroed NONE rows of this block.
            Items[30] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 29, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 19, 2200, 1);
            Items[31] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 30, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, 12, 1);
            // This row lands in slot 32 only while PWD_MAX_SLAVE_ADDRESS equals 32. Its fifth
            // argument, 31, follows the index-minus-one pattern of its neighbours.
            Items[PWD_MAX_SLAVE_ADDRESS] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 31, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, 31, 1);
            Items[33] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 32, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 23, 1);
            Items[34] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 33, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 59, 1);
            Items[35] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 34, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 59, 1);
            // Items[36], Items[37] and Items[39] are ParamUsed lists. Items[38] between them is a
            // NONE placeholder, so the used rows of this block are not contiguous.
            Items[36] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 1, null, Unmanaged_SpecificPowerDevParameter_Management, 35, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 2, 1);
            Items[37] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 2, null, Unmanaged_SpecificPowerDevParameter_Management, 36, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 2, 1);
            Items[38] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 37, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[39] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 3, null, Unmanaged_SpecificPowerDevParameter_Management, 38, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 6, 1);
            





            // Items[40] and Items[41] share ECU_TemperatureThresholdsManagement and the same
            // second and third trailing numbers (248 and 343). They differ in the first trailing
            // number (323 versus 273) and in the second argument (36 versus
            // PWD_MAX_SLAVE_ADDRESS).
            Items[40] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 36, null, ECU_TemperatureThresholdsManagement, 39, param_datatype_e.PAR_DATATYPE_CUSTOM, 323, 248, 343, 1);
            Items[41] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), PWD_MAX_SLAVE_ADDRESS, null, ECU_TemperatureThresholdsManagement, 40, param_datatype_e.PAR_DATATYPE_CUSTOM, 273, 248, 343, 1);





            // Items[42] and Items[44] are ParamUsed yet typed PAR_DATATYPE_NONE, as is Items[61]
            // further down, so a used row is not guaranteed to have a data type other than NONE.
            Items[42] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 6, null, Unmanaged_SpecificPowerDevParameter_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 1);
            // Items[43] and Items[45] are custom rows spanning 0 to 65535 in their second and
            // third trailing numbers, with fourth trailing numbers 50 and 5 respectively.
            Items[43] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 52, null, ECU_ShuntThresholdManagement, 42, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 65535, 50);
            Items[44] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 8, null, Unmanaged_SpecificPowerDevParameter_Management, 43, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[45] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 9, null, ECU_BuzzerForceManagement, 44, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 65535, 5);
            Items[46] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 10, null, Unmanaged_SpecificPowerDevParameter_Management, 45, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 6, 1);
            Items[47] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 11, null, Unmanaged_SpecificPowerDevParameter_Management, 46, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 4, 1);
            Items[48] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 47, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
            Items[49] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 0, null, Unmanaged_SpecificPowerDevParameter_Management, 48, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 0, 0);
            // Items[50] and Items[51] are the first INVALID_HR placeholders. Numbering resumes at
            // Items[52] with 51, so the fifth argument skips 49 and 50 entirely.
            Items[50] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[51] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management,  INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            // Items[52] and Items[63] both use 48 as second argument, so that argument is not
            // unique across the table and cannot serve as a lookup key on its own.
            Items[52] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 48, null, ECU_DatalogIntervalManagement, 51, param_datatype_e.PAR_DATATYPE_CUSTOM, 60, 30, 43200, 0); //custom value - build  customized NumericUpDown for Time, Time select
            Items[53] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 50, null, ECU_DatalogFormatManagement, 52, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 1, 1);
            Items[54] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management,  INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---53
            Items[55] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management,  INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---54
            Items[56] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management,  INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---55
            Items[57] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management,  INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---56
            Items[58] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---57
            Items[59] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---58
            Items[60] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//---59
            // Items[61] and Items[62] return to the generic handler between ECU_ rows. Both span 0
            // to 65535 in their second and third trailing numbers, although Items[61] is typed
            // NONE and Items[62] CUSTOM.
            Items[61] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 3, null, Unmanaged_SpecificPowerDevParameter_Management, 60, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 65535, 1);//XX--60
            Items[62] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 2, null, Unmanaged_SpecificPowerDevParameter_Management, 61, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 65535, 1);//XX--61

            // Its trailing numbers 0, 0, 2, 1 have the same shape as the generic list rows
            // Items[36] and Items[37], but this row names its own handler.
            Items[63] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 48, null, ECU_ShuntTypeManagement, 62, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 2, 1);//--61

            // Items[64] and Items[65] are the only rows wrapped with ParamDisplayIoMvUsed. The
            // other Default_EcuHoldingRegister_Management rows, Items[68] and Items[70] through
            // Items[75], use ParamUsed, so the delegate, not the handler, sets these two apart.
            Items[64] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamDisplayIoMvUsed), 3, null, Default_EcuHoldingRegister_Management, 63, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);// 62  ro
            Items[65] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamDisplayIoMvUsed), 4, null, Default_EcuHoldingRegister_Management, 64, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);// 63  ro
            Items[66] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management,INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//65
            Items[67] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//66
            // Although it sits between INVALID_HR placeholders, this row keeps the index-minus-one
            // fifth argument 67. It is the only default-handler row with a fourth trailing number
            // other than 0 or 1.
            Items[68] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 5, null, Default_EcuHoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_SCALAR, 8000, 0, 50000, 100);  // 67  ro
            Items[69] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//68

            // Items[70] through Items[75] form one contiguous run under
            // Default_EcuHoldingRegister_Management, with fifth arguments 69 through 74.
            Items[70] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 1, null, Default_EcuHoldingRegister_Management, 69, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3, 0);  // 68  ro
            Items[71] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 6, null, Default_EcuHoldingRegister_Management, 70, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);  // 69  ro
            Items[72] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 1, null, Default_EcuHoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 1);  // 70  ro
            Items[73] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 16, null, Default_EcuHoldingRegister_Management, 72, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 1);  // 71  ro
            Items[74] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 20, null, Default_EcuHoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 1);  // 72  ro
            Items[75] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed), 0, null, Default_EcuHoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);  // 73  ro
            // Items[76] through Items[79] fill the last four slots with placeholders so the array
            // has no null entries. Removing these rows leaves those slots null unless the array
            // length is also cut to 76.
            Items[76] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//75
            Items[77] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//76
            Items[78] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//77
            Items[79] = new paramsvalueprop_entry_t(new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused), 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//78
        }
    }
}
