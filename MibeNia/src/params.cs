/*
 * Holds the static parameter catalog that the rest of the program shares, plus the functions that
 * turn raw register values into display text. ParametersSuperCatalogTable has one row per
 * par_supercatalog_indexes_e value, and callers reach a row by casting the enum to int, so the row
 * order and the enum order must stay in step. Many rows point to a label function in this class.
 * Most label functions either index the current lang string table or pass a scaled value to
 * UiGraphics.RawValToText, using another catalog row as the format template. The product code,
 * table revision and firmware id, read through PwdHoldingRegs_defs, decide which names and which
 * battery-type register apply. Labels read lang at call time, so assigning a different table to
 * lang changes every label produced after that.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using MibeNia;

namespace MibeNia
{
    /// <summary>
    /// Define e classi per la gestione delle proprieta' dei parametri 
    /// </summary>
    public partial class Params
    {
        /// <summary>
        /// Sentinel meaning "no catalog index". The UInt16 cast gives 65535, which is then stored
        /// in an int. HoldingRegister2ParamCatalog returns it when the table is null or no item
        /// matches. It is a static field rather than a const, so its value is read at run time.
        /// </summary>
        static public int INVALID_SCAT_IDX = (UInt16)0xFFFF;

        #region Published Data

        /* Il vettore di elementi lingua pubblicati ha la seguente struttura: 
         *  per ogni parametro ci sono tre elementi sequenziali, i quali per parametri decimali hanno il seguente significato:
         *      - PWD_SCAT_LANG_CLNAME: descrizione parametro nella versione completa (es. "Battery voltage")
         *      - PWD_SCAT_LANG_SNAME1: descrizione nella versione meno compresa (es. "Batt. voltage")
         *      - PWD_SCAT_LANG_SNAME2: descrizione nella versione minore, es. voltage valutare se necessario o meno      
         *   Eventuali elementi stringa sono inseriti dopo la descrizione dei parametri e per ora non sono pubblicati.
         */

        public const Int32 PUBLISHEDDATA_LANG_LONG_OFFSET = 0;
        /// <summary>
        /// Offsets within each group of three strings. Adding one of them to scatIndex *
        /// PUBLISHEDDATA_LANG_STEPS + PUBLISHEDDATA_LANG_FIRST_PWD selects the matching form.
        /// PUBLISHEDDATA_NAMEL_GET uses only the long form, whose offset is 0.
        /// </summary>
        public const Int32 PUBLISHEDDATA_LANG_SHORT1_OFFSET = 1;
        public const Int32 PUBLISHEDDATA_LANG_SHORT2_OFFSET = 2;
        /// <summary>
        /// Group size. Parameter n owns three consecutive lang slots, so the group of parameter n +
        /// 1 starts exactly three entries later.
        /// </summary>
        public const Int32 PUBLISHEDDATA_LANG_STEPS = 3;
        /// <summary>
        /// Index in lang where the group for scat index 0 starts. Every index below it holds other
        /// strings.
        /// </summary>
        public const Int32 PUBLISHEDDATA_LANG_FIRST_PWD = 268;

        ///<summary> lingua corrente </summary>
        static public string[] lang = Language.langEnglish;

        ///<summary> lingue supportate </summary>
        static public string[][] langs = Language.langs;

        ///<summary> indici in lang delle intestazioni del CSV del data log </summary>
        public enum STR_NUM
        {
            /// <summary>
            /// These values are absolute lang indices, not offsets: lang[(int)STR_NUM.STR_TIME]
            /// reads entry 1130 directly.
            /// </summary>
            STR_TIME = 1130,
            STR_UID = 1131,
            STR_NAME = 1132,
        };

        ///<summary> indici in lang delle intestazioni del CSV e dei titoli degli eventi del log eventi </summary>
        public enum LANG_INDEX
        {
            /// <summary>
            /// These are also absolute lang indices. CSV headers take 1140 to 1147 and event titles
            /// start at 1150. No value here is named 1148 or 1149.
            /// </summary>
            CSV_H_TIMESTAMP = 1140,
            CSV_H_DEVICE_SERIAL = 1141,
            CSV_H_DEVICE_DESCR = 1142,
            CSV_H_EVENT = 1143,
            CSV_H_DESCRIPTION = 1144,
            CSV_H_PREVIOS_VALUE = 1145,
            CSV_H_NEW_VALUE = 1146,
            CSV_H_VALUE_UNITS = 1147,
            LOG_EVENT_SYSTEM_START = 1150,
            LOG_EVENT_SYSTEM_STOP_BLOCK = 1151,
            LOG_EVENT_ENTRY_LABEL_CONNECTION_TURNED_ON = 1152,  // + Logs.log_entry_type_e (EVENT_BOOT .. EVENT_ALARM_CUSTOM_OFF)
            LOG_EVENT_UNSET = 1161,
        };

        /// <summary>
        /// Returns the long description of a catalog parameter by reading the first slot of its
        /// group. Example: scatIndex 7 gives 7 * 3 + 268 = 289, so the result is lang[289]; the two
        /// short forms would sit at 290 and 291. The sum is computed in Int32, so even 65535 gives
        /// 196873 without overflowing. An index past the end of lang makes the array access throw
        /// IndexOutOfRangeException.
        /// </summary>
        static public string PUBLISHEDDATA_NAMEL_GET(UInt16 scatIndex)
        {
            return lang[(Int32)scatIndex * PUBLISHEDDATA_LANG_STEPS + PUBLISHEDDATA_LANG_FIRST_PWD];
        }

        #endregion // Published Data
        #region Device List
        /* Identificazione dei modelli dei dispositivi */
        public const Int32 POWERDEVICE_CBI1235A = 1;
        /// <summary>
        /// Product codes as read from the product-name register through PWD_HR40067_ProductName.
        /// The switch statements in DeviceIs480based, ParamGetProductName and
        /// AppDevListGetPropTable compare against these values. Codes 6, 10 and 20 are not assigned
        /// here.
        /// </summary>
        public const Int32 POWERDEVICE_CBI2420A = 2;
        public const Int32 POWERDEVICE_CBI4810A = 3;
        public const Int32 POWERDEVICE_CBI2801224A = 4;
        public const Int32 POWERDEVICE_FLEX1000 = 5;
        /// <summary>
        /// Codes 7 and 9 are the only ones for which ParamGetProductName2 also reads the nominal
        /// output voltage register.
        /// </summary>
        public const Int32 POWERDEVICE_CBI480W = 7;
        public const Int32 POWERDEVICE_CB122410A = 8;
        public const Int32 POWERDEVICE_CB480WAUX = 9;
        public const Int32 POWERDEVICE_CB122410AJ = 11;
        public const Int32 POWERDEVICE_CB1235A = 12;
        public const Int32 POWERDEVICE_CB2420A = 13;
        public const Int32 POWERDEVICE_CB4810A = 14;
        /// <summary>
        /// Codes 15 to 19, 22, 23 and 32 to 34 form the group that DeviceIsIMXRTbased accepts.
        /// AppDevListGetPropTable gives all of them the same table type.
        /// </summary>
        public const Int32 POWERDEVICE_CBI6012A = 15;
        public const Int32 POWERDEVICE_CBI6024A = 16;
        public const Int32 POWERDEVICE_CBI6048A = 17;
        public const Int32 POWERDEVICE_CBI100024A = 18;
        public const Int32 POWERDEVICE_CBI100048A = 19;
        /// <summary>
        /// Code 21 has a name in ParamGetProductName. It has no case in AppDevListGetPropTable, so
        /// that method yields paramsUnsupported for it. HoldingRegister2ParamCatalog throws when
        /// handed a paramsDPY351_R000 table.
        /// </summary>
        public const Int32 POWERDEVICE_DPY351 = 21;
        public const Int32 POWERDEVICE_CBI100024B = 22;
        public const Int32 POWERDEVICE_CBI100048B = 23;
        /// <summary>
        /// The codes 24 to 29 have no case in DeviceIs480based, ParamGetProductName or
        /// AppDevListGetPropTable, so each of those switches takes its default. ParamGetProductName
        /// does compare nominalVout against 24, which is the value of POWERDEVICE_CBI1235A_110.
        /// </summary>
        public const Int32 POWERDEVICE_CBI1235A_110 = 24;
        public const Int32 POWERDEVICE_CBI2420A_110 = 25;
        public const Int32 POWERDEVICE_CBI4810A_110 = 26;
        public const Int32 POWERDEVICE_CB1235A_110 = 27;
        public const Int32 POWERDEVICE_CB2420A_110 = 28;
        public const Int32 POWERDEVICE_CB4810A_110 = 29;
        public const Int32 POWERDEVICE_MRF102 = 30;
        public const Int32 POWERDEVICE_MRF108 = 31;
        public const Int32 POWERDEVICE_CBI60012A = 32;
        public const Int32 POWERDEVICE_CBI60024A = 33;
        public const Int32 POWERDEVICE_CBI60048A = 34;
        /// <summary>
        /// ParamGetProductName also uses this value, 35, as a lang index for its default result.
        /// For disconnected devices it uses POWERDEVICE_CBI60048A, 34, the same way.
        /// </summary>
        public const Int32 POWERDEVICE_BAT12Wh = 35;
        public const Int32 POWERDEVICE_CBI2501224A = 36;
        public const Int32 POWERDEVICE_CBI1210A = 37;
        public const Int32 POWERDEVICE_CBI245A = 38;
        public const Int32 POWERDEVICE_SOL30 = 39;
        public const Int32 POWERDEVICE_CB2430A = 40;
        /// <summary>
        /// The 30 A codes 40 and 41 appear in DeviceIs480based and in the 480 branch of
        /// AppDevListGetPropTable. Only 40 is also in DeviceIsCB.
        /// </summary>
        public const Int32 POWERDEVICE_CBI2430A = 41;

        /// <summary>
        /// Holds 204 rows (0 to 203), reached as ParametersSuperCatalogTable[(int)index], so
        /// inserting or moving a row shifts every later parameter. Each row gives, in order:
        /// describer string (a dotted id, a ?n or ??? placeholder, or empty), function type, area,
        /// an optional label function, an offset (273 on °C rows 25, 28, 164, 165 and 195, 0
        /// elsewhere), a divider of 1, 10, 100 or 1000, a unit, MQTT category bits and log type
        /// bits. Rows 22, 36, 98, 101, 105 and 116 also serve as formatting templates for label
        /// functions below.
        /// </summary>
        public static paramscatalog_entry_t[] ParametersSuperCatalogTable = new paramscatalog_entry_t[]
        {
            /*0*/  /* slave address: 101.3.6.1 */ new paramscatalog_entry_t("101.3.6.1", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_SYSTEM, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*1*/  /* baudrate: 101.3.6.2 */ new paramscatalog_entry_t("101.3.6.2", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_SYSTEM, PWD_40002_BaudRate_GetLabel, 0, 1, "bps", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*2*/  /* parity: 101.3.6.3 */ new paramscatalog_entry_t("101.3.6.3", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_SYSTEM, PWD_40003_Parity_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*3*/  /* power supply functionality enabled: 101.1.1.1 */ new paramscatalog_entry_t("101.1.1.1", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*4*/  /* charging stage: 101.1.1.2 */ new paramscatalog_entry_t("101.1.1.2", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, PWD_HR40005_ChargeState_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*5*/  /* DC UPS functionality: 101.1.2.11 */ new paramscatalog_entry_t("101.1.2.11", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, PWD_HR40006_StateDcups_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*6*/  /* nominal V output: 101.1.2.1 */ new paramscatalog_entry_t("101.1.2.1", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "V", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*7*/  /* Battery voltage: 101.1.1.3 */ new paramscatalog_entry_t("101.1.1.3", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*8*/  /* table ID: 101.1.2.10 */ new paramscatalog_entry_t("101.1.2.10", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*9*/  /* firmware ID: 101.1.2.12 */ new paramscatalog_entry_t("101.1.2.12", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, PWD_SoftwareName_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*10*/  /* Load voltage: 101.1.4.1 */ new paramscatalog_entry_t("101.1.4.1", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_LOAD, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*11*/  /* UID-LO: 101.1.2.7 */ new paramscatalog_entry_t("101.1.2.7", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, PWD_SerialNumber_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*12*/  /* UID-HI: */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_PWD_NOFUNCT, par_area_e.PAR_AREA_NONE, PWD_SerialNumber_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*13*/  /* Battery charge current: 101.1.1.4 */ new paramscatalog_entry_t("101.1.1.4", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "A", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*14*/  /* Battery internal ref resistance: 101.1.1.19 */ new paramscatalog_entry_t("101.1.1.19", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, mohmOrZero_GetLabel, 0, 10, "mohm", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*15*/  /* Battery consumed capacity: 101.1.1.12 */ new paramscatalog_entry_t("101.1.1.12", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, null, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*16*/  /* Battery discharge current: 101.1.1.5 */ new paramscatalog_entry_t("101.1.1.5", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "A", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*17*/  /* Battery effective capacity: 101.1.1.15 */ new paramscatalog_entry_t("101.1.1.15", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, null, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*18*/  /* Battery C_E factor: 101.1.1.14 */ new paramscatalog_entry_t("101.1.1.14", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, percOr65kDiv1_GetLabel, 0, 1, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*19*/  /* Load current: 101.1.4.2 */ new paramscatalog_entry_t("101.1.4.2", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_LOAD, null, 0, 1000, "A", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*20*/  /* Battery S_O_H: 101.1.1.11 */ new paramscatalog_entry_t("101.1.1.11", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, percOr65kDiv1_GetLabel, 0, 1, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*21*/  /* Battery time remaining: 101.1.1.10 */ new paramscatalog_entry_t("101.1.1.10", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, RemainingRuntime_GetLabel, 0, 1, "min", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*22*/  /* Battery S_O_C: 101.1.1.6 */ new paramscatalog_entry_t("101.1.1.6", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, percOr65kDiv10_GetLabel, 0, 10, "%", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*23*/  /* Battery chemistry: 101.1.1.7 */ new paramscatalog_entry_t("101.1.1.7", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, PWD_40024_BatteryType_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*24*/  /* HW configuration at power-up: 101.1.2.2 */ new paramscatalog_entry_t("101.1.2.2", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*25*/  /* Battery temperature: 101.1.1.8 */ new paramscatalog_entry_t("101.1.1.8", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, TempOrZero_GetLabel, 273, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*26*/  /* Configuration mode: 101.1.2.9 */ new paramscatalog_entry_t("101.1.2.9", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabledBit0_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*27*/  /* Battery measured internal resistance: 101.1.1.13 */ new paramscatalog_entry_t("101.1.1.13", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, mohmOrZero_GetLabel, 0, 10, "mohm", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*28*/  /* Temperature on board: 101.1.2.3 */ new paramscatalog_entry_t("101.1.2.3", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, TempOrZero_GetLabel, 273, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*29*/  /* VAC input: 101.1.3.2 */ new paramscatalog_entry_t("101.1.3.2", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, null, 0, 1, "VAC", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*30*/  /* Digital input status: 101.1.3.7 */ new paramscatalog_entry_t("101.1.3.7", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, DigitalInputs_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*31*/  /* Load power */ new paramscatalog_entry_t("?2", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_LOAD, null, 0, 1, "W", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*32*/  /* Battery status alarm: 101.4.1.1 */ new paramscatalog_entry_t("101.4.1.1", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*33*/  /* Battery SOC/SOH alarm: 101.4.1.4 */ new paramscatalog_entry_t("101.4.1.4", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*34*/  /* PC PWROFF Duration "101.3.2.16" */ new paramscatalog_entry_t("101.3.2.16", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*35*/  /* Battery voltage alarm: 101.4.1.2 */ new paramscatalog_entry_t("101.4.1.2", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*36*/  /* Low AC V alarm thresh.: 101.3.3.4 */ new paramscatalog_entry_t("101.3.3.4", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_INPUT, VacAnd32767_GetLabel, 0, 1, "VAC", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*37*/  /* High AC V alarm thresh.: 101.3.3.5 */ new paramscatalog_entry_t("101.3.3.5", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_INPUT, VacAnd32767_GetLabel, 0, 1, "VAC", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*38*/  /* Load alarm: 101.4.4.1 */ new paramscatalog_entry_t("101.4.4.1", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_LOAD, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*39*/  /* Variant ID: 101.1.2.4 */ new paramscatalog_entry_t("101.1.2.4", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, PWD_Variant_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*40*/  /*  Low_RintMeasInaccurate_gapPerc: 101.5.1.13 */ new paramscatalog_entry_t("101.5.1.13", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, PWD_DisabledEnabledError_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*41*/  /* Local PC force switch-off "101.3.2.17" */ new paramscatalog_entry_t("101.3.2.17", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*42*/  /* no scat defined for this one, label = empty */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*43*/  /* Device failure alarm: 101.4.2.1 */ new paramscatalog_entry_t("101.4.2.1", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*44*/  /* batt temperature sensor failure alarm: 101.4.1.3 */ new paramscatalog_entry_t("101.4.1.3", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*45*/  /* AC input voltage alarm: 101.4.3.1 */ new paramscatalog_entry_t("101.4.3.1", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*46*/  /* AC mains presence alarm: 101.4.3.2 */ new paramscatalog_entry_t("101.4.3.2", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*47*/  /* On board temperature alarm: 101.4.2.2 */ new paramscatalog_entry_t("101.4.2.2", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*48*/  /* Charge cycles completed: 101.2.1.1 */ new paramscatalog_entry_t("101.2.1.1", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*49*/  /* Charge cycles aborted: 101.2.1.2 */ new paramscatalog_entry_t("101.2.1.2", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*50*/  /* Ah charged: 101.2.1.3 */ new paramscatalog_entry_t("101.2.1.3", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_DATA_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*51*/  /* Total runtime: 101.2.1.4 */ new paramscatalog_entry_t("101.2.1.4", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, PWD_TimeM_GetLabel, 0, 1, "min", mqtt_category_bm.MQTT_CATEGORY_DATA_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /*52*/  /* Battery low events: 101.2.1.5 */ new paramscatalog_entry_t("101.2.1.5", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*53*/  /* Battery high events: 101.2.1.6 */ new paramscatalog_entry_t("101.2.1.6", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*54*/  /* AC low events: 101.2.3.1 */ new paramscatalog_entry_t("101.2.3.1", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*55*/  /* AC high events: 101.2.3.2 */ new paramscatalog_entry_t("101.2.3.2", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*56*/  /* On board overtemperature events: 101.2.2.1 */ new paramscatalog_entry_t("101.2.2.1", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*57*/  /* Main-backup transitions: 101.2.3.3 */ new paramscatalog_entry_t("101.2.3.3", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*58*/  /* Power boost events: 101.2.1.7 */ new paramscatalog_entry_t("101.2.1.7", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*59*/  /* Batt highest V: 101.2.1.8 */ new paramscatalog_entry_t("101.2.1.8", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*60*/  /* Out highest V: 101.2.4.1 */ new paramscatalog_entry_t("101.2.4.1", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_LOAD, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*61*/  /* Max battery depth of discharge: 101.2.1.10 */ new paramscatalog_entry_t("101.2.1.10", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, percOr65kDiv10_GetLabel, 0, 10, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*62*/  /* Batt lowest V: 101.2.1.9 */ new paramscatalog_entry_t("101.2.1.9", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*63*/  /* Out lowest V: 101.2.4.2 */ new paramscatalog_entry_t("101.2.4.2", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_LOAD, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /*64*/  /* Avg battery depth of discharge: 101.2.1.11 */ new paramscatalog_entry_t("101.2.1.11", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_BATTERY, percOr65kDiv10_GetLabel, 0, 10, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*65*/  /* Clear history: 101.3.2.8 */ new paramscatalog_entry_t("101.3.2.8", par_funct_type_e.PAR_FUNCT_PWD_NOFUNCT, par_area_e.PAR_AREA_NONE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*66*/  /* Factory settings: 101.3.2.1 */ new paramscatalog_entry_t("101.3.2.1", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*67*/  /* Product name: 101.1.2.8 */ new paramscatalog_entry_t("101.1.2.8", par_funct_type_e.PAR_FUNCT_PWD_NOFUNCT, par_area_e.PAR_AREA_DEVICE, PWD_HR40067_ProductName_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*68*/  /* Device Type: 101.1.2.5 */ new paramscatalog_entry_t("101.1.2.5", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, PWD_HR40068_DeviceType_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*69*/  /* Reset battery internal model: 101.5.1.9 */ new paramscatalog_entry_t("101.5.1.9", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*70*/  /* Battery sense enable: 101.3.1.0 */ new paramscatalog_entry_t("?4", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*71*/  /* End-of-discharge voltage: 101.3.1.1 */ new paramscatalog_entry_t("101.3.1.1", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*72*/  /* Maximum charge current: 101.3.1.2 */ new paramscatalog_entry_t("101.3.1.2", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "A", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*73*/  /* Bulk voltage: 101.3.1.3 */ new paramscatalog_entry_t("101.3.1.3", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*74*/  /* Max bulk duration: 101.3.1.4 */ new paramscatalog_entry_t("101.3.1.4", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "h", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*75*/  /* Min bulk duration: 101.3.1.5 */ new paramscatalog_entry_t("101.3.1.5", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, PWD_TimeM_GetLabel, 0, 1, "min", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*76*/  /* Turn off SOC: 101.3.1.6 */ new paramscatalog_entry_t("101.3.1.6", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, percOr65kDiv10_GetLabel, 0, 10, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*77*/  /* Absorption voltage: 101.3.1.7 */ new paramscatalog_entry_t("101.3.1.7", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*78*/  /* Max absorption: 101.3.1.8 */ new paramscatalog_entry_t("101.3.1.8", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "h", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*79*/  /* Min absorption: 101.3.1.9 */ new paramscatalog_entry_t("101.3.1.9", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, PWD_TimeM_GetLabel, 0, 1, "min", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*80*/  /* Return_amps: 101.3.1.10 */ new paramscatalog_entry_t("101.3.1.10", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*81*/  /* Return_amps delay: 101.3.1.11 */ new paramscatalog_entry_t("101.3.1.11", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*82*/  /* Float voltage: 101.3.1.12 */ new paramscatalog_entry_t("101.3.1.12", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*83*/  /* Force bulk charge: 101.3.1.13 */ new paramscatalog_entry_t("101.3.1.13", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*84*/  /* Return to Bulk voltage: 101.3.1.14 */ new paramscatalog_entry_t("101.3.1.14", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*85*/  /* Return to Bulk time delay: 101.3.1.15 */ new paramscatalog_entry_t("101.3.1.15", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),

            /*86*/  /* Unused: 101.3.1.16 */ new paramscatalog_entry_t("101.3.1.16", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*87*/  /* Switch-off voltage without AC: 101.3.1.23 */ new paramscatalog_entry_t("101.3.1.23", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*88*/  /* Battery Inhibit Persistent Configuration "101.3.2.3" */ new paramscatalog_entry_t("101.3.2.3", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, PWD_EnabledDisabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*89*/  /* Battery number of cells: 101.1.1.9 */ new paramscatalog_entry_t("101.1.1.9", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*90*/  /* Temp comp coefficient: 101.3.1.24 */ new paramscatalog_entry_t("101.3.1.24", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 10, "mV/c°C", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*91*/  /* Battery chemistry conf: 101.3.1.17 */ new paramscatalog_entry_t("101.3.1.17", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, PWD_40091_BatteryType_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*92*/  /* Lifetest enabled: 101.3.1.18 */ new paramscatalog_entry_t("101.3.1.18", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*93*/  /* Battery overtemp alarm thresh: 101.3.1.19  */ new paramscatalog_entry_t("101.3.1.19", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*94*/  /* Battery undertemp alarm thresh: 101.3.1.20 */ new paramscatalog_entry_t("101.3.1.20", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*95*/  /* Power supply functionality configuration: 101.3.2.6 */ new paramscatalog_entry_t("101.3.2.6", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*96*/  /* Nominal V output configuration: 101.3.2.7 */ new paramscatalog_entry_t("101.3.2.7", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "V", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*97*/  /* battery low threshold: 101.3.1.21 */ new paramscatalog_entry_t("101.3.1.21", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*98*/  /* SOC/SOH test period: 101.5.1.10 */ new paramscatalog_entry_t("101.5.1.10", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, hoursOrDisabled_GetLabel, 0, 1, "h", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /*99*/  /* Manual SOC/SOH test request: 101.5.1.11 */ new paramscatalog_entry_t("101.5.1.11", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 100 SOC/SOH test possible: 101.1.1.16 */ new paramscatalog_entry_t("101.1.1.16", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, PWD_NoYes_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 101 Nominal batt internal resistance: 101.5.1.1 */ new paramscatalog_entry_t("101.5.1.1", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, mohmOrZero_GetLabel, 0, 10, "mohm", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 102 Nominal batt cables resistance: 101.5.1.2 */ new paramscatalog_entry_t("101.5.1.2", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, mohmOrZero_GetLabel, 0, 10, "mohm", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 103 Firmware ID: 101.1.2.6 */ new paramscatalog_entry_t("101.1.2.6", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 104 Charger return timeout: 101.3.2.4  */ new paramscatalog_entry_t("101.3.2.4", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 105 Battery capacity C20: 101.5.1.3 */ new paramscatalog_entry_t("101.5.1.3", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, AhOrZero_GetLabel, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 106 Battery capacity C10: 101.5.1.4 */ new paramscatalog_entry_t("101.5.1.4", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, AhOrZero_GetLabel, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 107 PC PWROnOff-Delay: 101.3.4.1 */ new paramscatalog_entry_t("101.3.4.1", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_LOAD, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 108 Battery capacity C5: 101.5.1.5 */ new paramscatalog_entry_t("101.5.1.5", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, AhOrZero_GetLabel, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 109 Battery capacity C2: 101.5.1.6 */ new paramscatalog_entry_t("101.5.1.6", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, AhOrZero_GetLabel, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 110 no scat defined for this one, label = empty */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 111 Device switch-off Delay: 101.3.2.15 */ new paramscatalog_entry_t("101.3.2.15", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 112 Battery capacity C1: 101.5.1.7 */ new paramscatalog_entry_t("101.5.1.7", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, AhOrZero_GetLabel, 0, 10, "Ah", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 113 Low SOC alarm ctrl threshold: 101.5.1.8 */ new paramscatalog_entry_t("101.5.1.8", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, percOr65kDiv10_GetLabel, 0, 10, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 114 Save to flash: 101.3.2.5 */ new paramscatalog_entry_t("101.3.2.5", par_funct_type_e.PAR_FUNCT_PWD_NOFUNCT, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_SHADOW, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 115 Battery internal resistance: 101.1.1.17 */ new paramscatalog_entry_t("101.1.1.17", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, mohmOrZero_GetLabel, 0, 10, "mohm", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 116 Battery S_O_H: 101.1.1.18 */ new paramscatalog_entry_t("101.1.1.18", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, percOr65kDiv1_GetLabel, 0, 1, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 117 Ongoing battery test: 101.1.1.20 */ new paramscatalog_entry_t("101.1.1.20", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_BATTERY, PWD_HR40117_CurrBattTest_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 118 AC voltage alarm persistency: 101.3.3.6 */ new paramscatalog_entry_t("101.3.3.6", par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 0, 1, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 119 Battery brand: 101.5.1.16 */ new paramscatalog_entry_t("101.5.1.16", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, PWD_BatteryBrand_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 120 Zero SOC ref voltage: 101.5.1.12 */ new paramscatalog_entry_t("101.5.1.12", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, null, 0, 1000, "V/cell", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 121 AC highest V: 101.2.3.4 */ new paramscatalog_entry_t("101.2.3.4", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_INPUT, null, 0, 1, "VAC", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 122 AC lowest V: 101.2.3.5 */ new paramscatalog_entry_t("101.2.3.5", par_funct_type_e.PAR_FUNCT_PWD_HISTORY, par_area_e.PAR_AREA_INPUT, null, 0, 1, "VAC", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 123 Purification timeout: 101.5.1.14 */ new paramscatalog_entry_t("101.5.1.14", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, PWD_TimeM_GetLabel, 0, 1, "min", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 124 SOC at end of purification: 101.5.1.15 */ new paramscatalog_entry_t("101.5.1.15", par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION, par_area_e.PAR_AREA_BATTERY, percOr65kDiv10_GetLabel, 0, 10, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 125 ECU baudrate: 3.6.2 */ new paramscatalog_entry_t("3.6.2", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_MODBUS, PWD_40002_BaudRate_GetLabel, 0, 1, "bps", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 126 ECU parity: 3.6.3 */ new paramscatalog_entry_t("3.6.3", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_MODBUS, PWD_40003_Parity_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 127 ECU modbus address: 3.6.1 */ new paramscatalog_entry_t("3.6.1", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_MODBUS, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 128 Modbus sniff mode */ new paramscatalog_entry_t("?34", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_MODBUS, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 129 Backlight intensity */ new paramscatalog_entry_t("?9", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "%", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 130 Backlight time */ new paramscatalog_entry_t("?10", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 131 Keyboard light enable */ new paramscatalog_entry_t("?11", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 132 Beep enable */ new paramscatalog_entry_t("?12", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 133 Language */ new paramscatalog_entry_t("?13", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, ECU_Language_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 134 Monitoring type */ new paramscatalog_entry_t("?14", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 135 Unused */ new paramscatalog_entry_t("?15", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_SECURITY, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 136 HTTP user */ new paramscatalog_entry_t("?16", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 137 HTTP password */ new paramscatalog_entry_t("?17", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 138 DHCP enable */ new paramscatalog_entry_t("?18", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_StaticDynamic_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 139 IP address */ new paramscatalog_entry_t("?19", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_EthIP_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 140 Subnet mask */ new paramscatalog_entry_t("?20", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_EthSM_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 141 Gateway address */ new paramscatalog_entry_t("?21", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_EthGW_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 142 VLAN on */ new paramscatalog_entry_t("?22", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 143 VLAN ID */ new paramscatalog_entry_t("?23", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 144 HTTP visible */ new paramscatalog_entry_t("?24", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 145 HTTP port */ new paramscatalog_entry_t("?25", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 146 SNMP enable */ new paramscatalog_entry_t("?26", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 147 SNMP sysname */ new paramscatalog_entry_t("?27", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 148 SNMP sysdescr */ new paramscatalog_entry_t("?28", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 149 SNMP sysloc */ new paramscatalog_entry_t("?29", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 150 SNMP syscontact */ new paramscatalog_entry_t("?30", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 151 SNMP read-only community */ new paramscatalog_entry_t("?31", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 152 SNMP read-write community */ new paramscatalog_entry_t("?32", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 153 MQTT enable */ new paramscatalog_entry_t("?33", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 154 Date year */ new paramscatalog_entry_t("?35", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 155 Date month */ new paramscatalog_entry_t("?36", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 156 Date day */ new paramscatalog_entry_t("?37", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 157 Date hour */ new paramscatalog_entry_t("?38", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 158 Date minute */ new paramscatalog_entry_t("?39", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 159 Date second */ new paramscatalog_entry_t("?40", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 160 Input 1 alarm */ new paramscatalog_entry_t("?41", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, ECU_InputAlarm_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 161 Input 2 alarm */ new paramscatalog_entry_t("?42", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, ECU_InputAlarm_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 162 Input alarm description */ new paramscatalog_entry_t("?43", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 163 Output relay behavior: 101.3.9.1 */ new paramscatalog_entry_t("101.3.9.1", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_OUTPUT, ECU_RelayBehavior_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 164 High temperature alarm */ new paramscatalog_entry_t("?45", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 273, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 165 Low temperature alarm */ new paramscatalog_entry_t("?46", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 273, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 166 Temperature alarm description */ new paramscatalog_entry_t("?47", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 167 Shunt high current alarm */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 0, 1000, "A", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 168 Shunt alarm description */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 169 Buzzer beep once: 101.3.9.2 */ new paramscatalog_entry_t("101.3.9.2", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_OUTPUT, null, 0, 100, "s", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 170 Buzzer notification behavior: 101.3.9.3 */ new paramscatalog_entry_t("101.3.9.3", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_OUTPUT, ECU_BuzzerNotification_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 171 Buzzer notification type: 101.3.9.4 */ new paramscatalog_entry_t("101.3.9.4", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_OUTPUT, ECU_BuzzerNotifType_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 172 SNMP traps enable */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 173 SNMP traps receiver address */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_ECU_NETWORKING, PWD_TrapDestIP_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 174 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 175 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 176 Datalog period */ new paramscatalog_entry_t("?47", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 177 Datalog format */ new paramscatalog_entry_t("?48", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 178 Temperature units: 101.3.2.18 */ new paramscatalog_entry_t("101.3.2.18", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 179 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 180 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 181 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 182 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 183 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 184 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 185 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 186 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 187 Shunt type */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION, par_area_e.PAR_AREA_INPUT, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_EVENT_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 188 Analog input 1 */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 189 Analog input 2 */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, null, 0, 1000, "V", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 190 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 191 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 192 Shunt measured current: 101.1.3.3 */ new paramscatalog_entry_t("101.1.3.3", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, null, 0, 1000, "A", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 193 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 194 Display alarms: 101.4.2.3 */ new paramscatalog_entry_t("101.4.2.3", par_funct_type_e.PAR_FUNCT_PWD_ALARM, par_area_e.PAR_AREA_DEVICE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_ALARM_M, par_log_type_bm.PAR_LOG_TYPE_EVENT),
            /* 195 External probe temperature: 101.1.3.4 */ new paramscatalog_entry_t("101.1.3.4", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, TempOrZero_GetLabel, 273, 1, "°C", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 196 Output relay state: 101.1.5.1 */ new paramscatalog_entry_t("101.1.5.1", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_OUTPUT, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 197 Digital input 1 state: 101.1.3.5 */ new paramscatalog_entry_t("101.1.3.5", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, PWD_LowHighM_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 198 Digital input 2 state: 101.1.3.6 */ new paramscatalog_entry_t("101.1.3.6", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_INPUT, PWD_LowHighM_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 199 Buzzer warning state */ new paramscatalog_entry_t("???", par_funct_type_e.PAR_FUNCT_PWD_MONITORING, par_area_e.PAR_AREA_OUTPUT, PWD_DisabledEnabled_GetLabel, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_DATA, par_log_type_bm.PAR_LOG_TYPE_DATA),
            /* 200 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 201 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 202 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),
            /* 203 unused */ new paramscatalog_entry_t("", par_funct_type_e.PAR_FUNCT_NONE, par_area_e.PAR_AREA_NONE, null, 0, 1, "", mqtt_category_bm.MQTT_CATEGORY_NONE, par_log_type_bm.PAR_LOG_TYPE_NONE),

        // NOTE some device parameters do not have scat, since only acquired as datalog, so they have empty describer 
        };

        #endregion // Device List
        #region country-independent strings

        /// <summary>
        /// Formats an IPv4 register through UiGraphics.IpLeToString, which writes its text into
        /// label by reference. label starts as "", so the result stays empty if that call writes
        /// nothing. In an unchecked context the cast to UInt32 keeps all 32 bits, so an address
        /// stored as a negative Int32 still formats. Row 139 uses this function directly; the
        /// subnet, gateway and trap address labels delegate to it.
        /// </summary>
        public static string PWD_EthIP_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            string label = "";
            UiGraphics.IpLeToString((UInt32)Par_Value, ref label);
            return label;
        }

        /// <summary>
        /// Only the four exact rates 4800, 9600, 19200 and 38400 get text, and that text is built
        /// here with its unit, so it does not depend on lang. Any other value, including 0, a near
        /// value such as 9601, or 115200, gives the LANG_Invalid string. The device and ECU
        /// baud-rate rows, 1 and 125, share this function.
        /// </summary>
        private static string PWD_40002_BaudRate_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 4800)
                return "4800 bps";
            else if (Par_Value == 9600)
                return "9600 bps";
            else if (Par_Value == 19200)
                return "19200 bps";
            else if (Par_Value == 38400)
                return "38400 bps";
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// Maps 0 to 3, by position, to LANG_NONE, LANG_EVEN, LANG_ODD and LANG_ODD_SPECIAL. A
        /// value of 4 or more returns LANG_ERROR. Rows 2 and 126 use this function.
        /// </summary>
        private static string PWD_40003_Parity_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // The lookup array is rebuilt on every call. Its position order is the register
            // encoding, so reordering it changes which text a given value shows.
            Language.language_strings_t[] parityoptions = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_NONE,
                Language.language_strings_t.LANG_EVEN,
                Language.language_strings_t.LANG_ODD,
                Language.language_strings_t.LANG_ODD_SPECIAL
            };
            if (Par_Value >= parityoptions.Length)
                return lang[(Int32)Language.language_strings_t.LANG_ERROR];
            return lang[(Int32)parityoptions[Par_Value]];
        }

        /// <summary>
        /// Labels the ongoing battery test register (row 117): 0 gives LANG_NONE, 1 the CEF entry,
        /// 2 the CCF entry, and 3 or more LANG_ERROR.
        /// </summary>
        private static string PWD_HR40117_CurrBattTest_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] values = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_NONE,
                Language.language_strings_t.LANG_SOCSOH_TEST_RUNNNING_CEF,
                Language.language_strings_t.LANG_SOCSOH_TEST_RUNNNING_CCF
            };
            if (Par_Value >= values.Length)
                return lang[(Int32)Language.language_strings_t.LANG_ERROR];
            return lang[(Int32)values[Par_Value]];
        }

        /// <summary>
        /// Relies on the two generic brand strings being adjacent in language_strings_t. 0 gives
        /// LANG_GEN1, 1 gives the entry right after it, and 2 or more all collapse to LANG_CUST.
        /// Used by row 119.
        /// </summary>
        private static string PWD_BatteryBrand_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value >= 2)
                return lang[(Int32)Language.language_strings_t.LANG_CUST];
            return lang[(Int32)Language.language_strings_t.LANG_GEN1 + Par_Value];
        }

        /// <summary>
        /// Used by row 100: 0 gives No, 1 gives Yes, and any other value gives LANG_Invalid.
        /// </summary>
        private static string PWD_NoYes_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_No];
            else if (Par_Value == 1)
                return lang[(Int32)Language.language_strings_t.LANG_Yes];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// The boolean label used by the most catalog rows. 0 gives Disabled, 1 gives Enabled, and
        /// every other value gives LANG_Invalid, so a register holding 2 shows Invalid rather than
        /// Enabled.
        /// </summary>
        private static string PWD_DisabledEnabled_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_Disabled];
            else if (Par_Value == 1)
                return lang[(Int32)Language.language_strings_t.LANG_Enabled];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// Inverted polarity: 1 gives Disabled and 0 gives Enabled. Row 88, the backup inhibit
        /// configuration, uses it. Swapping in PWD_DisabledEnabled_GetLabel would flip the
        /// displayed state. PWD_IsDCUPSEnabled also treats register 40088 equal to 0 as enabled.
        /// </summary>
        private static string PWD_EnabledDisabled_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 1)
                return lang[(Int32)Language.language_strings_t.LANG_Disabled];
            else if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_Enabled];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// Reads only bit 0, so higher bits are ignored: 3 shows Enabled, 2 shows Disabled, and no
        /// value produces Invalid. Row 26, the configuration mode register, uses it, which matches
        /// the bit 0 test in PWD_IsConfigurationEnabled.
        /// </summary>
        private static string PWD_DisabledEnabledBit0_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if ((Par_Value & 1) == 0)
                return lang[(Int32)Language.language_strings_t.LANG_Disabled];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Enabled];
        }

        /// <summary>
        /// Same inverted polarity as PWD_EnabledDisabled_GetLabel (1 Disabled, 0 Enabled), with 2
        /// mapped to LANG_Error. Values of 3 and above give Invalid. Used by row 40.
        /// </summary>
        private static string PWD_DisabledEnabledError_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 1)
                return lang[(Int32)Language.language_strings_t.LANG_Disabled];
            else if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_Enabled];
            else if (Par_Value == 2)
                return lang[(Int32)Language.language_strings_t.LANG_Error];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// Charge stage of row 4, by position: 0 is LANG_DISASSEMBLED and 5 is
        /// LANG_PRECHARGE_Short. Values of 6 and up return the literal "--" rather than a localized
        /// error string.
        /// </summary>
        private static string PWD_HR40005_ChargeState_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] chargeStates = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_DISASSEMBLED,
                Language.language_strings_t.LANG_CCM_Short,
                Language.language_strings_t.LANG_CVM_Short,
                Language.language_strings_t.LANG_FLOAT_Short,
                Language.language_strings_t.LANG_PRETEST_Short,
                Language.language_strings_t.LANG_PRECHARGE_Short,
            };
            if (Par_Value >= chargeStates.Length)
                return "--";
            return lang[(Int32)chargeStates[Par_Value]];
        }

        /// <summary>
        /// DC UPS state of row 5: 0 LANG_Idle, 1 LANG_NoField, 2 LANG_NoAlarms, 3 LANG_Withalarms.
        /// Values of 4 and above give "--".
        /// </summary>
        private static string PWD_HR40006_StateDcups_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] stateDCUPS = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_Idle,
                Language.language_strings_t.LANG_NoField,
                Language.language_strings_t.LANG_NoAlarms,
                Language.language_strings_t.LANG_Withalarms
            };
            if (Par_Value >= stateDCUPS.Length)
                return "--";
            return lang[(Int32)stateDCUPS[Par_Value]];
        }

        /// <summary>
        /// Label of row 67. The raw register value is taken as the product code.
        /// </summary>
        public static string PWD_HR40067_ProductName_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // nominalVout is fixed at 0, which matches none of 12, 24 or 48. On this path codes 7
            // and 9 therefore always show the generic CBI480W or CB480W text; ParamGetProductName2
            // reads the voltage register to refine them.
            return ParamGetProductName(Par_Value, 0);
        }

        /// <summary>
        /// Resolves a product code to display text. Most codes map to a fixed devTypeText constant,
        /// and codes 7 and 9 also look at nominalVout. Code 65533 and every unknown code return
        /// lang entries instead, so those are the only results that change with the language.
        /// </summary>
        public static string ParamGetProductName(int deviceType, Int32 nominalVout)
        {
            switch (deviceType)
            {
                case POWERDEVICE_CBI480W:
                    // nominalVout is compared with 12 and 24, written as the constants
                    // POWERDEVICE_CB1235A and POWERDEVICE_CBI1235A_110 because those are their
                    // values, and with the literal 48. Example: code 7 with 24 returns "CBI2420A",
                    // and with 36 returns "CBI480W".
                    switch (nominalVout)
                    {
                        case POWERDEVICE_CB1235A: return Params.devTypeTextCBI1235A;
                        case POWERDEVICE_CBI1235A_110: return Params.devTypeTextCBI2420A;
                        case 48: return Params.devTypeTextCBI4810A;
                        default: return Params.devTypeTextCBI480W;
                    }
                case POWERDEVICE_CB480WAUX:
                    // The same voltage split for code 9: 12 gives "CB1235A", 24 "CB2420A", 48
                    // "CB4810A", and anything else "CB480W".
                    switch (nominalVout)
                    {
                        case POWERDEVICE_CB1235A: return Params.devTypeTextCB1235A;
                        case POWERDEVICE_CBI1235A_110: return Params.devTypeTextCB2420A;
                        case 48: return Params.devTypeTextCB4810A;
                        default: return Params.devTypeTextCB480W;
                    }
                // Fixed mappings. Defined codes missing from this list, such as 5, 24 to 31 and 35
                // to 39, reach the default.
                case POWERDEVICE_CBI1235A: return Params.devTypeTextCBI1235A;
                case POWERDEVICE_CBI2420A: return Params.devTypeTextCBI2420A;
                case POWERDEVICE_CBI2430A: return Params.devTypeTextCBI2430A;
                case POWERDEVICE_CBI4810A: return Params.devTypeTextCBI4810A;
                case POWERDEVICE_CB1235A: return Params.devTypeTextCB1235A;
                case POWERDEVICE_CB2420A: return Params.devTypeTextCB2420A;
                case POWERDEVICE_CB2430A: return Params.devTypeTextCB2430A;
                case POWERDEVICE_CB4810A: return Params.devTypeTextCB4810A;
                case POWERDEVICE_CBI2801224A: return Params.devTypeTextCBI2801224A;
                case POWERDEVICE_CB122410A: return Params.devTypeTextCB122410A;
                case POWERDEVICE_CB122410AJ: return Params.devTypeTextCB122410AJ;
                case POWERDEVICE_DPY351: return Params.devTypeTextDPY351;
                case POWERDEVICE_CBI6012A: return Params.devTypeTextCBI6012A;
                case POWERDEVICE_CBI6024A: return Params.devTypeTextCBI6024A;
                case POWERDEVICE_CBI6048A: return Params.devTypeTextCBI6048A;
                case POWERDEVICE_CBI60012A: return Params.devTypeTextCBI60012A;
                case POWERDEVICE_CBI60024A: return Params.devTypeTextCBI60024A;
                case POWERDEVICE_CBI60048A: return Params.devTypeTextCBI60048A;
                case POWERDEVICE_CBI100024A: return Params.devTypeTextCBI100024A;
                case POWERDEVICE_CBI100048A: return Params.devTypeTextCBI100048A;
                case POWERDEVICE_CBI100024B: return Params.devTypeTextCBI100024B;
                case POWERDEVICE_CBI100048B: return Params.devTypeTextCBI100048B;
                // 65533 is DEVLIST_DISCONNECTED_DEVICE_TYPE. Its text is lang entry 34, indexed
                // with the value of POWERDEVICE_CBI60048A.
                case DEVLIST_DISCONNECTED_DEVICE_TYPE: return lang[POWERDEVICE_CBI60048A];
                // Every other code returns lang entry 35, using the value of POWERDEVICE_BAT12Wh
                // as the index.
                default: return lang[POWERDEVICE_BAT12Wh];
            }
        }
        /// <summary>
        /// Reads the product code from the device's holding registers, then defers to
        /// ParamGetProductName. Example: product 7 with a voltage register of 48 gives "CBI4810A".
        /// </summary>
        public static string ParamGetProductName2(device_entry_t pDev)
        {
            UInt16 devType = PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev);
            UInt16 nominalVout = 0;
            // Only codes 7 and 9 read the voltage register. For every other code nominalVout stays
            // 0 and ParamGetProductName ignores it.
            if (devType == POWERDEVICE_CBI480W || devType == POWERDEVICE_CB480WAUX)
                nominalVout = PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev);
            return ParamGetProductName(devType, nominalVout);
        }

        /// <summary>
        /// Names returned by ParamGetProductName. Being const, they are the same in every language.
        /// </summary>
        public const string devTypeTextDPY351 = "DPY351";
        public const string devTypeTextCBI6012A = "CBI6012A";
        public const string devTypeTextCBI6024A = "CBI6024A";
        public const string devTypeTextCBI6048A = "CBI6048A";
        public const string devTypeTextCBI60012A = "CBI60012A";
        public const string devTypeTextCBI60024A = "CBI60024A";
        public const string devTypeTextCBI60048A = "CBI60048A";
        public const string devTypeTextCBI100024A = "CBI100024A";
        public const string devTypeTextCBI100048A = "CBI100048A";
        public const string devTypeTextCBI100024B = "CBI100024B";
        public const string devTypeTextCBI100048B = "CBI100048B";
        public const string devTypeTextCBI1235A = "CBI1235A";
        public const string devTypeTextCBI2420A = "CBI2420A";
        public const string devTypeTextCBI2430A = "CBI2430A";
        public const string devTypeTextCBI4810A = "CBI4810A";
        public const string devTypeTextCBI480W = "CBI480W";
        public const string devTypeTextCB1235A = "CB1235A";
        public const string devTypeTextCB2420A = "CB2420A";
        public const string devTypeTextCB2430A = "CB2430A";
        public const string devTypeTextCB4810A = "CB4810A";
        public const string devTypeTextCB480W = "CB480W";
        public const string devTypeTextCBI2801224A = "CBI2801224A";
        public const string devTypeTextCB122410A = "CB122410A";
        public const string devTypeTextCB122410AJ = "CB122410AJ";
        public const string devTypeTextCBIgeneric = "Generic device";
        
        /// <summary>
        /// Adapter from the catalog label signature to PropTable.PWD_40091_BatteryType_GetLabel,
        /// which takes the value as UInt32 plus a ref string. Row 91 uses it directly, and row 23
        /// reaches it through PWD_40024_BatteryType_GetLabel.
        /// </summary>
        static string PWD_40091_BatteryType_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            string textOut = null;
            // textOut starts as null and its final value is discarded; only the return value is
            // passed on.
            return PropTable.PWD_40091_BatteryType_GetLabel(dev, (UInt32)Par_Value, ref textOut);
        }

        /// <summary>
        /// Capacity label for rows 105, 106, 108, 109 and 112. Any nonzero value is formatted with
        /// row 105 (C20 capacity, divider 10, unit Ah) as the template.
        /// UiGraphics.TabulatedNumDecDigits supplies the decimal digits, and 16, the value of
        /// POWERDEVICE_CBI6024A, is ORed into that byte.
        /// </summary>
        public static string AhOrZero_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // A capacity of 0 shows as "--" rather than as a number.
            if (Par_Value == 0)
                return "--";
            string label = "";
            // The cast to UInt16 keeps only the low 16 bits, so Par_Value 70000 would be formatted
            // as 4464.
            UiGraphics.RawValToText(ref label, ParametersSuperCatalogTable[(Int32)par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C20], (UInt16)Par_Value, (byte)(UiGraphics.TabulatedNumDecDigits(par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C20) | POWERDEVICE_CBI6024A));
            return label;
        }

        /// <summary>
        /// Used by the low and high AC threshold rows, 36 and 37, with row 36 as the template for
        /// both. There is no "--" case, so 0 is formatted as a number.
        /// </summary>
        public static string VacAnd32767_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            string label = "";
            // Bit 15 is cleared before formatting, so only bits 0 to 14 carry the voltage: 0x80DC
            // (32988) formats as 220, the same as 0x00DC.
            UiGraphics.RawValToText(ref label, ParametersSuperCatalogTable[(Int32)par_supercatalog_indexes_e.SCAT_LOW_AC_V_ALARM_THRESH], (UInt16)(Par_Value & 32767), (byte)(UiGraphics.TabulatedNumDecDigits(par_supercatalog_indexes_e.SCAT_LOW_AC_V_ALARM_THRESH) | POWERDEVICE_CBI6024A));
            return label;
        }

        /// <summary>
        /// Milliohm label for rows 14, 27, 101, 102 and 115. Other values are formatted with row
        /// 101 (divider 10, unit mohm) as the template.
        /// </summary>
        public static string mohmOrZero_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // 0 and 0xFFFF (65535) both mean there is no reading.
            if (Par_Value == 0 || Par_Value == 0xffff)
                return "--";
            string label = "";
            UiGraphics.RawValToText(ref label, ParametersSuperCatalogTable[(Int32)par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_INTERNAL_RES], (UInt16)Par_Value, (byte)(UiGraphics.TabulatedNumDecDigits(par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_INTERNAL_RES) | POWERDEVICE_CBI6024A));
            return label;
        }

        /// <summary>
        /// Percent label with divider 1, used by rows 18, 20 and 116, with row 116 as the template.
        /// </summary>
        public static string percOr65kDiv1_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // Only 65535 is the no-reading marker here. A value of 0 is valid and is formatted
            // normally.
            if (Par_Value == 0xffff)
                return "--";
            string label = "";
            UiGraphics.RawValToText(ref label, ParametersSuperCatalogTable[(Int32)par_supercatalog_indexes_e.SCAT_BATT_S_O_H_MANUAL], (UInt16)Par_Value, (byte)(UiGraphics.TabulatedNumDecDigits(par_supercatalog_indexes_e.SCAT_BATT_S_O_H_MANUAL) | POWERDEVICE_CBI6024A));
            return label;
        }

        /// <summary>
        /// Percent label with divider 10 for rows 22, 61, 64, 76, 113 and 124. 65535 shows "--";
        /// everything else is formatted with row 22 as the template.
        /// </summary>
        public static string percOr65kDiv10_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0xffff)
                return "--";
            string label = "";
            UiGraphics.RawValToText(ref label, ParametersSuperCatalogTable[(Int32)par_supercatalog_indexes_e.SCAT_BATT_S_O_C], (UInt16)Par_Value, (byte)(UiGraphics.TabulatedNumDecDigits(par_supercatalog_indexes_e.SCAT_BATT_S_O_C) | POWERDEVICE_CBI6024A));
            return label;
        }

        /// <summary>
        /// Temperature label for rows 25, 28 and 195. A raw value of 0 shows "--".
        /// </summary>
        public static string TempOrZero_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0)
                return "--";
            string label = "";
            // label is overwritten with the return value of PropTable.Temp_GetLabel, so whatever
            // that call writes through the ref argument is replaced.
            label = PropTable.Temp_GetLabel(dev, (UInt32)Par_Value, ref label);
            return label;
        }


        /// <summary>
        /// Two inputs packed into bits 0 and 1 of row 30's register. A clear bit prints C and a set
        /// bit prints O. Higher bits are ignored, and the text is not localized.
        /// </summary>
        public static string DigitalInputs_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // Examples: 0 gives "J5=C, J6=C", 2 gives "J5=C, J6=O", and 3 gives "J5=O, J6=O".
            return "J5=" + (((Par_Value & 0x01) == 0) ? "C" : "O")
                 + ", J6=" + (((Par_Value & 0x02) == 0) ? "C" : "O");
        }

        /// <summary>
        /// Test period label for row 98. 0 shows the localized Disabled text; any other number of
        /// hours is formatted with row 98 as the template.
        /// </summary>
        public static string hoursOrDisabled_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_Disabled];
            string label = "";
            UiGraphics.RawValToText(ref label, ParametersSuperCatalogTable[(Int32)par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_PERIOD], (UInt16)Par_Value, (byte)(UiGraphics.TabulatedNumDecDigits(par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_PERIOD) | POWERDEVICE_CBI6024A));
            return label;
        }

        /// <summary>
        /// Splits a 16-bit firmware word into two fields: bits 6 to 15 go after S and bits 0 to 5
        /// after R. Bits above 15 are masked off. Used by row 9.
        /// </summary>
        public static string PWD_SoftwareName_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // Example: 261 (0x0105) gives (256 >> 6) = 4 and 261 & 63 = 5, so the result is
            // "S4R5".
            string label = "S" + (((UInt32)Par_Value & 0xFFC0) >> 6).ToString()
                + "R" + (((UInt32)Par_Value & 0x003F)).ToString();
            return label;
        }

        /// <summary>
        /// Ignores Par_Value and rebuilds the 32-bit serial from both registers as high word times
        /// 65536 plus low word. Rows 11 and 12 both use it, so each half shows the whole number.
        /// </summary>
        public static string PWD_SerialNumber_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // A null device returns the empty string before any register is read.
            if (dev == null)
                return "";
            UInt32 serNum = PwdHoldingRegs_defs.PWD_HR40013_SerialNumberHigh(dev);
            serNum *= 65536;
            serNum += PwdHoldingRegs_defs.PWD_HR40012_SerialNumberLow(dev);
            // X8 prints at least eight upper-case hex digits, padded with zeros: high 0x0012 and
            // low 0x3456 give "00123456".
            return serNum.ToString("X8");
        }

        /// <summary>
        /// Remaining-time label for row 21, in minutes. Days, hours and minutes are appended only
        /// when nonzero, each followed by a space, so the text ends with a blank. Example: 1565
        /// gives "1d 2h 5m ", and 1440 gives "1d ".
        /// </summary>
        public static string RemainingRuntime_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // 0 and 65535 both show "--", so a true remaining time of zero is never printed as a
            // number.
            if (Par_Value == 0 || Par_Value == 0xffff)
                return "--";

            string label = "";
            Int32 par = Par_Value / 1440;  // minutes per day
            if (par != 0)
                label += par.ToString() + "d ";
            // Hours come from what is left after whole days: with 1565, (1565 % 1440) / 60 = 125 /
            // 60 = 2.
            par = (Par_Value % 1440) / 60;
            if (par != 0)
                label += par.ToString() + "h ";
            // (Par_Value % 1440) % 60 equals Par_Value % 60; with 1565 it is 5.
            par = (Par_Value % 1440) % 60;
            if (par != 0)
                label += par.ToString() + "m ";
            return label;
        }

        /// <summary>
        /// Minute-count label for rows 51, 75, 79 and 123. Above 64800 minutes (45 * 1440) the text
        /// is the fixed "&gt;45 days". Exactly 64800 still formats, as "45d 0h 00m". Other
        /// examples: 1565 gives "1d 2h 05m", 90 gives "1h 30m", and 45 gives "45 min".
        /// </summary>
        public static string PWD_TimeM_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            string label;
            // The 45-day cap keeps d at most 45, so for non-negative input the byte casts below
            // lose nothing.
            if (Par_Value > 64800)  // more than 45 days
            {
                label = ">45 days";
            }
            else
            {
                byte d = (byte)(Par_Value / 1440);  // minutes per day
                byte h = (byte)((Par_Value % 1440) / 60);
                byte m = (byte)((Par_Value % 1440) % 60);
                label = "";

                if (d != 0)
                    label += d.ToString() + "d ";
                // When days or hours are present, hours are always written, even when 0, and
                // minutes are padded to two digits: 1445 gives "1d 0h 05m". Without them the unit
                // is spelled " min".
                if (d != 0 || h != 0)
                    label += h.ToString() + "h " + m.ToString().PadLeft(2, '0') + "m";
                else
                    label += m.ToString() + " min";
            }
            return label;
        }

        /// <summary>
        /// Device type label for row 68: 0 gives LANG_Primary, 1 gives LANG_Backup, and anything
        /// else "--".
        /// </summary>
        private static string PWD_HR40068_DeviceType_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] devType = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_Primary,
                Language.language_strings_t.LANG_Backup
            };
            if (Par_Value >= devType.Length)
                return "--";
            return lang[(Int32)devType[Par_Value]];
        }

        /// <summary>
        /// The reverse order of PWD_HR40068_DeviceType_GetLabel: 0 gives LANG_Backup and 1 gives
        /// LANG_Primary. Other values give "--".
        /// </summary>
        private static string PWD_HR40088_BackupInhibit_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] ints = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_Backup,
                Language.language_strings_t.LANG_Primary
            };
            if (Par_Value >= ints.Length)
                return "--";
            return lang[(Int32)ints[Par_Value]];
        }

        /// <summary>
        /// Inverted: 0 shows the HIGH text and 1 the LOW text. Used by digital input rows 197 and
        /// 198; other values give Invalid.
        /// </summary>
        private static string PWD_LowHighM_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_HIGH_short];
            else if (Par_Value == 1)
                return lang[(Int32)Language.language_strings_t.LANG_LOW_short];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// DHCP label for row 138: 0 gives LANG_Static, 1 gives LANG_Dynamic, and other values give
        /// Invalid.
        /// </summary>
        private static string PWD_StaticDynamic_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            if (Par_Value == 0)
                return lang[(Int32)Language.language_strings_t.LANG_Static];
            else if (Par_Value == 1)
                return lang[(Int32)Language.language_strings_t.LANG_Dynamic];
            else
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// Language label for row 133. Values of 2 or more give Invalid in the current language.
        /// </summary>
        private static string ECU_Language_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            // For 0 and 1 the result is entry 1 of langs[Par_Value], read from that language's own
            // table rather than from lang.
            if (Par_Value < 2)
                return langs[Par_Value][1];
            return lang[(Int32)Language.language_strings_t.LANG_Invalid];
        }

        /// <summary>
        /// Input alarm label for rows 160 and 161: 0 to 2 by position, 3 and above Invalid.
        /// </summary>
        private static string ECU_InputAlarm_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] inputAlarms = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_InputAlarm_0,
                Language.language_strings_t.LANG_InputAlarm_1,
                Language.language_strings_t.LANG_InputAlarm_2
            };
            if (Par_Value >= inputAlarms.Length)
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
            return lang[(Int32)inputAlarms[Par_Value]];
        }

        /// <summary>
        /// Relay behavior label for row 163: seven options, 0 to 6. 7 and above give Invalid.
        /// </summary>
        private static string ECU_RelayBehavior_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            Language.language_strings_t[] relayBehaviors = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_RelayBehavior_0,
                Language.language_strings_t.LANG_RelayBehavior_1,
                Language.language_strings_t.LANG_RelayBehavior_2,
                Language.language_strings_t.LANG_RelayBehavior_3,
                Language.language_strings_t.LANG_RelayBehavior_4,
                Language.language_strings_t.LANG_RelayBehavior_5,
                Language.language_strings_t.LANG_RelayBehavior_6
            };
            if (Par_Value >= relayBehaviors.Length)
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
            return lang[(Int32)relayBehaviors[Par_Value]];
        }

        /// <summary>
        /// Buzzer notification behavior label for row 170: seven options, 0 to 6. 7 and above give
        /// Invalid.
        /// </summary>
        private static string ECU_BuzzerNotification_GetLabel(device_entry_t pDev, Int32 Par_Value)
        {
            Language.language_strings_t[] notifications = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_BuzzerNotification_0,
                Language.language_strings_t.LANG_BuzzerNotification_1,
                Language.language_strings_t.LANG_BuzzerNotification_2,
                Language.language_strings_t.LANG_BuzzerNotification_3,
                Language.language_strings_t.LANG_BuzzerNotification_4,
                Language.language_strings_t.LANG_BuzzerNotification_5,
                Language.language_strings_t.LANG_BuzzerNotification_6
            };
            if (Par_Value >= notifications.Length)
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
            return lang[(Int32)notifications[Par_Value]];
        }

        /// <summary>
        /// Buzzer notification type label for row 171: five options, 0 to 4. 5 and above give
        /// Invalid.
        /// </summary>
        private static string ECU_BuzzerNotifType_GetLabel(device_entry_t pDev, Int32 Par_Value)
        {
            Language.language_strings_t[] notifTypes = new Language.language_strings_t[]
            {
                Language.language_strings_t.LANG_BuzzerNotifType_0,
                Language.language_strings_t.LANG_BuzzerNotifType_1,
                Language.language_strings_t.LANG_BuzzerNotifType_2,
                Language.language_strings_t.LANG_BuzzerNotifType_3,
                Language.language_strings_t.LANG_BuzzerNotifType_4
            };
            if (Par_Value >= notifTypes.Length)
                return lang[(Int32)Language.language_strings_t.LANG_Invalid];
            return lang[(Int32)notifTypes[Par_Value]];
        }

        #endregion // country-independent strings





        /* definisce l'area di un parametro */
        public enum par_area_e
        {
            /// <summary>
            /// Values are positions in ParametersAreaLabels. A new area needs a label at the same
            /// position and must stay before PAR_AREA_NUMBER.
            /// </summary>
            PAR_AREA_NONE,
            PAR_AREA_INPUT,
            PAR_AREA_LOAD,
            PAR_AREA_BATTERY,
            PAR_AREA_DEVICE,
            PAR_AREA_OUTPUT,
            PAR_AREA_ECU_LIGHTS,
            PAR_AREA_ECU_SOUNDS,
            PAR_AREA_ECU_ENERGY,
            PAR_AREA_ECU_MODBUS,
            PAR_AREA_ECU_VISUALIZATION,
            PAR_AREA_SYSTEM,
            PAR_AREA_ECU_INTERFACE,
            PAR_AREA_ECU_NETWORKING,
            PAR_AREA_ECU_OTHERS,
            PAR_AREA_WEBSERVER,
            PAR_AREA_SECURITY,
            /// <summary>
            /// Count of areas and the not-found result of ParametersAreaFromString. It has no
            /// label.
            /// </summary>
            PAR_AREA_NUMBER,
        };

        /// <summary>
        /// Function class of a parameter. Its values index ParametersFunctionLabels. When a table
        /// supplies no management functions, IsParameterWriteable treats ECU configuration,
        /// history, PWD configuration and customization as writable.
        /// </summary>
        public enum par_funct_type_e
        {
            /// <summary>
            /// Spare catalog rows use this type with an empty describer. Row 178 also uses it, but
            /// with a dotted describer.
            /// </summary>
            PAR_FUNCT_NONE, 
            PAR_FUNCT_PWD_NOFUNCT,          // Not visible; no function associated, no product support, don't use, don't "debug" 
            PAR_FUNCT_PWD_MONITORING,       // Monitoring
            PAR_FUNCT_PWD_HISTORY,          // History
            PAR_FUNCT_PWD_ALARM,            // Alarms
            PAR_FUNCT_PWD_CONFIGURATION,    // Configuration
            PAR_FUNCT_PWD_CUSTOMIZATION,    // Customization
            PAR_FUNCT_ECU_CONFIGURATION,    // ECU
            /// <summary>
            /// Count of function types and the not-found result of ParametersFunctionFromString.
            /// </summary>
            PAR_FUNCT_NUMBER,
        };

        /// <summary>
        /// One label per par_area_e value, 0 to 16. LANG_Communication_S appears at positions 9
        /// (ECU Modbus) and 11 (system), so converting that text back always yields
        /// PAR_AREA_ECU_MODBUS.
        /// </summary>
        public static Language.language_strings_t[] ParametersAreaLabels = new Language.language_strings_t[]
        {
            Language.language_strings_t.LANG_Empty_string,
            Language.language_strings_t.LANG_Input_S,
            Language.language_strings_t.LANG_Load_S,
            Language.language_strings_t.LANG_Battery,
            Language.language_strings_t.LANG_Device,
            Language.language_strings_t.LANG_Output_S,
            Language.language_strings_t.LANG_Lights,
            Language.language_strings_t.LANG_Sounds,
            Language.language_strings_t.LANG_Energy_mgmt,
            Language.language_strings_t.LANG_Communication_S,
            Language.language_strings_t.LANG_Preferences,
            Language.language_strings_t.LANG_Communication_S,
            Language.language_strings_t.LANG_Signaling,
            Language.language_strings_t.LANG_Networking,
            Language.language_strings_t.LANG_Others,
            Language.language_strings_t.LANG_Webserver,
            Language.language_strings_t.LANG_Security
        };

        /// <summary>
        /// One label per par_function_type_e value, 0 to 7. The duplicates make the reverse lookup
        /// lossy: None always maps back to PAR_FUNCT_NONE, and Configuration always maps back to
        /// PAR_FUNCT_PWD_CONFIGURATION, never the ECU type. Customization is shown with the
        /// Settings text.
        /// </summary>
        public static Language.language_strings_t[] ParametersFunctionLabels = new Language.language_strings_t[]
        {
            Language.language_strings_t.LANG_None_female,
            Language.language_strings_t.LANG_None_female,
            Language.language_strings_t.LANG_Monitoring,
            Language.language_strings_t.LANG_History,
            Language.language_strings_t.LANG_Alarms,
            Language.language_strings_t.LANG_Configuration,
            Language.language_strings_t.LANG_Settings,
            Language.language_strings_t.LANG_Configuration
        };

        /// <summary>
        /// Reverse lookup over ParametersAreaLabels in the current lang. The match is
        /// case-insensitive because both sides go through ToLower, and the first match wins.
        /// </summary>
        public static par_area_e ParametersAreaFromString(string label)
        {
            for (int i = 0; i < Params.ParametersAreaLabels.Length; i++)
                if (lang[(int)Params.ParametersAreaLabels[i]].ToLower().Equals(label.ToLower()))
                    return (par_area_e)i;
            // Text from another language, or with extra spaces, returns PAR_AREA_NUMBER.
            return par_area_e.PAR_AREA_NUMBER;
        }

        /// <summary>
        /// The same search over ParametersFunctionLabels; unmatched text returns PAR_FUNCT_NUMBER.
        /// </summary>
        public static par_funct_type_e ParametersFunctionFromString(string label)
        {
            for (int i = 0; i < Params.ParametersFunctionLabels.Length; i++)
                if (lang[(int)Params.ParametersFunctionLabels[i]].ToLower().Equals(label.ToLower()))
                    return (par_funct_type_e)i;
            return par_funct_type_e.PAR_FUNCT_NUMBER;
        }

        /// <summary>
        /// Bit flags. The _M values are combinations: ALARM_M = 0x0E (alarm, event, shadow),
        /// EVENT_M = 0x0C (event, shadow) and DATA_M = 0x09 (data, shadow). Catalog rows store
        /// combined values, so test membership by ANDing with a base bit, not by equality.
        /// </summary>
        public enum mqtt_category_bm
        {
            MQTT_CATEGORY_NONE = 0x00,
            MQTT_CATEGORY_DATA = 0x01,
            MQTT_CATEGORY_ALARM = 0x02,
            MQTT_CATEGORY_EVENT = 0x04,
            MQTT_CATEGORY_SHADOW = 0x08,
            MQTT_CATEGORY_DEVICES = 0x10,
            MQTT_CATEGORY_RESERVED = 0x80,
            MQTT_CATEGORY_ALARM_M = (MQTT_CATEGORY_ALARM | MQTT_CATEGORY_EVENT | MQTT_CATEGORY_SHADOW),
            MQTT_CATEGORY_EVENT_M = (MQTT_CATEGORY_EVENT | MQTT_CATEGORY_SHADOW),
            MQTT_CATEGORY_DATA_M = (MQTT_CATEGORY_DATA | MQTT_CATEGORY_SHADOW)
        };
        /// <summary>
        /// DATA and EVENT are separate bits. Catalog rows use NONE, DATA or EVENT, each on its own.
        /// </summary>
        public enum par_log_type_bm
        {
            PAR_LOG_TYPE_NONE = 0x00,
            PAR_LOG_TYPE_DATA = 0x01,
            PAR_LOG_TYPE_EVENT = 0x02,
            PAR_LOG_TYPE_BITS_ALARM = 0x04   // if bit set then alarm, else event
        };
        public enum par_table_id_e
        {
            TAB_CBI_280_R032_CSDS = 32       // table revision served by paramsCBI280_R032
        };
        public enum par_configuration_mode_CBI_e
        {
            CFGCBI_GENERIC_VP_OP = 1         // bit0: configuration mode enabled
        };

        /// <summary>
        /// 255. HoldingRegister2ParamCatalog skips items whose HRNumber equals this value, so such
        /// items never match a register.
        /// </summary>
        public const int INVALID_PARAMETER_IDX = 0xff;
        public const int LOW_PROT_HR_NUM = 124;     // largest HrCount of the tables
        public const int ALARMS_TABLE_SIZE = 48;    // entries of AlarmsCatalogTable
        public const int PARAM_TABLE_SIZE = 125;    // slots of a table's Items

        /* Definisce gli indici dei parametri del dispositivo */
        public enum par_supercatalog_indexes_e
        {
            /// <summary>
            /// Each value is a row index in ParametersSuperCatalogTable and, because
            /// ParamCatalog2ParamTable is the identity, also a slot in a PropTable's Items. Adding
            /// a value means adding a catalog row at the same position.
            /// </summary>
            SCAT_SLAVE_ADDRESS,                      //width= 40000, RW, n10=1
	        SCAT_BAUDRATE,                           //width= 40001, RW, n10=1
	        SCAT_PARITY,                             //width= 40002, RW, n10=1
	        SCAT_POWER_SUPPLY_FUNC_ENABLED,          //width= 40003, RW, n10=100
	        SCAT_CHARGING_STAGE,                     //width= 40004, R,  n10=1
	        SCAT_DCUPS_FUNCTIONALITY,                //width= 40005, R,  n10=1
	        SCAT_NOMINAL_V_OUTPUT,                   //width= 40006, R,  n10=1
	        SCAT_BATT_VOLTAGE,                       //width= 40007, R,  n10=1000 V
	        SCAT_PARAM_TABLE_ID,                     //width= 40008, R,  n10=1
	        SCAT_SOFTWARE_ID,                        //width= 40009, R,  n10=1
	        SCAT_LOAD_VOLTAGE,                       //width= 40010, R,  n10=1000 V
	        SCAT_UID_LO,                             //width= 40011, R,  n10=1
	        SCAT_UID_HI,                             //width= 40012, R,  n10=1
	        SCAT_BATT_CHARGE_CURRENT,                //width= 40013, R,  n10=1000 A
	        SCAT_BATT_INTERNAL_REF_RES,              //width= 40014, R,  n10=10 mohm
	        SCAT_BATT_CONSUMED_CAPACITY,             //width= 40015, R,  n10=10 Ah
	        SCAT_BATT_DISCHARGE_CURRENT,             //width= 40016, R,  n10=1 A
	        SCAT_BATT_EFFECTIVE_CAPACITY,            //width= 40017, R,  n10=10 Ah
	        SCAT_BATT_C_E_F,                         //width= 40018, R,  n10=1 %
	        SCAT_LOAD_CURRENT,                       //width= 40019, R,  n10=1000 A
	        SCAT_BATT_S_O_H,                         //width= 40020, R,  n10=1 %
	        SCAT_BATT_TIME_REMAINING,                //width= 40021, R,  n10=1 min
	        SCAT_BATT_S_O_C,                         //width= 40022, R,  n10=10 %
	        SCAT_BATT_CHEMISTRY,                     //width= 40023, R,  n10=1
	        SCAT_HW_CONFIG_AT_POWERUP,               //width= 40024, R,  n10=1
	        SCAT_BATT_TEMPERATURE,                   //width= 40025, R,  n10=1 degC
	        SCAT_CONFIGURATION_MODE,                 //width= 40026, R,  n10=1
	        SCAT_BATT_INTERNAL_RESISTANCE,           //width= 40027, R,  n10=10 mohm
	        SCAT_TEMP_ON_BOARD,                      //width= 40028, R,  n10=1 degC
	        SCAT_VAC_INPUT,                          //width= 40029, R,  n10=1 V
	        SCAT_DIGITAL_INPUT_STATUS,               //width= 40030, R,  n10=1
	        SCAT_LOAD_POWER,                         //width= 40031, R,  n10=1 W
	        SCAT_BATT_STATUS_ALARM,                  //width= 40032, R,  n10=1
	        SCAT_BATT_SOC_SOH_ALARM,                 //width= 40033, R,  n10=1
	        SCAT_PC_PWROFF_DURATION,                 //width= 40034, RW, n10=1 s
	        SCAT_BATT_VOLTAGE_ALARM,                 //width= 40035, R,  n10=1
	        SCAT_LOW_AC_V_ALARM_THRESH,              //width= 40036, RW, n10=1 V
	        SCAT_HIGH_AC_V_ALARM_THRESH,             //width= 40037, RW, n10=1 V
	        SCAT_LOAD_ALARM,                         //width= 40038, R,  n10=1
	        SCAT_VARIANT_ID,                         //width= 40039, RW, n10=1
	        SCAT_CABLE_RES_MEASUREMENT_START,        //width= 40040, RW, n10=1
	        SCAT_PC_FORCE_SHUTDOWN,                  //width= 40041, R,  n10=1
	        SCAT_UNUSED_40042,                       //width=     1, R,  n10=1 s
	        SCAT_DEVICE_FAILURE_ALARM,               //width= 40043, R,  n10=1
	        SCAT_BATT_TEMP_SENSOR_FAILURE_ALARM,     //width= 40044, R,  n10=1
	        SCAT_AC_INPUT_VOLTAGE_ALARM,             //width= 40045, R,  n10=1
	        SCAT_AC_MAINS_PRESENCE_ALARM,            //width= 40046, R,  n10=1
	        SCAT_ON_BOARD_TEMPERATURE_ALARM,         //width= 40047, R,  n10=1
	        SCAT_CHARGE_CYCLES_COMPLETED,            //width= 40048, R,  n10=1
	        SCAT_CHARGE_CYCLES_ABORTED,              //width= 40049, R,  n10=1
	        SCAT_AH_CHARGED,                         //width= 40050, R,  n10=10 Ah
	        SCAT_TOTAL_RUNTIME,                      //width= 40051, R,  n10=1 min
	        SCAT_BATT_LOW_EVENTS,                    //width= 40052, R,  n10=1
	        SCAT_BATT_HIGH_EVENTS,                   //width= 40053, R,  n10=1
	        SCAT_AC_LOW_EVENTS,                      //width= 40054, R,  n10=1
	        SCAT_AC_HIGH_EVENTS,                     //width= 40055, R,  n10=1
	        SCAT_ON_BOARD_OVERTEMPERATURE_EVENTS,    //width= 40056, R,  n10=1
	        SCAT_MAIN_BACKUP_TRANSITIONS,            //width= 40057, R,  n10=1
	        SCAT_POWER_BOOST_EVENTS,                 //width= 40058, R,  n10=1
	        SCAT_BATT_HIGHEST_V,                     //width= 40059, R,  n10=1 V
	        SCAT_LOAD_HIGHEST_V,                     //width= 40060, R,  n10=1 V
	        SCAT_MAX_BATT_DEPTH_OF_DISCHARGE,        //width= 40061, R,  n10=10 %
	        SCAT_BATT_LOWEST_V,                      //width= 40062, R,  n10=1 V
	        SCAT_LOAD_LOWEST_V,                      //width= 40063, R,  n10=1 V
	        SCAT_AVG_BATT_DEPTH_OF_DISCHARGE,        //width= 40064, R,  n10=10 %
	        SCAT_HISTORY_CLEAR_ALL,                  //width= 40065, R/W,  n10=1
	        SCAT_FACTORY_SETTINGS,                   //width= 40066, RW, n10=1
	        SCAT_PRODUCT_NAME,                       //width= 40067, R,  n10=1
	        SCAT_UNUSED_40068,                       //width= 40068, R,  n10=1
	        SCAT_RESET_INTERNAL_BATT_MODEL,          //width= 40069, RW, n10=1	
	        SCAT_BATT_SENSE_ENABLE,                  //width= 40070, RW, n10=1
	        SCAT_END_OF_DISCHARGE_VOLTAGE,           //width= 40071, RW, n10=1000 V
	        SCAT_MAXIMUM_CHARGE_CURRENT,             //width= 40072, RW, n10=1000 A
	        SCAT_BULK_VOLTAGE,                       //width= 40073, RW, n10=1000 V
	        SCAT_MAX_BULK_DURATION,                  //width= 40074, RW, n10=1 h
	        SCAT_MIN_BULK_DURATION,                  //width= 40075, RW, n10=1 min
	        SCAT_TURN_OFF_SOC,                       //width= 40076, RW, n10=10 %
	        SCAT_ABSORPTION_VOLTAGE,                 //width= 40077, RW, n10=1000 V
	        SCAT_MAX_ABSORPTION,                     //width= 40078, RW, n10=1 h
	        SCAT_MIN_ABSORPTION,                     //width= 40079, RW, n10=1 min
	        SCAT_RETURN_AMPS,                        //width= 40080, RW, n10=1 %
	        SCAT_RETURN_AMPS_DELAY,                  //width= 40081, RW, n10=1 s
	        SCAT_FLOAT_VOLTAGE,                      //width= 40082, RW, n10=1000 V
	        SCAT_FORCE_BULK_CHARGE,                  //width= 40083, RW, n10=1
	        SCAT_RETURN_TO_BULK_VOLTAGE,             //width= 40084, RW, n10=1000 V
	        SCAT_RETURN_TO_BULK_TIME_DELAY,          //width= 40085, RW, n10=1 s
	        SCAT_UNUSED_40086,                       //width= 40086, RW, n10=1 V
	        SCAT_SWITCHOFF_VOLTAGE_NO_MAINS,         //width= 40087, R,  n10=1 V
	        SCAT_BACKUP_INHIBITED,                   //width= 40088, R/W,  n10=1 V
	        SCAT_BATT_NUMBER_OF_CELLS,               //width= 40089, RW, n10=4
	        SCAT_TEMP_COMP_COEFF,                    //width= 40090, RW, n10=1 mV/degC
	        SCAT_BATT_CHEMISTRY_CONF,                //width= 40091, RW, n10=1
	        SCAT_LIFE_TEST_ENABLED,                  //width= 40092, RW, n10=1
	        SCAT_BATT_OVERTEMP_ALARM_THRESH,         //width= 40093, RW, n10=1 degC
	        SCAT_BATT_UNDERTEMP_ALARM_THRESH,        //width= 40094, RW, n10=1 degC
	        SCAT_POWER_SUPPLY_FUNC_CONF,             //width= 40095, RW, n10=1
	        SCAT_NOMINAL_V_OUTPUT_CONF,              //width= 40096, RW, n10=1 V
	        SCAT_BATT_LOW_THRESH,                    //width= 40097, RW, n10=1000 V
	        SCAT_SOC_SOH_TEST_PERIOD,                //width= 40098, RW, n10=1 h
	        SCAT_MANUAL_SOC_SOH_TEST_REQUEST,        //width= 40099, RW, n10=1
	        SCAT_SOC_SOH_TEST_POSSIBLE,              //width= 40100, R,  n10=1
	        SCAT_NOMINAL_BATT_INTERNAL_RES,          //width= 40101, RW, n10=10 mohm
	        SCAT_NOMINAL_BATT_CABLES_RES,            //width= 40102, RW, n10=10 mohm
	        SCAT_FIRMWARE_ID,                        //width= 40103, R,  n10=1
	        SCAT_TIME_BUFFERING,                     //width= 40104, RW, n10=1 s
	        SCAT_BATTERY_CAPACITY_C20,               //width= 40105, RW, n10=10 Ah
	        SCAT_BATTERY_CAPACITY_C10,               //width= 40106, RW, n10=10 Ah
	        SCAT_DEVICE_SWITCHOFF_DELAY,
	        SCAT_BATTERY_CAPACITY_C5,                //width= 40108, RW, n10=10 Ah
	        SCAT_BATTERY_CAPACITY_C2,                //width= 40109, RW, n10=10 Ah
	        SCAT_UNUSED_40110,                       //width= 40110, RW, n10=1 s
	        SCAT_PC_PWR_REMOVAL_DELAY,               //width= 40111, RW, n10=1 s
	        SCAT_BATTERY_CAPACITY_C1,                //width= 40112, RW, n10=10 Ah
	        SCAT_LOW_SOC_ALARM_THRESHOLD,            //width= 40113, RW, n10=10 %
	        SCAT_SAVE_TO_FLASH,                      //width= 40114, RW, n10=1
	        SCAT_BATT_INTERNAL_RESISTANCE_MANUAL,    //width= 40115, R,  n10=10 mohm
	        SCAT_BATT_S_O_H_MANUAL,                  //width= 40116, R,  n10=1 %
	        SCAT_ONGOING_BATTERY_TEST_TYPE,          //width= 40117, R,  n10=1
	        SCAT_AC_VOLTAGE_ALARM_DELAY,             //width= 40118, RW, n10=1 s
	        SCAT_BATTERY_BRAND,                      //width= 40119, RW, n10=1
	        SCAT_ZERO_SOC_REF_V,                     //width= 40120, RW, n10=1000 V
	        SCAT_AC_HIGHEST_V,                       //width= 40121, R,  n10=1 V
	        SCAT_AC_LOWEST_V,                        //width= 40122, R,  n10=1 V
	        SCAT_BATTERY_PURIFICATION_TIMEOUT,       //width= 40123, RW, n10=1 min
	        SCAT_SOC_AT_END_OF_PURIFICATION,         //width= 40124, RW, n10=10 %
	        /// <summary>
	        /// Index 125, the first row whose function type is PAR_FUNCT_ECU_CONFIGURATION. SC4T_
	        /// names are indexes exactly like the SCAT_ ones.
	        /// </summary>
	        SC4T_ECU_BAUDRATE,
	        SC4T_ECU_PARITY,
	        SC4T_ECU_MODBUS_ADDRESS,
	        SC4T_MODBUS_SNIFF_MODE,
	        SCAT_BACKLIGHT_INTENSITY,
	        SCAT_BACKLIGHT_TIME,
	        SCAT_KEYBOARD_LIGHT_ENABLE,
	        SCAT_BEEP_ENABLE,
	        SC4T_LANGUAGE,
	        SC4T_MONITORING_TYPE,
	        SCAT_UNUSED_48011,
	        SC4T_HTTP_USER,
	        SC4T_HTTP_PASSWORD,
	        SC4T_ETH_DHCP_ENABLE,
	        SC4T_ETH_IP_ADDR,
	        SC4T_ETH_SUBMASK,
	        SC4T_ETH_GW_ADDR,
	        SC4T_ETH_VLAN_ON,
	        SC4T_ETH_VLAN_ID,
	        SC4T_ETH_HTTP_VISIBLE,
	        SC4T_ETH_HTTP_PORT,
	        SCAT_SNMP_ENABLE,
	        SCAT_SNMP_SYSNAME,
	        SCAT_SNMP_SYSDESCR,
	        SCAT_SNMP_SYSLOC,
	        SCAT_SNMP_SYSCTCT,
	        SCAT_SNMP_ROCOMM,
	        SCAT_SNMP_RWCOMM,
	        SC4T_MQTT_ENABLE,
	        SC4T_DATE_YEAR,
	        SC4T_DATE_MONTH,
	        SC4T_DATE_DAY,
	        SC4T_DATE_HOUR,
	        SC4T_DATE_MINUTE,
	        SC4T_DATE_SECOND,
	        SC4T_GPIO_INPUT1_ALARM,
	        SC4T_GPIO_INPUT2_ALARM,
	        SC4T_GPIO_INPUT_ALARM_DESC,
	        SCAT_OUTPUT_RELAY_BEHAVIOR,
	        SC4T_GPIO_TEMPH_ALARM,
	        SC4T_GPIO_TEMPL_ALARM,
	        SC4T_GPIO_TEMP_ALARM_DESC,
	        SC4T_GPIO_SHUNTH_ALARM,
	        SC4T_GPIO_SHUNT_ALARM_DESC,
	        SCAT_BUZZER_BEEP_ONCE,
	        SCAT_BUZZER_NOTIF_BEHAVIOR,
	        SCAT_BUZZER_NOTIF_TYPE,
	        SC4T_SNMP_TRAPS_ENABLE,
	        SC4T_SNMP_TRAPS_REC_ADDR,
	        SC4T_UNUSED_ECU_050,
	        SC4T_UNUSED_ECU_051,
	        SCAT_DATALOG_PERIOD,
	        SCAT_DATALOG_FORMAT,
	        SCAT_TEMP_UNITS_CONFIG,
	        SC4T_UNUSED_ECU_055,
	        SC4T_UNUSED_ECU_056,
	        SC4T_UNUSED_ECU_057,
	        SC4T_UNUSED_ECU_058,
	        SC4T_UNUSED_ECU_059,
	        SC4T_UNUSED_ECU_060,
	        SC4T_UNUSED_ECU_061,
	        SC4T_UNUSED_ECU_062,
	        SC4T_SHUNT_TYPE,
	        SC4T_ANALOG_INPUT1,
	        SC4T_ANALOG_INPUT2,
	        SC4T_UNUSED_ECU_066,
	        SC4T_UNUSED_ECU_067,
	        /// <summary>
	        /// Index 192. Rows 188 to 199 include device monitoring and alarm entries again after
	        /// the ECU block.
	        /// </summary>
	        SCAT_SHUNT_MEASURED_CURRENT,
	        SC4T_UNUSED_ECU_069,
	        SCAT_DPY_ALARMS,
	        SCAT_EXTERNAL_PROBE_TEMPERATURE,
	        SCAT_OUTPUT_RELAY_STATE,
	        SCAT_DIGITAL_INPUT1_STATE,
	        SCAT_DIGITAL_INPUT2_STATE,
	        SCAT_BUZZER_WARNING_STATE,
	        SC4T_UNUSED_ECU_076,
	        SC4T_UNUSED_ECU_077,
	        SC4T_UNUSED_ECU_078,
	        SC4T_UNUSED_ECU_079,
	        
            /// <summary>
            /// 204, one past SC4T_UNUSED_ECU_079. It equals the catalog row count and is one of the
            /// wrap limits in HoldingRegister2ParamCatalog.
            /// </summary>
            SCAT_INDEXES_NUMBER,

            PAR_MANAGEMENT_DB_SET_SN = SCAT_UID_LO,  // serial number (UID-LO/UID-HI)
            PWD_all_alarms_mask = 123                // first index past the alarm sources
        };

        #region Data Logger
        public const int DTLOG_INT_MIN = 30;

        /// <summary>
        /// Splits a buffering-time register into hours, minutes and seconds, returned through the
        /// three ref parameters.
        /// </summary>
        public static void PWD_Decode_TimeBuffering(UInt32 Par_Value, ref byte hours, ref byte minutes, ref byte seconds)
        {
            // Below 60000 the value is in seconds: 3725 gives 1 h, 2 min, 5 s. The largest value
            // here, 59999, gives 16 h, 39 min, 59 s.
            if (Par_Value < 60000)
            {
                hours = (byte)(Par_Value / 3600);
                minutes = (byte)((Par_Value % 3600) / 60);
                seconds = (byte)((Par_Value % 3600) % 60);
            }
            else
	        {
                // From 60000 upward the value counts minutes above 59000, and seconds are forced
                // to 0. 60000 gives 1000 minutes, that is 16 h 40 min, so the scale changes from
                // seconds to minutes without a jump.
                hours = (byte)((Par_Value - 59000U) / 60);
                minutes = (byte)((Par_Value - 59000U) % 60);
		        seconds = 0;
            }
        }

        #endregion // Data Logger        
        #region lebels for PWD parameters
        /// <summary>
        /// 123, the same number as PWD_all_alarms_mask.
        /// </summary>
        public const int PWD_SCAT_COUNT = 123;

        /// <summary>
        /// Label function of row 23. It reuses the configured-type decoder, so the
        /// current-chemistry register and the configured-type register show the same text for the
        /// same code.
        /// </summary>
        public static string PWD_40024_BatteryType_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            return PWD_40091_BatteryType_GetLabel(dev, Par_Value);
        }

        /// <summary>
        /// Chooses the chemistry source for each device. Both label functions end in
        /// PropTable.PWD_40091_BatteryType_GetLabel, so only the register that is read differs.
        /// </summary>
        public static string PWD_GetBatteryTypeLabel(device_entry_t dev)
        {
            // When ParamUsedBattTypeMon accepts the device, register 40024 is decoded with row
            // 23's label function; otherwise register 40091 is decoded with row 91's.
            if (ParamUsedBattTypeMon(dev, (byte)par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY))
                return ParametersSuperCatalogTable[(int)par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY].ptrGetLabelFunction(dev, PwdHoldingRegs_defs.PWD_HR40024_CurrentBatteryChemistry(dev));
            else
                return ParametersSuperCatalogTable[(int)par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF].ptrGetLabelFunction(dev, PwdHoldingRegs_defs.PWD_HR40091_BatteryType(dev));
        }

        /// <summary> Check if feature is applicable for the device
        /// </summary>
        public static bool ParamUsedBattTypeMon(device_entry_t dev, byte scatIndex)
        {
            // 480-based products pass from table revision 14 upward; the value of
            // POWERDEVICE_CB4810A is used as that limit. scatIndex is never read, so the answer is
            // the same for every parameter.
            if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev)))
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev) >= Params.POWERDEVICE_CB4810A)
                    return true;
            // 280-based products pass below revision 10 or from 14 upward. Revisions 10 to 13
            // fail, so a 280-based device at revision 12 returns false.
            if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev)))
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev) < 10 ||
                    PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev) >= Params.POWERDEVICE_CB4810A)
                    return true;
            // IMXRT products always pass. Any other product falls through to false.
            if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev)))
                return true;
            return false;
        }

        /// <summary>
        /// Splits the variant word of row 39 into high and low byte: 0x0102 (258) gives "v.1.2".
        /// The masks drop bits above 15.
        /// </summary>
        public static string PWD_Variant_GetLabel(device_entry_t dev, int Par_Value)
        {
            return "v." + ((Par_Value & 0xFF00) >> 8).ToString() 
                        + "." + (Par_Value & 0x00FF).ToString();
        }

        #endregion // lebels for PWD parameters
    } // class params

} // namespace
