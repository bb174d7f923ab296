/*
 * Builds, once, the single English string table that the application reads by integer index. The
 * static constructor starts with LANG_TABLE_SIZE empty strings and writes fixed texts at enum and
 * literal indices. It copies parameterNames into every third slot from LANG_FIRST_PWD and
 * alarmNames into consecutive slots from LANG_FIRST_ALARM. It then writes CSV headers and event
 * titles at indices defined in Params. The finished array is published as langEnglish and as the
 * only entry of langs, and any slot left unwritten reads as an empty string rather than null.
 */
using System;

namespace MibeNia
{
    /// <summary>
    /// Tabella delle stringhe dell'applicazione (solo inglese).
    /// Params.lang punta a langEnglish; gli indici usati dal codice sono:
    ///  - valori di language_strings_t, Params.STR_NUM e Params.LANG_INDEX;
    ///  - nomi dei parametri a Params.PUBLISHEDDATA_LANG_FIRST_PWD + 3 * scat (nome lungo; i due nomi brevi
    ///    PUBLISHEDDATA_LANG_SHORT1/2_OFFSET non sono letti e restano vuoti);
    ///  - nomi degli allarmi a Params.PUBLISHEDDATA_LANG_FIRST_ALARM + pwd_alarm_e;
    ///  - indici numerici diretti in PropTable.cs, FrmParameter.cs, FrmImporting.cs, PnlDevice.cs,
    ///    PnlSettings.cs, DashBoardCBI.Designer.cs e params.cs.
    /// Gli elementi non usati sono stringhe vuote.
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// Each value is a position in langEnglish and is read by casting it to int. LANG_Error and
        /// LANG_ERROR both equal 4, so they name one slot, and writing through either changes the
        /// text seen through both.
        /// </summary>
        public enum language_strings_t
        {
            LANG_Error = 4,
            LANG_ERROR = 4,
            /// <summary>
            /// Apart from the error aliases, Yes and No at 47 and 48 are the only members below
            /// 941.
            /// </summary>
            LANG_Yes = 47,
            LANG_No = 48,

            LANG_GEN1 = 941,            // GEN1 + 1 = 942
            LANG_Disabled = 947,
            LANG_Enabled = 948,
            LANG_Invalid = 949,
            LANG_Static = 950,
            LANG_Dynamic = 951,
            LANG_LOW_short = 952,
            LANG_HIGH_short = 953,
            LANG_NONE = 955,
            LANG_EVEN = 956,
            LANG_ODD = 957,
            LANG_ODD_SPECIAL = 958,
            LANG_FLOAT_Short = 959,

            /// <summary>
            /// InputAlarm 981–983, RelayBehavior 984–990, BuzzerNotification 991–997 and
            /// BuzzerNotifType 998–1002 form one run with no gaps. A member's value is its group's
            /// first index plus its trailing number: RelayBehavior_4 is 984 + 4 = 988.
            /// </summary>
            LANG_InputAlarm_0 = 981,
            LANG_InputAlarm_1 = 982,
            LANG_InputAlarm_2 = 983,
            LANG_RelayBehavior_0 = 984,
            LANG_RelayBehavior_1 = 985,
            LANG_RelayBehavior_2 = 986,
            LANG_RelayBehavior_3 = 987,
            LANG_RelayBehavior_4 = 988,
            LANG_RelayBehavior_5 = 989,
            LANG_RelayBehavior_6 = 990,
            LANG_BuzzerNotification_0 = 991,
            LANG_BuzzerNotification_1 = 992,
            LANG_BuzzerNotification_2 = 993,
            LANG_BuzzerNotification_3 = 994,
            LANG_BuzzerNotification_4 = 995,
            LANG_BuzzerNotification_5 = 996,
            LANG_BuzzerNotification_6 = 997,
            LANG_BuzzerNotifType_0 = 998,
            LANG_BuzzerNotifType_1 = 999,
            LANG_BuzzerNotifType_2 = 1000,
            LANG_BuzzerNotifType_3 = 1001,
            LANG_BuzzerNotifType_4 = 1002,

            /// <summary>
            /// These members cover 1081 to 1095 except 1087, which has no member and is never
            /// written here, so it reads as an empty string.
            /// </summary>
            LANG_SOCSOH_TEST_RUNNNING_CEF = 1081,
            LANG_SOCSOH_TEST_RUNNNING_CCF = 1082,
            LANG_CUST = 1083,
            LANG_DISASSEMBLED = 1084,
            LANG_CCM_Short = 1085,
            LANG_CVM_Short = 1086,
            LANG_PRETEST_Short = 1088,
            LANG_PRECHARGE_Short = 1089,
            LANG_Idle = 1090,
            LANG_NoField = 1091,
            LANG_NoAlarms = 1092,
            LANG_Withalarms = 1093,
            LANG_Primary = 1094,
            LANG_Backup = 1095,

            // Params.ParametersAreaLabels
            LANG_Empty_string = 1100,
            /// <summary>
            /// The area labels fill 1101–1115 without gaps and are directly followed by the
            /// function labels at 1116–1121, the last enum member.
            /// </summary>
            LANG_Input_S = 1101,
            LANG_Load_S = 1102,
            LANG_Battery = 1103,
            LANG_Device = 1104,
            LANG_Output_S = 1105,
            LANG_Lights = 1106,
            LANG_Sounds = 1107,
            LANG_Energy_mgmt = 1108,
            LANG_Communication_S = 1109,
            LANG_Preferences = 1110,
            LANG_Signaling = 1111,
            LANG_Networking = 1112,
            LANG_Others = 1113,
            LANG_Webserver = 1114,
            LANG_Security = 1115,

            // Params.ParametersFunctionLabels
            LANG_None_female = 1116,
            LANG_Monitoring = 1117,
            LANG_History = 1118,
            LANG_Alarms = 1119,
            LANG_Configuration = 1120,
            LANG_Settings = 1121,
        };

        /// <summary>
        /// Every index written in the constructor must be below this. A write past it throws inside
        /// the static constructor, which leaves the type uninitialised, so every later use of
        /// Language throws TypeInitializationException. The highest index taken from this file's
        /// own constants is 1121, LANG_Settings.
        /// </summary>
        private const int LANG_TABLE_SIZE = 1162;
        /// <summary>
        /// Parameter i goes to 268 + 3 * i, so names sit at 268, 271, 274 and so on. For the 204
        /// entries of parameterNames, i runs from 0 to 203, and the last name lands at 268 + 609 =
        /// 877.
        /// </summary>
        private const int LANG_FIRST_PWD = 268;     // Params.PUBLISHEDDATA_LANG_FIRST_PWD
        /// <summary>
        /// The 48 alarm names fill 880 to 927. This lies between the last parameter slot, 877, and
        /// LANG_GEN1 at 941, so neither block overwrites the other or the labels.
        /// </summary>
        private const int LANG_FIRST_ALARM = 880;   // Params.PUBLISHEDDATA_LANG_FIRST_ALARM

        ///<summary> nomi lunghi dei parametri, uno per par_supercatalog_indexes_e </summary>
        private static readonly string[] parameterNames = new string[]
        {
            /*0*/   "Slave address", "Baud rate", "Parity", "Power supply functionality enabled", "Charging stage",
                    "DC UPS functionality", "Nominal output voltage", "Battery voltage", "Table ID", "Software ID",
            /*10*/  "Load voltage", "UID", "UID high", "Battery charge current", "Battery internal reference resistance",
                    "Battery consumed capacity", "Battery discharge current", "Battery effective capacity", "Battery CE factor", "Load current",
            /*20*/  "Battery SOH", "Battery time remaining", "Battery SOC", "Battery chemistry", "HW configuration at power-up",
                    "Battery temperature", "Configuration mode", "Battery measured internal resistance", "Temperature on board", "AC input voltage",
            /*30*/  "Digital input status", "Load power", "Battery status alarm", "Battery SOC/SOH alarm", "PC power-off duration",
                    "Battery voltage alarm", "Low AC voltage alarm threshold", "High AC voltage alarm threshold", "Load alarm", "Variant ID",
            /*40*/  "Cable resistance measurement start", "Local PC force switch-off", "", "Device failure alarm", "Battery temperature sensor failure alarm",
                    "AC input voltage alarm", "AC mains presence alarm", "On board temperature alarm", "Charge cycles completed", "Charge cycles aborted",
            /*50*/  "Ah charged", "Total runtime", "Battery low events", "Battery high events", "AC low events",
                    "AC high events", "On board overtemperature events", "Main-backup transitions", "Power boost events", "Battery highest voltage",
            /*60*/  "Output highest voltage", "Max battery depth of discharge", "Battery lowest voltage", "Output lowest voltage", "Avg battery depth of discharge",
                    "Clear history", "Factory settings", "Product name", "Device type", "Reset battery internal model",
            /*70*/  "Battery sense enable", "End-of-discharge voltage", "Maximum charge current", "Bulk voltage", "Max bulk duration",
                    "Min bulk duration", "Turn off SOC", "Absorption voltage", "Max absorption", "Min absorption",
            /*80*/  "Return amps", "Return amps delay", "Float voltage", "Force bulk charge", "Return to bulk voltage",
                    "Return to bulk time delay", "", "Switch-off voltage without AC", "Battery inhibit persistent configuration", "Battery number of cells",
            /*90*/  "Temperature compensation coefficient", "Battery chemistry configuration", "Life test enabled", "Battery overtemperature alarm threshold", "Battery undertemperature alarm threshold",
                    "Power supply functionality configuration", "Nominal output voltage configuration", "Battery low threshold", "SOC/SOH test period", "Manual SOC/SOH test request",
            /*100*/ "SOC/SOH test possible", "Nominal battery internal resistance", "Nominal battery cables resistance", "Firmware ID", "Time buffering",
                    "Battery capacity C20", "Battery capacity C10", "Device switch-off delay", "Battery capacity C5", "Battery capacity C2",
            /*110*/ "", "PC power removal delay", "Battery capacity C1", "Low SOC alarm threshold", "Save to flash",
                    "Battery internal resistance", "Battery SOH (manual)", "Ongoing battery test", "AC voltage alarm persistency", "Battery brand",
            /*120*/ "Zero SOC reference voltage", "AC highest voltage", "AC lowest voltage", "Purification timeout", "SOC at end of purification",
                    "ECU baud rate", "ECU parity", "ECU Modbus address", "Modbus sniff mode", "Backlight intensity",
            /*130*/ "Backlight time", "Keyboard light enable", "Beep enable", "Language", "Monitoring type",
                    "", "HTTP user", "HTTP password", "DHCP enable", "IP address",
            /*140*/ "Subnet mask", "Gateway address", "VLAN on", "VLAN ID", "HTTP visible",
                    "HTTP port", "SNMP enable", "SNMP system name", "SNMP system description", "SNMP system location",
            /*150*/ "SNMP system contact", "SNMP read-only community", "SNMP read-write community", "MQTT enable", "Date year",
                    "Date month", "Date day", "Date hour", "Date minute", "Date second",
            /*160*/ "Input 1 alarm", "Input 2 alarm", "Input alarm description", "Output relay behavior", "High temperature alarm",
                    "Low temperature alarm", "Temperature alarm description", "Shunt high current alarm", "Shunt alarm description", "Buzzer beep once",
            /*170*/ "Buzzer notification behavior", "Buzzer notification type", "SNMP traps enable", "SNMP traps receiver address", "",
                    "", "Datalog period", "Datalog format", "Temperature units", "",
            /*180*/ "", "", "", "", "",
                    "", "", "Shunt type", "Analog input 1", "Analog input 2",
            /*190*/ "", "", "Shunt measured current", "", "Display alarms",
                    "External probe temperature", "Output relay state", "Digital input 1 state", "Digital input 2 state", "Buzzer warning state",
            /*200*/ "", "", "", "",
        };

        ///<summary> nomi degli allarmi, uno per Params.pwd_alarm_e </summary>
        private static readonly string[] alarmNames = new string[]
        {
            /*0*/   "Reversed polarity battery", "Battery not connected", "Internal cell shorted", "Sulphated battery", "Power boost",
                    "Battery overtemperature", "Illegal chemistry", "Bad battery wiring", "Battery sense wiring detached", "Battery sense wiring inverted",
            /*10*/  "No temperature sensor for NiMH charge", "High battery voltage", "Low battery voltage", "Device powered up from a flat battery", "Deep discharge recovery ongoing",
                    "Short circuit or overload", "Rectifier failure", "Mains detector failure", "Device not calibrated", "Faulty life test",
            /*20*/  "Battery temperature sensor failure", "Battery temperature sensor detached", "AC input voltage too high", "AC input voltage too low", "Mains outage",
                    "Device shutting down", "Power device overtemperature", "Power device extreme temperature", "Battery SOH low (Rint)", "Battery SOH low (CEF)",
            /*30*/  "Battery SOH low (CCF)", "Battery SOH: Rint far from nominal", "Battery SOH: Rint far from average", "Battery SOH: check cables", "Battery SOH: Rint diverging",
                    "Battery SOH low (manual Rint)", "Battery SOC low", "Battery SOH: manual Rint error", "Battery sense not wired, Rint measurement not possible", "Invalid Rint reference, SOH calculation not possible",
            /*40*/  "Rint measurement out of range", "Cable resistance measurement out of range", "Active notifications", "Disconnected devices", "Active alarms",
                    "Input alarm", "Temperature alarm", "Current alarm",
        };

        ///<summary> stringhe in inglese </summary>
        public static string[] langEnglish;

        ///<summary> lingue disponibili; langs[i][1] e' il nome della lingua </summary>
        public static string[][] langs;

        /// <summary>
        /// Static field initializers run before this body, so parameterNames and alarmNames are
        /// already filled when the loops read them. The constructor runs once, before the first use
        /// of any member of Language.
        /// </summary>
        static Language()
        {
            // Every slot gets "" first, so any index not written below returns an empty string
            // instead of null.
            string[] s = new string[LANG_TABLE_SIZE];
            for (int i = 0; i < s.Length; i++)
                s[i] = "";

            // Because langs holds only this table, langs[0][1] is "English".
            s[1] = "English";
            s[2] = "Bitmask";
            s[3] = "Operation completed successfully.";
            s[(int)language_strings_t.LANG_Error] = "Error";
            s[34] = "Disconnected";     // Params.ParamGetProductName, DEVLIST_DISCONNECTED_DEVICE_TYPE
            s[35] = "Unknown device";   // Params.ParamGetProductName, default
            s[(int)language_strings_t.LANG_Yes] = "Yes";
            s[(int)language_strings_t.LANG_No] = "No";
            s[54] = "Execute";          // PnlDevice: value of a command parameter (set by function, no getter)

            // FrmParameter: battery cable resistance measurement wizard
            s[149] = "Measurement in progress, please wait...";
            // The wizard's three texts are not contiguous: 149 and 150 sit here and 1077 much
            // higher in the table.
            s[150] = "The measurement may take a few minutes.";
            s[1077] = "Do you want to measure the battery cable resistance?";

            // FrmImporting
            s[202] = "The parameters were exported from a different but compatible device type. Do you want to import them anyway?";
            // None of this file's literals or enum values writes 203 to 221, so the import texts
            // jump from 202 to 222.
            s[222] = "Import failed: the factory settings could not be restored.";
            s[223] = "Import failed: the factory settings have been restored.";
            s[224] = "Parameters imported successfully.";

            // PropTable: reasons why a value cannot be written
            s[237] = "The device must be in configuration mode to change this value.";
            // 237–241 end below LANG_FIRST_PWD, 268, so these messages and the parameter block do
            // not overlap.
            s[238] = "The value cannot be changed now.";
            s[239] = "The value cannot be changed during the purification charge.";
            s[240] = "The value cannot be changed: the battery capacity is not defined.";
            s[241] = "The SOC/SOH test is not possible now.";

            // Example: i = 67, "Product name", goes to 268 + 3 * 67 = 469. An empty entry such as
            // i = 42 still takes its place in the sequence, so every later name keeps its slot.
            for (int i = 0; i < parameterNames.Length; i++)
                s[LANG_FIRST_PWD + 3 * i] = parameterNames[i];
            // Example: i = 42, "Active notifications", lands at 880 + 42 = 922.
            for (int i = 0; i < alarmNames.Length; i++)
                s[LANG_FIRST_ALARM + i] = alarmNames[i];

            // PropTable labels
            s[(int)language_strings_t.LANG_GEN1] = "Generic 1";
            // 942 is written as LANG_GEN1 + 1, so moving LANG_GEN1 would move "Generic 2" with it,
            // while the literal slots from 943 on would stay where they are.
            s[(int)language_strings_t.LANG_GEN1 + 1] = "Generic 2";
            // 943, 945 and 954 are set without enum members, and 944 is never written, so it stays
            // empty.
            s[943] = "--";
            s[945] = "--";
            s[946] = "Always";
            s[(int)language_strings_t.LANG_Disabled] = "Disabled";
            s[(int)language_strings_t.LANG_Enabled] = "Enabled";
            s[(int)language_strings_t.LANG_Invalid] = "--";
            s[(int)language_strings_t.LANG_Static] = "Static";
            s[(int)language_strings_t.LANG_Dynamic] = "Dynamic";
            s[(int)language_strings_t.LANG_LOW_short] = "Low";
            s[(int)language_strings_t.LANG_HIGH_short] = "High";
            s[954] = "--";
            // Several slots hold the same text, such as "None" at 955, 981, 991, 1045, 1051 and
            // 1116, or "--" at several others. Each is a separate entry, and editing one leaves
            // the rest unchanged.
            s[(int)language_strings_t.LANG_NONE] = "None";
            s[(int)language_strings_t.LANG_EVEN] = "Even";
            s[(int)language_strings_t.LANG_ODD] = "Odd";
            s[(int)language_strings_t.LANG_ODD_SPECIAL] = "Odd special";
            s[(int)language_strings_t.LANG_FLOAT_Short] = "Float";
            // 960–980 have no enum members and continue directly after LANG_FLOAT_Short at 959,
            // leaving no empty slot before the input alarm run at 981.
            s[960] = "Bulk";
            s[961] = "Absorption";
            s[962] = "Return to bulk";
            s[963] = "Purification";
            s[964] = "On line";
            s[965] = "Charging";
            s[966] = "Boost charge";
            s[967] = "--";
            s[968] = "Discharging";     // DashBoardCBI
            s[969] = "Power supply";    // DashBoardCBI, power supply function
            s[970] = "D.C. to D.C.";
            s[971] = "A.C. to D.C.";
            s[972] = "Lead 12 Vdc";
            s[973] = "Lead 24 Vdc";
            s[974] = "Lead 48 Vdc";
            s[975] = "NiCd";
            s[976] = "Valve regulated";
            s[977] = "NiMH";
            s[978] = "Off";
            s[979] = "Ongoing";
            s[980] = "Error";
            s[(int)language_strings_t.LANG_InputAlarm_0] = "None";
            s[(int)language_strings_t.LANG_InputAlarm_1] = "Close";
            s[(int)language_strings_t.LANG_InputAlarm_2] = "Open";
            s[(int)language_strings_t.LANG_RelayBehavior_0] = "Norm. unpowered";
            s[(int)language_strings_t.LANG_RelayBehavior_1] = "Norm. powered";
            s[(int)language_strings_t.LANG_RelayBehavior_2] = "Latch unpowered";
            s[(int)language_strings_t.LANG_RelayBehavior_3] = "Latch powered";
            s[(int)language_strings_t.LANG_RelayBehavior_4] = "No connection";
            s[(int)language_strings_t.LANG_RelayBehavior_5] = "Pulse push-button";
            s[(int)language_strings_t.LANG_RelayBehavior_6] = "Pulse reboot";
            s[(int)language_strings_t.LANG_BuzzerNotification_0] = "None";
            s[(int)language_strings_t.LANG_BuzzerNotification_1] = "Output 1";
            s[(int)language_strings_t.LANG_BuzzerNotification_2] = "Output 2";
            s[(int)language_strings_t.LANG_BuzzerNotification_3] = "Output 3";
            s[(int)language_strings_t.LANG_BuzzerNotification_4] = "Output 4";
            s[(int)language_strings_t.LANG_BuzzerNotification_5] = "All outputs";
            s[(int)language_strings_t.LANG_BuzzerNotification_6] = "Other alarm";
            // BuzzerNotifType ends at 1002 and the questions begin at 1003, so an extra type value
            // at 1003 would collide with the first question.
            s[(int)language_strings_t.LANG_BuzzerNotifType_0] = "1st only";
            s[(int)language_strings_t.LANG_BuzzerNotifType_1] = "Latch";
            s[(int)language_strings_t.LANG_BuzzerNotifType_2] = "1 s pulse";
            s[(int)language_strings_t.LANG_BuzzerNotifType_3] = "2 s pulse";
            s[(int)language_strings_t.LANG_BuzzerNotifType_4] = "Continuous";

            // PropTable questions and messages
            s[1003] = "Do you want to clear all the history?";
            // 1003–1043 are written one by one. 1044 is skipped and stays empty before the short
            // labels at 1045–1053.
            s[1004] = "Do you want to restore the factory settings?";
            s[1005] = "The power supply function is enabled. Do you want to restore the factory settings?";
            s[1006] = "Do you want to reset the battery internal model?";
            s[1007] = "Do you want to start the battery cable resistance measurement?";
            s[1008] = "Do you want to start a manual SOC/SOH test?";
            s[1009] = "The value cannot be changed.";
            s[1010] = "Disconnect the battery before resetting the battery internal model.";
            s[1011] = "Disconnect the battery before starting the cable resistance measurement.";
            s[1012] = "The cable resistance measurement is already in progress.";
            s[1013] = "The PC shutdown can be forced only while the device is in backup.";
            s[1014] = "The PC shutdown has already started.";
            s[1015] = "Do you want to force the PC shutdown?";
            s[1016] = "Disconnect the battery before restoring the factory settings.";
            s[1017] = "The SOC/SOH test is not possible: the battery is disconnected.";
            s[1018] = "Do you want to force a bulk charge?";
            s[1019] = "Unlimited";
            s[1020] = "Do you want to reset this value?";
            s[1021] = "Disconnect the battery before changing the battery chemistry.";
            s[1022] = "NiCd cannot be selected while the power supply function is enabled.";
            s[1023] = "This battery chemistry is not supported by the device firmware.";
            s[1024] = "The turn off SOC cannot be higher than the low SOC alarm threshold.";
            s[1025] = "The end-of-discharge voltage cannot be higher than the battery low threshold.";
            s[1026] = "Disconnect the battery before changing this value.";
            s[1027] = "The battery low threshold cannot be lower than the end-of-discharge voltage.";
            s[1028] = "The bulk voltage must be higher than the return to bulk voltage.";
            s[1029] = "The bulk voltage cannot be lower than the float voltage.";
            s[1030] = "The bulk voltage cannot be lower than the absorption voltage.";
            s[1031] = "The absorption voltage cannot be higher than the bulk voltage.";
            s[1032] = "The absorption voltage cannot be lower than the float voltage.";
            s[1033] = "The absorption voltage must be higher than the return to bulk voltage.";
            s[1034] = "The float voltage cannot be higher than the bulk voltage.";
            s[1035] = "The float voltage cannot be higher than the absorption voltage.";
            s[1036] = "The float voltage must be higher than the return to bulk voltage.";
            s[1037] = "The return to bulk voltage must be lower than the bulk voltage.";
            s[1038] = "The return to bulk voltage must be lower than the absorption voltage.";
            s[1039] = "The return to bulk voltage must be lower than the float voltage.";
            s[1040] = "A bulk charge cannot be forced: the battery is disconnected.";
            s[1041] = "The life test cannot be changed while the power supply function is enabled.";
            s[1042] = "The low AC voltage threshold must be lower than the high AC voltage threshold.";
            s[1043] = "The high AC voltage threshold must be higher than the low AC voltage threshold.";
            s[1045] = "None";
            s[1046] = "Internal";
            s[1047] = "HydroMnt";
            s[1048] = "Double";
            s[1049] = "Manual";
            s[1050] = "--";
            s[1051] = "None";
            s[1052] = "CSV";
            s[1053] = "SQL";

            // params.cs labels
            s[(int)language_strings_t.LANG_SOCSOH_TEST_RUNNNING_CEF] = "SOC/SOH test running (CEF)";
            s[(int)language_strings_t.LANG_SOCSOH_TEST_RUNNNING_CCF] = "SOC/SOH test running (CCF)";
            s[(int)language_strings_t.LANG_CUST] = "Custom";
            s[(int)language_strings_t.LANG_DISASSEMBLED] = "Disassembled";
            s[(int)language_strings_t.LANG_CCM_Short] = "CCM";
            s[(int)language_strings_t.LANG_CVM_Short] = "CVM";
            // 1087, between LANG_CVM_Short and LANG_PRETEST_Short, is not written, so it keeps its
            // empty string.
            s[(int)language_strings_t.LANG_PRETEST_Short] = "Pretest";
            s[(int)language_strings_t.LANG_PRECHARGE_Short] = "Precharge";
            s[(int)language_strings_t.LANG_Idle] = "Idle";
            s[(int)language_strings_t.LANG_NoField] = "No field";
            s[(int)language_strings_t.LANG_NoAlarms] = "No alarms";
            s[(int)language_strings_t.LANG_Withalarms] = "With alarms";
            s[(int)language_strings_t.LANG_Primary] = "Primary";
            s[(int)language_strings_t.LANG_Backup] = "Backup";

            // parameter areas (LANG_Empty_string stays "")
            s[(int)language_strings_t.LANG_Input_S] = "Input";
            s[(int)language_strings_t.LANG_Load_S] = "Load";
            s[(int)language_strings_t.LANG_Battery] = "Battery";
            s[(int)language_strings_t.LANG_Device] = "Device";
            s[(int)language_strings_t.LANG_Output_S] = "Output";
            s[(int)language_strings_t.LANG_Lights] = "Lights";
            s[(int)language_strings_t.LANG_Sounds] = "Sounds";
            s[(int)language_strings_t.LANG_Energy_mgmt] = "Energy management";
            s[(int)language_strings_t.LANG_Communication_S] = "Communication";
            s[(int)language_strings_t.LANG_Preferences] = "Preferences";
            s[(int)language_strings_t.LANG_Signaling] = "Signaling";
            s[(int)language_strings_t.LANG_Networking] = "Networking";
            s[(int)language_strings_t.LANG_Others] = "Others";
            s[(int)language_strings_t.LANG_Webserver] = "Web server";
            s[(int)language_strings_t.LANG_Security] = "Security";

            // parameter functions
            s[(int)language_strings_t.LANG_None_female] = "None";
            s[(int)language_strings_t.LANG_Monitoring] = "Monitoring";
            s[(int)language_strings_t.LANG_History] = "History";
            s[(int)language_strings_t.LANG_Alarms] = "Alarms";
            s[(int)language_strings_t.LANG_Configuration] = "Configuration";
            s[(int)language_strings_t.LANG_Settings] = "Settings";

            // data log CSV header
            s[(int)Params.STR_NUM.STR_TIME] = "Date/Time";
            // The Params indices are written after the parameter and alarm loops. If one of them
            // shares a slot with a name written there, this text replaces that name.
            s[(int)Params.STR_NUM.STR_UID] = "UID";
            s[(int)Params.STR_NUM.STR_NAME] = "Name of the device";

            // event log CSV header
            s[(int)Params.LANG_INDEX.CSV_H_TIMESTAMP] = "Date/Time";
            // The event log header repeats the Date/Time, UID and device-name texts of the data
            // log header at its own indices, so changing one header leaves the other as it is.
            s[(int)Params.LANG_INDEX.CSV_H_DEVICE_SERIAL] = "UID";
            s[(int)Params.LANG_INDEX.CSV_H_DEVICE_DESCR] = "Name of the device";
            s[(int)Params.LANG_INDEX.CSV_H_EVENT] = "Event";
            s[(int)Params.LANG_INDEX.CSV_H_DESCRIPTION] = "Details";
            s[(int)Params.LANG_INDEX.CSV_H_PREVIOS_VALUE] = "Old value";
            s[(int)Params.LANG_INDEX.CSV_H_NEW_VALUE] = "New value";
            s[(int)Params.LANG_INDEX.CSV_H_VALUE_UNITS] = "Unit";

            // event titles ("NordeTia" is replaced by the application name)
            s[(int)Params.LANG_INDEX.LOG_EVENT_SYSTEM_START] = "NordeTia started";
            s[(int)Params.LANG_INDEX.LOG_EVENT_SYSTEM_STOP_BLOCK] = "NordeTia stopped";
            // LOG_EVENT_ENTRY_LABEL_CONNECTION_TURNED_ON + Logs.log_entry_type_e
            string[] entryLabels = new string[]
            {
                "Connection turned on", "Connection turned off", "Device connected", "Device disconnected", "Register changed",
                "Alarm on", "Alarm off", "Custom alarm on", "Custom alarm off",
            };
            // The nine labels go into consecutive slots, so label i sits at
            // LOG_EVENT_ENTRY_LABEL_CONNECTION_TURNED_ON + i: "Alarm on" at base + 5 and "Custom
            // alarm off" at base + 8.
            for (int i = 0; i < entryLabels.Length; i++)
                s[(int)Params.LANG_INDEX.LOG_EVENT_ENTRY_LABEL_CONNECTION_TURNED_ON + i] = entryLabels[i];
            // This is written after the loop, so its text wins if LOG_EVENT_UNSET falls inside the
            // label run.
            s[(int)Params.LANG_INDEX.LOG_EVENT_UNSET] = "Unknown event";

            // This is assigned last. A static constructor completes before other code can read the
            // type's fields, so callers only ever see the finished table.
            langEnglish = s;
            // langs holds the same array, not a copy, so a change made through langs[0] also shows
            // in langEnglish.
            langs = new string[][] { langEnglish };
        }
    }
}
