/*
 * Builds the fixed parameter table for one device configuration. The constructor fills every slot
 * from 0 to 124 of an array of paramsvalueprop_entry_t records and sets the register count that
 * sits alongside it. Each record pairs a usage flag, a hex value, an optional config-dependent
 * value function and a management handler with a register number, a data type kind and four
 * trailing integers. Nothing here calls those handlers or value functions; they are only stored,
 * so whatever later reads Items decides when they run. Slots 31 and 120 carry 255 as their
 * register number, the same value as INVALID_HR.
 */
namespace MibeNia
{
    /// <summary>
    /// Declares only two constants and a constructor. HrCount, Items, the usage flags and every
    /// handler or value function named below are used unqualified and are not declared here, so
    /// they come from PropTable or its base types. Any new entry can only reference names visible
    /// through that hierarchy.
    /// </summary>
    public class paramsCBI480_R033 : PropTable
    {
        /// <summary>
        /// Feeds four entries, so changing it changes all of them together. It is the third
        /// trailing integer of slot 0, and the second argument of slots 28, 55 and 89, where it
        /// simply supplies 32 (0x20).
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;

        // indicates a parameter is not available
        public const int INVALID_HR = 255;

        /// <summary>
        /// Only assigns data and runs nothing else. Up to slot 30, each slot index equals its fifth
        /// argument (the register number). Slot 31 takes 255. From slot 32 on, the register number
        /// is the slot index minus one, with slot 120 taking 255 again; for example, slot 33 holds
        /// register 32 and slot 124 holds register 123.
        /// </summary>
        public paramsCBI480_R033()
        {
            // 124 is the count of register numbers 0 through 123, the range the fifth arguments
            // span apart from the 255 markers. It is one less than the array length set on the
            // next line.
            this.HrCount = 124;
            // Gives 125 slots, indexed 0 to 124, and each one is assigned below, so none is left
            // null. Adding an entry means growing this size, because writing Items[125] would
            // throw IndexOutOfRangeException.
            this.Items = new paramsvalueprop_entry_t[125];

            // Every entry uses this argument order: usage flag, hex value, config-dependent value
            // function (null here), handler, register number, data type kind, then four integers.
            // For this slot the trailing four are 1, 1, 32 and 1, with PWD_MAX_SLAVE_ADDRESS
            // supplying the 32.
            this.Items[0] = new paramsvalueprop_entry_t(ParamUnused, 0x00000001, null, Default_HoldingRegister_Management, 0, param_datatype_e.PAR_DATATYPE_SCALAR, 1, 1, PWD_MAX_SLAVE_ADDRESS, 1);	 //  "Modbus Id"
            // A PAR_DATATYPE_CUSTOM entry with its own handler instead of
            // Default_HoldingRegister_Management. Its trailing integers are 9600, 4800, 38400 and
            // 0, and 9600 lies inside the 4800..38400 span.
            this.Items[1] = new paramsvalueprop_entry_t(ParamUnused, 0x00000002, null, PWD_BaudRateManagement, 1, param_datatype_e.PAR_DATATYPE_CUSTOM, 9600, 4800, 38400, 0);	 // "Baud rate"
            // One of the few PAR_DATATYPE_LIST entries (slots 2, 30, 91 and 119). Here the
            // trailing integers are 2, 0, 3 and 1.
            this.Items[2] = new paramsvalueprop_entry_t(ParamUnused, 0x00000003, null, Default_HoldingRegister_Management, 2, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3, 1);	// "Parity"
            this.Items[3] = new paramsvalueprop_entry_t(ParamUnused, 0x00000090, null, Default_HoldingRegister_Management, 3, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);	 // "Two stops" 
            // Slots 0 to 3 are ParamUnused and this is the first ParamUsed slot. Which entries
            // count as in use therefore comes from the flag, not from slot position.
            this.Items[4] = new paramsvalueprop_entry_t(ParamUsed, 0x00000040, null, Default_HoldingRegister_Management, 4, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 5, 0);   // "Disable the load power physical measurement"
            this.Items[5] = new paramsvalueprop_entry_t(ParamUsed, 0x00000010, null, Default_HoldingRegister_Management, 5, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3, 0);   //  "Disable mains physical measurement"
            this.Items[6] = new paramsvalueprop_entry_t(ParamUsed, 0x00000030, null, Default_HoldingRegister_Management, 6, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 48, 0);	 //  "Device serial number"
            // The trailing integers are 10000, 7000, 30000 and 100. 10000 sits inside 7000..30000,
            // and the 23000 span is a whole multiple of 100.
            this.Items[7] = new paramsvalueprop_entry_t(ParamUsed, 0x00000050, null, Default_HoldingRegister_Management, 7, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 7000, 30000, 100);  // "Low DC voltage threshold"
            this.Items[8] = new paramsvalueprop_entry_t(ParamUsed, 0x00000080, null, Default_HoldingRegister_Management, 8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);	 // "Low DC voltage delay"
            this.Items[9] = new paramsvalueprop_entry_t(ParamUsed, 0x00000068, null, Default_HoldingRegister_Management, 9, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 63999, 0); //  "Low Battery frozen data management period"
        // 10 is CB disabled
			this.Items[10] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000007, null, Default_HoldingRegister_Management, 10, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
			// The hex value 0x00000070 is not unique in the table; slots 16 and 71 carry it as
			// well. Entries are distinguished by slot and register number, not by this value.
			this.Items[11] = new paramsvalueprop_entry_t(ParamUsed, 0x00000070, null, Default_HoldingRegister_Management, 11, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);//  "Mains fast dropout register number"
			// The hex value can be zero; many later slots also pass 0x00000000 with the default
			// handler.
			this.Items[12] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, Default_HoldingRegister_Management, 12, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);		// Master Register address
			this.Items[13] = new paramsvalueprop_entry_t(ParamUsed, 0x00000060, null, Default_HoldingRegister_Management, 13, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);//  "Setting after every reset"
			// 0x00000004C has an extra leading zero but equals 0x4C, the same value passed at
			// slots 50 and 81.
			this.Items[14] = new paramsvalueprop_entry_t(ParamUsed, 0x00000004C, null, Default_HoldingRegister_Management, 14, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	// Soc mode control
			this.Items[15] = new paramsvalueprop_entry_t(ParamUsed, 0x00000044, null, Default_HoldingRegister_Management, 15, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	// Buffer time mode control
			this.Items[16] = new paramsvalueprop_entry_t(ParamUsed, 0x00000070, null, Default_HoldingRegister_Management, 16, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);//  "Mains fast dropout margin"
 			this.Items[17] = new paramsvalueprop_entry_t(ParamUnused, 0x00000004A, null, Default_HoldingRegister_Management, 17, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);	 // Turn off Soc threshold
			this.Items[18] = new paramsvalueprop_entry_t(ParamUnused, 0x00000048, null, Default_HoldingRegister_Management, 18, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 95, 100, 0);	 //Turn on Soc threshold
			// ParamUnusedCB flag like slot 10 above. Its trailing integers are 18000, 0, 35000 and
			// 100, and the 35000 upper figure reappears at slot 72.
			this.Items[19] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000008, null, Default_HoldingRegister_Management, 19, param_datatype_e.PAR_DATATYPE_SCALAR, 18000, 0, 35000, 100);
			this.Items[20] = new paramsvalueprop_entry_t(ParamUsed, 0x00000046, null, Default_HoldingRegister_Management, 20, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 100, 100, 0);	 // Turn off Soc threshold
            this.Items[21] = new paramsvalueprop_entry_t(ParamUsed, 0x00000038, null, Default_HoldingRegister_Management, 21, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);	 // 172H DC ON Register number 
            this.Items[22] = new paramsvalueprop_entry_t(ParamUsed, 0x00000030, null, Default_HoldingRegister_Management, 22, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1000, 0);	 // 172H DC ON Register bit
            this.Items[23] = new paramsvalueprop_entry_t(ParamUsed, 0x00000010, null, Default_HoldingRegister_Management, 23, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 5, 0);	 // 172H DC ON Register Change endian
            this.Items[24] = new paramsvalueprop_entry_t(ParamUsed, 0x00000F0, null, Default_HoldingRegister_Management, 24, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);	 // 189H AC ON Register Number
            // 0x000000080 equals 0x80. The trailing integers 273, 253, 333 and 1 match those of
            // slot 28.
            this.Items[25] = new paramsvalueprop_entry_t(ParamUsed, 0x000000080, null, Default_HoldingRegister_Management, 25, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);	// MEAS Time Temperature Sensor

            this.Items[26] = new paramsvalueprop_entry_t(ParamUsed, 0x00000040, null, Default_HoldingRegister_Management, 26, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);	 // 174H DC ON Register management
            // Keeps the SCALAR kind but swaps in a dedicated handler, which shows that data type
            // kind and handler are chosen independently per entry.
            this.Items[27] = new paramsvalueprop_entry_t(ParamUsed, 0x000004B, null, CBI280W_HR_RIntManagement, 27, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	 // Battery
             //HRflag = 253 + 20
			this.Items[28] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, Default_HoldingRegister_Management, 28, param_datatype_e.PAR_DATATYPE_SCALAR, 273, 253, 333, 1);
			// The trailing integers are 200, 70 and 300 with a final 1; 200 lies inside 70..300.
			this.Items[29] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000C, null, Default_HoldingRegister_Management, 29, param_datatype_e.PAR_DATATYPE_SCALAR, 200, 70, 300, 1);	 // Light measures
            // A LIST kind entry spanning 0..3, with the Default_HoldingRegister_Management
            // handler.
            this.Items[30] = new paramsvalueprop_entry_t(ParamUsed, 0x00000030, null, Default_HoldingRegister_Management, 30, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 3, 1);	 // VirtualOut selection
            // Its register number 255 equals INVALID_HR. From here on the register number no
            // longer tracks the slot index: slot 32 takes 31, and later slots keep that one-step
            // offset.
            this.Items[31] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000009, null, CBI280W_Virtual_OutputLoadPowerManagement, 255, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);    //  "Virtual Output Load Power"

            //HRflag =0
			this.Items[32] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, Default_HoldingRegister_Management, 31, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 255, 0);	 // Block attachment from the power device
			// Register 32 at slot 33 shows the offset from slot 31 onward, and 953 is its upper
			// trailing figure.
			this.Items[33] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, Default_HoldingRegister_Management, 32, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 953, 0);

			// The first of exactly three ParamUsedShutdown entries (slots 34, 41 and 111), each
			// with its own PWD_ handler. The trailing integers here are 20, 2, 300 and 1.
			this.Items[34] = new paramsvalueprop_entry_t(ParamUsedShutdown, 0x00000030,
			null, PWD_PcPowerOffDurationManagement,
			33, param_datatype_e.PAR_DATATYPE_CUSTOM, 20, 2, 300, 1);
			// 0x0000000 is plain zero despite having fewer digits than its neighbours.
			this.Items[35] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000, null, Default_HoldingRegister_Management, 34, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 7, 0);	 // current low boost (battery charger)
			// The two Vac threshold slots (36 and 37) use separate handlers. Their trailing spans
			// are 90..304 and 91..305, with first figures 100 and 277.
			this.Items[36] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, CBI280W_HR_VacLowVoltageThresholdManagement, 35, param_datatype_e.PAR_DATATYPE_SCALAR, 100, 90, 304, 1);	 // DC Low Voltage Threshold when Vac is on
			this.Items[37] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, CBI280W_HR_VacHighVoltageThresholdManagement, 36, param_datatype_e.PAR_DATATYPE_SCALAR, 277, 91, 305, 1);	 // DC HIGH Voltage Threshold when Vac is on
			// Flagged ParamUnusedCB, spanning 0..1 with the default handler.
			this.Items[38] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000000, null, Default_HoldingRegister_Management, 37, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0); // Device Static Bypass
			// 0x000000090 equals 0x90, the value also passed at slots 3, 40 and 83.
			this.Items[39] = new paramsvalueprop_entry_t(ParamUsed, 0x000000090, null, Default_HoldingRegister_Management, 38, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	// R-Batt Compensation apply
			// Of kind PAR_DATATYPE_SETTING with a 0..1 span, like slots 41, 65, 66, 69, 83 and 99.
			this.Items[40] = new paramsvalueprop_entry_t(ParamUsed, 0x000000090, null, CBI280W_HR_BatteryCableResMeasManagement, 39, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);	 //  Battery cable R-Test pending
			// Shutdown entry of kind SETTING, spanning 0..1.
			this.Items[41] = new paramsvalueprop_entry_t(ParamUsedShutdown, 0x00000038, null, PWD_ForcePCshutdownManagement, 40, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			// One of three PAR_DATATYPE_NONE entries (slots 42, 110 and 120), all with four zero
			// trailing integers.
			this.Items[42] = new paramsvalueprop_entry_t(ParamUnused, 0x0000000, null, Default_HoldingRegister_Management, 41, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);	 //  No parameters
			// Slots 43 to 47 share the default handler and differ only in their upper figures 9,
			// 1, 3, 1 and 1.
			this.Items[43] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000, null, Default_HoldingRegister_Management, 42, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 9, 0);	 // Overvoltage peaking mode
			this.Items[44] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000, null, Default_HoldingRegister_Management, 43, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);	 // Overpoltage peak mode in battery
			this.Items[45] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000, null, Default_HoldingRegister_Management, 44, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3, 0);	 // Statistical
			this.Items[46] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000, null, Default_HoldingRegister_Management, 45, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);	 // Human levels registration
			this.Items[47] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000, null, Default_HoldingRegister_Management, 46, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);	 // Higher low register failure order
			// Slots 48 to 64 form one block that shares PWD_HistoryManagement and the SETTING
			// kind, and slots 121 and 122 use the same handler. A change to that handler therefore
			// reaches all 19 of these slots.
			this.Items[48] = new paramsvalueprop_entry_t(ParamUsed, 0x00000040, null, PWD_HistoryManagement, 47, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[49] = new paramsvalueprop_entry_t(ParamUsed, 0x00000044, null, PWD_HistoryManagement, 48, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[50] = new paramsvalueprop_entry_t(ParamUsed, 0x0000004C, null, PWD_HistoryManagement, 49, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[51] = new paramsvalueprop_entry_t(ParamUsed, 0x00000048, null, PWD_HistoryManagement, 50, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[52] = new paramsvalueprop_entry_t(ParamUsed, 0x00000060, null, PWD_HistoryManagement, 51, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[53] = new paramsvalueprop_entry_t(ParamUsed, 0x0000005C, null, PWD_HistoryManagement, 52, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[54] = new paramsvalueprop_entry_t(ParamUsed, 0x00000030, null, PWD_HistoryManagement, 53, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			// The constant passed here only supplies the hex value 0x20 for this history slot.
			this.Items[55] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, PWD_HistoryManagement, 54, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[56] = new paramsvalueprop_entry_t(ParamUsed, 0x00000001, null, PWD_HistoryManagement, 55, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[57] = new paramsvalueprop_entry_t(ParamUsed, 0x00000010, null, PWD_HistoryManagement, 56, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
            this.Items[58] = new paramsvalueprop_entry_t(ParamUsed, 0x00000050, null, PWD_HistoryManagement, 57, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[59] = new paramsvalueprop_entry_t(ParamUsed, 0x00000054, null, PWD_HistoryManagement, 58, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			// A ParamUnusedCB entry inside the history block; slot 63 is the other one.
			this.Items[60] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000001, null, PWD_HistoryManagement, 59, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			// Slots 61 and 64 cap their span at 1000, unlike the 65535 of the rest of the history
			// block.
			this.Items[61] = new paramsvalueprop_entry_t(ParamUsed, 0x00000028, null, PWD_HistoryManagement, 60, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0);
			this.Items[62] = new paramsvalueprop_entry_t(ParamUsed, 0x00000058, null, PWD_HistoryManagement, 61, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[63] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000002, null, PWD_HistoryManagement, 62, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[64] = new paramsvalueprop_entry_t(ParamUsed, 0x00000024, null, PWD_HistoryManagement, 63, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1000, 0);
			// Paired with slot 66: both are SETTING entries spanning 0..1, each with its own
			// dedicated handler.
			this.Items[65] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, PWD_ClearAllHistoryManagement, 64, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			this.Items[66] = new paramsvalueprop_entry_t(ParamUsed, 0x00000080, null, PWD_FactorySettingsManagement, 65, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
			this.Items[67] = new paramsvalueprop_entry_t(ParamUsed, 0x00000000, null, Default_HoldingRegister_Management, 66, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);	 // Replacements number
			this.Items[68] = new paramsvalueprop_entry_t(ParamUnused, 0x00000050, null, Default_HoldingRegister_Management, 67, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);	 // No. of minutes of last time battery test
			// 0x0000000A0 equals 0xA0. This is a SETTING entry with a 0..1 span.
			this.Items[69] = new paramsvalueprop_entry_t(ParamUsed, 0x0000000A0, null, CBI280W_HR_BatteryStatResetManagement, 68, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);	 // Battery statistical reset
			this.Items[70] = new paramsvalueprop_entry_t(ParamUnused, 0x00000000, null, Default_HoldingRegister_Management, 69, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);	 // Time from last battery test
			// The first of ten slots (71, 72, 73, 77, 78, 82, 84, 87, 90 and 97) that pass a
			// non-null GetConfigDependentValueFunc. Each such function name carries 400 plus its
			// slot index, as in HR40071 at slot 71, while its register number is one lower, here
			// 70.
			this.Items[71] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 0x00000070, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc, CBPWD_HR_EndOfDischargeVoltageManagement, 70, param_datatype_e.PAR_DATATYPE_SCALAR, 1500, 1400, 2180, 10);
			// Default_Config_HoldingRegister_Management replaces the plain default handler for
			// most entries from here to slot 92. The trailing integers are 10000, 0, 35000 and 10.
			this.Items[72] = new paramsvalueprop_entry_t(ParamUsed, 0x00000028, CBI480W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 0, 35000, 10);
			// The trailing integers are 2400, 1400, 2500 and 5; 2400 sits inside 1400..2500, and
			// the 1100 span is a multiple of 5.
			this.Items[73] = new paramsvalueprop_entry_t(ParamUsed, 0x00000030, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc, PWD_HR_BulkVoltageManagement, 72, param_datatype_e.PAR_DATATYPE_SCALAR, 2400, 1400, 2500, 5);
			// Slots 74 and 75 share the config handler with spans 1..24 and 1..5.
			this.Items[74] = new paramsvalueprop_entry_t(ParamUsed, 0x00000034, null, Default_Config_HoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR, 8, 1, 24, 1);
			this.Items[75] = new paramsvalueprop_entry_t(ParamUsed, 0x00000036, null, Default_Config_HoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_SCALAR, 2, 1, 5, 1);
			// Uses a dedicated handler with four trailing integers 0, 0, 0 and 10.
			this.Items[76] = new paramsvalueprop_entry_t(ParamUsed, 0x00000048, null, PWD_HR_TurnOffSocManagement, 75, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 10);	//Soc threshold of battery
			// Slots 77 to 81, 92 and 99 carry ParamUnusedNiMH, seven entries in all.
			this.Items[77] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x00000040, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc, PWD_AbsorptionVoltageManagement, 76, param_datatype_e.PAR_DATATYPE_SCALAR, 2375, 1300, 2500, 5);
			// 0x00000004 is simply the value 4, which lies inside 1..24.
			this.Items[78] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x00000044, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 77, param_datatype_e.PAR_DATATYPE_SCALAR, 0x00000004, 1, 24, 1);
			this.Items[79] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x00000046, null, Default_Config_HoldingRegister_Management, 78, param_datatype_e.PAR_DATATYPE_SCALAR, 15, 1, 240, 1);
            this.Items[80] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x00000048, null, Default_Config_HoldingRegister_Management, 79, param_datatype_e.PAR_DATATYPE_SCALAR, 6, 1, 100, 1);
            // A CUSTOM kind entry with its own delay handler, spanning 1..240 with first figure
            // 30.
            this.Items[81] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x0000004C, null, PWD_ReturnAmpsDelayManagement, 80, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1);
			// The trailing integers are 2230, 1300, 2450 and 5, and it pairs with a value function
			// and a float-voltage handler.
			this.Items[82] = new paramsvalueprop_entry_t(ParamUsed, 0x00000050, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc, PWD_HR_FloatVoltageManagement, 81, param_datatype_e.PAR_DATATYPE_SCALAR, 2230, 1300, 2450, 5);
			this.Items[83] = new paramsvalueprop_entry_t(ParamUsed, 0x00000090, null, PWD_ForceBulkChargeManagement, 82, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);	// Battery bulk charge forcing in battery
			// The trailing span is 0..2200 with first figure 2130 and step figure 5.
			this.Items[84] = new paramsvalueprop_entry_t(ParamUsed, 0x00000054, PWD_HR40084_ReturnToBulkNoOverlap_GetConfigDependentValueFunc, PWD_HR_ReturnVoltageToBulkManagement, 83, param_datatype_e.PAR_DATATYPE_SCALAR, 2130, 0, 2200, 5);
			// Has the same 30, 1..240 trailing pattern as slot 81.
			this.Items[85] = new paramsvalueprop_entry_t(ParamUsed, 0x00000056, null, PWD_ReturnToBulkDelayManagement, 84, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240, 1);
			// A ParamUnused entry with 50 as its first figure.
			this.Items[86] = new paramsvalueprop_entry_t(ParamUnused, 0x00000000, null, Default_HoldingRegister_Management, 85, param_datatype_e.PAR_DATATYPE_SCALAR, 50, 0, 65535, 0);
			// The only entry flagged ParamUsedCBMapRevL31. Its trailing integers are 2183, 2000,
			// 2208 and 0.
			this.Items[87] = new paramsvalueprop_entry_t(ParamUsedCBMapRevL31, 0x00000078, PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 86, param_datatype_e.PAR_DATATYPE_SCALAR, 2183, 2000, 2208, 0);
            // An ONOFF kind entry with a 0..1 span, as are slots 92, 95 and 100.
            this.Items[88] = new paramsvalueprop_entry_t(ParamUsed, 0x00000060, null, Default_Config_HoldingRegister_Management, 87, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
            // The constant supplies the hex value 0x20 here as well.
            this.Items[89] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, Default_HoldingRegister_Management, 88, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	//Max no. of allowed slaves on the SL1-SL2 bus
            // The trailing integers are 30, 0, 100 and 1, and it is paired with a value function.
            this.Items[90] = new paramsvalueprop_entry_t(ParamUsed, 0x00000080, PWD_HR40090_VoltageTempComp_GetConfigDependentValueFunc, Default_Config_HoldingRegister_Management, 89, param_datatype_e.PAR_DATATYPE_SCALAR, 30, 0, 100, 1);
            // A LIST kind entry with span 0..4 and a dedicated handler.
            this.Items[91] = new paramsvalueprop_entry_t(ParamUnused, 0x00000001, null, CBI280W_HR_BatteryTypeManagement, 90, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 4, 1);
			this.Items[92] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x00000098, null, Default_Config_HoldingRegister_Management, 91, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
			// Slots 93 and 94 share one handler. Their spans 293..333 and 253..293 meet at 293,
			// and the first figures 333 and 253 sit at the outer ends.
			this.Items[93] = new paramsvalueprop_entry_t(ParamUsed, 0x00000060, null, PWD_BatteryTemperatureThresholdsManagement, 92, param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333, 1);
			this.Items[94] = new paramsvalueprop_entry_t(ParamUsed, 0x00000062, null, PWD_BatteryTemperatureThresholdsManagement, 93, param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293, 1);
            // Uses the BattOff_Config handler variant, ONOFF kind.
            this.Items[95] = new paramsvalueprop_entry_t(ParamUnused, 0x00000000, null, BattOff_Config_HoldingRegister_Management, 94, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
            // The trailing integers are 12, 12, 24 and 12, so 24 is one 12-step above 12.
            this.Items[96] = new paramsvalueprop_entry_t(ParamUnused, 0x00000000, null, CBI280W_HR_NominalOutputVoltageManagement, 95, param_datatype_e.PAR_DATATYPE_SCALAR, 12, 12, 24, 12);	//Nominal voltage of battery
			// Pairs a value function with four zero trailing integers.
			this.Items[97] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 0x00000072, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc, PWD_HR_LowBatteryThresholdManagement, 96, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0, 0);
			// A CUSTOM kind entry with span 0..18000.
			this.Items[98] = new paramsvalueprop_entry_t(ParamUsed, 0x00000024, null, CBCBI280W_HR_SohPeriodManagement, 97, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 18000, 1);
			this.Items[99] = new paramsvalueprop_entry_t(ParamUnusedNiMH, 0x00000020, null, CBI280W_HR_SohManualRequestManagement, 98, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);	//Soh Manual test
			this.Items[100] = new paramsvalueprop_entry_t(ParamUsed, 0x0000004E, null, Default_HoldingRegister_Management, 99, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);	//Advanced battery test enabled
			// Slots 101 and 102 share AlwaysOk_Config_HoldingRegister_Management with span
			// 0..20000; slot 119 uses it too.
			this.Items[101] = new paramsvalueprop_entry_t(ParamUsed, 0x00008A, null, AlwaysOk_Config_HoldingRegister_Management, 100, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 20000, 1);
			this.Items[102] = new paramsvalueprop_entry_t(ParamUsed, 0x00008C, null, AlwaysOk_Config_HoldingRegister_Management, 101, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 20000, 1);
			this.Items[103] = new paramsvalueprop_entry_t(ParamUsed, 0x000060, null, Default_HoldingRegister_Management, 102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	//Nominal energy available in buffering
			// The only ParamUsedTimeBuffering entry, spanning 0..65000.
			this.Items[104] = new paramsvalueprop_entry_t(ParamUsedTimeBuffering, 0x00000010, null, PWD_TimeBufferingManagement, 103, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 65000, 1);
			// Slots 105, 106, 108, 109 and 112 share BattOff_NoConfig_HoldingRegister_Management
			// and the trailing integers 1000, 0, 10000 and 1. Their hex values step by 2: 0x60,
			// 0x62, 0x64, 0x66 and 0x68.
			this.Items[105] = new paramsvalueprop_entry_t(ParamUsed, 0x000060, null, BattOff_NoConfig_HoldingRegister_Management, 104, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000, 1);
			this.Items[106] = new paramsvalueprop_entry_t(ParamUsed, 0x000062, null, BattOff_NoConfig_HoldingRegister_Management, 105, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000, 1);
			// Sits between those entries, a ParamUnusedCB slot with the 10, 1..240 pattern.
			this.Items[107] = new paramsvalueprop_entry_t(ParamUnusedCB, 0x00000001, null, PWD_DeviceSwitchoffDelayManagement, 106, param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240, 1);
			this.Items[108] = new paramsvalueprop_entry_t(ParamUsed, 0x000064, null, BattOff_NoConfig_HoldingRegister_Management, 107, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000, 1);
			this.Items[109] = new paramsvalueprop_entry_t(ParamUsed, 0x000066, null, BattOff_NoConfig_HoldingRegister_Management, 108, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000, 1);
			// Another NONE kind entry with zero trailing integers.
			this.Items[110] = new paramsvalueprop_entry_t(ParamUnused, 0x00000000, null, Default_HoldingRegister_Management, 109, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);	// No parameters
			// The third shutdown entry, with span 0..65535 and first figure 60.
			this.Items[111] = new paramsvalueprop_entry_t(ParamUsedShutdown, 0x000020, null, PWD_PcPowerRemovalDelayManagement, 110, param_datatype_e.PAR_DATATYPE_CUSTOM, 60, 0, 65535, 1);
			this.Items[112] = new paramsvalueprop_entry_t(ParamUsed, 0x000068, null, BattOff_NoConfig_HoldingRegister_Management, 111, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000, 1);
			// The handler name carries 40113, which is 400 plus this slot index, while its
			// register number is 112. The trailing 900 is a multiple of 10.
			this.Items[113] = new paramsvalueprop_entry_t(ParamUsed, 0x000000040, null, PWD_HR40113_Management, 112, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 900, 10);
        	this.Items[114] = new paramsvalueprop_entry_t(ParamUsed, 0x000000000, null, Default_HoldingRegister_Management, 113, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);	// Battery charge contemporary test battery discharge time
			this.Items[115] = new paramsvalueprop_entry_t(ParamUsed, 0x00000004D, null, Default_HoldingRegister_Management, 114, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 1);	//Battery residual time with a load 2 constant		
			// Slots 100, 116, 117 and 118 all carry the hex value 0x4E.
			this.Items[116] = new paramsvalueprop_entry_t(ParamUsed, 0x00000004E, null, Default_HoldingRegister_Management, 115, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 100, 100, 0);
			this.Items[117] = new paramsvalueprop_entry_t(ParamUsed, 0x00000004E, null, Default_HoldingRegister_Management, 116, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 2, 1);
			// A CUSTOM kind entry with span 5..600 and first figure 15.
			this.Items[118] = new paramsvalueprop_entry_t(ParamUsed, 0x00000004E, null, PWD_AcVoltageAlarmDelayManagement, 117, param_datatype_e.PAR_DATATYPE_CUSTOM, 15, 5, 600, 1);	//Alarm delay
			// Slot 119 holds register 118, still one below its slot index.
			this.Items[119] = new paramsvalueprop_entry_t(ParamUsed, 0x000070, null, AlwaysOk_Config_HoldingRegister_Management, 118, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 1, 1);	// Load insert timeout
            // Register number 255 again, the INVALID_HR value, paired with an Unmanaged handler
            // and the NONE kind.
            this.Items[120] = new paramsvalueprop_entry_t(ParamUnused, 0x00000000, null, Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);	// No parameters

			// Register 120 follows register 118 at slot 119, with slot 120 holding 255 between
			// them. No slot in the table carries register number 119.
			this.Items[121] = new paramsvalueprop_entry_t(ParamUsed, 0x00000040, null, PWD_HistoryManagement, 120, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			this.Items[122] = new paramsvalueprop_entry_t(ParamUsed, 0x00000048, null, PWD_HistoryManagement, 121, param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 65535, 0);
			// Slots 123 and 124 share the NoPurifCharge handler. Their spans are 5..1800 with
			// first figure 480, and 300..900 with first figure 500 and step figure 10.
			this.Items[123] = new paramsvalueprop_entry_t(ParamUsed, 0x00000028, null, NoPurifCharge_NoConfig_HoldingRegister_Management, 122, param_datatype_e.PAR_DATATYPE_SCALAR, 480, 5, 1800, 1);
			// The last slot, holding register 123, the highest register number and one below
			// HrCount.
			this.Items[124] = new paramsvalueprop_entry_t(ParamUsed, 0x00000002C, null, NoPurifCharge_NoConfig_HoldingRegister_Management, 123, param_datatype_e.PAR_DATATYPE_SCALAR, 500, 300, 900, 10);
        }
    }
}
