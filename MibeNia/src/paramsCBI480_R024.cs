/*
 * Builds, in one constructor, a fixed table of 125 parameter entries for one device variant and
 * stores it in the inherited Items array. HrCount is set to the number of real holding registers
 * the table covers. Every entry is one paramsvalueprop_entry_t built from the same ten arguments:
 * a usage-rule delegate, an integer, an optional config-dependent value function or null, a
 * handler method, a register index, a datatype, and then default, minimum, maximum and step. The
 * class holds no logic of its own, and all its choices are carried in these argument values. The
 * rule and handler methods it names are not declared here, so they come from PropTable or its
 * bases, and the constructor only writes the table without reading it back.
 */
namespace MibeNia
{
    /// <summary>
    /// Adds only two constants and a constructor to PropTable, so every member the entries
    /// reference, including Items, HrCount and the rule and handler methods, is inherited and
    /// shared with other tables derived from the same base.
    /// </summary>
    public class paramsCBI480_R024 : PropTable
    {
        /// <summary>
        /// Used in far more places than its name suggests: it is the maximum of Items[0], the
        /// second constructor argument of Items[5], [28], [55], [69], [89] and [111], and the
        /// register index of Items[33]. Changing it changes all of those at once. It would also
        /// break the register sequence at Items[33], which relies on it being 32, the value between
        /// register 31 in Items[32] and register 33 in Items[34].
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;
        /// <summary>
        /// Serves as the register index of entries that map to no device register: Items[31] and
        /// the padding in Items[117] to Items[124]. Because the real registers run from 0 to
        /// HrCount - 1, that is 0 to 115, the value 255 cannot collide with any of them. It is also
        /// used as a plain number, as the maximum of Items[32], so changing it moves that range
        /// too.
        /// </summary>
        public const int INVALID_HR = 255;

        /// <summary>
        /// Assigns every slot from 0 to 124 exactly once and in order, so no slot is left null. For
        /// k up to 30, slot k holds register k. Items[31] has no register. From Items[32] on, slot
        /// k holds register k - 1, ending with register 115 in Items[116]. The last eight slots are
        /// padding. Inserting or removing an entry therefore shifts this mapping for every later
        /// slot.
        /// </summary>
        public paramsCBI480_R024()
        {
           // Counts registers, not entries: the register indices used run from 0 to 115, which
           // gives 116, while Items holds 125 slots. The difference comes from the one virtual
           // entry at Items[31] and the eight INVALID_HR padding entries. Adding a real register
           // means raising both this value and the array size.
           HrCount = 116;

            // The length matches the highest index assigned, 124, exactly. An extra assignment
            // such as Items[125] would throw IndexOutOfRangeException while the object is being
            // constructed, unless this size is raised first.
            Items = new paramsvalueprop_entry_t[125];

            // Shows the argument layout shared by every entry. The first argument wraps a rule
            // method in the nested ptrUsed_t delegate type. Handlers such as
            // Default_HoldingRegister_Management are passed as bare method groups. Here register 0
            // spans 1 to PWD_MAX_SLAVE_ADDRESS, that is 1 to 32, in steps of 1, with a default of
            // 1.
            Items[0] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                1,
                null,
                Default_HoldingRegister_Management,
                0,
                param_datatype_e.PAR_DATATYPE_SCALAR, //unused
                1,
                1,
                PWD_MAX_SLAVE_ADDRESS,
                1);

            // Pairs a CUSTOM datatype with its own handler instead of the default one. The default
            // of 9600 lies inside 4800 to 38400, but the step is 0, so this entry does not express
            // any regular spacing between those bounds.
            Items[1] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                2,
                null,
                PWD_BaudRateManagement,
                1,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                9600,
                4800,
                38400,
                0);

            // LIST datatype with bounds 0 to 3 and step 1, which gives four choices, and the
            // default 2 is the third of them.
            Items[2] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                3,
                null,
                Default_HoldingRegister_Management,
                2,
                param_datatype_e.PAR_DATATYPE_LIST,
                2,
                0,
                3,
                1);

            // The only entries carrying the ParamUsedCB rule are this one and Items[87]. Its range
            // is 0 to 1.
            Items[3] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsedCB),
                144,
                null,
                Default_HoldingRegister_Management,
                3,
                param_datatype_e.PAR_DATATYPE_SCALAR, //HRC1
                0,
                0,
                1,
                0);

            // Range 0 to 4 with step 0. Registers 5, 23 and 43 in Items[5], [23] and [44] have
            // similarly small upper bounds of 3 or 4.
            Items[4] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                64,
                null,
                Default_HoldingRegister_Management,
                4,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                4,
                0);

            // Its second argument is PWD_MAX_SLAVE_ADDRESS rather than a literal, so it moves if
            // that constant changes.
            Items[5] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                PWD_MAX_SLAVE_ADDRESS,
                null,
                Default_HoldingRegister_Management,
                5,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                3,
                0);

            Items[6] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                48,
                null,
                Default_HoldingRegister_Management,
                6,
                param_datatype_e.PAR_DATATYPE_SCALAR,//HRC4 (shared with PWD)
                0,
                0,
                48,
                0);

            // Worked range: (30000 - 7000) / 100 = 230 increments, giving 231 reachable values.
            // The default of 10000 is (10000 - 7000) / 100 = 30 steps above the minimum.
            Items[7] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                80,
                null,
                Default_HoldingRegister_Management,
                7,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                10000,
                7000,
                30000,
                100);

            Items[8] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                128,
                null,
                Default_HoldingRegister_Management,
                8,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                0);

            // The upper bound is 63999 rather than the 65535 used by most full-range entries, so
            // values from 64000 upward are outside this entry's range.
            Items[9] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                104,
                null,
                Default_HoldingRegister_Management,
                9,
                param_datatype_e.PAR_DATATYPE_SCALAR,//HRC5, undocumented
                0,
                0,
                63999,
                0);



            // The only entry with the ParamUnusedNoLoad rule. It keeps the full 0 to 65535 range
            // with step 0.
            Items[10] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnusedNoLoad),
                7,
                null,
                Default_HoldingRegister_Management,
                10,
                param_datatype_e.PAR_DATATYPE_SCALAR,//HR10 (Default_HoldingRegister_ManagementReadOnly)
                0,
                0,
                65535,
                0);

            // Its second argument is 112, the same value Items[16] uses, although the two entries
            // describe different registers, 11 and 16.
            Items[11] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                112,
                null,
                Default_HoldingRegister_Management,
                11,
                param_datatype_e.PAR_DATATYPE_SCALAR,//HR11,read only
                0,
                0,
                65535,
                0);

            Items[12] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                12,
                param_datatype_e.PAR_DATATYPE_SCALAR,//HR12,read only
                0,
                0,
                65535,
                0);

            Items[13] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                96,
                null,
                Default_HoldingRegister_Management,
                13,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                0);

            // A NONE placeholder with all four numbers at 0. It exists so register 14 still has a
            // slot and the slot-to-register mapping continues unbroken. Deleting it would shift
            // every later entry down by one. Items[42], [110] and the tail padding follow the same
            // pattern.
            Items[14] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Default_HoldingRegister_Management,
                14,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            // Full 0 to 65535 range with step 1, unlike the neighbouring full-range entries, which
            // use step 0.
            Items[15] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                68,
                null,
                Default_HoldingRegister_Management,
                15,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                1);

            Items[16] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                112,
                null,
                Default_HoldingRegister_Management,
                16,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                0);

            Items[17] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                74,
                null,
                Default_HoldingRegister_Management,
                17,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                0);

            Items[18] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                72,
                null,
                Default_HoldingRegister_Management,
                18,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                95,
                100,
                0);

            // The only entry with the ParamShuntAssoc rule. Worked range: 0 to 35000 in steps of
            // 100 gives 351 values. The default of 18000 is the 180th step above 0. The upper
            // bound matches the 35000 maximum of Items[72].
            Items[19] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamShuntAssoc),
                8,
                null,
                Default_HoldingRegister_Management,
                19,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                18000,
                0,
                35000,
                100);

            Items[20] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                70,
                null,
                Default_HoldingRegister_Management,
                20,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                100,
                100,
                0);

            Items[21] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                56,
                null,
                Default_HoldingRegister_Management,
                21,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                0);

            // Its second argument is 48, the same as Items[6], [30], [54] and [73]. The range is 0
            // to 1000, the same bound used by Items[61] and Items[64].
            Items[22] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                48,
                null,
                Default_HoldingRegister_Management,
                22,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                1000,
                0);

            Items[23] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                16,
                null,
                Default_HoldingRegister_Management,
                23,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                4,
                0);

            Items[24] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                1,
                null,
                Default_HoldingRegister_Management,
                24,
                param_datatype_e.PAR_DATATYPE_SCALAR,//undocumented
                0,
                0,
                65535,
                0);

            // Shares its minimum of 233 and its default of 273 with Items[28], but stops at 381
            // instead of 398. Worked range: (381 - 233) / 1 = 148 steps, and the default is 40
            // steps above the minimum.
            Items[25] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                128,
                null,
                Default_HoldingRegister_Management,
                25,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                273,
                233,
                381,
                1);

            Items[26] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                64,
                null,
                Default_HoldingRegister_Management,
                26,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                1,
                0);

            Items[27] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                76,
                null,
                Default_HoldingRegister_Management,
                27,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                1);

            // Same minimum and default as Items[25] but a wider top of 398. Its second argument is
            // PWD_MAX_SLAVE_ADDRESS.
            Items[28] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                PWD_MAX_SLAVE_ADDRESS,
                null,
                Default_HoldingRegister_Management,
                28,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                273,
                233,
                398,
                1);

            // Unused entry with range 70 to 300 in steps of 1 and a default of 200, which is 130
            // steps above the minimum.
            Items[29] = new paramsvalueprop_entry_t( //undocumented
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                16,
                null,
                Default_HoldingRegister_Management,
                29,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                200,
                70,
                300,
                1);

            // The datatype is CUSTOM, yet the handler is the generic
            // Default_HoldingRegister_Management rather than a dedicated one. The range is 0 to 3.
            Items[30] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                48,
                null,
                Default_HoldingRegister_Management,
                30,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                0,
                0,
                3,
                1);

            // The only entry before the tail padding with no real register. Because it takes
            // INVALID_HR, every later slot k maps to register k - 1. Its handler is the only one
            // named as virtual.
            Items[31] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                9,
                null,
                CBI280W_Virtual_OutputLoadPowerManagement,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                0);

            // Maps to register 31. Its maximum is INVALID_HR, so it tracks the numeric value of
            // that constant, 255.
            Items[32] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               0,
               null,
                Default_HoldingRegister_Management,
               31,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               0,
               0,
               INVALID_HR,
               0);
            // Its register index is PWD_MAX_SLAVE_ADDRESS, which equals 32 and so fills the gap
            // between register 31 in Items[32] and register 33 in Items[34]. The range is 0 to
            // 897.
            Items[33] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                PWD_MAX_SLAVE_ADDRESS,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                897,
                0);

            // A CUSTOM entry with a dedicated handler. The range is 2 to 300 in steps of 1, with a
            // default of 20, which is 18 steps above the minimum.
            Items[34] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               48,
               null,
               PWD_PcPowerOffDurationManagement,
               33,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               20,
               2,
               300,
               1);

            // Range 0 to 7 with step 0, which is eight possible raw values.
            Items[35] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               0,
               null,
               Default_HoldingRegister_Management,
               34,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               0,
               0,
               7,
               0);

            // Unused, with a handler named for a different model. It shares the range 90 to 305
            // with Items[37]. Its default of 100 sits below that entry's default of 277, keeping
            // the low threshold under the high one as configured.
            Items[36] = new paramsvalueprop_entry_t( //CBI280W_R029
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                CBI280W_HR_VacLowVoltageThresholdManagement,
                35,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                100,
                90,
                305,
                1);

            // The high-side counterpart of Items[36], with the same bounds of 90 to 305 and a
            // default of 277, which is 187 steps above the minimum at step 1.
            Items[37] = new paramsvalueprop_entry_t( //CBI280W_R029
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                CBI280W_HR_VacHighVoltageThresholdManagement,
                36,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                277,
                90,
                305,
                1);

            Items[38] = new paramsvalueprop_entry_t( //PWD R002
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                37,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                1,
                0);

            Items[39] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                144,
                null,
                Default_HoldingRegister_Management,
                38,
                param_datatype_e.PAR_DATATYPE_SCALAR,//undocumented
                0,
                0,
                65535,
                1);

            // The first of several SETTING entries limited to 0 to 1 in steps of 1, each with its
            // own dedicated handler. Items[41], [65], [66], [69], [83], [99] and [114] follow the
            // same shape.
            Items[40] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                29,
                null,
                CBI280W_HR_BatteryCableResMeasManagement,
                39,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                1,
                1);

            // One of two entries with the ParamUsedShutdown rule. The other is Items[111], which
            // has a dedicated delay handler.
            Items[41] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsedShutdown),
                56,
                null,
                PWD_ForcePCshutdownManagement,
                40,
                param_datatype_e.PAR_DATATYPE_SETTING,//undocumented
                0,
                0,
                1,
                1);

            // A NONE placeholder for register 41. It keeps slot 42 aligned with register 41 under
            // the k - 1 mapping.
            Items[42] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Default_HoldingRegister_Management,
                41,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            // Range 0 to 15, which is sixteen raw values.
            Items[43] = new paramsvalueprop_entry_t( //undocumented
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                42,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                15,
                0);

            Items[44] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                43,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                3,
                0);

            Items[45] = new paramsvalueprop_entry_t( //undocumented
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Default_HoldingRegister_Management,
                44,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                3,
                0);

            Items[46] = new paramsvalueprop_entry_t( //undocumented
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                45,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                3,
                0);

            Items[47] = new paramsvalueprop_entry_t( //undocumented
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                46,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                1,
                0);

            // Starts a run from Items[48] to Items[64], registers 47 to 63, that all use
            // PWD_HistoryManagement with the SETTING datatype. Most have the range 0 to 65535 with
            // step 0, except Items[61] and Items[64], which stop at 1000. The run is closed by the
            // clear-all entry in Items[65].
            Items[48] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                64,
                null,
                PWD_HistoryManagement,
                47,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                        
                0,
                0,
                65535,
                0);

            Items[49] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                68,
                null,
                PWD_HistoryManagement,
                48,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                               
                0,
                0,
                65535,
                0);

            Items[50] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                76,
                null,
                PWD_HistoryManagement,
                49,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                               
                0,
                0,
                65535,
                0);

            Items[51] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                72,
                null,
                PWD_HistoryManagement,
                50,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                65535,
                0);

            Items[52] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                96,
                null,
                PWD_HistoryManagement,
                51,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                65535,
                0);

            Items[53] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                92,
                null,
                PWD_HistoryManagement,
                52,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                65535,
                0);

            // One of the two history entries with the ParamUnused rule, together with Items[55].
            // They keep the same handler and range as the surrounding history entries.
            Items[54] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                48,
                null,
                PWD_HistoryManagement,
                53,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                                
                0,
                0,
                65535,
                0);

            // Unused history entry whose second argument is PWD_MAX_SLAVE_ADDRESS.
            Items[55] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                PWD_MAX_SLAVE_ADDRESS,
                null,
                PWD_HistoryManagement,
                54,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                                 
                0,
                0,
                65535,
                0);

            Items[56] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                1,
                null,
                PWD_HistoryManagement,
                55,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                65535,
                0);

            Items[57] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                16,
                null,
                PWD_HistoryManagement,
                56,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                65535,
                0);

            Items[58] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                80,
                null,
                PWD_HistoryManagement,
                57,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                                
                0,
                0,
                65535,
                0);

            Items[59] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                84,
                null,
                PWD_HistoryManagement,
                58,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                          
                0,
                0,
                65535,
                0);

            Items[60] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                1,
                null,
                PWD_HistoryManagement,
                59,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                              
                0,
                0,
                65535,
                0);

            // One of the two history entries capped at 1000 instead of 65535. Items[64] is the
            // other.
            Items[61] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                40,
                null,
                PWD_HistoryManagement,
                60,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                1000,
                0);

            Items[62] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                88,
                null,
                PWD_HistoryManagement,
                61,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                               
                0,
                0,
                65535,
                0);

            Items[63] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                2,
                null,
                PWD_HistoryManagement,
                62,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                               
                0,
                0,
                65535,
                0);

            Items[64] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                36,
                null,
                PWD_HistoryManagement,
                63,
                param_datatype_e.PAR_DATATYPE_SETTING,
                0,
                0,
                1000,
                0);

            // Register 64, right after the history block. It has its own clear-all handler and a
            // range of 0 to 1 in steps of 1, with a default of 0.
            Items[65] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                PWD_ClearAllHistoryManagement,
                64,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                        
                0,
                0,
                1,
                1);

            // Register 65, with a dedicated factory-settings handler and the 0 to 1 SETTING range.
            Items[66] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                128,
                null,
                PWD_FactorySettingsManagement,
                65,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                            
                0,
                0,
                1,
                1);

            Items[67] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                0,
                null,
                Default_HoldingRegister_Management,
                66,
                param_datatype_e.PAR_DATATYPE_SCALAR,                                                                 
                0,
                0,
                65535,
                0);

            // Unused entry with range 0 to 1 and the generic handler.
            Items[68] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                80,
                null,
                Default_HoldingRegister_Management,
                67,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                1,
                0);

            // A SETTING entry with range 0 to 1 and a dedicated handler. Its second argument is
            // PWD_MAX_SLAVE_ADDRESS.
            Items[69] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                PWD_MAX_SLAVE_ADDRESS,
                null,
                CBI280W_HR_BatteryStatResetManagement,
                68,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                            
                0,
                0,
                1,
                1);

            // A SCALAR entry whose four numbers are all 0. It keeps register 69 in the table even
            // though it is unused.
            Items[70] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Default_HoldingRegister_Management,
                69,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                0,
                0);

            // The first entry with a non-null third argument, a config-dependent value function,
            // alongside the ParamUnusedCBorUPSoff rule. Worked range: (2180 - 1400) / 10 = 78
            // increments. The default of 1500 is 10 steps above the minimum.
            Items[71] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUnusedCBorUPSoff),
               112,
               PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc,
               CBPWD_HR_EndOfDischargeVoltageManagement,
               70,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               1500,//Posto. Se cambiato occorre cambiare iprop...XXXXX<--------
               1400,
               2180,
               10);
            // Uses Default_Config_HoldingRegister_Management together with a value function.
            // Worked range: 0 to 35000 in steps of 10 gives 3501 values. The default of 10000 is
            // 1000 steps above 0.
            Items[72] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                40,
                CBI480W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc,
                Default_Config_HoldingRegister_Management,
                71,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                10000,
                0,
                35000,
                10);

            // Worked range: (2500 - 1400) / 5 = 220 increments. The default of 2400 is 200 steps
            // above the minimum. As configured, the defaults of the related voltage entries
            // descend from 2400 here to 2375 in Items[77], 2230 in Items[82] and 2130 in
            // Items[84].
            Items[73] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                48,
                PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc,
                PWD_HR_BulkVoltageManagement,
                72,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                2400,//Posto. Se cambiato occorre cambiare tutti i punti sotto che hanno lo stesso valore
                1400,
                2500,
                5);

            // Config-handled with range 1 to 24 in steps of 1 and a default of 8. Items[78] has
            // the same bounds but a default of 4.
            Items[74] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                52,
                null,
                Default_Config_HoldingRegister_Management,
                73,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                8,
                1,
                24,
                1);

            // Config-handled with a narrow range of 1 to 5 and a default of 2.
            Items[75] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                54,
                null,
                Default_Config_HoldingRegister_Management,
                74,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                2,
                1,
                5,
                1);//undocumented

            // An unused config-handled SCALAR entry with all four numbers at 0. It keeps register
            // 75 aligned.
            Items[76] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Default_Config_HoldingRegister_Management,
                75,
                param_datatype_e.PAR_DATATYPE_SCALAR,//undocumented
                0,
                0,
                0,
                0);

            // Worked range: (2500 - 1300) / 5 = 240 increments. The default of 2375 is (2375 -
            // 1300) / 5 = 215 steps above the minimum, and it sits 25 below the default of
            // Items[73].
            Items[77] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                64,
                PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc,
                PWD_AbsorptionVoltageManagement,
                76,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                2375,//Posto. Se cambiato occorre cambiare iprop...XXXXX<--------
                1300,
                2500,
                5);

            // Has the same 1 to 24 bounds as Items[74], but carries a value function and a default
            // of 4.
            Items[78] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                68,
                PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc,
                Default_Config_HoldingRegister_Management,
                77,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                4,
                1,
                24,
                1);

            // Range 1 to 240 in steps of 1 with a default of 15. The next entry uses 1 to 100 with
            // a default of 6.
            Items[79] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                70,
                null,
                Default_Config_HoldingRegister_Management,
                78,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                15,
                1,
                240,
                1);

            Items[80] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                72,
                null,
                Default_Config_HoldingRegister_Management,
                79,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                6,
                1,
                100,
                1);

            // A CUSTOM entry with a dedicated delay handler. It shares the range 1 to 240 and the
            // default of 30 with Items[85].
            Items[81] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                76,
                null,
                PWD_ReturnAmpsDelayManagement,
                80,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                30,
                1,
                240,
                1);

            // Worked range: (2450 - 1300) / 5 = 230 increments. The default of 2230 is 186 steps
            // above the minimum. Its maximum of 2450 is below the 2500 allowed for Items[73] and
            // Items[77].
            Items[82] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                80,
                PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc,
                PWD_HR_FloatVoltageManagement,
                81,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                2230,//Posto. Se cambiato occorre cambiare iprop...XXXXX<--------
                1300,
                2450,
                5);

            // A SETTING entry with range 0 to 1 and its own handler. Its second argument is 144,
            // like Items[3] and Items[39].
            Items[83] = new paramsvalueprop_entry_t( //R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                144,
                null,
                PWD_ForceBulkChargeManagement,
                82,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                          
                0,
                0,
                1,
                1);

            // The minimum is 0, unlike the other voltage entries. Worked range: 2200 / 5 = 440
            // increments. The default of 2130 is the 426th step.
            Items[84] = new paramsvalueprop_entry_t( //R024 HRC43
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                84,
                PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc,
                PWD_HR_ReturnVoltageToBulkManagement,
                83,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                2130,//Posto. Se cambiato occorre cambiare iprop...XXXXX<--------
                0,
                2200,
                5);

            // The delay entry paired with the one above. It has a dedicated CUSTOM handler and
            // uses the same 1 to 240 range and default of 30 as Items[81].
            Items[85] = new paramsvalueprop_entry_t( //R024 HRC44
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                86,
                null,
                PWD_ReturnToBulkDelayManagement,
                84,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                30,
                1,
                240,
                1);

            // An unused entry with a default of 50 inside 0 to 65535.
            Items[86] = new paramsvalueprop_entry_t(//R024
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
               0,
               null,
               Default_HoldingRegister_Management,
               85,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               50,
               0,
               65535,
               0);

            // Carries the ParamUsedCB rule and a value function. The range runs from 2000 to 2208
            // with step 0, and the default of 2183 lies 25 below the maximum.
            Items[87] = new paramsvalueprop_entry_t(//R024
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsedCB),
               120,
               PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc,
               Default_Config_HoldingRegister_Management,
               86,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               2183,//Posto. Se cambiato occorre cambiare iprop...XXXXX<--------
               2000,
               2208,
               0);

            // One of the ONOFF entries, each with a range of 0 to 1 in steps of 1. Items[92], [95]
            // and [100] are the others.
            Items[88] = new paramsvalueprop_entry_t(//R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                96,
                null,
                Default_Config_HoldingRegister_Management,
                87,
                param_datatype_e.PAR_DATATYPE_ONOFF,//R102 HRC46 
                0,
                0,
                1,
                1);

            Items[89] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                PWD_MAX_SLAVE_ADDRESS,
                null,
                Default_HoldingRegister_Management,
                88,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                65535,
                1);

            // Config-handled with a value function. The range is 0 to 100 in steps of 1, with a
            // default of 30.
            Items[90] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                128,
                PWD_HR40090_VoltageTempComp_GetConfigDependentValueFunc,
                Default_Config_HoldingRegister_Management,
                89,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                30,
                0,
                100,
                1);//R024 HRC47

            // LIST entry spanning 0 to 4 in steps of 1, which gives five choices, with the first
            // as default. It is marked unused.
            Items[91] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                1,
                null,
                CBI280W_HR_BatteryTypeManagement,
                90,
                param_datatype_e.PAR_DATATYPE_LIST,//HRC8
                0,
                0,
                4,
                1);

            Items[92] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               152,
               null,
               Default_Config_HoldingRegister_Management,
               91,
               param_datatype_e.PAR_DATATYPE_ONOFF,//R102 HRC48
               0,
               0,
               1,
               1);//R024

            // Shares its handler with Items[94]. The two ranges meet at 293: this entry spans 293
            // to 333 with its default at the top, and Items[94] spans 253 to 293 with its default
            // at the bottom. This keeps the upper threshold no lower than the lower one across
            // both ranges.
            Items[93] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                96,
                null,
                PWD_BatteryTemperatureThresholdsManagement,
                92,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                333,
                293,
                333,
                1);

            // The lower threshold of the pair, with range 253 to 293 and default 253, which is 40
            // steps below the upper entry's minimum.
            Items[94] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                98,
                null,
                PWD_BatteryTemperatureThresholdsManagement,
                93,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                253,
                253,
                293,
                1);

            // An unused ONOFF entry and the only user of
            // BattOff_Config_HoldingRegister_Management.
            Items[95] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                BattOff_Config_HoldingRegister_Management,
                94,
                param_datatype_e.PAR_DATATYPE_ONOFF,//R101 HRC49
                0,
                0,
                1,
                1);//R024

            // With minimum 12, maximum 24 and step 12, exactly two values fit, 12 and 24, and the
            // default is 12.
            Items[96] = new paramsvalueprop_entry_t(// R024
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                CBI280W_HR_NominalOutputVoltageManagement,
                95,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                12,
                12,
                24,
                12);

            // All four numbers are 0, so its stated range is the single value 0. Like Items[71],
            // it carries a value function and the ParamUnusedCBorUPSoff rule.
            Items[97] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnusedCBorUPSoff),
                114,
                PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc,
                PWD_HR_LowBatteryThresholdManagement,
                96,
                param_datatype_e.PAR_DATATYPE_SCALAR,
                0,
                0,
                0,
                0);

            // A CUSTOM entry with a dedicated handler. The range is 0 to 18000 in steps of 1.
            Items[98] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                6,
                null,
                CBCBI280W_HR_SohPeriodManagement,
                97,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                0,
                0,
                18000,
                1);

            // A SETTING entry with range 0 to 1 and a dedicated handler. Its second argument is 4,
            // which is the smallest non-zero second argument in the block.
            Items[99] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                4,
                null,
                CBI280W_HR_SohManualRequestManagement,
                98,
                param_datatype_e.PAR_DATATYPE_SETTING,                                                                
                0,
                0,
                1,
                1);

            Items[100] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               78,
               null,
               Default_HoldingRegister_Management,
               99,
               param_datatype_e.PAR_DATATYPE_ONOFF,
               0,
               0,
               1,
               1);//R024 undocumented

            // One of three entries handled by AlwaysOk_Config_HoldingRegister_Management, together
            // with Items[102] and Items[113]. This one and Items[102] share the range 0 to 5000.
            Items[101] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               26,
               null,
               AlwaysOk_Config_HoldingRegister_Management,
               100,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               0,
               0,
               5000,
               1);

            Items[102] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                28,
                null,
                AlwaysOk_Config_HoldingRegister_Management,
                101,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                0,
                0,
                5000,
                1);

            Items[103] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               96,
               null,
               Default_HoldingRegister_Management,
               102,
               param_datatype_e.PAR_DATATYPE_SCALAR,//undocumented
               0,
               0,
               65535,
               1);

            // The only entry with the ParamUsedTimeBuffering rule. It has a dedicated handler and
            // a range of 0 to 65000 in steps of 1.
            Items[104] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsedTimeBuffering),
               16,
               null,
               PWD_TimeBufferingManagement,
               103,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               0,
               0,
               65000,
               1);

            // The first of five entries handled by BattOff_NoConfig_HoldingRegister_Management, in
            // Items[105], [106], [108], [109] and [112], which are registers 104, 105, 107, 108
            // and 111. All five span 0 to 10000. Their second arguments rise by 2 each time: 16,
            // 18, 20, 22 and 24.
            Items[105] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               16,
               null,
               BattOff_NoConfig_HoldingRegister_Management,
               104,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               0,
               0,
               10000,
               1);

            Items[106] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               18,
               null,
               BattOff_NoConfig_HoldingRegister_Management,
               105,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               0,
               0,
               10000,
               1);

            // A CUSTOM entry with a dedicated handler. It sits between two BattOff_NoConfig
            // entries and spans 1 to 240, with a default of 10.
            Items[107] = new paramsvalueprop_entry_t(
              new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
              1,
              null,
              PWD_DeviceSwitchoffDelayManagement,
              106,
              param_datatype_e.PAR_DATATYPE_CUSTOM,
              10,
              1,
              240,
              1);

            Items[108] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
                20,
                null,
                BattOff_NoConfig_HoldingRegister_Management,
                107,
                param_datatype_e.PAR_DATATYPE_CUSTOM,
                0,
                0,
                10000,
                1);

            Items[109] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               22,
               null,
               BattOff_NoConfig_HoldingRegister_Management,
               108,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               0,
               0,
               10000,
               1);

            // A NONE placeholder for register 109. It keeps Items[111] and Items[112] aligned with
            // registers 110 and 111.
            Items[110] = new paramsvalueprop_entry_t(
              new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
              0,
              null,
              Default_HoldingRegister_Management,
              109,
              param_datatype_e.PAR_DATATYPE_NONE,
              0,
              0,
              0,
              0);//R024 OutRelPower

            // The second ParamUsedShutdown entry. It spans the full 0 to 65535 in steps of 1, with
            // a default of 60. Its second argument is PWD_MAX_SLAVE_ADDRESS.
            Items[111] = new paramsvalueprop_entry_t( //R024
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsedShutdown),
               PWD_MAX_SLAVE_ADDRESS,
               null,
               PWD_PcPowerRemovalDelayManagement,
               110,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               60,
               0,
               65535,
               1);

            Items[112] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               24,
               null,
               BattOff_NoConfig_HoldingRegister_Management,
               111,
               param_datatype_e.PAR_DATATYPE_CUSTOM,
               0,
               0,
               10000,
               1);

            // Worked range: 900 / 10 = 90 increments, which gives 91 values from 0 to 900.
            Items[113] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               8,
               null,
               AlwaysOk_Config_HoldingRegister_Management,
               112,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               0,
               0,
               900,
               10);

            // A SETTING entry with range 0 to 1 and the generic handler, unlike the other 0 to 1
            // settings, which have dedicated handlers.
            Items[114] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               0,
               null,
               Default_HoldingRegister_Management,//HSC1
               113,
               param_datatype_e.PAR_DATATYPE_SETTING,
               0,
               0,
               1,
               1);

            Items[115] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               77,
               null,
               Default_HoldingRegister_Management,
               114,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               0,
               0,
               65535,
               1);

            // Holds the highest real register, 115, which is HrCount - 1. Its minimum and maximum
            // are both 100.
            Items[116] = new paramsvalueprop_entry_t(
               new paramsvalueprop_entry_t.ptrUsed_t(ParamUsed),
               78,
               null,
               Default_HoldingRegister_Management,
               115,
               param_datatype_e.PAR_DATATYPE_SCALAR,
               0,
               100,
               100,
               0);
            // The first of eight padding entries, Items[117] to Items[124]. Each has INVALID_HR,
            // the NONE datatype, zero numbers and Unmanaged_SpecificPowerDevParameter_Management.
            // They fill the 125-slot array without adding registers, so HrCount stays 116.
            Items[117] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            Items[118] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            Items[119] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            Items[120] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            Items[121] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            Items[122] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            Items[123] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);

            // Fills the last slot, index 124, which is the array length minus one, so every slot
            // of Items is set when the constructor returns.
            Items[124] = new paramsvalueprop_entry_t(
                new paramsvalueprop_entry_t.ptrUsed_t(ParamUnused),
                0,
                null,
                Unmanaged_SpecificPowerDevParameter_Management,
                INVALID_HR,
                param_datatype_e.PAR_DATATYPE_NONE,
                0,
                0,
                0,
                0);
        }

    }
}
