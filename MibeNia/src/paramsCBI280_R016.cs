/*
 * Builds a fixed table of parameter descriptions for one device model by deriving from PropTable
 * and filling its Items array once, in the constructor. Each slot gets one paramsvalueprop_entry_t
 * built from a usage flag, a numeric code, an optional config-dependent value function, a
 * management handler, a register index, a data type and four trailing numbers. The flags, handlers
 * and functions are named without qualification, so they resolve through the using static
 * directive or the PropTable base. Slots 0 to 114 are written one by one with placeholder entries
 * in the gaps, and a closing loop fills slots 115 to 124 with unused entries carrying INVALID_HR.
 */
namespace MibeNia
{
    using static PropTable;//需要放在类和namespace之间，当不想使用using PropTable来简化名字时

    /// <summary>
    /// Adds only two constants and a constructor. It sets HrCount and Items without declaring them,
    /// so how an entry behaves depends on the handler and value function named in its constructor
    /// call, not on this class.
    /// </summary>
    public class paramsCBI280_R016 : PropTable
    {
        //---常用寄存器地址-----
        public const int PWD_MAX_SLAVE_ADDRESS = 32;
        /// <summary>
        /// Used in place of a register index by slot 31 and by the ten loop-filled slots 115 to
        /// 124. At 255 it sits well above 113, the highest register index any other entry passes,
        /// so it cannot collide with a real one.
        /// </summary>
        public const int INVALID_HR = 255;

        /// <summary>
        /// Sets HrCount to 114, which matches the register indices 0 to 113. These are carried by
        /// slots 0 to 30 (indices 0 to 30) and slots 32 to 114 (indices 31 to 113). It then
        /// allocates 125 slots and assigns each exactly once: 0 to 114 by explicit index and 115 to
        /// 124 in the loop, so no slot is left null. Slots are assigned by index, but the register
        /// index is a separate argument and must be edited by hand if an entry is moved.
        /// </summary>
        public paramsCBI280_R016()
        {
            //参数遍历范围
            HrCount = 114;

            //创建需要的参数项
            Items = new paramsvalueprop_entry_t[125];

            //register range 40001 - 40064
            Items[ 0] = new paramsvalueprop_entry_t(ParamUnused, 1, null, Default_HoldingRegister_Management, 0, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, PWD_MAX_SLAVE_ADDRESS, 1);     /* 50001 Slave_Address = 1 */
            // The only entry in slots 0 to 30 whose handler is not
            // Default_HoldingRegister_Management, and the only CUSTOM one there. Its trailing
            // numbers are 9600, 4800, 38400 and 0. How those values are applied therefore depends
            // on PWD_BaudRateManagement rather than on the default handler its neighbours share.
            Items[ 1] = new paramsvalueprop_entry_t(ParamUnused, 2, null, PWD_BaudRateManagement, 1, param_datatype_e.PAR_DATATYPE_CUSTOM, 9600, 4800, 38400, 0);                                 /* 50002 baud_rate_mask = 2 */
            // Typed LIST rather than SCALAR. The only other LIST entry in the table is slot 91.
            // Its trailing numbers 2, 0 and 3 keep the first value between the next two.
            Items[ 2] = new paramsvalueprop_entry_t(ParamUnused, 3, null, Default_HoldingRegister_Management, 2, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3, 1);                                  /* 50003 parity_mask = 3 */
            Items[ 3] = new paramsvalueprop_entry_t(ParamUnused, 144, null, Default_HoldingRegister_Management, 3, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);                                 /* 50004 stop_bits_mask = 144 */
            // First entry flagged ParamUsed. Slots 0 to 3 are ParamUnused yet keep full SCALAR or
            // LIST types and non-zero numbers, so an entry can be switched off by its flag alone
            // without clearing its other arguments.
            Items[ 4] = new paramsvalueprop_entry_t(ParamUsed, 64, null, Default_HoldingRegister_Management, 4, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0);                                   /* 50005 heater_off_mask = 64 */
            Items[ 5] = new paramsvalueprop_entry_t(ParamUsed, 16, null, Default_HoldingRegister_Management, 5, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 2, 0);                                   /* 50006 heater_level_mask = 16 */
            Items[ 6] = new paramsvalueprop_entry_t(ParamUsed, 48, null, Default_HoldingRegister_Management, 6, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 48, 0);                                 /* 50007 extra_on_power = 48 */
            // One of two entries in slots 0 to 30 whose last argument is 100; the other is slot
            // 19. Both carry the same times-100 note in their trailing comment.
            Items[ 7] = new paramsvalueprop_entry_t(ParamUsed, 80, null, Default_HoldingRegister_Management, 7, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 7000, 30000, 100);                //cr HR0000007 * 100) TextProp_DeviceMonitorNom_Power /* 50008 va_device = 80, OLD= 128*/

            Items[ 8] = new paramsvalueprop_entry_t(ParamUsed, 128, null, Default_HoldingRegister_Management, 8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                   /* 50009 warn_mask1 = 128, OLD = 80*/
            // A placeholder: unused flag, NONE type and all-zero numbers. It still passes register
            // index 9, so the indices of the surrounding slots stay unbroken. The same shape
            // recurs at slots 14, 30, 34, 36, 37, 40 to 42, 110 and 111.
            Items[ 9] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 9, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);                                       /* 50010 UNUSED */
            // Slots 10 to 13 share the trailing numbers 0, 0, 65535 and 0 and differ only in their
            // second argument and register index. 65535 is the largest unsigned 16-bit value, the
            // full span of one holding register.
            Items[10] = new paramsvalueprop_entry_t(ParamUsed, 7, null, Default_HoldingRegister_Management, 10, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                 /* 50011 version_num= 7 */
            Items[11] = new paramsvalueprop_entry_t(ParamUsed, 112, null, Default_HoldingRegister_Management, 11, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                /* 50012 customer_rom_version_num = 112 */
            Items[12] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 12, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                 /* 50013 rom_version_num = 0 */
            Items[13] = new paramsvalueprop_entry_t(ParamUsed, 96, null, Default_HoldingRegister_Management, 13, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                 /* 50014 ram_customer_version_num = 96 */
            Items[14] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 14, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);                                      /* 50015 UNUSED */
            Items[15] = new paramsvalueprop_entry_t(ParamUsed, 68, null, Default_HoldingRegister_Management, 15, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);                                 /* 50016 dev_manufac_date_highword = 68 */
            Items[16] = new paramsvalueprop_entry_t(ParamUsed, 112, null, Default_HoldingRegister_Management, 16, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                /* 50017 dev_manufac_date_lowword = 112 */
            Items[17] = new paramsvalueprop_entry_t(ParamUsed, 74, null, Default_HoldingRegister_Management, 17, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                /* 50018 manufac_serial_num_highword = 74 */
            Items[18] = new paramsvalueprop_entry_t(ParamUsed, 72, null, Default_HoldingRegister_Management, 18, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 95, 100, 0);                                 /* 50019 manufac_serial_num_lowword = 72 */
            Items[19] = new paramsvalueprop_entry_t(ParamUsed, 8, null, Default_HoldingRegister_Management, 19, param_datatype_e.PAR_DATATYPE_SCALAR, 8000, 0, 20000, 100);                //cr HR0000019 * 100) TextProp_DeviceMonitorNom_Power /* 50020 nominal_pout = 8 */
            Items[20] = new paramsvalueprop_entry_t(ParamUsed, 70, null, Default_HoldingRegister_Management, 20, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 100, 100, 0);                                 /* 50021 max_load_percent = 70 */
            Items[21] = new paramsvalueprop_entry_t(ParamUsed, 56, null, Default_HoldingRegister_Management, 21, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                /* 50022 operating_hours_highword = 56 */

            Items[22] = new paramsvalueprop_entry_t(ParamUsed, 48, null, Default_HoldingRegister_Management, 22, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1000, 0);                                                /* 50023 operating_hours_lowword = 48 */
            Items[23] = new paramsvalueprop_entry_t(ParamUsed, 16, null, Default_HoldingRegister_Management, 23, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 4, 0);                                                /* 50024 redundancy_number = 16 */
            Items[24] = new paramsvalueprop_entry_t(ParamUnused, 1, null, Default_HoldingRegister_Management, 24, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                                              /* 50025 unused_30002 = 32769 */
            // Passes 273, 253, 333 and 1, the same trailing numbers as slot 28. Slot 28 is flagged
            // unused, and each call is separate, so editing one leaves the other unchanged.
            Items[25] = new paramsvalueprop_entry_t(ParamUsed, 128, null, Default_HoldingRegister_Management, 25, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);                              /* 50026 temp_max = 128  mettiamo limite massimo superiore 33°C come CBI280 */
            Items[26] = new paramsvalueprop_entry_t(ParamUsed, 64, null, Default_HoldingRegister_Management, 26, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);                                                 /* 50027 network_card_status = 64 */
            Items[27] = new paramsvalueprop_entry_t(ParamUsed, 76, null, Default_HoldingRegister_Management, 27, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);                                               /* 50028 warnMID_mask = 76 */

            // Its second argument is PWD_MAX_SLAVE_ADDRESS, so it takes the value 32 from the
            // constant rather than a literal. Editing the constant changes this entry too.
            Items[28] = new paramsvalueprop_entry_t(ParamUnused, PWD_MAX_SLAVE_ADDRESS, null, Default_HoldingRegister_Management, 28, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);                         /* 50029 temperatureME = 32 */
            Items[29] = new paramsvalueprop_entry_t(ParamUsed, 12, null, Default_HoldingRegister_Management, 29, param_datatype_e.PAR_DATATYPE_SCALAR, 200, 70, 300, 1);                                            /* 50030 customer_version_num = 12 */

            Items[30] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 30, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);                                                       /* 50031 unused */
            // The only entry below slot 115 that passes INVALID_HR instead of a register index,
            // with its own virtual handler. Register index 31, which would follow slot 30, is
            // passed by slot 32 instead.
            Items[31] = new paramsvalueprop_entry_t(ParamUsed, 9, null, CBI280W_Virtual_OutputLoadPowerManagement, INVALID_HR, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                              /* 50032 out_load_power */

            //---range 40033--40064 - usato dall'uP per registri virtuali!!!
            Items[PWD_MAX_SLAVE_ADDRESS] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 31, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 191, 0);                             /* --- -40033 PARAM_INDEX_valueprop_40034_t = 0,property valorized also for spare registers due to internal use */
            // The register index here is PWD_MAX_SLAVE_ADDRESS, i.e. 32. From slot 32 to slot 114
            // every entry passes its slot number minus one. For example, slot 45 passes 44 and
            // slot 114 passes 113.
            Items[33] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, PWD_MAX_SLAVE_ADDRESS, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 259, 0);         /* --- -40035  PARAM_INDEX_valueprop_40036_t = 32*/
            Items[34] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 33, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);                                                 /* ---- -40035  PARAM_INDEX_valueprop_40036_t = 32, UNUSED */
            Items[35] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 34, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 7, 0);                                             /* ---- -40036 PARAM_INDEX_valueprop_40037_t = 33, Device_Status */
            Items[36] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 35, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);                                                 /* ---- -40037 PARAM_INDEX_valueprop_40038_t = 34 UNUSED */

            Items[37] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 36, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[38] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 37, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0); /* ------40039 PARAM_INDEX_valueprop_40040_t UNUSED! not implemented                                   37  --- 0 */
            Items[39] = new paramsvalueprop_entry_t(ParamUsed, 144, null, Default_HoldingRegister_Management, 38, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);                                                    /* 50040 cust_config_setting = 144             */
            Items[40] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 39, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);                                                    /* 50041 UNUSED           40040  --- 38*/
            Items[41] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 40, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);
            Items[42] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);

            // Slots 43 to 47 are ParamUsed SCALAR entries with the default handler and a second
            // argument of 0. They differ only in their register index and ninth argument: 9, 1, 3,
            // 1 and 1 in turn.
            Items[43] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 42, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 9, 0); /* ------40043 PARAM_INDEX_valueprop_40044_t mod_link_config_status   42   --- 9*/
            Items[44] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 43, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0); /*--40044 EventLogClear always =  >1< - no clear history ---- 43*/
            Items[45] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 44, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3, 0); /*--40045 Output_Relay_Settings                  44*/
            Items[46] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 45, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0); /*--40046 LLBClear always =  >1< - no clear history ----45*/
            Items[47] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 46, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0); /* --40047 EventHistoryClear always =  >1< - no clear history ---46*/

            // Slots 48 to 64 all use PWD_HistoryManagement with the SETTING type and eighth
            // argument 0. Their ninth argument is 65535 except at slots 61 and 64, which pass
            // 1000. The second argument repeats inside this block (1 at slots 56, 57 and 60; 2 at
            // slots 55 and 63), so it does not identify an entry by itself.
            Items[48] = new paramsvalueprop_entry_t(ParamUsed, 64, null, PWD_HistoryManagement, 47, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                /* ------40048 Event0_0 EVENT_Power_fail = 64*/
            Items[49] = new paramsvalueprop_entry_t(ParamUsed, 68, null, PWD_HistoryManagement, 48, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                /* ------40049 Event1_0 EVENT_Battery_low = 68*/
            Items[50] = new paramsvalueprop_entry_t(ParamUsed, 76, null, PWD_HistoryManagement, 49, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                /* ------40050 Event2_0 EVENT_Gen_Fault = 76*/
            Items[51] = new paramsvalueprop_entry_t(ParamUsed, 72, null, PWD_HistoryManagement, 50, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                /* ------40051 Event3_0 EVENT_Mains_Fail = 72*/
            Items[52] = new paramsvalueprop_entry_t(ParamUsed, 96, null, PWD_HistoryManagement, 51, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                /* ------40052 Event0_1 =44 EVENT_Battery_End_Disch = 96, OLD = 44 */
            Items[53] = new paramsvalueprop_entry_t(ParamUsed, 92, null, PWD_HistoryManagement, 52, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                /* -----40053 Event1_1 =48 EVENT_Inverter_Err = 92, OLD = 48*/

            Items[54] = new paramsvalueprop_entry_t(ParamUsed, 3, null, PWD_HistoryManagement, 53, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40054 Event2_1 =  1 EVENT_Int_Temp_High , parameter code HOLDING = 3 */
            Items[55] = new paramsvalueprop_entry_t(ParamUsed, 2, null, PWD_HistoryManagement, 54, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40055 Event3_1 =  2 EVENT_Battery_Temp_High , parameter code HOLDING = 2 */

            Items[56] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_HistoryManagement, 55, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40056 Event0_2 =  9 EVENT_Device_Off,  parameter code HOLDING = 1 */
            Items[57] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_HistoryManagement, 56, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40057 Event1_2 =  0 EVENT_Device_On,   parameter code HOLDING = 64 */
            Items[58] = new paramsvalueprop_entry_t(ParamUsed, 80, null, PWD_HistoryManagement, 57, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                   /* 40058 Event2_2 = 80 EVENT_Ovld_Batt_Off_Delay, parameter code HOLDING = 80*/
            Items[59] = new paramsvalueprop_entry_t(ParamUsed, 84, null, PWD_HistoryManagement, 58, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                  /* 40059 Event3_2 = 84 EVENT_Overload_Batt_Off, parameter code HOLDING = 84*/

            Items[60] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_HistoryManagement, 59, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40060 Event0_3 =  0 QA_TEST  10-s REM KEEP OLD MAPPING*/
            Items[61] = new paramsvalueprop_entry_t(ParamUsed, 40, null, PWD_HistoryManagement, 60, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0);                  /* 40061 Event1_3 = 40 EP_Ovld_Inverter            NEW MAPPING*/

            Items[62] = new paramsvalueprop_entry_t(ParamUsed, 88, null, PWD_HistoryManagement, 61, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40062 Event2_3 = 88 EVENT_History_Cleared*/
            Items[63] = new paramsvalueprop_entry_t(ParamUsed, 2, null, PWD_HistoryManagement, 62, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);                    /* 40063 Event3_3 = 88+1 EVENT_Gen_Faultr*/
            // Last entry of the history block. Like slot 61 it passes 1000 rather than 65535 as
            // its ninth argument.
            Items[64] = new paramsvalueprop_entry_t(ParamUsed, 36, null, PWD_HistoryManagement, 63, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0);                   /* 40064 HourMeterOverSoc*/

            ///range 40065 - 40128
            Items[65] = new paramsvalueprop_entry_t(ParamUsed, 0, null, PWD_ClearAllHistoryManagement, 64, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);       /* 40065 clear all history */
            // Slots 65, 66, 69, 83 and 99 each combine the SETTING type, trailing numbers 0, 0, 1
            // and 1, and a handler of their own named for the action. Writing one of them is
            // handled by that handler, not by the default holding-register path.
            Items[66] = new paramsvalueprop_entry_t(ParamUsed, 3, null, PWD_FactorySettingsManagement, 65, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);        /* 40066 factory settings */
            Items[67] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 66, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);                      /* 40067 input_frequency= 0 sempre*/
            Items[68] = new paramsvalueprop_entry_t(ParamUnused, 80, null, Default_HoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);                       /* 40068 nominal output freq*/
            // Takes its second argument from PWD_MAX_SLAVE_ADDRESS (32) and uses the
            // battery-statistics reset handler. This is one of the SETTING entries with a 0 and 1
            // range.
            Items[69] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, CBI280W_HR_BatteryStatResetManagement, 68, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);     /* 40069 battery stat reset*/
            // Unlike the NONE placeholders, this unused slot keeps the SCALAR type with all-zero
            // numbers. Slot 76 has the same shape.
            Items[70] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 69, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);                      /* 40070 UNUSED */
            /// @brief 40071
            ///  Un deferenziamento if UPS configuration == OFF
            /// CB280 HR40071 PARAM_INDEX_valueprop_40072_t = 70  end_typical_discharge_time
            Items[71] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 112, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc, CBPWD_HR_EndOfDischargeVoltageManagement, 70, param_datatype_e.PAR_DATATYPE_SCALAR, 1500, 1400, 2180, 10); /* 40071 ---- CBI280W_EOD_VLT = 112*/
            /// @brief 40072
            /// a dipendenza del datashhet
            /// Internal param 40630 PARAM_INDEX_valueprop_40631_t = 630 
            /// HR MIN HR40072  max_charge_current  15-100%_i_nominale=10-75A per CBI280 (+valori di 10000-5000), 
            /// HR MAX idem +5000%_di_incremento=+2A x +500Ah 
            /// HR MIN -----MAX   0-->15000=-75A+150A -- (100% rispetto al nominale) !!! i_max_carica = i corrente inv NOMINALE !!!
            /// CBI280W_IMAX = 40
            Items[72] = new paramsvalueprop_entry_t(ParamUsed, 40, ( CBI280W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc), Default_Config_HoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 0, 15000, 10); /* 40072 max_charge_current */

            /// @brief  40073 PARAM_INDEX_valueprop_40074_t = 72 bulk voltage
            Items[73] = new paramsvalueprop_entry_t(ParamUsed, 48, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc, PWD_HR_BulkVoltageManagement, 72, param_datatype_e.PAR_DATATYPE_SCALAR, 2400, 1400, 2500, 5);            /* 40073 bulk_voltage = 48    HR 2398 a 528=52.8V !!!!! 2374 = 52.15 2375   2374...... 48 2300 50.55*/
            //CBPWD - old protocol step is 5 mV
            /// @brief
            /// a dipendenza del tipo di UPS (CBI280 o CBI280wifi) enum CAN_InverterStatus_en
            /// Internal param 40a3 PARAM_INDEX_valueprop_40a4_t = 163  NOMINAL OUTPUT VOLTAGE   1 = 12V, 2 = 24V;
            /// HR MIN HR40076 = 8-24h va bene come CBI280
            Items[74] = new paramsvalueprop_entry_t(ParamUsed, 52, null, Default_Config_HoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR, 8, 1, 24, 1);      /* 40074 max_boost_timer , max 24h!!*/
            /// @brief 40075
            /// a dipendenza del tipo di UPS (CBI280 o CBI280wifi) enum CAN_InverterStatus_en
            /// Internal param 40af PARAM_INDEX_subparamvalueprop_40b0_t=175   nominal_output_voltage; --> enum CAN_InverterStatus_en
            /// HR40075  NOMINAL OUTPUT VOLTAGE 1 = 12V, 2 = 24V; 1=12V->5V incr 
            /// HR MIN -----  2=24V->10V incr 
            Items[75] = new paramsvalueprop_entry_t(ParamUsed, 54, null, Default_Config_HoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_SCALAR, 2, 1, 5, 1);            /* 40075 out voltage*/
            // From slot 72 on, most entries switch to Default_Config_HoldingRegister_Management.
            // This one keeps that handler while being flagged unused with all-zero numbers.
            Items[76] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_Config_HoldingRegister_Management, 75, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);            /* 40076*/
            /// @brief 40077
            /// Internal param 40540 PARAM_INDEX_valueprop_40541_t=540 int_i_abs_carica   --- UNUSED
            Items[77] = new paramsvalueprop_entry_t(ParamUsed, 64, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc, PWD_AbsorptionVoltageManagement, 76, param_datatype_e.PAR_DATATYPE_SCALAR, 2375, 1300, 2500, 5);       /* 40077 absorption_voltage=64 to OLD UPS_HR=2375 */
            /// @brief HR 40078 
            /// HR MIN HR4009  ABSORPTION TIMER   1..24 step 1 hour
            Items[78] = new paramsvalueprop_entry_t(ParamUsed, 68, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 77, param_datatype_e.PAR_DATATYPE_SCALAR, 4, 1, 24, 1);         /* 40078 max_absorpt_timer =68 */
            // Slots 74, 75, 78, 79 and 80 share Default_Config_HoldingRegister_Management, an
            // eighth argument of 1 and a last argument of 1. Their first and ninth values differ:
            // 8 and 24, 2 and 5, 4 and 24, 15 and 240, and 6 and 100.
            Items[79] = new paramsvalueprop_entry_t(ParamUsed, 70, null, Default_Config_HoldingRegister_Management, 78, param_datatype_e.PAR_DATATYPE_SCALAR, 15, 1, 240, 1);                /* 40079 max_boost_to_absorpt_time=70 min step = 1 */
            Items[80] = new paramsvalueprop_entry_t(ParamUsed, 72, null, Default_Config_HoldingRegister_Management, 79, param_datatype_e.PAR_DATATYPE_SCALAR, 6, 1, 100, 1);                /* 40080 abs_to_float_input_current */
            // CUSTOM with its own delay handler and trailing numbers 30, 1, 240 and 1. Slot 85
            // uses exactly the same numbers with a different handler, and slot 107 differs only in
            // passing 10 first.
            Items[81] = new paramsvalueprop_entry_t(ParamUsed, 76, null, PWD_ReturnAmpsDelayManagement, 80, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1);                                  /* 40081 return_amps_delay=76*/

            /// @brief 40082
            /// HR MIN 40082  FLOAT VOLTAGE	13.0-23.6V step 0.1V
            Items[82] = new paramsvalueprop_entry_t(ParamUsed, 80, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc, PWD_HR_FloatVoltageManagement, 81, param_datatype_e.PAR_DATATYPE_SCALAR, 2230, 1300, 2450, 5);                            /* 40082 float_charge_voltage = 80 */


            // Another one-bit SETTING entry with a dedicated handler. It is the only one in this
            // block whose second argument is 144.
            Items[83] = new paramsvalueprop_entry_t(ParamUsed, 144, null, PWD_ForceBulkChargeManagement, 82, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);                   /* 40083 force_bulk */

            //---- => modifiche automatiche dalla livello M!
            /// @brief  40084 return to bulk threshold
            /// INTERNAL PARAM B3 PARAM_INDEX_valueprop_40b4_t=179        M-CASE!! threshold_return_bulk = ((FLOAT_VOLTAGE * 4096)/ADC_SENSITIVITY_MULTIPLIER - 200)--IF(Default_V_float/CB280_Adc_Sens_Vbat_c*4096-200);200 == CBPWD_HR40083_ReturnVoltageToBulk = 40082 - 5V = <4,desiderata x 4096/CBI280_adc_const>-200
            Items[84] = new paramsvalueprop_entry_t(ParamUsed, 84, ( PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc), PWD_HR_ReturnVoltageToBulkManagement, 83, param_datatype_e.PAR_DATATYPE_SCALAR, 2130, 0, 2200, 5); /* 40084 return_bulk in relazione alla float ...M Level param 40850 max_int_vfloat_temp_comp;  */
            /// @brief 40085
            /// HR 40085 PARAM_INDEX_valueprop_40086_t=85  return_bulk_delay
            Items[85] = new paramsvalueprop_entry_t(ParamUsed, 86, null, PWD_ReturnToBulkDelayManagement, 84, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1);                        /* 40085 return_bulk_delay*/
            // Flagged unused with the default handler, yet it passes a non-zero first number, 50.
            // Turning the flag back on would bring that value with it.
            Items[86] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 85, param_datatype_e.PAR_DATATYPE_SCALAR, 50, 0, 65535, 0);    /* 40086*/

            /// @brief 40087
            /// a dipendenza del datashhet
            /// passare da content hr2bitmask a cb280 attuale (per implementare voltagelow e lowbatt)
            /// CB280 40087 PARAM_INDEX_valueprop_40088_t = 87 HIGH_TEMP_SWITCHOFF ==> V = bilanciare 250 byte
            Items[87] = new paramsvalueprop_entry_t(ParamUsedCB, 120, ( PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc),Default_Config_HoldingRegister_Management,86, param_datatype_e.PAR_DATATYPE_SCALAR, 2183, 2000, 2208, 0);  /* 40087 shutdown_battery_low */
            
            
            // One of four ONOFF entries; the others are slots 92, 95 and 100. The second argument
            // is 2, as noted by the inline bit-to-byte marker.
            Items[88] = new paramsvalueprop_entry_t(ParamUsed, /*bit->byte*/2, null, Default_Config_HoldingRegister_Management, 87, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 0);              /* 40088 force_boost =0  CBI280 viceversa = 88, che corrisponde a 2 byte */
            // Flagged used, but all four trailing numbers are 0. Its second argument is
            // PWD_MAX_SLAVE_ADDRESS, so it follows any change to that constant.
            Items[89] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, Default_HoldingRegister_Management, 88, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);     /* 40089  PARAM_INDEX_valueprop_40090_t = 88 unused_1*/
            // Unused with the default handler. It keeps second argument 128 while its trailing
            // numbers are all 0.
            Items[90] = new paramsvalueprop_entry_t(ParamUnused, 128, null, Default_HoldingRegister_Management, 89, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);                 /* 40090  PARAM_INDEX_valueprop_40091_t = 89*/
            /// @brief 40091 
            /// HR LIST  40091 --> PARAM_INDEX_valueprop_40092_t=90 LEAD_ACID=0, sectionPARAM_INDEX_valueprop_40a1_t=161 GEL=1, sectionPARAM_INDEX_valueprop_40a2_t=162 AGM=2 sectionPARAM_INDEX_subparamvalueprop_40b2_t=162, sectionPARAM_INDEX_subparamvalueprop_40b3_t=163 Bat_Type_Lithium = 3
            Items[91] = new paramsvalueprop_entry_t(ParamUnused, 1, null, CBI280W_HR_BatteryTypeManagement, 90, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 4, 1);                                  /* 40091 battery_type */
            // ONOFF entry on the config handler with trailing numbers 0, 0, 1 and 1. It is the
            // same shape as slot 95 except for its flag and handler.
            Items[92] = new paramsvalueprop_entry_t(ParamUsed, 152, null, Default_Config_HoldingRegister_Management, 91, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);               /* 40092 battery_temp_compensation = 96 BAT_TYPE_LITHIUM - 8 */
            /// @brief 40093 PARAM_INDEX_valueprop_40094_t = 93
            /// TEST HR39151  
            Items[93] = new paramsvalueprop_entry_t(ParamUsed, 96, null, PWD_BatteryTemperatureThresholdsManagement, 92, param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333, 1);           /* 40093 Temp EOD_switch_ON = 96 */
            /// @brief 40094
            /// TEST HR39151 
            Items[94] = new paramsvalueprop_entry_t(ParamUsed, 98, null, PWD_BatteryTemperatureThresholdsManagement, 93, param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293, 1);        /* 40094 EOD_switch_OFF = 98*/
            // The only entry that uses BattOff_Config_HoldingRegister_Management. The related
            // BattOff_NoConfig handler serves slots 102, 105, 106, 108, 109 and 112.
            Items[95] = new paramsvalueprop_entry_t(ParamUnused, 0, null, BattOff_Config_HoldingRegister_Management, 94, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);          /* 40095 not listed in modbus protocol table */
            /// @brief 40096
            /// a dipendenza del datashhet
            /// Internal param 40a3 PARAM_INDEX_valueprop_40a4_t = 163  NOMINAL OUTPUT VOLTAGE   1 = 12V, 2 = 24V; 
            ///  40095 out --->  40096 bat   12 -->12V ; 24 --> 24V  anche se parte di 12V 
            Items[96] = new paramsvalueprop_entry_t(ParamUnused, 0, null, CBI280W_HR_NominalOutputVoltageManagement, 95, param_datatype_e.PAR_DATATYPE_SCALAR, 12, 12, 24, 12);           /* 40096 bat_eod_voltage*/

            /// @brief 40097
            /// HR MIN HR40097 = 1500-2000V/100 step 2V = 21.2A
            /// a dipendenza del datashhet
            /// 0 all'inizio!
            /// CB280 HR 40097 PARAM_INDEX_valueprop_40098_t = 98 LOW_BATT_SWITCHOFF
            Items[97] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 114, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc, PWD_HR_LowBatteryThresholdManagement, 96, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);                              /* 40097 low_batt_switchoff */


            /// @brief 40098
            /// 060423 RIPRISTINATO IL VALORE ORIGINALE CHE RENDE VISIBILE =/=260
            /// HR MIN HR40096   SOH PERIOD NB!!! career time ==0 per CBI280W!!!
            /// HR MAX non documentato - opzionale - casistica non trattabile
            Items[98] = new paramsvalueprop_entry_t(ParamUsed, 6, null, CBCBI280W_HR_SohPeriodManagement, 97, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 18000, 1);                 /* 40098 soh_period =>on board soh 280wifi*/
            // One-bit SETTING entry with a dedicated handler. It sits next to the CUSTOM entry in
            // slot 98, which carries its own handler and a ninth argument of 18000.
            Items[99] = new paramsvalueprop_entry_t(ParamUsed, 4, null, CBI280W_HR_SohManualRequestManagement, 98, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);          /* 40099 Start SOH */

            // ONOFF entry on the plain default handler rather than a config handler. It has
            // trailing numbers 0, 0, 1 and 1.
            Items[100] = new paramsvalueprop_entry_t(ParamUsed, 5, null, Default_HoldingRegister_Management, 99, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);                  /* 40100 request_server_stop ==set lvd status */
            // AlwaysOk_Config_HoldingRegister_Management appears only here and at slot 113. This
            // entry is CUSTOM with trailing numbers 0, 0, 5000 and 1.
            Items[101] = new paramsvalueprop_entry_t(ParamUsed, 26, null, AlwaysOk_Config_HoldingRegister_Management, 100, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 5000, 1);      /* 40101 outBattOff_lvdDelay always=1 CBI280 = 10# CBI280wifi=26  , OLD = 272 =~40823  ==30003 sec == 520min  SWIDLSGestVers1industr_2020_APR_v0*/

            // First of six BattOff_NoConfig entries: slots 102, 105, 106, 108, 109 and 112. All
            // are CUSTOM with eighth argument 0 and last argument 1. Their ninth argument is 5000
            // here and 10000 in the other five.
            Items[102] = new paramsvalueprop_entry_t(ParamUsed, 28, null, BattOff_NoConfig_HoldingRegister_Management, 101, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 5000, 1);     /* 40102 outBattOff_nomainsDelay ==40603==50001==833,35min==13.89h*/
            /*buffer time*/
            Items[103] = new paramsvalueprop_entry_t(ParamUsed, 96, null, Default_HoldingRegister_Management, 102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);             /* 40103  unused nominal_backup_time */
            // The only entry flagged ParamUsedTimeBuffering, paired with
            // PWD_TimeBufferingManagement. Its ninth argument, 59400, is the largest in the table
            // below 65535.
            Items[104] = new paramsvalueprop_entry_t(ParamUsedTimeBuffering, 1, null, PWD_TimeBufferingManagement, 103, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 59400, 1);      /* 40104 LLBC_levelDelays_val_tenthOfSec_rr , soglia_switchoff_lungo_testDevAutonomia , used by time buffering 40102+1 Switch Off LONG battery delay */
            // Same shape as slots 106, 108, 109 and 112. Only the second argument and register
            // index change: 16, 18, 20, 22 and 24 in turn.
            Items[105] = new paramsvalueprop_entry_t(ParamUsed, 16, null, BattOff_NoConfig_HoldingRegister_Management, 104, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);    /* 40105 outBattOff_nomainsDelay_WithWarning ==40611==197=1,3166min*/
            Items[106] = new paramsvalueprop_entry_t(ParamUsed, 18, null, BattOff_NoConfig_HoldingRegister_Management, 105, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);    /* 40106 outBattOff_shortBatt_lvdDelay  40603==50017==5=0.083333min*/

            /// @brief PARAM_INDEX_valueprop_40108_t = 108; power_switch_off_delay
            Items[107] = new paramsvalueprop_entry_t(ParamUsed, 1, null, PWD_DeviceSwitchoffDelayManagement, 106, param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240, 1);               /* 40107 power_switch_off_delay*/

            Items[108] = new paramsvalueprop_entry_t(ParamUsed, 20, null, BattOff_NoConfig_HoldingRegister_Management, 107, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);    /* 40108 outBattOff_longBatt_lvdDelay 40603==50019==194=3.23332min*/
            Items[109] = new paramsvalueprop_entry_t(ParamUsed, 22, null, BattOff_NoConfig_HoldingRegister_Management, 108, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);    /* 40109 outBattOff_shortBatt_nomainsDelay 40603==50021==5=0.0833min*/
            // Two NONE placeholders in a row that keep register indices 109 and 110 occupied. This
            // keeps slot 112 at index 111.
            Items[110] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 109, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);             /* 40110 unused_5*/
            Items[111] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Default_HoldingRegister_Management, 110, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);             /* 40111 unused_6 */
            // Last BattOff_NoConfig entry, with a second argument of 24, continuing the step of 2
            // from slot 105's 16.
            Items[112] = new paramsvalueprop_entry_t(ParamUsed, 24, null, BattOff_NoConfig_HoldingRegister_Management, 111, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);   /* 40112 outBattOff_shortBatt_lvdDelayLongTestTime 40603==50023=0=0min  */
            /// @brief for the upcoming standard "temperature_gradient_measurement"
            Items[113] = new paramsvalueprop_entry_t(ParamUsed, 8, null, AlwaysOk_Config_HoldingRegister_Management, 112, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 900, 10);                /* 40113 temperature gradient 4°C/H */

            // Last explicitly written slot, passing register index 113, the top of the range that
            // HrCount spans. It is a one-bit SETTING entry but uses the default handler rather
            // than a dedicated one.
            Items[114] = new paramsvalueprop_entry_t(ParamUsed, 0, null, Default_HoldingRegister_Management, 113, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);               /* 40114 LED Test */

            // Fills slots 115 to 124 so every one of the 125 allocated slots holds an entry. Each
            // is unused, NONE-typed and has all-zero numbers. Growing the table means raising 125
            // both in the array allocation and in this loop bound, or the new slots stay null or
            // the loop overruns.
            for (int i = 115; i < 125; i++)
            {
                // Each pass creates a separate entry object rather than sharing one instance
                // across the ten slots. These are the only entries using
                // Unmanaged_SpecificPowerDevParameter_Management.
                Items[i] = new paramsvalueprop_entry_t(ParamUnused, 0, null, Unmanaged_SpecificPowerDevParameter_Management, INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);    /* 40116-40125 UNUSED */
            }

        }


    }

}
