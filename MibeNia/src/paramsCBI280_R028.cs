/*
 * Fills one fixed table of 125 parameter descriptors and sets a holding-register count. All the
 * work happens in the constructor, which is the class's only method. Each slot of the inherited
 * Items array gets one entry built from these arguments, in order: a usage condition, a number, an
 * optional function or null, a handler method, a register byte, a data type and four integers. The
 * table is positional, so any code that reads Items by index relies on the order below. The two
 * named constants are passed into several entries as arguments, so changing either one changes
 * those entries as well.
 */
namespace MibeNia
{
  /// <summary>
  /// Derives from PropTable and adds no fields of its own beyond two constants. Items, HrCount, the
  /// usage conditions such as ParamUsed and ParamUsedBattSenseHw, and the handler methods are all
  /// used here without being declared, so they are defined outside this class.
  /// PWD_MAX_SLAVE_ADDRESS appears in six places. It is the last of the three integers after the
  /// data type in Items[0], and the second argument of entries 28, 55, 89, 99 and 111. Editing the
  /// constant therefore changes all six entries together.
  /// </summary>
  public class paramsCBI280_R028 : PropTable
  {
    /* BEGIN constants */
    public const int PWD_MAX_SLAVE_ADDRESS = 32;
    /// <summary>
    /// 255 is the largest value a byte can hold, so the (byte) cast keeps it intact and it cannot
    /// collide with the register bytes 0 to 123 used by the other entries. Exactly two entries put
    /// it in the register position. Slot 31 pairs it with
    /// CBI280W_Virtual_OutputLoadPowerManagement, and slot 120 pairs it with
    /// Unmanaged_SpecificPowerDevParameter_Management. Items[32] also passes it, cast to int, as
    /// the third integer after its data type. Changing this constant therefore affects that entry
    /// too, and not only the two register markers.
    /// </summary>
    public const int INVALID_HR = 255;
    /* END constants */

    //*******************************************************************************
    // INIT FUNCTION
    //*******************************************************************************
    public paramsCBI280_R028()
    {
      // The count is 124, while the array allocated on the next line has 125 slots. The two values
      // are not interchangeable as loop bounds: a bound of HrCount covers slots 0 to 123 and
      // leaves out Items[124]. The highest register byte given to any entry below is 123, in the
      // last slot. Two slots carry the INVALID_HR marker instead of a register number, so the slot
      // count, the register count and the highest register byte are three separate figures.
      HrCount = 124; //the number of Holding Register

      // Allocates slots 0 to 124, and every one is assigned below, so no slot is left null. From
      // slot 33 on, the index is written as 32 plus an offset; for example, Items[32 + 40] is slot
      // 72. The "// n" comments above those entries give the resulting slot number. Slots 0 to 30
      // carry their own index as the register byte. Slots 32 to 119 carry their index minus one,
      // so slot 72 carries 71. Slots 121 to 124 carry 120 to 123. Inserting or removing an entry
      // means updating the register bytes of the entries after it by hand. The bare brace block
      // that follows only opens a scope.
      Items = new paramsvalueprop_entry_t[125];
      {
          // 0 Slave Address
          Items[0] = new paramsvalueprop_entry_t(
          ParamUnused, 1,
          null,
          Default_HoldingRegister_Management, (byte)0, param_datatype_e.PAR_DATATYPE_SCALAR, (int)1, 1, PWD_MAX_SLAVE_ADDRESS
          , 1
          );
      // 1 BaudRate
          Items[1] = new paramsvalueprop_entry_t(
          ParamUnused, 2,
          null,
          PWD_BaudRateManagement, (byte)1, param_datatype_e.PAR_DATATYPE_CUSTOM, 9600, 4800, 38400
          , 0
          );
     // 2 AC Usage
          Items[2] = new paramsvalueprop_entry_t(
          ParamUnused, 3,
          null,
          Default_HoldingRegister_Management, (byte)2, param_datatype_e.PAR_DATATYPE_LIST, 2, 0, 3
          , 1
          );
     // 3 Battery Type Selection
          Items[3] = new paramsvalueprop_entry_t(
          ParamUnused, 144,
          null,
          Default_HoldingRegister_Management, (byte)3, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 1
          , 0
          );
     // 4 Automatic EOD
          Items[4] = new paramsvalueprop_entry_t(
          ParamUsed, 64,
          null,
          Default_HoldingRegister_Management, (byte)4, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 5
          , 0
          );
     // 5 Automatic EOD timer
          Items[5] = new paramsvalueprop_entry_t(
          ParamUsed, 16,
          null,
          Default_HoldingRegister_Management, (byte)5, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 3
          , 0
          );
     // 6 Power Factor Correction
          Items[6] = new paramsvalueprop_entry_t(
          ParamUsed, 48,
          null,
          Default_HoldingRegister_Management, (byte)6, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 48
          , 0
          );
     // 7 Inverter Frequency
          Items[7] = new paramsvalueprop_entry_t(
          ParamUsed, 80,
          null,
          Default_HoldingRegister_Management, (byte)7, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 7000, 30000
          , 100
          );
     // 8 Inverter On
          Items[8] = new paramsvalueprop_entry_t(
          ParamUsed, 128,
          null,
          Default_HoldingRegister_Management, (byte)8, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535
          , 0
          );
     // 9 Inverter Off
          Items[9] = new paramsvalueprop_entry_t(
          ParamUsed, 104,
          null,
          Default_HoldingRegister_Management, (byte)9, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 63999
          , 0
          );
     // 10 function_number
          Items[10] = new paramsvalueprop_entry_t(
          ParamUsed, 7,
          null,
          Default_HoldingRegister_Management, (byte)10, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 0
          );
     // 11 Inverter Test Time
          Items[11] = new paramsvalueprop_entry_t(
          ParamUsed, 112,
          null,
          Default_HoldingRegister_Management, (byte)11, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 0
          );
     // 12 ManualFunction
          Items[12] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)12, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 0
          );
     // 13 Inverter Test
          Items[13] = new paramsvalueprop_entry_t(
          ParamUsed, 96,
          null,
          Default_HoldingRegister_Management, (byte)13, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 0
          );
     // 14 Periodic Battery Test Time
          Items[14] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 76,
          null,
          Default_HoldingRegister_Management, (byte)14, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 65535
          , 1
          );
     // 15 Periodic Battery Test
          Items[15] = new paramsvalueprop_entry_t(
          ParamUsed, 68,
          null,
          Default_HoldingRegister_Management, (byte)15, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 65535
          , 1
          );
     // 16 function_page
          Items[16] = new paramsvalueprop_entry_t(
          ParamUsed, 112,
          null,
          Default_HoldingRegister_Management, (byte)16, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 65535
          , 0
          );
     // 17 Envir. Protection
          Items[17] = new paramsvalueprop_entry_t(
          ParamUnused, 74,
          null,
          Default_HoldingRegister_Management, (byte)17, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535
          , 0
          );
     // 18 maximum_load
          Items[18] = new paramsvalueprop_entry_t(
          ParamUnused, 72,
          null,
          Default_HoldingRegister_Management, (byte)18, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 95, (int)100
          , 0
          );
     // 19 Battery Test Time
          Items[19] = new paramsvalueprop_entry_t(
          ParamUsed, 8,
          null,
          Default_HoldingRegister_Management, (byte)19, param_datatype_e.PAR_DATATYPE_SCALAR, (int)8000, 0, (int)20000
          , 100
          );
     // 20 Ri Max Charge Limit
          Items[20] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 70,
          null,
          Default_HoldingRegister_Management, (byte)20, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 100, 100
          , 0
          );
     // 21 TutorMode
          Items[21] = new paramsvalueprop_entry_t(
          ParamUsed, 56,
          null,
          Default_HoldingRegister_Management, (byte)21, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 0
          );
     // 22 startup_window
          Items[22] = new paramsvalueprop_entry_t(
          ParamUsed, 48,
          null,
          Default_HoldingRegister_Management, (byte)22, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)1000
          , 0
          );
     // 23 startup_mode
          Items[23] = new paramsvalueprop_entry_t(
          ParamUsed, 16,
          null,
          Default_HoldingRegister_Management, (byte)23, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 5
          , 0
          );
     // 24 totalInstantMisureN
          Items[24] = new paramsvalueprop_entry_t(
          ParamUsed, 240,
          null,
          Default_HoldingRegister_Management, (byte)24, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)0xffff
          , 0
          );
     // 25 floatvoltagecompensation
          Items[25] = new paramsvalueprop_entry_t(
          ParamUsed, 128,
          null,
          Default_HoldingRegister_Management, (byte)25, param_datatype_e.PAR_DATATYPE_SCALAR, (int)273, (int)253, (int)333
          , 1
          );
     // 26 WifiOn
          Items[26] = new paramsvalueprop_entry_t(
          ParamUsed, 64,
          null,
          Default_HoldingRegister_Management, (byte)26, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)1
          , 0
          );
     // 27
          Items[27] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 75,
          null,
          CBI280W_HR_RIntManagement, (byte)27, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 65535
          , 1
          );
     // 28 battvoltagecompensation
          Items[28] = new paramsvalueprop_entry_t(
          ParamUsed, PWD_MAX_SLAVE_ADDRESS,
          null,
          Default_HoldingRegister_Management, (byte)28, param_datatype_e.PAR_DATATYPE_SCALAR, (int)273, (int)253, (int)333
          , 1
          );
     // 29 InverterOffNoMainDelay
          Items[29] = new paramsvalueprop_entry_t(
          ParamUsed, 12,
          null,
          Default_HoldingRegister_Management, (byte)29, param_datatype_e.PAR_DATATYPE_SCALAR, 200, 70, 300
          , 1
          );
     // 30 Not Used holding register value
          Items[30] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Default_HoldingRegister_Management, (byte)30, param_datatype_e.PAR_DATATYPE_NONE, (int)0, 0, 0
          , 0
          );
     // 31 IloadOff
          Items[31] = new paramsvalueprop_entry_t(
          ParamUsed, 9,
          null,
          CBI280W_Virtual_OutputLoadPowerManagement, (byte)INVALID_HR, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 65535
          , 0
          );
     // 32 MainsConn
          Items[32] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)31, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)INVALID_HR
          , 0
          );
     // 33 PowerLim
          Items[32 + 1] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)32, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)953
          , 0
          );
     // 34 MainsSense
          Items[32 + 2] = new paramsvalueprop_entry_t(
          ParamUsedShutdown, 48,
          null,
          PWD_PcPowerOffDurationManagement, (byte)33, param_datatype_e.PAR_DATATYPE_CUSTOM, 20, 2, 300
          , 1
          );
     // 35 PcAlive
          Items[32 + 3] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)34, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 7
          , 0
          );
     // 36 Raz_PC_off
          Items[32 + 4] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          CBI280W_HR_VacLowVoltageThresholdManagement, (byte)35, param_datatype_e.PAR_DATATYPE_SCALAR, 100, 90, 305
          , 1
          );
     // 37 No_Mains_Test
          Items[32 + 5] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          CBI280W_HR_VacHighVoltageThresholdManagement, (byte)36, param_datatype_e.PAR_DATATYPE_SCALAR, 277, 90, 305
          , 1
          );
     // 38 Led_Inverter
          Items[32 + 6] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)37, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 1
          , 0
          );
     // 39 BattCableResMeas
          Items[32 + 7] = new paramsvalueprop_entry_t(
          ParamUsed, 144,
          null,
          Default_HoldingRegister_Management, (byte)38, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 1
          );
     // 40 CmdPartenza
          Items[32 + 8] = new paramsvalueprop_entry_t(
          ParamUnused, 144,
          null,
          CBI280W_HR_BatteryCableResMeasManagement, (byte)39, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
     // 41 PCshutdown
          Items[32 + 9] = new paramsvalueprop_entry_t(
          ParamUsedShutdown, 56,
          null,
          PWD_ForcePCshutdownManagement, (byte)40, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
     // 42 InvAutostart
          Items[32 + 10] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Default_HoldingRegister_Management, (byte)41, param_datatype_e.PAR_DATATYPE_NONE, (int)0, 0, 0
          , 0
          );
     // 43 Year
          Items[32 + 11] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)42, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 9
          , 0
          );
     // 44 Month
          Items[32 + 12] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)43, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 1
          , 0
          );
     // 45 Day
          Items[32 + 13] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)44, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 3
          , 0
          );
     // 46 Hours
          Items[32 + 14] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)45, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 1
          , 0
          );
     // 47
          Items[32 + 15] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)46, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 1
          , 0
          );
     // 48 Min
          Items[32 + 16] = new paramsvalueprop_entry_t(
          ParamUsed, 64,
          null,
          PWD_HistoryManagement, (byte)47, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 49 Sec
          Items[32 + 17] = new paramsvalueprop_entry_t(
          ParamUsed, 68,
          null,
          PWD_HistoryManagement, (byte)48, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 50 mmi_language
          Items[32 + 18] = new paramsvalueprop_entry_t(
          ParamUsed, 76,
          null,
          PWD_HistoryManagement, (byte)49, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 51 InvStatus
          Items[32 + 19] = new paramsvalueprop_entry_t(
          ParamUsed, 72,
          null,
          PWD_HistoryManagement, (byte)50, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 52 BypassStatus
          Items[32 + 20] = new paramsvalueprop_entry_t(
          ParamUsed, 96,
          null,
          PWD_HistoryManagement, (byte)51, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 53 LastBackupReason
          Items[32 + 21] = new paramsvalueprop_entry_t(
          ParamUsed, 92,
          null,
          PWD_HistoryManagement, (byte)52, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 54 UPS OF Time
          Items[32 + 22] = new paramsvalueprop_entry_t(
          ParamUsed, 48,
          null,
          PWD_HistoryManagement, (byte)53, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 55 UPS ON Time
          Items[32 + 23] = new paramsvalueprop_entry_t(
          ParamUsed, PWD_MAX_SLAVE_ADDRESS,
          null,
          PWD_HistoryManagement, (byte)54, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 56 LowBatteryEvent
          Items[32 + 24] = new paramsvalueprop_entry_t(
          ParamUsed, 1,
          null,
          PWD_HistoryManagement, (byte)55, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 57 ForcedOffEvent
          Items[32 + 25] = new paramsvalueprop_entry_t(
          ParamUsed, 16,
          null,
          PWD_HistoryManagement, (byte)56, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 58 PowerFailEvent
          Items[32 + 26] = new paramsvalueprop_entry_t(
          ParamUsed, 80,
          null,
          PWD_HistoryManagement, (byte)57, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 59 InvertTestStatus
          Items[32 + 27] = new paramsvalueprop_entry_t(
          ParamUsed, 84,
          null,
          PWD_HistoryManagement, (byte)58, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 60 InvertTestLogic
          Items[32 + 28] = new paramsvalueprop_entry_t(
          ParamUsed, 1,
          null,
          PWD_HistoryManagement, (byte)59, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 61 Io
          Items[32 + 29] = new paramsvalueprop_entry_t(
          ParamUsed, 40,
          null,
          PWD_HistoryManagement, (byte)60, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1000
          , 0
          );

      // 62 AlarmsReason
          Items[32 + 30] = new paramsvalueprop_entry_t(
          ParamUsed, 88,
          null,
          PWD_HistoryManagement, (byte)61, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 63 BackupCounter
          Items[32 + 31] = new paramsvalueprop_entry_t(
          ParamUsed, 2,
          null,
          PWD_HistoryManagement, (byte)62, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, (int)65535
          , 0
          );

      // 64 L1_trip
          Items[32 + 32] = new paramsvalueprop_entry_t(
          ParamUsed, 36,
          null,
          PWD_HistoryManagement, (byte)63, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1000
          , 0
          );
          // 65
          Items[32 + 33] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          PWD_ClearAllHistoryManagement, (byte)64, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
          // 66
          Items[32 + 34] = new paramsvalueprop_entry_t(
          ParamUsed, 128,
          null,
          PWD_FactorySettingsManagement, (byte)65, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
          // 67
          Items[32 + 35] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)66, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 0
          );
          // 68
          Items[32 + 36] = new paramsvalueprop_entry_t(
          ParamUnused, 80,
          null,
          Default_HoldingRegister_Management, (byte)67, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, (int)1
          , 0
          );
          // 69
          Items[32 + 37] = new paramsvalueprop_entry_t(
          ParamUsed, 160,
          null,
          CBI280W_HR_BatteryStatResetManagement, (byte)68, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
          //PWD_CBH_Li_UNUSED
          Items[32 + 38] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Default_HoldingRegister_Management, (byte)69, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 0
          , 0
          );
          //PWD_CBH_Li_EOD_VOLTAGE
          Items[32 + 39] = new paramsvalueprop_entry_t(
          ParamUnusedCBL31orUPSoff, 112,
          PWD_HR40071_EndOfDischargeVoltage_GetConfigDependentValueFunc,
          CBPWD_HR_EndOfDischargeVoltageManagement, (byte)70, param_datatype_e.PAR_DATATYPE_SCALAR, (int)1500, 1400, (int)2180
          , 10
          );
          // 72
          Items[32 + 40] = new paramsvalueprop_entry_t(
          ParamUsed, 40,
          CBI280W_HR40072_ChargeCurrentLimit_GetConfigDependentValueFunc,
          Default_Config_HoldingRegister_Management, (byte)71, param_datatype_e.PAR_DATATYPE_SCALAR, 10000, 0, 15000
          , 10
          );
          //PWD_CBH_Li_BULK_VOLTAGE
          Items[32 + 41] = new paramsvalueprop_entry_t(
          ParamUsed, 48,
          PWD_HR40073_BulkVoltage_GetConfigDependentValueFunc,
          PWD_HR_BulkVoltageManagement, (byte)72, param_datatype_e.PAR_DATATYPE_SCALAR, (int)2400, 1400, (int)2500
          , 5
          );
          //PWD_CBH_Li_CAP_IN_GROUP
          Items[32 + 42] = new paramsvalueprop_entry_t(
          ParamUsed, 52,
          null,
          Default_Config_HoldingRegister_Management, (byte)73, param_datatype_e.PAR_DATATYPE_SCALAR, (int)8, 1, (int)24
          , 1
          );
          //PWD_CBH_Li_NUM_SERIES
          Items[32 + 43] = new paramsvalueprop_entry_t(
          ParamUsed, 54,
          null,
          Default_Config_HoldingRegister_Management, (byte)74, param_datatype_e.PAR_DATATYPE_SCALAR, (int)2, 1, (int)5
          , 1
          );
          // 76
          Items[32 + 44] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Default_Config_HoldingRegister_Management, (byte)75, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)0
          , 0
          );
          //PWD_CBH_Li_MAX_ABSORBTION_VOLTAGE
          Items[32 + 45] = new paramsvalueprop_entry_t(
          ParamUsed, 64,
          PWD_HR40077_AbsorptionVoltage_GetConfigDependentValueFunc,
          PWD_AbsorptionVoltageManagement, (byte)76, param_datatype_e.PAR_DATATYPE_SCALAR, (int)2375, 1300, (int)2500
          , 5
          );
          //PWD_CBH_Li_COipo_TIMER
          Items[32 + 46] = new paramsvalueprop_entry_t(
          ParamUsed, 68,
          PWD_HR40078_MaxAbsorptionTimer_GetConfigDependentValueFunc,
          Default_Config_HoldingRegister_Management, (byte)77, param_datatype_e.PAR_DATATYPE_SCALAR, 4, 1, 24
          , 1
          );
          //PWD_CBH_Li_TEMP_ON_OUT_CMD
          Items[32 + 47] = new paramsvalueprop_entry_t(
          ParamUsed, 70,
          null,
          Default_Config_HoldingRegister_Management, (byte)78, param_datatype_e.PAR_DATATYPE_SCALAR, 15, 1, 240
          , 1
          );
          //PWD_CBH_Li_OVERLOAD_OFF_TIMER
          Items[32 + 48] = new paramsvalueprop_entry_t(
          ParamUsed, 72,
          null,
          Default_Config_HoldingRegister_Management, (byte)79, param_datatype_e.PAR_DATATYPE_SCALAR, 6, 1, 100
          , 1
          );
          //PWD_CBH_Li_CURR_DELAY_CMD
          Items[32 + 49] = new paramsvalueprop_entry_t(
          ParamUsed, 76,
          null,
          PWD_ReturnAmpsDelayManagement, (byte)80, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240
          , 1
          );
          //PWD_CBH_Li_MAX_FLOAT_VOLTAGE
          Items[32 + 50] = new paramsvalueprop_entry_t(
          ParamUsed, 80,
          PWD_HR40082_FloatVoltage_GetConfigDependentValueFunc,
          PWD_HR_FloatVoltageManagement, (byte)81, param_datatype_e.PAR_DATATYPE_SCALAR, (int)2230, 1300, (int)2450
          , 5
          );
          //PWD_CBH_Li_FORCE_CHARGE_CMD
          Items[32 + 51] = new paramsvalueprop_entry_t(
          ParamUsed, 144,
          null,
          PWD_ForceBulkChargeManagement, (byte)82, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
          //PWD_CBH_Li_RETURN_TO_BULK_NOOVERLAP_MCCTEMP
          Items[32 + 52] = new paramsvalueprop_entry_t(
          ParamUsed, 84,
          PWD_HR40084_ReturnToBulkNoOverlap_GetConfigDependentValueFunc,
          PWD_HR_ReturnVoltageToBulkManagement, (byte)83, param_datatype_e.PAR_DATATYPE_SCALAR, (int)2130, 0, 2200
          , 5
          );
          //PWD_CBH_Li_RETURN_TO_BULK_MCCTEMP_NOOVERLAP_TIMER
          Items[32 + 53] = new paramsvalueprop_entry_t(
          ParamUsed, 86,
          null,
          PWD_ReturnToBulkDelayManagement, (byte)84, param_datatype_e.PAR_DATATYPE_CUSTOM, 30, 1, 240
          , 1
          );
          //PWD_CBH_Li_CURR_LIMIT
          Items[32 + 54] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Default_HoldingRegister_Management, (byte)85, param_datatype_e.PAR_DATATYPE_SCALAR, (int)50, 0, (int)65535
          , 0
          );
          //PWD_CBH_Li_SWITCHOFF_NO_MAINS
          Items[32 + 55] = new paramsvalueprop_entry_t(
          ParamUsedCBMapRevL31, 120,
          PWD_HR40087_SwitchoffNoMains_GetConfigDependentValueFunc,
          Default_Config_HoldingRegister_Management, (byte)86, param_datatype_e.PAR_DATATYPE_SCALAR, 2183, 2000, 2208
          , 0
          );
          // 88
          Items[32 + 56] = new paramsvalueprop_entry_t(
          ParamUsed, 96,
          null,
          Default_Config_HoldingRegister_Management, (byte)87, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1
          , 1
          );
          // 89
          Items[32 + 57] = new paramsvalueprop_entry_t(
          ParamUsed, PWD_MAX_SLAVE_ADDRESS,
          null,
          Default_HoldingRegister_Management, (byte)88, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, (int)65535
          , 1
          );
          //PWD_CBH_Li_VOLTAGE_TEMP_COMP
          Items[32 + 58] = new paramsvalueprop_entry_t(
          ParamUsed, 128,
          PWD_HR40090_VoltageTempComp_GetConfigDependentValueFunc,
          Default_Config_HoldingRegister_Management, (byte)89, param_datatype_e.PAR_DATATYPE_SCALAR, 30, 0, 100
          , 1
          );
          //PWD_CBH_Li_BATT_TYPE
          Items[32 + 59] = new paramsvalueprop_entry_t(
          ParamUnused, 1,
          null,
          CBI280W_HR_BatteryTypeManagement, (byte)90, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 4
          , 1
          );
          //PWD_CBH_Li_ENABLE_BATT_DISCONNECT
          Items[32 + 60] = new paramsvalueprop_entry_t(
          ParamUsed, 152,
          null,
          Default_Config_HoldingRegister_Management, (byte)91, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1
          , 1
          );
          //PWD_CBH_Li_MAX_TEMP_OFF_THRESHOLD
          Items[32 + 61] = new paramsvalueprop_entry_t(
          ParamUsed, 96,
          null,
          PWD_BatteryTemperatureThresholdsManagement, (byte)92, param_datatype_e.PAR_DATATYPE_CUSTOM, 333, 293, 333
          , 1
          );
          // PWD_CBH_Li_MIN_TEMP_OFF_THRESHOLD
          Items[32 + 62] = new paramsvalueprop_entry_t(
          ParamUsed, 98,
          null,
          PWD_BatteryTemperatureThresholdsManagement, (byte)93, param_datatype_e.PAR_DATATYPE_CUSTOM, 253, 253, 293
          , 1
          );
          //PWD_CBH_Li_ENABLE_MAX_MIN_TEMP_OFF_THRESHOLD
          Items[32 + 63] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          BattOff_Config_HoldingRegister_Management, (byte)94, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1
          , 1
          );
          //PWD_CBH_Li_NOMINAL_OUTPUT_VOLTAGE
          Items[32 + 64] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          CBI280W_HR_NominalOutputVoltageManagement, (byte)95, param_datatype_e.PAR_DATATYPE_SCALAR, 12, 12, 24
          , 12
          );
          //PWD_CBH_Li_LOW_BATT_THRESHOLD
          Items[32 + 65] = new paramsvalueprop_entry_t(
          ParamUnusedCBL31orUPSoff, 114,
          PWD_HR40097_LowBatteryThreshold_GetConfigDependentValueFunc,
          PWD_HR_LowBatteryThresholdManagement, (byte)96, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 0
          , 0
          );
          // 98
          Items[32 + 66] = new paramsvalueprop_entry_t(
          ParamUsed, 36,
          null,
          CBCBI280W_HR_SohPeriodManagement, (byte)97, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 18000
          , 1
          );
          //PWD_CBH7530_TTM_SOH
          Items[32 + 67] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, PWD_MAX_SLAVE_ADDRESS,
          null,
          CBI280W_HR_SohManualRequestManagement, (byte)98, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
          // 100
          Items[32 + 68] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 78,
          null,
          Default_HoldingRegister_Management, (byte)99, param_datatype_e.PAR_DATATYPE_ONOFF, 0, 0, 1
          , 1
          );
          //PWD_CBH_Li_ENABLE_PURIFIER
          Items[32 + 69] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 138,
          null,
          AlwaysOk_Config_HoldingRegister_Management, (byte)100, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 20000
          , 1
          );
          //PWD_CBH_Li_FLOAT_VPC
          Items[32 + 70] = new paramsvalueprop_entry_t(
          ParamUnused, 140,
          null,
          AlwaysOk_Config_HoldingRegister_Management, (byte)101, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 20000
          , 1
          );
          //PWD_CBH_Li_BULK_VOLTAGE_SETTING_TYPE
          Items[32 + 71] = new paramsvalueprop_entry_t(
          ParamUsed, 96,
          null,
          Default_HoldingRegister_Management, (byte)102, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535
          , 1
          );
          //PWD_CBH_Li_TIME_BUFFERING
          Items[32 + 72] = new paramsvalueprop_entry_t(
          ParamUsedTimeBuffering, 16,
          null,
          PWD_TimeBufferingManagement, (byte)103, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 65000
          , 1
          );
          //PWD_CBH_Li_BATTCHECK_PERIOD
          Items[32 + 73] = new paramsvalueprop_entry_t(
          ParamUsed, 96,
          null,
          BattOff_NoConfig_HoldingRegister_Management, (byte)104, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000
          , 1
          );
          //PWD_CBH_Li_BATTCHECK_WINDOW
          Items[32 + 74] = new paramsvalueprop_entry_t(
          ParamUsed, 98,
          null,
          BattOff_NoConfig_HoldingRegister_Management, (byte)105, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000
          , 1
          );
          //PWD_CBH_Li_UPS_DELAYED_SW_OFF
          Items[32 + 75] = new paramsvalueprop_entry_t(
          ParamUsed, 1,
          null,
          PWD_DeviceSwitchoffDelayManagement, (byte)106, param_datatype_e.PAR_DATATYPE_CUSTOM, 10, 1, 240
          , 1
          );
          //PWD_CBH_Li_DIAGNOSTIC_WINDOW
          Items[32 + 76] = new paramsvalueprop_entry_t(
          ParamUsed, 100,
          null,
          BattOff_NoConfig_HoldingRegister_Management, (byte)107, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000
          , 1
          );
          //PWD_CBH_Li_DIAGNOSTIC_PERIOD
          Items[32 + 77] = new paramsvalueprop_entry_t(
          ParamUsed, 102,
          null,
          BattOff_NoConfig_HoldingRegister_Management, (byte)108, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000
          , 1
          );
          //PWD_CBH_Li_UNUSED
          Items[32 + 78] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Default_HoldingRegister_Management, (byte)109, param_datatype_e.PAR_DATATYPE_NONE, (int)0, 0, 0
          , 0
          );
          //PWD_CBH_Li_NO_MAINS_SHUTDOWN_TIME
          Items[32 + 79] = new paramsvalueprop_entry_t(
          ParamUsedShutdown, PWD_MAX_SLAVE_ADDRESS,
          null,
          PWD_PcPowerRemovalDelayManagement, (byte)110, param_datatype_e.PAR_DATATYPE_CUSTOM, 60, 0, 65535
          , 1
          );
          //PWD_CBH_Li_BATTCHECK_STATUS
          Items[32 + 80] = new paramsvalueprop_entry_t(
          ParamUsed, 104,
          null,
          BattOff_NoConfig_HoldingRegister_Management, (byte)111, param_datatype_e.PAR_DATATYPE_CUSTOM, 1000, 0, 10000
          , 1
          );
          // 113
          Items[32 + 81] = new paramsvalueprop_entry_t(
          ParamUsed, 64,
          null,
          AlwaysOk_Config_HoldingRegister_Management, (byte)112, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 0, 900
          , 10
          );
          // 114
          Items[32 + 82] = new paramsvalueprop_entry_t(
          ParamUsed, 0,
          null,
          Default_HoldingRegister_Management, (byte)113, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 1
          , 1
          );
          // 115
          Items[32 + 83] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 77,
          null,
          Default_HoldingRegister_Management, (byte)114, param_datatype_e.PAR_DATATYPE_SCALAR, 0, 0, 65535
          , 1
          );
          // 116
          Items[32 + 84] = new paramsvalueprop_entry_t(
          ParamUsedBattSenseHw, 78,
          null,
          Default_HoldingRegister_Management, (byte)115, param_datatype_e.PAR_DATATYPE_SCALAR, (int)0, 100, 100
          , 0
          );
          // 117
          Items[32 + 85] = new paramsvalueprop_entry_t(
          ParamUsed, 78,
          null,
          Default_HoldingRegister_Management, (byte)116, param_datatype_e.PAR_DATATYPE_CUSTOM, 0, 0, 2
          , 1
          );
          // 118
          Items[32 + 86] = new paramsvalueprop_entry_t(
          ParamUsed, 78,
          null,
          PWD_AcVoltageAlarmDelayManagement, (byte)117, param_datatype_e.PAR_DATATYPE_CUSTOM, 15, 5, 600
          , 1
          );
          // 119
          Items[32 + 87] = new paramsvalueprop_entry_t(
          ParamUsed, 112,
          null,
          AlwaysOk_Config_HoldingRegister_Management, (byte)118, param_datatype_e.PAR_DATATYPE_LIST, 0, 0, 1
          , 1
          );
          //PWD_CBH_Li_UNUSED
          Items[32 + 88] = new paramsvalueprop_entry_t(
          ParamUnused, 0,
          null,
          Unmanaged_SpecificPowerDevParameter_Management, (byte)INVALID_HR, param_datatype_e.PAR_DATATYPE_NONE, (int)0, 0, 0
          , 0
          );

      // 121 beg of the History
      Items[32 + 89] = new paramsvalueprop_entry_t(
          ParamUsed, 64,
          null,
          PWD_HistoryManagement, (byte)120, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 65535
          , 0
          );
      // 122 shift
      Items[32 + 90] = new paramsvalueprop_entry_t(
          ParamUsed, 72,
          null,
          PWD_HistoryManagement, (byte)121, param_datatype_e.PAR_DATATYPE_SETTING, (int)0, 0, 65535
          , 0
          );
      // 123 Backup time before expiration of Boost time
          Items[32 + 91] = new paramsvalueprop_entry_t(
          ParamUsed, 40,
          null,
          NoPurifCharge_NoConfig_HoldingRegister_Management, (byte)122, param_datatype_e.PAR_DATATYPE_SCALAR, 480, 5, 1800
          , 1
          );
          // 124 Minimum time to allow setting of Current for Boost
          Items[32 + 92] = new paramsvalueprop_entry_t(
          ParamUsed, 44,
          null,
          NoPurifCharge_NoConfig_HoldingRegister_Management, (byte)123, param_datatype_e.PAR_DATATYPE_SCALAR, 500, 300, 900
          , 10
          );
      }
    }
  }
  
}
