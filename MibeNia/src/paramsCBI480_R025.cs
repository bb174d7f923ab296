/*
 * Builds the parameter table for one device model by filling a fixed array of 125 descriptor
 * entries when an instance is constructed, and stores it in the Items and HrCount members
 * inherited from PropTable. Each entry takes the same argument sequence: a usage flag, a number,
 * an optional config-dependent value function, a management handler, a register index, a data type
 * and four trailing numbers. Ten entries supply a value function; the rest pass null. The two
 * constants feed several entries. Nothing runs after the constructor, so any code that reads Items
 * or HrCount sees the complete table as soon as the object exists.
 */
using System;
using System.Diagnostics;
using System.Linq;


namespace MibeNia
{
    /// <summary>
    /// Adds only two constants and a constructor to PropTable, so all lookup and handling of the
    /// entries happens in code that reads the inherited Items array. Every construction allocates a
    /// fresh array and fresh entry objects, so two instances never share entries. Changing one
    /// instance's table does not affect another. Handlers such as
    /// Default_HoldingRegister_Management and the value functions are passed unqualified, so they
    /// must be members reachable from this class. The class itself holds no references to them
    /// beyond the entries it creates.
    /// </summary>
    public class paramsCBI480_R025 : PropTable
    {
        /// <summary>
        /// Passed in more than one role, so changing it changes every one of them. In slot 0 it is
        /// the third of the four trailing numbers (1, 32, 1). In slots 5, 28, 55, 69, 89 and 111 it
        /// is the second constructor argument. In slot 33 it is the register index. There it gives
        /// 32, which matches the slot-minus-one numbering used from slot 32 onward. Any other value
        /// would break that run: for example, 40 would give both slot 33 and slot 41 the register
        /// index 40.
        /// </summary>
        public const int PWD_MAX_SLAVE_ADDRESS = 32;
        /// <summary>
        /// Marks entries that carry no register index. Seven slots pass it in that position: 31,
        /// 117, 118, 119, 120, 123 and 124. The value 255 lies above the highest real index in the
        /// table, which is 121, so it can never be mistaken for one of them. It also appears once
        /// among the trailing numbers of slot 32 (0, 0, 255, 0). A change to this constant
        /// therefore also changes that entry's value, not only the marker.
        /// </summary>
        public const int INVALID_HR = 255;

        /// <summary>
        /// The register indices follow a fixed pattern. Slots 0 to 30 pass their own slot number,
        /// and slot 31 passes INVALID_HR. From slot 32 to slot 116 the index is the slot minus one
        /// (32→31, 34→33, 116→115). Slots 117 to 120 pass INVALID_HR, slots 121 and 122 pass 120
        /// and 121, and slots 123 and 124 pass INVALID_HR again. Inserting or removing an entry
        /// anywhere before slot 122 shifts every later slot away from its register index. Any such
        /// edit must therefore renumber both the array positions and the index arguments that
        /// follow it.
        /// </summary>
        public paramsCBI480_R025()
        {
            // Modbusview variables
            HrCount = 122;
            // The array has 125 slots, and each one from 0 to 124 is assigned exactly once below.
            // HrCount is set to 122 because the highest register index passed is 121, which gives
            // indices 0 to 121. No entry passes 116 to 119, so 118 distinct registers are in use.
            // Together with the seven INVALID_HR entries, those 118 fill all 125 slots (118 + 7 =
            // 125). Adding an entry means enlarging this size first, or the assignment throws
            // IndexOutOfRangeException. If the new entry uses a register index above 121, HrCount
            // must be raised as well.
            Items = new paramsvalueprop_entry_t[125];

            ////! keep definition order of uiPropertyTable.cs


            // N = is number written to logmsg.txt and number used in modbus read request
            // Modbus value = val multiplied x

          
            //P0
            Items[0] = new paramsvalueprop_entry_t(ParamUnused,
                                                           1, null,
                                                           Default_HoldingRegister_Management, 0,
                                                          param_datatype_e.PAR_DATATYPE_SCALAR, 1, //Master ID
                                                          1, PWD_MAX_SLAVE_ADDRESS, 1
                                                          );
            //P3 ID 2
            Items[1] = new paramsvalueprop_entry_t(ParamUnused,
                                                       2, null,//Baud rate
                                                       PWD_BaudRateManagement, 1,
                                                       param_datatype_e.PAR_DATATYPE_CUSTOM, 9600,
                                                       4800, 38400, 0
                                                       );
            //P5
            Items[2] = new paramsvalueprop_entry_t(ParamUnused,
                                                    3, null,//Parity
                                                    Default_HoldingRegister_Management, 2,
                                                       param_datatype_e.PAR_DATATYPE_LIST,
                                                       2,
                                                       0, 3,
                                                       1
                                                        );
            //P68
            Items[3] = new paramsvalueprop_entry_t(ParamUsedCB,
                                                   144, null,// Input voltage Monitoring
                                                   Default_HoldingRegister_Management, 3,
                                                           param_datatype_e.PAR_DATATYPE_SCALAR,
                                                           0, 0, 1, 0
                                                           );
            //P34
            Items[4] = new paramsvalueprop_entry_t(ParamUsed,
                                                   64, null,
                                                   Default_HoldingRegister_Management, 4,
                                                   param_datatype_e.PAR_DATATYPE_SCALAR,
                                                   0, 0, 4, 0);
            //! P7 ID 5 HR5
            Items[5] = new paramsvalueprop_entry_t(ParamUsed,
                                                   PWD_MAX_SLAVE_ADDRESS, null, //Input voltage Monitoring
                                                   Default_HoldingRegister_Management, 5,
                                                   param_datatype_e.PAR_DATATYPE_SCALAR, 0,
                                                   //Supply chain Voltage
                                                   0, 3, 0);
            //P8 ID 6
            Items[6] = new paramsvalueprop_entry_t(ParamUsed,
                                                    48, null, //Input voltage Monitoring
                                                    Default_HoldingRegister_Management, 6,
                                                   param_datatype_e.PAR_DATATYPE_SCALAR,
                                                   0, 0, 48, 0);


            //P0
            Items[7] = new paramsvalueprop_entry_t(ParamUsed, 80, null,  // VAC [V]
                                                    Default_HoldingRegister_Management, 7,
                                                   param_datatype_e.PAR_DATATYPE_SCALAR,
                                                   10000, 7000, 30000, 100);
            //P4 8 supply chain frequnency
            Items[8] = new paramsvalueprop_entry_t(ParamUsed, 128, null, //Frequency [Hz]
                                                   Default_HoldingRegister_Management, 8,
                                                  param_datatype_e.PAR_DATATYPE_SCALAR,
                                                   0, 0, 65535, 0);
            //P16 ID 9 Output Load Power
            Items[9] = new paramsvalueprop_entry_t(ParamUsed, 104, null, //Output Load Power
                                                   Default_HoldingRegister_Management, 9,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 63999, 0);
            //P12 id 10 Battery Voltage
            Items[10] = new paramsvalueprop_entry_t(ParamUnusedNoLoad, 7, null, //Battery Voltage
                                                    Default_HoldingRegister_Management, 10,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0);//P12
            //ID 11 battery charging current
            Items[11] = new paramsvalueprop_entry_t(ParamUsed, 112, null, //Battery Charging Current
                                                    Default_HoldingRegister_Management, 11,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 0,
                                                    //Battery Charging
                                                    0, 65535, 0);
            //! id 12 output current phase 1
            Items[12] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                    Default_HoldingRegister_Management, 12,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);
            //ID 13 Battery Ampere-Hours Discharged
            Items[13] = new paramsvalueprop_entry_t(ParamUsed, 96, null,
                                                    Default_HoldingRegister_Management, 13,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0);//P67
            //! ID 14 blank
            Items[14] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                    Default_HoldingRegister_Management, 14,
                                                    param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//P67

            //P26 ID 15 Battery Cable Resistance
            Items[15] = new paramsvalueprop_entry_t(ParamUsed, 68, null,
                                                   Default_HoldingRegister_Management, 15,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 1);
            //ID 16 Cumulative Port Power
            Items[16] = new paramsvalueprop_entry_t(ParamUsed, 112, null,
                                                    Default_HoldingRegister_Management, 16,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0);
            //ID 17 cable calc
            Items[17] = new paramsvalueprop_entry_t(ParamUnused, 74, null,
                                                    Default_HoldingRegister_Management, 17,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0);
            //ID 18 max battery capacity
            Items[18] = new paramsvalueprop_entry_t(ParamUnused, 72, null,
                                                    Default_HoldingRegister_Management, 18,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 95, 100, 0);
            //ID 19 Nominal Battery Voltage
            Items[19] = new paramsvalueprop_entry_t(ParamUsed, 8, null,
                                                    Default_HoldingRegister_Management, 19,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    18000, 0, 35000, 100);
            //ID 20 SOC
            Items[20] = new paramsvalueprop_entry_t(ParamUsed, 70, null,
                                                    Default_HoldingRegister_Management, 20,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 100, 100, 0);
            //! ID 21 physical capacity
            Items[21] = new paramsvalueprop_entry_t(ParamUsed, 56, null,
                                                    Default_HoldingRegister_Management, 21,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0);

            //ID 22 battery temperature, 
            Items[22] = new paramsvalueprop_entry_t(ParamUsed, 48, null,  //Battery Temperature
                                                   Default_HoldingRegister_Management, 22,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 1000, 0);

            //ID 23 battery state
            //SpecificPower
            Items[23] = new paramsvalueprop_entry_t(ParamUsed, 16, null,
                                                    Default_HoldingRegister_Management, 23,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 4, 0);
            //! ID 24 Port number
            Items[24] = new paramsvalueprop_entry_t(ParamUnused, 1, null,
                                                    Default_HoldingRegister_Management, 24,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0); 
            //ID25  Nominal Voltage
            Items[25] = new paramsvalueprop_entry_t(ParamUsed, 128, null,
                                                    Default_HoldingRegister_Management, 25,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    273, 233, 381, 1);
            //ID26 - Shutdown reasons
            Items[26] = new paramsvalueprop_entry_t(ParamUsed, 64, null,
                                                    Default_HoldingRegister_Management, 26,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 1, 0);

            //ID27 - R_INT [Ohm]
            Items[27] = new paramsvalueprop_entry_t(ParamUsed, 76, null,  //Battery Resistance
                                                    CBI280W_HR_RIntManagement, 27,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 1);
            //ID28 - Nominal Life[months]
            Items[28] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, //Nominal life in months    async 0/9600/N/2?? with PC 
                                                     Default_HoldingRegister_Management, 28,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    273, 233, 398, 1);
            //ID29 - Estimated life
            Items[29] = new paramsvalueprop_entry_t(ParamUsed, 16, null, //Initial Battery Endurance
                                                     Default_HoldingRegister_Management, 29,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                               200, 70, 300, 1);
            //ID30 - Firmware version
            Items[30] = new paramsvalueprop_entry_t(ParamUnused, 48, null, //Firmware Version
                                                     Default_HoldingRegister_Management, 30,
                                                    param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                    0, 0, 3, 1);
            //P64, P50
            //ID31 - Battery deep discharge
            Items[31] = new paramsvalueprop_entry_t(ParamUsed, 9, null, //Battery depleted
                                                    CBI280W_Virtual_OutputLoadPowerManagement, INVALID_HR,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535, 0);

            //ID32 - Volume HR32
            //ID31 - Battery deep discharge
            //! ID32 blank
            Items[32] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                    Default_HoldingRegister_Management, 31,
                                                      param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, INVALID_HR, 0);//P67

            //ID33 - Volume HR32
            //ID31 - Battery deep discharge
            //! ID33 blank
            Items[33] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                    Default_HoldingRegister_Management, PWD_MAX_SLAVE_ADDRESS,
                                                      param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 377, 0);//P67
            //ID34 - Volume HR32
            //ID31 - Battery deep discharge
            //P68
            Items[34] = new paramsvalueprop_entry_t(ParamUsed, 48, null,
                                                    PWD_PcPowerOffDurationManagement, 33,
                                                    param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                    20, 2, 300, 1);
            //ID35 - Died here
            //P33
            Items[35] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                    Default_HoldingRegister_Management, 34,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 15, 0);
            //ID36 - mains low
            //P7, P83
            Items[36] = new paramsvalueprop_entry_t(ParamUsed, 0, null, //Low Voltage in Mains
                                                    CBI280W_HR_VacLowVoltageThresholdManagement, 35,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 100, 100, 305, 1);

            ////ID37 - mains high
            ////P7, P84
            Items[37] = new paramsvalueprop_entry_t(ParamUsed, 0, null, //High Voltage in Mains
                                                   CBI280W_HR_VacHighVoltageThresholdManagement, 36,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 277, 100, 305, 1);


            //////ID38 - mains assymmetry detection
            ////P7, P85
            Items[38] = new paramsvalueprop_entry_t(ParamUsed, 0, null, //Short Circuit Fault
                                                    Default_HoldingRegister_Management, 37,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1, 0);

            //ID39 - Cumulative Port Throughput
            Items[39] = new paramsvalueprop_entry_t(ParamUsed, 144, null, //Output Voltage Lowest
                                                    Default_HoldingRegister_Management, 38,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 1);
            //////ID40 - Battery Cable Resistance - Only R12 devices

            //P27 ID40 Battery Cable Resistance Measurement - Only Ixrilor
            Items[40] = new paramsvalueprop_entry_t(ParamUsed, 29, null,
                                                    CBI280W_HR_BatteryCableResMeasManagement, 39,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 1, 1);
            //ID41 - Force PC shutdown
            Items[41] = new paramsvalueprop_entry_t(ParamUsedShutdown, 56, null, //Force PC Shoutdown
                                                    PWD_ForcePCshutdownManagement, 40,//async 0/9600/N/1, PC gesture
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 1, 1);

            //! ID42 PWD Version
            Items[42] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                    Default_HoldingRegister_Management, 41,
                                                       param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//P67

            //! ID43 Port status
            Items[43] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                   Default_HoldingRegister_Management, 42,
                                                       param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, 15, 0);
            //! ID44 Reset ports
            Items[44] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                    Default_HoldingRegister_Management, 43,
                                                       param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, 3, 0);//P67

            //! ID45 Commands
            Items[45] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                    Default_HoldingRegister_Management, 44,
                                                       param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, 3, 0);//P67
            //! ID46 Request type
            Items[46] = new paramsvalueprop_entry_t(ParamUsed, 0, null, //Polarity Switch
                                                   Default_HoldingRegister_Management, 45,
                                                             param_datatype_e.PAR_DATATYPE_SCALAR,
                                                              0, 0, 3, 0);//P67
            //ID47 - f fftt?? 
            Items[47] = new paramsvalueprop_entry_t(ParamUsed, 0, null, //Start Bulk Charge
                                                    Default_HoldingRegister_Management, 46,
                                                      param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, 1, 0); //P67

            //P64
            //ID48 - history status
            Items[48] = new paramsvalueprop_entry_t(ParamUsed, 64, null, //History log enabled
                                                     PWD_HistoryManagement, 47,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);
            //ID49 - history reset
            Items[49] = new paramsvalueprop_entry_t(ParamUsed, 68, null, //Clear History
                                                     PWD_HistoryManagement, 48,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);
            //ID50 - req history message number
            Items[50] = new paramsvalueprop_entry_t(ParamUsed, 76, null, //Get History From
                                                     PWD_HistoryManagement, 49,
                                                        param_datatype_e.PAR_DATATYPE_SETTING,
                                                      0, 0, 65535, 0);
            //ID51 - retreive history message
            Items[51] = new paramsvalueprop_entry_t(ParamUsed, 72, null, //Get History
                                                    PWD_HistoryManagement, 50,
                                                         param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);

            //ID53 - history message start record number 
            Items[52] = new paramsvalueprop_entry_t(ParamUsed, 96, null, //First History Record of last block read
                                                     PWD_HistoryManagement, 51,
                                                       param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);
            //ID54 - history message end record number 
            Items[53] = new paramsvalueprop_entry_t(ParamUsed, 92, null, //Last Valid History Record
                                                     PWD_HistoryManagement, 52,
                                                       param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);

            //ID55 - history message message 
            Items[54] = new paramsvalueprop_entry_t(ParamUnused, 48, null,
                                                    PWD_HistoryManagement, 53,
                                                       param_datatype_e.PAR_DATATYPE_SETTING,
                                                       0, 0, 65535, 0);//P67

            //ID54 - history message card 
            Items[55] = new paramsvalueprop_entry_t(ParamUnused, PWD_MAX_SLAVE_ADDRESS, null,
                                                    PWD_HistoryManagement, 54,
                                                      param_datatype_e.PAR_DATATYPE_SETTING,
                                                      0, 0, 65535, 0);//P67
            //. P103
            //ID55 - history message level 
            Items[56] = new paramsvalueprop_entry_t(ParamUsed, 1, null, //History Log Level
                                                    PWD_HistoryManagement, 55,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 65535, 0);

            //ID57 - history message timer  
            Items[57] = new paramsvalueprop_entry_t(ParamUsed, 16, null,
                                                     PWD_HistoryManagement, 56,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);

            //id set history timestamp 58 
            Items[58] = new paramsvalueprop_entry_t(ParamUsed, 80, null,
                                                    PWD_HistoryManagement, 57,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 65535, 0);
            //ID 59  PWD add message to history
            Items[59] = new paramsvalueprop_entry_t(ParamUsed, 84, null,
                                                    PWD_HistoryManagement, 58,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                   0, 0, 65535, 0);

            //ID60 - Un_Value 
            Items[60] = new paramsvalueprop_entry_t(ParamUsed, 1, null,
                                                    PWD_HistoryManagement, 59,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);//P67

            //ID61 - uT_Value 
            Items[61] = new paramsvalueprop_entry_t(ParamUsed, 40, null, //History dT
                                                    PWD_HistoryManagement, 60,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 1000, 0);

            //ID62 - Massage message 
            Items[62] = new paramsvalueprop_entry_t(ParamUsed, 88, null, //Add Message to History
                                                     PWD_HistoryManagement, 61,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 65535, 0);
            //ID63 - Massage number 
            Items[63] = new paramsvalueprop_entry_t(ParamUsed, 2, null,
                                                    PWD_HistoryManagement, 62,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 65535, 0);//P67

            //ID64 - time between updates
            Items[64] = new paramsvalueprop_entry_t(ParamUsed, 36, null,
                                                    PWD_HistoryManagement, 63,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 1000, 0); //P67
            //ID65 - erase history 
            Items[65] = new paramsvalueprop_entry_t(ParamUsed, 0, null, //Clear All History
                                                    PWD_ClearAllHistoryManagement, 64,
                                                    param_datatype_e.PAR_DATATYPE_SETTING,
                                                      0, 0, 1, 1);

            //ID 66 - Load defaults
            Items[66] = new paramsvalueprop_entry_t(ParamUsed, 128, null,
                                                     PWD_FactorySettingsManagement, 65,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 1, 1);

            //ID67 -  end Of charge
            Items[67] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                     Default_HoldingRegister_Management, 66,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 0);

            //ID68 - Management in
            Items[68] = new paramsvalueprop_entry_t(ParamUnused, 80, null,
                                                     Default_HoldingRegister_Management, 67,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 1, 0);
            //ID69 PWD reset battery counter 
            Items[69] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null,
                                                     CBI280W_HR_BatteryStatResetManagement, 68,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 1, 1);
            //ID70 not used 
            Items[70] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                    Default_HoldingRegister_Management, 69,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 0, 0);//P67
            //P17
            //ID71 End of Discharge Voltage
            Items[71] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 112, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc,  //End of Discharge voltage
                                                    CBPWD_HR_EndOfDischargeVoltageManagement, 70,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    1500, 1400, 2180, 10);
            //P52
            //ID72 charge_current_limit
            Items[72] = new paramsvalueprop_entry_t(ParamUsed, 40, CBI480W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc,  
                                                    Default_Config_HoldingRegister_Management,
                                                    71, param_datatype_e.PAR_DATATYPE_SCALAR,
                                                   10000, 0, 35000, 10);
            //P35
            //ID73 bulk_voltage
            Items[73] = new paramsvalueprop_entry_t(ParamUsed, 48, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc, // Bulk Voltage [V]
                                                    PWD_HR_BulkVoltageManagement,
                                                    72, param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    2400, 1400, 2500, 5);
            //P47
            //ID74 battery_number
            Items[74] = new paramsvalueprop_entry_t(ParamUsed, 52, null, //Battery Number
                                                    Default_Config_HoldingRegister_Management, 73,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    8, 1, 24, 1);
            ////! P13
            ////ID75  start_battery_num
            Items[75] = new paramsvalueprop_entry_t(ParamUsed, 54, null, //Initial Battery Number 
                                                    Default_Config_HoldingRegister_Management, 74,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    2, 1, 5, 1);

            //ID 76 band from bulk
            Items[76] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                     Default_Config_HoldingRegister_Management, 75,
                                                     param_datatype_e.PAR_DATATYPE_SCALAR,
                                                     0, 0, 0, 0);
            //P6
            //ID77 absorption_voltage
            Items[77] = new paramsvalueprop_entry_t(ParamUsed, 64, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc,
                                                    PWD_AbsorptionVoltageManagement,
                                                    76, param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    2375, 1300, 2500, 5);//P67

            //P32
            //ID78 max_absorption_timer
            Items[78] = new paramsvalueprop_entry_t(ParamUsed, 68, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc, //Maximum Absorption Time
                                                     Default_Config_HoldingRegister_Management, 77,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    4, 1, 24, 1);
            ////P13
            ////ID79   max_bulk_timer
            Items[79] = new paramsvalueprop_entry_t(ParamUsed, 70, null, //Maximum Bulk Time
                                                     Default_Config_HoldingRegister_Management, 78,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    15, 1, 240, 1);
            //P28
            //ID80   absorption_period
            Items[80] = new paramsvalueprop_entry_t(ParamUsed, 72, null, //Stabilize with Load [s]
                                                    Default_Config_HoldingRegister_Management, 79,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    6, 1, 100, 1);
            //P30
            //ID81   return_amps_delay
            Items[81] = new paramsvalueprop_entry_t(ParamUsed, 76, null, //Fallback delay[s]to battery without Mains
                                                    PWD_ReturnAmpsDelayManagement, 80,
                                                    param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                    30, 1, 240, 1);
            //P22
            //ID82   float_voltage
            Items[82] = new paramsvalueprop_entry_t(ParamUsed, 80, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc,// Float Voltage
                                                    PWD_HR_FloatVoltageManagement,
                                                    81, param_datatype_e.PAR_DATATYPE_SCALAR,
                                                     2230, 1300, 2450, 5);
            //! id 83 force bulk charge 
            Items[83] = new paramsvalueprop_entry_t(ParamUsed, 144, null, // Force Bulk
                                                     PWD_ForceBulkChargeManagement, 82,
                                                     param_datatype_e.PAR_DATATYPE_SETTING,
                                                     0, 0, 1, 1);
            //P11
            //ID84 return_voltage_2_bulk
            Items[84] = new paramsvalueprop_entry_t(ParamUsed, 84, PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc,//Band from Float to Absorption [V]
                                                    PWD_HR_ReturnVoltageToBulkManagement,
                                                    83, param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    2130, 0, 2200, 5);//P67

            //P10
            //ID85 return_to_bulk_delay
            Items[85] = new paramsvalueprop_entry_t(ParamUsed, 86, null,   //Fallback delay[s] to absorption with Mains
                                                     PWD_ReturnToBulkDelayManagement, 84,
                                                     param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                     30, 1, 240, 1);
            //ID86  (need protection if not)!
            Items[86] = new paramsvalueprop_entry_t(ParamUnused, 0, null, //Max. Output current in Bulk
                                                     Default_HoldingRegister_Management, 85,
                                                     param_datatype_e.PAR_DATATYPE_SCALAR,
                                                     50, 0, 65535, 0);
            //PWD Above 7.4.6.7
            //ID87   switchoff_no_mains
            Items[87] = new paramsvalueprop_entry_t(ParamUsedCB, 120, PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc,//Band for output switchoff if mains input voltage outside of range
                                                    Default_Config_HoldingRegister_Management,
                                                    86, param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    2183, 2000, 2208, 0);
            //PWD Above 7.4.6.7
            //ID88  switchoff_enabled
            Items[88] = new paramsvalueprop_entry_t(ParamUsed, 96, null,// Output Switch-Off with Mains Recovery
                                                    Default_Config_HoldingRegister_Management, 87,
                                                     param_datatype_e.PAR_DATATYPE_ONOFF,
                                                     0, 0, 1, 1);

            //PWD Above 7.4.6.7
            //ID89  ie_enabled //control with powerdown/ async 0/9600/N/1
            Items[89] = new paramsvalueprop_entry_t(ParamUsed, PWD_MAX_SLAVE_ADDRESS, null, //IQ Enable
                                                    Default_HoldingRegister_Management, 88, //async 0/9600/N/1
                                                     param_datatype_e.PAR_DATATYPE_SCALAR,
                                                     0, 0, 65535, 1);
            //PWD Above 7.4.6.7
            //ID90  battery_temp_voltage_comp //Battery temperature compensation 
            Items[90] = new paramsvalueprop_entry_t(ParamUsed, 128, PWD_HR40090_VoltageTempComp_GetConfigDependentValueFunc,
                                                     Default_Config_HoldingRegister_Management, 89,
                                                     param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    30, 0, 100, 1);
            //! PWD Depricited with _R20 ugrade
            //ID91  battery_type 
            Items[91] = new paramsvalueprop_entry_t(ParamUnused, 1, null,
                                                    CBI280W_HR_BatteryTypeManagement, 90,
                                                    param_datatype_e.PAR_DATATYPE_LIST,
                                                    0, 0, 4, 1);

            //PWD Above 7.4.6.7
            //ID92  battery_temp_comp
            Items[92] = new paramsvalueprop_entry_t(ParamUsed, 152, null,// Battery temperature compensation enabled
                                                    Default_Config_HoldingRegister_Management, 91,
                                                     param_datatype_e.PAR_DATATYPE_ONOFF,
                                                    0, 0, 1, 1);
            //PWD Above 7.4.6.7
            //ID93  battery_temp_lower_boundery
            Items[93] = new paramsvalueprop_entry_t(ParamUsed, 96, null, //Battery Temperature Warning Thresholds
                                                    PWD_BatteryTemperatureThresholdsManagement, 92,
                                                    param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333, 1);

            //PWD Above 7.4.6.7
            //ID94  battery_temp_upper_boundery
            Items[94] = new paramsvalueprop_entry_t(ParamUsed, 98, null,
                                                      PWD_BatteryTemperatureThresholdsManagement, 93,
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293, 1);

            ////! PWD Depricited with _R20 ugrade
            Items[95] = new paramsvalueprop_entry_t(ParamUnused, 0, null,//Battery Recovery Only
                                                     BattOff_Config_HoldingRegister_Management, 94,
                                                     param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1, 1);
            ////PWD Above 9.9.2.0 - deal with exception later
            //ID 97 nominal voltage
            ////! PWD Depricited with _R20 ugrade
            ////ID 98 none
            Items[96] = new paramsvalueprop_entry_t(ParamUnused, 0, null, // Device Nominal Output Voltage
                                                    CBI280W_HR_NominalOutputVoltageManagement, 95,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    12, 12, 24, 12);
            //PWD Depricited with _R20 ugrade
            //ID99?   voltage_nomral_start_at_20_percent
            Items[97] = new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff, 114, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc, //Low Battery Threshold
                                                    PWD_HR_LowBatteryThresholdManagement, 96,
                                                       param_datatype_e.PAR_DATATYPE_SCALAR,
                                                       0, 0, 0, 0);
            //PWD Above 7.4.6.7
            //ID98  soh_period
            Items[98] = new paramsvalueprop_entry_t(ParamUsed, 6, null,//SOH Period
                                                     CBCBI280W_HR_SohPeriodManagement, 97,
                                                    param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                    0, 0, 18000, 1);
            //PWD Above 7.4.6.7
            //ID99 soh learn enable            
            Items[99] = new paramsvalueprop_entry_t(ParamUsed, 4, null,//Start Battery Self Test Learn
                                                      CBI280W_HR_SohManualRequestManagement, 98,
                                                     param_datatype_e.PAR_DATATYPE_SETTING, 0, 0, 1, 1);
            //PWD Above 7.9.1.5
            //ID 100 monitoring3 control with powerdown/ async 0/9600/N/1
            Items[100] = new paramsvalueprop_entry_t(ParamUsed, 78, null,//Ignore AC Recovery Timer
                                                      Default_HoldingRegister_Management, 99,
                                                     param_datatype_e.PAR_DATATYPE_ONOFF,
                                                     0, 0, 1, 1);
            //PWD Above 9.9.3.3
            //ID 101 delay_time control with powerdown value range(0.1s)
            Items[101] = new paramsvalueprop_entry_t(ParamUsed, 26, null,// Nominal delay to switchoff
                                                      AlwaysOk_Config_HoldingRegister_Management, 100,
                                                     param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                     0, 0, 5000, 1);
            //PWD Above 9.9.3.3
            //ID 102 low_bat_delay_time control with powerdown value range(0.1s)
            Items[102] = new paramsvalueprop_entry_t(ParamUsed, 28, null,// Low Battery Recovery Delay
                                                      AlwaysOk_Config_HoldingRegister_Management, 101,
                                                     param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                     0, 0, 5000, 1);////PWD Above 9.9.7.4

            //PWD Above 9.9.2.0 (r1.11)
            //ID 103 get_big_coe if it is "PWD_R040 -future"
            Items[103] = new paramsvalueprop_entry_t(ParamUsed, 96, null, //Input Over Voltage
                                                    Default_HoldingRegister_Management, 102,
                                                    param_datatype_e.PAR_DATATYPE_SCALAR,
                                                    0, 0, 65535, 1);//P67

            //PWD Above 9.9.2.0 - deal with exception later
            //ID 104 autorestart100 //Time to Shutdown on Battery 
            Items[104] = new paramsvalueprop_entry_t(ParamUsedTimeBuffering, 16, null,
                                                     PWD_TimeBufferingManagement, 103,
                                                     param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                     0, 0, 65000, 1);

            //PWD Above 9.9.2.0 - deal with exception later
            //ID 105 communication_to control with powerdown/async 0/9600/N/1
            Items[105] = new paramsvalueprop_entry_t(ParamUsed, 16, null,//ING 
                                                      BattOff_NoConfig_HoldingRegister_Management, 104,
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                      0, 0, 10000, 1);
            //PWD Above 9.9.2.0 - deal with exception later
            //ID 106 ploarization_time 
            Items[106] = new paramsvalueprop_entry_t(ParamUsed, 18, null,//Polarity switch delay [ms]
                                                      BattOff_NoConfig_HoldingRegister_Management, 105,
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                      0, 0, 10000, 1);

            //ID 107 PWD dev becomes switchedoff in (s) when system switchesoff)
            Items[107] = new paramsvalueprop_entry_t(ParamUsed, 1, null,
                                                     PWD_DeviceSwitchoffDelayManagement, 106,
                                                     param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240, 1);

            //PWD Above 9.9.7.4 - deal with exception later
            //ID 108 fire_cut_off_time
            Items[108] = new paramsvalueprop_entry_t(ParamUsed, 20, null,// Fire Extinguished Battery Recovery Delay "
                                                      BattOff_NoConfig_HoldingRegister_Management, 107,
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);

            //PWD Above 9.9.7.4 - deal with exception later
            //ID 109 fire_stable_time
            Items[109] = new paramsvalueprop_entry_t(ParamUsed, 22, null, //Fire Extinguisher Battery Recovery Delay
                                                      BattOff_NoConfig_HoldingRegister_Management, 108,
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 10000, 1);
            //ID110 none
            Items[110] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                       Default_HoldingRegister_Management, 109,
                                                         param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//P67

            //PWD Above 9.9.1.0 - deal with exception later
            //ID 111 reset_34970_time control with powerdown   value range:50~65536(0.1)
            Items[111] = new paramsvalueprop_entry_t(ParamUsedShutdown, PWD_MAX_SLAVE_ADDRESS, null,//Force PC Power-off
                                                      PWD_PcPowerRemovalDelayManagement, 110,//shut down time async 0/9600/N/1
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                      60, 0, 65535, 1);
            //PWD Above 9.9.1.0 - deal with exception later
            //ID 112 Uxinedian_time control with powerdown Value range:0~65536(0.1)
            Items[112] = new paramsvalueprop_entry_t(ParamUsed, 24, null,
                                                     BattOff_NoConfig_HoldingRegister_Management, 111,
                                                      param_datatype_e.PAR_DATATYPE_CUSTOM,
                                                       0, 0, 10000, 1);
            //ID 113 storm_reslove_time  pwd plug free time
            Items[113] = new paramsvalueprop_entry_t(ParamUsed, 8, null,
                                                      AlwaysOk_Config_HoldingRegister_Management, 112,
                                                      param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, 900, 10);//P67

            //ID 114  PWD ? Load Management  (maybe should be changed to charging source manager?)
            Items[114] = new paramsvalueprop_entry_t(ParamUsed, 0, null,
                                                      Default_HoldingRegister_Management, 113,
                                                      param_datatype_e.PAR_DATATYPE_SETTING,
                                                      0, 0, 1, 1);
            //ID 115 get_warn_code_switchonoff check the error code
            Items[115] = new paramsvalueprop_entry_t(ParamUnused, 77, null,
                                                      Default_HoldingRegister_Management, 114,
                                                      param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 0, 65535, 1);
            //ID 116 get_warn_code_switchonoff check the warning code
            Items[116] = new paramsvalueprop_entry_t(ParamUnused, 78, null,
                                                      Default_HoldingRegister_Management, 115,
                                                      param_datatype_e.PAR_DATATYPE_SCALAR,
                                                      0, 100, 100, 0);//P67

            //ID 117 getpara_case
            Items[117] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                      Unmanaged_SpecificPowerDevParameter_Management,
                                                      INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);

            //ID 118 IDENT label of 0x14 commond
            Items[118] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                      Unmanaged_SpecificPowerDevParameter_Management,
                                                      INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//P67

            //ID119 HARD_VER
            Items[119] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                      Unmanaged_SpecificPowerDevParameter_Management,
                                                      INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//P67

            //ID120 SYS_VER
            Items[120] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                      Unmanaged_SpecificPowerDevParameter_Management,
                                                      INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);//P67

            //ID 121 num_of_history_records
            Items[121] = new paramsvalueprop_entry_t(ParamUsed, 64, null,
                                                    PWD_HistoryManagement, 120,
                                                      param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);//P67

            //ID 122 new protocl version
            Items[122] = new paramsvalueprop_entry_t(ParamUsed, 72, null,
                                                    PWD_HistoryManagement, 121,
                                                      param_datatype_e.PAR_DATATYPE_SETTING,
                                                    0, 0, 65535, 0);//P67

            //ID123 get_other_load_flag
            Items[123] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                     Unmanaged_SpecificPowerDevParameter_Management,
                                                     INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);

            //ID124 get_sencond_port_service_power
            Items[124] = new paramsvalueprop_entry_t(ParamUnused, 0, null,
                                                     Unmanaged_SpecificPowerDevParameter_Management,
                                                     INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, 0, 0, 0, 0);

        }
    }
}
