namespace MibeNia
{

    public static partial class PwdHoldingRegs_defs
    {
        // The minimum request is 68 registers (We don't need the last two). 67 is the last one we need
        public static byte PWD_HOLDING_REGISTERS_MINIMUM_REQUEST = 67;

        // Request up to last stable register (SaveToFlash)
        public static byte PWD_HOLDING_REGISTERS_COUNT_114 = 114;

        // Request up to last stable read-only register
        public static byte PWD_HOLDING_REGISTERS_COUNT_120 = 120;

        // Request up to 122
        public static byte PWD_HOLDING_REGISTERS_COUNT_122 = 122;

        // Request up to 124 (which is just the number of holding registers in total. Every accessible register is readable)
        public static byte PWD_HOLDING_REGISTERS_COUNT_ALL = (byte)pwd_holding_registers_e.PWD_HOLDING_REGISTERS_NUMBER;




        // See: PWD_ECU_PARAMETERS_LIST_v1_20171011 .xlsx file for enumeration values.
        // Declare usage with:
        // ecu_parameters_set_e param = ecu_parameters_set_e.ECU_PARAM_BAUDRATE;
        //
        public enum ecu_parameters_set_e
        {
            ECU_PARAM_BAUDRATE,
            ECU_PARAM_PARITY,
            ECU_PARAM_MODBUS_ADDRESS,
            ECU_PARAM_MODBUS_SNIFFMODE,
            ECU_PARAM_BACKLIGHT_INTENSITY,
            ECU_PARAM_BACKLIGHT_TIME,
            ECU_PARAM_KEYBOARD_LIGHT_ENABLE,
            ECU_PARAM_BEEP_ENABLE,
            ECU_PARAM_LANGUAGE,
            ECU_PARAM_MONITORING_TYPE,
            ECU_PARAM_DEVICECONF_ENABLE,
            ECU_PARAM_WEBUSER,
            ECU_PARAM_WEBPASS,
            ECU_PARAM_DHCP_ENABLE,
            ECU_PARAM_IP_ADDRESS,
            ECU_PARAM_SUBMASK,
            ECU_PARAM_GATEWAY,
            ECU_PARAM_VLANENABLE,
            ECU_PARAM_VLANID,
            ECU_PARAM_NET_VISIBILITY,
            ECU_PARAM_HTTP_PORT,
            ECU_PARAM_SNMPENABLE,
            ECU_PARAM_SNMP_SYSNAME,
            ECU_PARAM_SNMP_SYSDESCR,
            ECU_PARAM_SNMP_SYSLOC,
            ECU_PARAM_SNMP_SYSCTCT,
            ECU_PARAM_SNMP_ROCOMM,
            ECU_PARAM_SNMP_RWCOMM,
            ECU_PARAM_MQTTENABLE,
            ECU_PARAM_DATE_YEAR,
            ECU_PARAM_DATE_MONTH,
            ECU_PARAM_DATE_DAY,
            ECU_PARAM_DATE_HOUR,
            ECU_PARAM_DATE_MINUTE,
            ECU_PARAM_DATE_SECOND,
            ECU_PARAM_GPIO_INPUT1_ALARM,
            ECU_PARAM_GPIO_INPUT2_ALARM,
            ECU_PARAM_GPIO_INPUT_ALARM_DESC,
            ECU_PARAM_GPIO_RELAY_BEHAVIOR,
            ECU_PARAM_GPIO_TEMPH_ALARM,
            ECU_PARAM_GPIO_TEMPL_ALARM,
            ECU_PARAM_GPIO_TEMP_ALARM_DESC,
            ECU_PARAM_GPIO_SHUNTH_ALARM,
            ECU_PARAM_GPIO_SHUNT_ALARM_DESC,
            ECU_PARAM_BUZZER_FORCE,
            ECU_PARAM_BUZZER_NOTIFY,
            ECU_PARAM_BUZZER_NOTIF_TYPE,
            ECU_PARAM_TRAPS_ENABLED,
            ECU_PARAM_TRAPS_DEST_IP_ADDR,
            ECU_PARAM_UNUSED_050,
            ECU_PARAM_UNUSED_051,
            ECU_PARAM_DATALOG_INTERVAL,
            ECU_PARAM_DATALOG_FORMAT,
            ECU_PARAM_UNUSED_054,
            ECU_PARAM_UNUSED_055,
            ECU_PARAM_UNUSED_056,
            ECU_PARAM_UNUSED_057,
            ECU_PARAM_UNUSED_058,
            ECU_PARAM_UNUSED_059,
            ECU_PARAM_UNUSED_060,

            ECU_PARAM_SHUNT_ASSOCSCAT,
            ECU_PARAM_SHUNT_ASSOCDEV,
            ECU_PARAM_SHUNT_TYPE,
            ECU_PARAM_INPUT1_ANALOG,
            ECU_PARAM_INPUT2_ANALOG,
            ECU_PARAM_UNUSED_066,
            ECU_PARAM_UNUSED_067,
            ECU_PARAM_SHUNT_ANALOG,
            ECU_PARAM_UNUSED_069,

            ECU_PARAM_ALARMS,
            ECU_PARAM_EXTERNAL_TEMPERATURE,
            ECU_PARAM_OUTPUT_STATE,
            ECU_PARAM_INPUT1_DIGITAL,
            ECU_PARAM_INPUT2_DIGITAL,
            ECU_PARAM_BUZZER_WARNING_STATE,
            ECU_PARAM_UNUSED_076,
            ECU_PARAM_UNUSED_077,
            ECU_PARAM_UNUSED_078,
            ECU_PARAM_UNUSED_079,
            ECU_PARAMS_NUMBER,
        }




        public enum pwd_holding_registers_e
        {
            PWD_HOLDING_REG_SLAVE_ADDRESS,                                  //:40001 // Read - READONLY - Modbus slave address
            PWD_HOLDING_REG_BAUDRATE,                                       //:40002 // Read - READONLY - Modbus baudrates
            PWD_HOLDING_REG_PARITY,                                         //:40003 // Read - READONLY - Modbus parity
            PWD_HOLDING_REG_PWRSUPFUNC_ENABLED,                             //:40004 // Read - READONLY - Power supply mode
            PWD_HOLDING_REG_CHARGE_STATE,                                   //:40005 // Read - READONLY - Battery charging status
            PWD_HOLDING_REG_STATE_DCUPS,                                    //:40006 // Read - READONLY - Device status
            PWD_HOLDING_REG_NOMINAL_V_OUTPUT,                               //:40007 // Read - READONLY - Device output volage
            PWD_HOLDING_REG_OUTPUT_BATTERY_1,                               //:40008 // Read - READONLY - Battery volage
            PWD_HOLDING_REG_PARAM_TABLE_REV,                                //:40009 // Read - READONLY - Parameters table revision
            PWD_HOLDING_REG_SOFTWARE_NAME,                                  //:40010 // Read - READONLY - Firmware version
            PWD_HOLDING_REG_LOAD_VOLTAGE,                                   //:40011 // Read - READONLY - Power supply output voltage
            PWD_HOLDING_REG_SERIAL_NUMBER_LOW,                              //:40012 // Read - READONLY - Serial number (low part)
            PWD_HOLDING_REG_SERIAL_NUMBER_HIGH,                             //:40013 // Read - READONLY - Serial number (hi part)
            PWD_HOLDING_REG_CHARGE_CURRENT_BATTERY_1,                       //:40014 // Read - READONLY - Battery 1 charging current
            PWD_HOLDING_REG_BATT_INTERNAL_REF_RES,                          //:40015 // Read - READONLY - Battery 1 internal resistance
            PWD_HOLDING_REG_CAPACITY_CONSUMED,                              //:40016 // Read - READONLY - Battery 1 capacity consumed
            PWD_HOLDING_REG_DISCHARGE_CURRENT_BATTERY1,                     //:40017 // Read - READONLY - Battery 1 discharging current
            PWD_HOLDING_REG_EFFECTIVE_BATTERY_CAPACITY,                     //:40018 // Read - READONLY - Battery 1 current capacity
            PWD_HOLDING_REG_CHARGE_EFFICIENCY_FACTOR,                       //:40019 // Read - READONLY - Battery 1 charge efficiency factor (1 = full charged)
            PWD_HOLDING_REG_LOAD_CURRENT,                                   //:40020 // Read - READONLY - Device output current
            PWD_HOLDING_REG_STATE_OF_HEALTH,                                //:40021 // Read - READONLY - Battery 1 present SOH value (0 = worst, 100 = healthy)
            PWD_HOLDING_REG_REMAINING_RUNTIME,                              //:40022 // Read - READONLY - Battery 1 remaining runtime in case of main power fails
            PWD_HOLDING_REG_CHARGE_LEVEL_BATTERY_1,                         //:40023 // Read - READONLY - Battery 1 SOC value (0 = empty, 100 = full)
            PWD_HOLDING_REG_CURRENT_BATT_CHEMISTRY,                         //:40024 // Read - READONLY - Current battery chemistry
            PWD_HOLDING_REG_HW_CONFIG_AT_POWERUP,                           //:40025 // Read - READONLY - Bitmap status at turnon (info used to check the main power connection)
            PWD_HOLDING_REG_TEMP_BATTERY_1,                                 //:40026 // Read - READONLY - Temperature battery 1
            PWD_HOLDING_REG_CONFIGURATION_MODE,                             //:40027 // Read - READONLY - Sets configuration mode enabled
            PWD_HOLDING_REG_BATTERY_RINT,                                   //:40028 // Read - READONLY - Battery 1 internal resitance
            PWD_HOLDING_REG_TEMP_ON_BOARD,                                  //:40029 // Read - READONLY - Temperature on board
            PWD_HOLDING_REG_VAC_INPUT,                                      //:40030 // Read - READONLY - Device AC Voltage input
            PWD_HOLDING_REG_DIGITAL_INPUT_STATUS,                           //:40031 // Read - READONLY - Input alarms status
            PWD_HOLDING_REG_BATTERY_ALARM_1,                                //:40032 // Read - READONLY - Battery 1 alarms
            PWD_HOLDING_REG_BATTERY_SOC_SOH_ALARM,                          //:40033 // Read - READONLY - Battery 1 SOC and SOH alarms
            PWD_HOLDING_REG_LOAD_SHUTDOWN_DURATION,                         //:40034 // Read - READONLY - Time elapsed from load shutdown
            PWD_HOLDING_REG_BATTERY_1,                                      //:40035 // Read - READONLY - Primary battery connected
            PWD_HOLDING_REG_VAC_LOW_THRESHOLD,                              //:40036 // Read - READONLY - Low AC input threshold
            PWD_HOLDING_REG_VAC_HIGH_THRESHOLD,                             //:40037 // Read - READONLY - High AC input threshold
            PWD_HOLDING_REG_LOAD_ALARM_1,                                   //:40038 // Read - READONLY - Output alarms
            PWD_HOLDING_REG_VARIANT_ID,                                     //:40039 // Read - READONLY - 
            PWD_HOLDING_REG_CABLERESMEASURE,                                //:40040 // Read - READONLY - Measured battery cables resistance
            PWD_HOLDING_REG_FORCEPCSHUTDOWN,                                //:40041 // Read - READONLY - PC shutdown status
            UNUSED_PWD_HOLDING_REG_40042,                                   //:40042 // UNUSED
            PWD_HOLDING_REG_FAILURE_INSIDE_CHARGER,                         //:40043 // Read - READONLY - Failure inside charger
            PWD_HOLDING_REG_FAILURE_SENSOR_TEMPERATURE,                     //:40044 // Read - READONLY - Failure sensor temperature
            PWD_HOLDING_REG_AC_POWER_INPUT_ALARM,                           //:40045 // Read - READONLY - AC power alarm
            PWD_HOLDING_REG_AC_POWER_INPUT,                                 //:40046 // Read - READONLY - AC power input
            PWD_HOLDING_REG_ON_BOARD_TEMPERATURE_ALARM,                     //:40047 // Read - READONLY - On board temperature alarm
            PWD_HOLDING_REG_CHARGE_CYCLES,                                  //:40048 // Read - READONLY - Battery's charge cycles
            PWD_HOLDING_REG_CHARGE_CYCLES_ABORTED,                          //:40049 // Read - READONLY - Battery's charge cycles aborted
            PWD_HOLDING_REG_AH_CHARGED,                                     //:40050 // Read - READONLY - Ahs charged in charge cycles
            PWD_HOLDING_REG_TOTAL_RUN_TIME,                                 //:40051 // Read - READONLY - Only resettable 
            PWD_HOLDING_REG_BATT_LOW_EVENTS,                                //:40052 // Read - READONLY - Battery undervoltage events
            PWD_HOLDING_REG_BATT_HIGH_EVENTS,                               //:40053 // Read - READONLY - Battery overvoltage events
            PWD_HOLDING_REG_AC_LOW_EVENTS,                                  //:40054 // Read - READONLY - AC low events
            PWD_HOLDING_REG_AC_HIGH_EVENTS,                                 //:40055 // Read - READONLY - AC high events
            PWD_HOLDING_REG_TEMPERATURE_ON_BOARD,                           //:40056 // Read - READONLY - Temperature on the board
            PWD_HOLDING_REG_MAIN_BACKUP,                                    //:40057 // Read - READONLY - Main backup
            PWD_HOLDING_REG_BOOST,                                          //:40058 // Read - READONLY - Boost
            PWD_HOLDING_REG_BATT_HIGHEST_V,                                 //:40059 // Read - READONLY - Highest battery voltage
            PWD_HOLDING_REG_LOAD_HIGHEST_V,                                 //:40060 // Read - READONLY - Highest load voltage
            PWD_HOLDING_REG_BATT_MAX_DOD,                                   //:40061 // Read - READONLY - Number of depth of discharges
            PWD_HOLDING_REG_BATT_LOWEST_V,                                  //:40062 // Read - READONLY - Lowest battery voltage
            PWD_HOLDING_REG_LOAD_LOWEST_V,                                  //:40063 // Read - READONLY - Lowest load voltage
            PWD_HOLDING_REG_BATT_AVG_DOD,                                   //:40064 // Read - READONLY - Number of depth of discharges
            PWD_HOLDING_REG_CLEAR_ALL_HISTORY,                              //:40065 // Read - READONLY - Clear all history
            PWD_HOLDING_REG_FACTORY_SETTINGS,                               //:40066 // Read - READONLY - Calibration of secret factory settings

            PWD_HOLDING_REG_PRODUCT_NAME,                                   //:40067 // Read - READONLY - Product name specific to the hardware version it's running on

            //
            // MINIMUM REQUEST
            //
            PWD_HOLDING_REG_DEVICE_TYPE,                                    //:40068 // Read - READONLY - Type of device firmware is running on
            PWD_HOLDING_REG_BATTERY_STAT_RESET,                             //:40069 // Read - READONLY - Reset all statistics on turnon
            PWD_HOLDING_REG_BATTSENSE_CONFIG,                               //:40070 // Read - READONLY - BattSense mode
            PWD_HOLDING_REG_END_OF_DISCH_VOLTAGE,                           //:40071 // Read - READONLY - End of discharge voltage
            PWD_HOLDING_REG_MAXIMUM_CURRENT,                                //:40072 // Read - READONLY - Maximum current
            PWD_HOLDING_REG_BULK_VOLTAGE,                                   //:40073 // Read - READONLY - Bulk voltage
            PWD_HOLDING_REG_MAX_BULK_TIMER,                                 //:40074 // Read - READONLY - Max bulk timer
            PWD_HOLDING_REG_MIN_BULK_TIMER,                                 //:40075 // Read - READONLY - Minimum bulk timer
            PWD_HOLDING_REG_TURN_OFF_SOC,                                   //:40076 // Read - READONLY - Turn off state of charge
            PWD_HOLDING_REG_ABSORPTION_VOLTAGE,                             //:40077 // Read - READONLY - Bulk voltage
            PWD_HOLDING_REG_MAX_ABSORPTION,                                 //:40078 // Read - READONLY - Maximum absorption time
            PWD_HOLDING_REG_MIN_ABSORPTION,                                 //:40079 // Read - READONLY - Minimum absorption time
            PWD_HOLDING_REG_RETURN_AMPS,                                    //:40080 // Read - READONLY - Return to amps
            PWD_HOLDING_REG_RETURN_AMPS_TIMER,                              //:40081 // Read - READONLY - Return to amps timer
            PWD_HOLDING_REG_FLOAT_VOLTAGE,                                  //:40082 // Read - READONLY - Float voltage
            PWD_HOLDING_REG_FORCE_BULK_CHARGE,                              //:40083 // Read - READONLY - Force bulk charging
            //
            // MINIMUM REQUEST -- END
            //
            PWD_HOLDING_REG_RETURN_BULK_VOLTAGE,                            //:40084 // Read - READONLY - Return bulk voltage
            PWD_HOLDING_REG_RETURN_BULK_TIME_DELAY,                         //:40085 // Read - READONLY - Return bulk time delay
            PWD_HOLDING_REG_TRACTION_BULK,                                  //:40086 // Read - READONLY - Traction bulk
            PWD_HOLDING_REG_SWITCHOFF_NOMAINS,                              //:40087 // Read - READONLY - Switchoff inhibit ac absent
            PWD_HOLDING_REG_BACKUP_INHIBIT,                                 //:40088 // Read - READONLY - Ac absent backup inhibit
            PWD_HOLDING_REG_NUM_OF_BAT_CELLS,                               //:40089 // Read - READONLY - Number of batteries
            PWD_HOLDING_REG_CELL_VOLTAGE_TEMP_COMP,                         //:40090 // Read - READONLY - Voltage temperature compensation
            PWD_HOLDING_REG_BATTERY_TYPE,                                   //:40091 // Read - READONLY - Battery type
            PWD_HOLDING_REG_LIFE_TEST_ENABLED,                              //:40092 // Read - READONLY - Life test
            PWD_HOLDING_REG_BATT_OVERTEMP_THRESH,                           //:40093 // Read - READONLY - Battery overtemperature threshold
            PWD_HOLDING_REG_BATT_OVERTEMP_THRESL,                           //:40094 // Read - READONLY - Battery undeertemperature threshold
            PWD_HOLDING_REG_POWERSUPPLY_FUNCTION,                           //:40095 // Read - READONLY - Power supply mode
            PWD_HOLDING_REG_NOMINAL_OUTPUT_VOLTAGE,                         //:40096 // Read - READONLY - Nominal out voltage
            PWD_HOLDING_REG_LOWBATT_THRESH,                                 //:40097 // Read - READONLY - Low batt threshold
            PWD_HOLDING_REG_SOH_TEST_PERIOD,                                //:40098 // Read - READONLY - Battery discharge test automatic request period
            PWD_HOLDING_REG_SOH_TEST_MANUAL_REQUEST,                        //:40099 // Read - READONLY - Battery discharge test manual request
            PWD_HOLDING_REG_SOH_TEST_POSSIBLE,                              //:40100 // Read - READONLY - Battery discharge test requirement
            PWD_HOLDING_REG_NOMINAL_BATTERY_RINT,                           //:40101 // Read - READONLY - Nominal internal resistance
            PWD_HOLDING_REG_BATTERY_CABLES_RES,                             //:40102 // Read - READONLY - Cables resistance
            PWD_HOLDING_REG_FIRMWARE_ID,                                    //:40103 // Read - READONLY - Encoded firmware version
            PWD_HOLDING_REG_TIME_BUFFERING,                                 //:40104 // Read - READONLY - Or Life without AC
            PWD_HOLDING_REG_BATTERY_CAPACITY,                               //:40105 // Read - READONLY - Battery capacity Ah
            PWD_HOLDING_REG_BATTERY_C10,                                    //:40106 // Read - READONLY - Battery capacity (.1C) Ah
            PWD_HOLDING_REG_SWITCHOFF_DELAY,                                //:40107 // Read - READONLY - Switchoff delay
            PWD_HOLDING_REG_BATTERY_C5,                                     //:40108 // Read - READONLY - Battery capacity (.2C) Ah
            PWD_HOLDING_REG_BATTERY_C2,                                     //:40109 // Read - READONLY - Battery capacity (.5C) Ah
            UNUSED_PWD_HOLDING_REG_40110,                                   //:40110 // UNUSED
            PWD_HOLDING_REG_LOAD_SHUTDOWN_DELAY,                            //:40111 // Read - READONLY - Load shutdown delay
            PWD_HOLDING_REG_BATTERY_C1,                                     //:40112 // Read - READONLY - Battery capacity (1.C) Ah
            PWD_HOLDING_REG_BATTERY_LOW_THRESHOLD,                          //:40113 // Read - READONLY - Battery low threshold
            PWD_HOLDING_REG_SAVE_TO_FLASH,                                  //:40114 // Read - READONLY - Flash to save selection

            PWD_HOLDING_REG_BATT_INTERNAL_RESISTANCE_MANUAL,                //:40115 // Read - READONLY - Battery internal resistance in the intermediate Qm phase
            PWD_HOLDING_REG_BATT_S_O_H_MANUAL,                              //:40116 // Read - READONLY - State of health

            //
            // READONLY DATA STARTING FROM PWD_HR40114_SaveToFlash
            //
            PWD_HOLDING_REG_ONGOING_BATTERY_TEST_TYPE,                      //:40117 // 0114 Read - READONLY - In which test it's performing right now
            PWD_HOLDING_REG_AC_VOLTAGE_ALARM_DELAY,                         //:40118 // 0115 Read - READONLY - AC voltage alarm delay
            PWD_HOLDING_REG_BATTERY_BRAND,                                  //:40119 // 0116 Read - READONLY - Battery brand
            PWD_HOLDING_REG_ZERO_SOC_VOLTAGE,                               //:40120 // 0117 Read - READONLY - Voltage threshold at which the SOC value for the battery is
            PWD_HOLDING_REG_AC_HIGHEST_V,                                   // UNUSED
            PWD_HOLDING_REG_AC_LOWEST_V,                                    // UNUSED
            PWD_HOLDING_REG_BATTERY_PURIFICATION_TIMEOUT,                   // UNUSED
            PWD_HOLDING_REG_SOC_AT_END_OF_PURIFICATION,                     // UNUSED

            PWD_HOLDING_REGISTERS_NUMBER // 124
        }

    }
}
