/*
 * Describes each holding register of one device model as a row in a fixed table. The constructor
 * only assigns the inherited HrCount and Items members, so each register's rules sit in one row. A
 * row pairs a usage flag with a handler, a data type, and a default, minimum, maximum and scale.
 * The flags, handlers and value functions the rows name are written unqualified, so they are
 * members reached through PropTable. The two constants supply the upper bound of the first
 * register and the index value carried by rows that stand for no real register.
 */
namespace MibeNia {
  using System;

  /// <summary>
  /// Adds only the two constants and a constructor to PropTable; everything else comes from the
  /// base class. Rows of the same kind share a pattern. Registers 47 to 59, 61 and 62 use
  /// PWD_HistoryManagement with type SETTING and the full 0 to 0xffff range. Registers 64 and 65
  /// use their own handlers and are limited to 0 or 1. The two temperature threshold rows, 92 and
  /// 93, have ranges 293 to 333 and 253 to 293, which meet only at 293. So any in-range pair keeps
  /// register 92 at or above register 93, and widening either range can break that order.
  /// </summary>
  public class paramsCBI280_R000 : PropTable {

    /// <summary>
    /// Upper limit of the first row (register index 0), whose range is 1 to 32 with default 1. As a
    /// public const, its value is copied into callers in other assemblies when they compile, so
    /// changing it only takes effect there after they are rebuilt.
    /// </summary>
    public const int PWD_MAX_SLAVE_ADDRESS = 32;
    /// <summary>
    /// Same value as the register index 255 given to the rows that stand for no real register.
    /// These are the row after register 30, handled by CBI280W_Virtual_OutputLoadPowerManagement,
    /// and the ten trailing rows handled by Unmanaged_SpecificPowerDevParameter_Management. Real
    /// indexes stop at 113, so 255 cannot match one of them. The rows write the literal 255 rather
    /// than this name, so changing the constant alone leaves them as they are.
    /// </summary>
    public const int INVALID_HR = 255;

    /// <summary>
    /// Each row passes, in order: a usage flag, a small number, a value function or null, the
    /// handler, the register index, the data type, and then default, minimum, maximum and scale.
    /// The value function is non-null only for registers 70, 71, 72, 76, 77, 81, 83, 86 and 96. The
    /// register index is zero-based against the 4xxxx numbers in the row comments: index 47 plus
    /// 40001 gives 40048, and the function named HR40071 sits on index 70. Products such as 100*100
    /// are constants, so register 71 has default 10000, range 0 to 15000 and scale 10. Register 72
    /// has default 2400, range 1400 to 2500 and scale 5.
    /// </summary>
    public paramsCBI280_R000() { // Mapper 3
      // Counts the real registers, indexes 0 through 113, which the row comments number 40001 to
      // 40114. The eleven rows carrying 255 are not part of this count, and 114 plus 11 gives the
      // 125 entries of Items. Adding a real register means raising this count along with the array
      // length.
      HrCount = 114;

      // The explicit length must equal the number of rows exactly, or the code does not compile,
      // so adding or removing a row also means changing 125. A row's position matches its register
      // index only for positions 0 to 30. The 255 row sits at position 31, so from there register
      // k is at position k+1: register 31 is Items[32] and register 113 is Items[114]. Positions
      // 115 to 124 hold the trailing 255 rows. Inserting or removing a row shifts the position of
      // every row after it, but not their register indexes. Rows typed NONE have default, minimum,
      // maximum and scale all zero.
      Items = new paramsvalueprop_entry_t[125] {
//Map Prnt hr                        help,                              hr                             abbrev                      uid  TYPE,                                     defVal                  min     max       scale  cat
new paramsvalueprop_entry_t(ParamUnused,  1,  null,                          Default_HoldingRegister_Management,           0,  param_datatype_e.PAR_DATATYPE_SCALAR,         1 ,                 1,      PWD_MAX_SLAVE_ADDRESS,    1),
new paramsvalueprop_entry_t(ParamUnused,  2,  null,                          PWD_BaudRateManagement,                       1,  param_datatype_e.PAR_DATATYPE_CUSTOM,         9600,               4800,   38400,            0),
new paramsvalueprop_entry_t(ParamUnused,  3,  null,                          Default_HoldingRegister_Management,           2,  param_datatype_e.PAR_DATATYPE_LIST,           2,                 0,       3,                1),  // no WPH            4
new paramsvalueprop_entry_t(ParamUsedMapRevL10,   144,  null,                Default_HoldingRegister_Management,           3,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUsed,           64,  null,                  Default_HoldingRegister_Management,           4,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       4,                0),
new paramsvalueprop_entry_t(ParamUnusedMapRevL11, 16,  null,                 Default_HoldingRegister_Management,           5,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       2,                0),
new paramsvalueprop_entry_t(ParamUsedMapRevD10,   48,  null,                 Default_HoldingRegister_Management,           6,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       48,               0), // DC IO serial number
new paramsvalueprop_entry_t(ParamUsed,           80,  null,                  Default_HoldingRegister_Management,           7,  param_datatype_e.PAR_DATATYPE_SCALAR,         10000,             7000,    30000,            100), // C/8 discharge
new paramsvalueprop_entry_t(ParamUnusedMapRevL10, 128,  null,                Default_HoldingRegister_Management,           8,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0), // C10 Nominal battery capacity
new paramsvalueprop_entry_t(ParamUnused,           0,  null,                 Default_HoldingRegister_Management,           9,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            7,  null,                  Default_HoldingRegister_Management,          10,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUsed,          112,  null,                  Default_HoldingRegister_Management,          11,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,          12,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUsed,           96,  null,                  Default_HoldingRegister_Management,          13,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,          14,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,          15,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,          112,  null,                  Default_HoldingRegister_Management,          16,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,          17,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,          18,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            8,  null,                  Default_HoldingRegister_Management,          19,  param_datatype_e.PAR_DATATYPE_SCALAR,         8000,              0,       20000,            100), // DOD
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,          20,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,          21,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,         48,  null,                  Default_HoldingRegister_Management,          22,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsedBattTypeMon,16,  null,                  Default_HoldingRegister_Management,          23,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       4,                0), // Battery Type 4
new paramsvalueprop_entry_t(ParamUsedMapRevL11,    1,  null,                 Default_HoldingRegister_Management,          24,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUsed,           128,  null,                 Default_HoldingRegister_Management,          25,  param_datatype_e.PAR_DATATYPE_SCALAR,         273,               253,     333,              1),
new paramsvalueprop_entry_t(ParamUnusedMapRevL11, 64,  null,                 Default_HoldingRegister_Management,          26,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                 Default_HoldingRegister_Management,          27,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,         32,  null,                 Default_HoldingRegister_Management,          28,  param_datatype_e.PAR_DATATYPE_SCALAR,         273,               253,     333,              1),  
new paramsvalueprop_entry_t(ParamUsed,           12,  null,                 Default_HoldingRegister_Management,          29,  param_datatype_e.PAR_DATATYPE_SCALAR,         200,               70,      300,              1), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                 Default_HoldingRegister_Management,          30,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            9,  null,                 CBI280W_Virtual_OutputLoadPowerManagement,   255, param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                 Default_HoldingRegister_Management,          31,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       191,              0),  
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         32,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         33,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         34,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       7,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         35,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         36,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         37,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUsed,           144,  null,                 Default_HoldingRegister_Management,         38,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           1),  // free running time
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         39,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         40,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         41,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         42,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       9,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         43,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         44,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       3,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         45,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         46,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUsed,            1,  null,                  PWD_HistoryManagement,                      47,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40048  Number Equalize Charges
new paramsvalueprop_entry_t(ParamUsed,            2,  null,                  PWD_HistoryManagement,                      48,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40049  Number Deep Discharges
new paramsvalueprop_entry_t(ParamUsed,            4,  null,                  PWD_HistoryManagement,                      49,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40050  Number Returns to Bulk
new paramsvalueprop_entry_t(ParamUsed,            3,  null,                  PWD_HistoryManagement,                      50,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40051  Number of complete charges
new paramsvalueprop_entry_t(ParamUsed,            9,  null,                  PWD_HistoryManagement,                      51,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40052  time in Float in Days
new paramsvalueprop_entry_t(ParamUsed,            8,  null,                  PWD_HistoryManagement,                      52,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40053  time in Bulk x 8hrs
new paramsvalueprop_entry_t(ParamUsed,            3,  null,                  PWD_HistoryManagement,                      53,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40054  time since Full charge in Days
new paramsvalueprop_entry_t(ParamUsed,            2,  null,                  PWD_HistoryManagement,                      54,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40055  time since Equalize in Days 
new paramsvalueprop_entry_t(ParamUsed,            1,  null,                  PWD_HistoryManagement,                      55,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40056  Deep Discharges Count
new paramsvalueprop_entry_t(ParamUsed,            1,  null,                  PWD_HistoryManagement,                      56,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40057  Return to Bulk Count
new paramsvalueprop_entry_t(ParamUsed,            5,  null,                  PWD_HistoryManagement,                      57,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40058  Float Charge Auxiliary Relay Active hours
new paramsvalueprop_entry_t(ParamUsed,            6,  null,                  PWD_HistoryManagement,                      58,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40059  Alarm Relay active hours
new paramsvalueprop_entry_t(ParamUsed,            1,  null,                  PWD_HistoryManagement,                      59,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40060  Return to Bulk Count since last full charge
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         60,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUsed,            7,  null,                  PWD_HistoryManagement,                      61,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40062  Highest battery temperature during last discharge cycle
new paramsvalueprop_entry_t(ParamUsed,            2,  null,                  PWD_HistoryManagement,                      62,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       0xffff,           0), // 40063  number of astronomically long recharges 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         63,  param_datatype_e.PAR_DATATYPE_NONE,           0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnusedMapRevL11, 0,  null,                  PWD_ClearAllHistoryManagement,              64,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       1,                1), // clear all history registers the same time
new paramsvalueprop_entry_t(ParamUsed,            3,  null,                  PWD_FactorySettingsManagement,              65,  param_datatype_e.PAR_DATATYPE_SETTING,        0,                 0,       1,                1), // Reset all configuration settings to factory defaults
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                  Default_HoldingRegister_Management,         66,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0xffff,           0),
new paramsvalueprop_entry_t(ParamUnused,          80,  null,                 Default_HoldingRegister_Management,         67,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       1,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         68,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0,                0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                  Default_HoldingRegister_Management,         69,  param_datatype_e.PAR_DATATYPE_SCALAR,         0,                 0,       0,                0),  
new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff,17, PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc,    CBPWD_HR_EndOfDischargeVoltageManagement,  70, param_datatype_e.PAR_DATATYPE_SCALAR,         1500,         1400,    2180,         10   ),
new paramsvalueprop_entry_t(ParamUsed,            2, CBI280W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc,        Default_Config_HoldingRegister_Management, 71, param_datatype_e.PAR_DATATYPE_SCALAR,         100*100,      0,       100*150,      1*10),
new paramsvalueprop_entry_t(ParamUsed,            3, PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc,                   PWD_HR_BulkVoltageManagement,              72, param_datatype_e.PAR_DATATYPE_SCALAR,   24*100,         14*100,  25*100,       5),
new paramsvalueprop_entry_t(ParamUsed,            4,  null,                                                                 Default_Config_HoldingRegister_Management, 73, param_datatype_e.PAR_DATATYPE_SCALAR,         8,            1,       24,           1),
new paramsvalueprop_entry_t(ParamUsed,            5,  null,                                                                 Default_Config_HoldingRegister_Management, 74, param_datatype_e.PAR_DATATYPE_SCALAR,         2,            1,       5,            1),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_Config_HoldingRegister_Management, 75, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUsed,            6, PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc,             PWD_AbsorptionVoltageManagement,           76, param_datatype_e.PAR_DATATYPE_SCALAR,         2375,         13*100,  25*100,       5),
new paramsvalueprop_entry_t(ParamUsed,            7, PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc,            Default_Config_HoldingRegister_Management, 77, param_datatype_e.PAR_DATATYPE_SCALAR,         4,            1,       24,           1),
new paramsvalueprop_entry_t(ParamUsed,            8,  null,                                                                 Default_Config_HoldingRegister_Management, 78, param_datatype_e.PAR_DATATYPE_SCALAR,         15,           1,       240,          1),
new paramsvalueprop_entry_t(ParamUsed,            9,  null,                                                                 Default_Config_HoldingRegister_Management, 79, param_datatype_e.PAR_DATATYPE_SCALAR,         6,            1,       10*10,        1),
new paramsvalueprop_entry_t(ParamUsed,           10,  null,                                                                 PWD_ReturnAmpsDelayManagement,             80, param_datatype_e.PAR_DATATYPE_CUSTOM,         30,           1,       240,          1),
new paramsvalueprop_entry_t(ParamUsed,           11, PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc,                 PWD_HR_FloatVoltageManagement,             81, param_datatype_e.PAR_DATATYPE_SCALAR,         2230,         13*100,  2450,         0),
new paramsvalueprop_entry_t(ParamUsed,           19,  null,                                                                 PWD_ForceBulkChargeManagement,             82, param_datatype_e.PAR_DATATYPE_SETTING,        0,            0,       1,            1), // 87  Force Bulk Charge
new paramsvalueprop_entry_t(ParamUsed,           12, PWD_HR40084_ReturnToBulk_GetConfigDependentValueFunc,                 PWD_HR_ReturnVoltageToBulkManagement,      83, param_datatype_e.PAR_DATATYPE_SCALAR,         2130,         0*100,   2200,         5),
new paramsvalueprop_entry_t(ParamUsed,           13,  null,                                                                 PWD_ReturnToBulkDelayManagement,           84, param_datatype_e.PAR_DATATYPE_CUSTOM,         30,           1,       240,          1),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        85, param_datatype_e.PAR_DATATYPE_SCALAR,         50,           0,       0xffff,       0), // 40086  High Voltage Alarm
new paramsvalueprop_entry_t(ParamUsedCB,         18, PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc,             Default_Config_HoldingRegister_Management, 86, param_datatype_e.PAR_DATATYPE_SCALAR,         2183,         20*100,  2208,         0),
new paramsvalueprop_entry_t(ParamUsed,            2,  null,                                                                 Default_Config_HoldingRegister_Management, 87, param_datatype_e.PAR_DATATYPE_ONOFF,          0,            0,       1,            0),
new paramsvalueprop_entry_t(ParamUnusedMapRevL11, 32,  null,                                                                 Default_HoldingRegister_Management,        88, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,               0),    // 40089  Low On Battery Warning
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        89, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUsedBattTypeCfg,1,  null,                                                                 CBI280W_HR_BatteryTypeManagement,          90, param_datatype_e.PAR_DATATYPE_LIST,           0,            0,       4,            1), // Battery Type 4
new paramsvalueprop_entry_t(ParamUsed,           20,  null,                                                                 Default_Config_HoldingRegister_Management, 91, param_datatype_e.PAR_DATATYPE_ONOFF,          0,            0,       1,            1), // Disable High Temperature Protection
new paramsvalueprop_entry_t(ParamUsed,           14,  null,                                                                 PWD_BatteryTemperatureThresholdsManagement,92, param_datatype_e.PAR_DATATYPE_CUSTOM,         333,          293,     333,          1),
new paramsvalueprop_entry_t(ParamUsed,           15,  null,                                                                 PWD_BatteryTemperatureThresholdsManagement,93, param_datatype_e.PAR_DATATYPE_CUSTOM,         253,          253,     293,          1),
new paramsvalueprop_entry_t(ParamUnusedMapRevL10, 0,  null,                                                                 BattOff_Config_HoldingRegister_Management, 94, param_datatype_e.PAR_DATATYPE_ONOFF,          0,            0,       1,            1), // 40095  Battery disconnect mode
new paramsvalueprop_entry_t(ParamUnusedMapRevD10, 0,  null,                                                                 CBI280W_HR_NominalOutputVoltageManagement, 95, param_datatype_e.PAR_DATATYPE_SCALAR,         12,            12,       24,           12),  // Nominal Output Voltage 12/24  
new paramsvalueprop_entry_t(ParamUnusedCBorUPSoff,16, PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc,        PWD_HR_LowBatteryThresholdManagement,      96, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        97, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        98, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        99, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        100, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        101, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUsed,           96,  null,                                                                 Default_HoldingRegister_Management,        102, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0xffff,       1), // 40103  number of fan hours
new paramsvalueprop_entry_t(ParamUsedTimeBuffering,1, null,                                                                 PWD_TimeBufferingManagement,               103, param_datatype_e.PAR_DATATYPE_CUSTOM,         0,            0,       59400,        1),  // 40104  Battery Backup Time		
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        104, param_datatype_e.PAR_DATATYPE_CUSTOM,         0,            0,       10000,        1),  // 40105  Battery Backup Load		
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        105, param_datatype_e.PAR_DATATYPE_SCALAR,         0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUsed,            1,  null,                                                                 PWD_DeviceSwitchoffDelayManagement,        106, param_datatype_e.PAR_DATATYPE_CUSTOM,         10,           1,       240,          1),  
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        107, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        108, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        109, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        110, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        111, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Default_HoldingRegister_Management,        112, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
new paramsvalueprop_entry_t(ParamUsed,            0,  null,                                                                 Default_HoldingRegister_Management,        113, param_datatype_e.PAR_DATATYPE_SETTING,        0,            0,       1,            1), // 40114  equalise charging activation - enable / disable
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0), 
new paramsvalueprop_entry_t(ParamUnused,          0,  null,                                                                 Unmanaged_SpecificPowerDevParameter_Management, 255, param_datatype_e.PAR_DATATYPE_NONE,           0,            0,       0,            0),
                                   };
    }
  }
}
