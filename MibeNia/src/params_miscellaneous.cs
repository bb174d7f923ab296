/*
 * Static tables for alarms, shunt sensors and temperature units. AlarmsCatalogTable lists 48 alarm
 * sources, each as a catalog register and one bit mask, and pwd_alarm_e names 48 positions in the
 * same grouping order. EcuAlarmFilteringIndex is a reordering of those 48 positions. The shunt
 * table pairs a multiplier with a display name, and the temperature section gives unit codes and
 * two unit strings that match catalog rows.
 */
using System;


namespace MibeNia
{
    public partial class Params
    {
        #region Alarms

        /// <summary>
        /// Holds 880. It is a static field rather than a const, unlike
        /// PUBLISHEDDATA_LANG_FIRST_PWD, so it is read at run time and can be reassigned.
        /// </summary>
        public static int PUBLISHEDDATA_LANG_FIRST_ALARM = 880;

        /// <summary>
        /// One alarm source: the catalog register that holds it and the single bit that flags it in
        /// that register's value.
        /// </summary>
        public class alarmscatalog_entry_t
        {
            public par_supercatalog_indexes_e scat;
            public int mask;
            public alarmscatalog_entry_t(par_supercatalog_indexes_e scat, int mask)
            {
                this.scat = scat;
                this.mask = mask;
            }
        }

        /// <summary>
        /// 48 rows, matching ALARMS_TABLE_SIZE and PWD_ALARMS_NUMBER, grouped by register in
        /// pwd_alarm_e order: battery status bits at 0 to 10, voltage at 11 to 14, load at 15,
        /// device failure at 16 to 19, four register pairs at 20 to 27, SOC/SOH bits at 28 to 41
        /// and display bits at 42 to 47. Example: row 15 tests bit 0x0001 of the load alarm
        /// register, the position of SHORT_OVERLOAD_ALARM.
        /// </summary>
        public static alarmscatalog_entry_t[] AlarmsCatalogTable = new alarmscatalog_entry_t[]
        {
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0004),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0008),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0010),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0020),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0040),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0080),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0100),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0200),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_STATUS_ALARM, 0x0400),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE_ALARM, 0x0004),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE_ALARM, 0x0008),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_LOAD_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DEVICE_FAILURE_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DEVICE_FAILURE_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DEVICE_FAILURE_ALARM, 0x0004),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DEVICE_FAILURE_ALARM, 0x0008),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_TEMP_SENSOR_FAILURE_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_TEMP_SENSOR_FAILURE_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_AC_INPUT_VOLTAGE_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_AC_INPUT_VOLTAGE_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_AC_MAINS_PRESENCE_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_AC_MAINS_PRESENCE_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_ON_BOARD_TEMPERATURE_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_ON_BOARD_TEMPERATURE_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0004),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0008),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0010),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0020),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0040),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0080),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0100),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0200),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0400),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x0800),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x1000),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_BATT_SOC_SOH_ALARM, 0x2000),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DPY_ALARMS, 0x0001),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DPY_ALARMS, 0x0002),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DPY_ALARMS, 0x0004),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DPY_ALARMS, 0x0100),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DPY_ALARMS, 0x0200),
            new alarmscatalog_entry_t(par_supercatalog_indexes_e.SCAT_DPY_ALARMS, 0x0400)
        };

        /// <summary>
        /// 48 entries that hold each value from 0 to 47 exactly once, so the table is a permutation
        /// of the alarm positions. For example, entry 8 holds 37 and entry 10 holds 45.
        /// </summary>
        public static byte[] EcuAlarmFilteringIndex = new byte[]
        {
            0, 1, 2, 3, 4, 5, 6, 7, 37, 38, 45, 8, 9, 10, 34, 11,
            12, 13, 31, 14, 15, 26, 16, 17, 18, 27, 19, 32, 20, 21, 22, 28,
            30, 29, 33, 35, 23, 36, 39, 40, 46, 47, 24, 25, 41, 42, 43, 44
        };

        #endregion // Alarms
        #region Shunt Current Sensor
        /// <summary>
        /// One shunt choice: a multiplier and its display name.
        /// </summary>
        public class shunt_sensor_type_t
        {
            public UInt32 multiplier;
            public string name;
            public shunt_sensor_type_t(UInt32 multiplier, string name)
            {
                this.multiplier = multiplier;
                this.name = name;
            }
        };
        /// <summary>
        /// Row 0 has multiplier 0 and the placeholder name "--". The other six rows pair a nonzero
        /// multiplier with a name.
        /// </summary>
        public static shunt_sensor_type_t[] shunt_sensor_type = new shunt_sensor_type_t[]
        {
            new shunt_sensor_type_t(0, "--"),
            new shunt_sensor_type_t(104858, "75mV 30A"),  
            new shunt_sensor_type_t(174763, "75mV 50A"),  
            new shunt_sensor_type_t(262144, "100mV 100A (1m)"),   
            new shunt_sensor_type_t(   7944, "231mV 7A (33m)"),     
            new shunt_sensor_type_t(    262, "500mV 0.5A (1ohm)"),    
            new shunt_sensor_type_t(     26, "1000mV 0.1A (10ohm)")    
        }; 
        /// <summary>
        /// Value 2, the index of the "75mV 50A" row.
        /// </summary>
        public const int SHUNT_SENSOR_TYPE_LAST = 2;


        #endregion // Shunt Current Sensor
        #region Temperature
        /// <summary>
        /// Tempertaure units
        /// Parameter can be also a datalog bit saving a display setting
        /// </summary>
        public enum par_tempunit_e
        {
            /// <summary>
            /// Kelvin 0, Celsius 1 and Fahrenheit 2 are consecutive. PAR_TEMPUNIT_CELSIUSM20 is set
            /// apart at 255.
            /// </summary>
            PAR_TEMPUNIT_KELVIN = 0,
            PAR_TEMPUNIT_CELSIUS,
            PAR_TEMPUNIT_FAHRENHEIT,
            PAR_TEMPUNIT_CELSIUSM20 = 255
        };

        /// <summary>
        /// Same text as the °C unit on catalog rows 25, 28, 93 and others. The next constant
        /// matches the unit of row 90.
        /// </summary>
        public const string ANSIDEGC = "°C";
        public const string ANSIMVDEGC = "mV/c°C";

        #endregion // Temperature

        public enum pwd_alarm_e
        {
            /// <summary>
            /// Values 0 to 47 follow the grouping order of AlarmsCatalogTable. The group comments
            /// give each group's positions.
            /// </summary>
            REVERSED_POLARITY_BATTERY_ALARM = 0,
            BATTERY_NOT_CONNECTED_ALARM,
            INTERNAL_CELL_SHORTED_ALARM,
            SULPHATED_BATTERY_ALARM,
            POWER_BOOST_ALARM,
            BATTERY_OVERTEMPERATURE_ALARM,
            ILLEGAL_CHEMISTRY_ALARM,
            BAD_BATTERY_WIRING_ALARM,
            BATTERY_SENSE_WIRING_DETACHED_ALARM,
            BATTERY_SENSE_WIRING_INVERTED_ALARM,
            NO_TEMP_SENS_FOR_NIMH_CHARGE_ALARM,
            HIGH_BATTERY_VOLTAGE_ALARM,
            LOW_BATTERY_VOLTAGE_ALARM,
            DEVICE_POWERED_UP_FROM_A_FLAT_BATTERY_ALARM,
            DEEP_DISCHARGE_RECOVERY_ONGOING,

            /* 15-19 */
            SHORT_OVERLOAD_ALARM,
            RECTIFIER_FAILURE_ALARM,
            MAINS_DETECTOR_FAILURE_ALARM,
            DEVICE_NOT_CALIBRATED_ALARM,
            FAULTY_LIFETEST_ALARM,

            /* Second group */
            /* 20-24 */
            BAT_TEMPERATURE_SENSOR_ALARM,
            BAT_TEMPERATURE_SENSOR_DETACHED_ALARM,
            AC_INPUT_VOLTAGE_TOO_HIGH_ALARM,
            AC_INPUT_VOLTAGE_TOO_LOW_ALARM,
            MAINS_OUTAGE_ALARM,

            /* 25-30 */
            DEVICE_SHUTTING_DOWN,
            POWERDEVICE_OVERTEMPERATURE_ALARM,
            POWERDEVICE_EXTREMETEMPERATURE_ALARM,
            BATTERY_SOH_LOW_RINT_ALARM,
            BATTERY_SOH_LOW_CEF_ALARM,
            BATTERY_SOH_LOW_CCF_ALARM,

            /* 31-38 */
            BATTERY_SOH_RINT_FAR_FROM_NOM,
            BATTERY_SOH_RINT_FAR_FROM_AVG,
            BATTERY_SOH_CHECK_CABLES,
            BATTERY_SOH_RINT_DIVERGING,
            BATTERY_SOH_LOW_MANUAL_RINT_ALARM,
            BATTERY_SOC_LOW_ALARM,
            BATTERY_SOH_MANUAL_RINT_ERROR,
            BATTERY_SENSE_NOT_WIRED_RINT_MEAS_NOT_POSSIBLE,

            /* 39-41 */
            INVALID_RINT_REF_SOH_CALC_NOT_POSSIBLE,
            RINT_MEAS_OUT_OF_RANGE,
            RCABLE_MEAS_OUT_OF_RANGE,

            /* ECU *PC* 42-47 */
            ECU_ACTIVE_NOTIFICATIONS_ALARM,
            /// <summary>
            /// Positions 42 to 47 line up with the six display alarm bits in AlarmsCatalogTable:
            /// 0x0001 to 0x0004 and 0x0100 to 0x0400.
            /// </summary>
            ECU_DISCONNECTED_DEVICES_ALARM,
            ECU_ACTIVE_ALARMS_ALARM,
            ECU_INPUT_ALARM,
            ECU_TEMPERATURE_ALARM,
            ECU_CURRENT_ALARM,

            /// <summary>
            /// 48. It is the count, not an alarm, and it equals ALARMS_TABLE_SIZE.
            /// </summary>
            PWD_ALARMS_NUMBER
        };

    }
}
