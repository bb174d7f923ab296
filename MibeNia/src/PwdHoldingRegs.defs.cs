/*
 * Gives named read access to a device's cached Modbus holding registers. Each static method takes
 * a device_entry_t and returns the raw 16-bit word at pDev.holdingRegisters[n], where n is the
 * register number minus 40001. Nothing here talks to the device or changes state, so a value is
 * only as fresh as whatever last filled holdingRegisters. Every method indexes with a literal
 * rather than through pwd_holding_registers_e, so that enum's member order and these indices must
 * stay in step. No scaling, sign or unit conversion is applied, and a few register slots have no
 * method at all.
 */
namespace MibeNia
{

    public static partial class PwdHoldingRegs_defs
    {
        /// <summary>
        /// Register 40001 minus 40001 gives index 0. Any accessor reading index n needs
        /// holdingRegisters to hold at least n+1 words, or the indexing fails.
        /// </summary>
        public static ushort PWD_HR40001_SlaveAddress (device_entry_t  pDev) { return pDev.holdingRegisters[0]; }
        public static ushort PWD_HR40002_Baudrate (device_entry_t  pDev) { return pDev.holdingRegisters[1]; }
        public static ushort PWD_HR40003_Parity (device_entry_t  pDev) { return pDev.holdingRegisters[2]; }
        /// <summary>
        /// Index 3. PWD_HR40095_PowerSupplyFunction reads index 94, so these are two different
        /// words despite the similar names.
        /// </summary>
        public static ushort PWD_HR40004_PowerSupplyFunc (device_entry_t  pDev) { return pDev.holdingRegisters[3]; }
        public static ushort PWD_HR40005_ChargeState (device_entry_t  pDev) { return pDev.holdingRegisters[4]; }
        public static ushort PWD_HR40006_StateDcups (device_entry_t  pDev) { return pDev.holdingRegisters[5]; }
        /// <summary>
        /// Index 6. PWD_HR40096_NominalOutputVoltage reads index 95, a separate word.
        /// </summary>
        public static ushort PWD_HR40007_NominalVOutput (device_entry_t  pDev) { return pDev.holdingRegisters[6]; }
        public static ushort PWD_HR40008_OutputBattery1 (device_entry_t  pDev) { return pDev.holdingRegisters[7]; }
        public static ushort PWD_HR40009_TableRevision (device_entry_t  pDev) { return pDev.holdingRegisters[8]; }
        /// <summary>
        /// Index 9. PWD_HR40103_FirmwareID reads a separate word at index 102.
        /// </summary>
        public static ushort PWD_HR40010_SoftwareName (device_entry_t  pDev) { return pDev.holdingRegisters[9]; }
        public static ushort PWD_HR40011_LoadVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[10]; }
        /// <summary>
        /// Returns only the low 16-bit half. The high half is at index 12, read by the next
        /// accessor, and nothing in this class combines the two.
        /// </summary>
        public static ushort PWD_HR40012_SerialNumberLow (device_entry_t  pDev) { return pDev.holdingRegisters[11]; }
        public static ushort PWD_HR40013_SerialNumberHigh (device_entry_t  pDev) { return pDev.holdingRegisters[12]; }
        public static ushort PWD_HR40014_ChargeCurrentBattery1 (device_entry_t  pDev) { return pDev.holdingRegisters[13]; }
        /// <summary>
        /// Index 14 (register 40015) has no accessor, so this jumps from index 13 to index 15 for
        /// register 40016.
        /// </summary>
        public static ushort PWD_HR40016_BatteryCapacityConsumed (device_entry_t  pDev) { return pDev.holdingRegisters[15]; }
        public static ushort PWD_HR40017_DischargeCurrentBattery1 (device_entry_t  pDev) { return pDev.holdingRegisters[16]; }
        public static ushort PWD_HR40018_EffectiveBatteryCapacity (device_entry_t  pDev) { return pDev.holdingRegisters[17]; }
        public static ushort PWD_HR40019_BatteryChargeEfficiencyFactor (device_entry_t  pDev) { return pDev.holdingRegisters[18]; }
        public static ushort PWD_HR40020_LoadCurrent (device_entry_t  pDev) { return pDev.holdingRegisters[19]; }
        /// <summary>
        /// Returned as stored, with no clamping to any percentage range.
        /// </summary>
        public static ushort PWD_HR40021_StateOfHealth (device_entry_t  pDev) { return pDev.holdingRegisters[20]; }
        public static ushort PWD_HR40022_RemainingRuntime (device_entry_t  pDev) { return pDev.holdingRegisters[21]; }
        public static ushort PWD_HR40023_ChargeLevelBattery1 (device_entry_t  pDev) { return pDev.holdingRegisters[22]; }
        public static ushort PWD_HR40024_CurrentBatteryChemistry (device_entry_t  pDev) { return pDev.holdingRegisters[23]; }
        public static ushort PWD_HR40025_HardwareConfigAtPowerup (device_entry_t  pDev) { return pDev.holdingRegisters[24]; }
        public static ushort PWD_HR40026_TempBattery1 (device_entry_t  pDev) { return pDev.holdingRegisters[25]; }
        public static ushort PWD_HR40027_ConfigurationMode (device_entry_t  pDev) { return pDev.holdingRegisters[26]; }
        /// <summary>
        /// Index 27. PWD_HR40101_BatteryNominalRint reads a separate word at index 100.
        /// </summary>
        public static ushort PWD_HR40028_BatteryRint (device_entry_t  pDev) { return pDev.holdingRegisters[27]; }
        /// <summary>
        /// Index 28. PWD_HR40056_TemperatureOnBoard reads index 55, a separate word.
        /// </summary>
        public static ushort PWD_HR40029_TempOnBoard (device_entry_t  pDev) { return pDev.holdingRegisters[28]; }
        public static ushort PWD_HR40030_VACInput (device_entry_t  pDev) { return pDev.holdingRegisters[29]; }
        /// <summary>
        /// Index 30 (register 40031) has no accessor, so this reads index 31. The whole alarm word
        /// is returned and no bits are picked out.
        /// </summary>
        public static ushort PWD_HR40032_BatteryAlarm1 (device_entry_t  pDev) { return pDev.holdingRegisters[31]; }
        public static ushort PWD_HR40033_BatterySocSohAlarm (device_entry_t  pDev) { return pDev.holdingRegisters[32]; }
        public static ushort PWD_HR40034_LoadShutdownDuration (device_entry_t  pDev) { return pDev.holdingRegisters[33]; }
        public static ushort PWD_HR40035_Battery1 (device_entry_t  pDev) { return pDev.holdingRegisters[34]; }
        public static ushort PWD_HR40036_VacLowThreshold (device_entry_t  pDev) { return pDev.holdingRegisters[35]; }
        public static ushort PWD_HR40037_VacHighThreshold (device_entry_t  pDev) { return pDev.holdingRegisters[36]; }
        public static ushort PWD_HR40038_LoadAlarm1 (device_entry_t  pDev) { return pDev.holdingRegisters[37]; }
        public static ushort PWD_HR40039_VariantID (device_entry_t  pDev) { return pDev.holdingRegisters[38]; }
        public static ushort PWD_HR40040_CableResMeasure (device_entry_t  pDev) { return pDev.holdingRegisters[39]; }
        public static ushort PWD_HR40041_ForcePcShutdown (device_entry_t  pDev) { return pDev.holdingRegisters[40]; }
        /// <summary>
        /// Index 41 (register 40042) is skipped, so this reads index 42 for register 40043.
        /// </summary>
        public static ushort PWD_HR40043_FailureInsideCharger (device_entry_t  pDev) { return pDev.holdingRegisters[42]; }
        public static ushort PWD_HR40044_FailureSensorTemperature (device_entry_t  pDev) { return pDev.holdingRegisters[43]; }
        public static ushort PWD_HR40045_ACPowerInputAlarm (device_entry_t  pDev) { return pDev.holdingRegisters[44]; }
        public static ushort PWD_HR40046_AcPowerInput (device_entry_t  pDev) { return pDev.holdingRegisters[45]; }
        public static ushort PWD_HR40047_OnBoardTemperatureAlarm (device_entry_t  pDev) { return pDev.holdingRegisters[46]; }
        /// <summary>
        /// The counters from index 47 onward are returned as plain 16-bit values, so none can
        /// exceed 65535 as read here.
        /// </summary>
        public static ushort PWD_HR40048_ChargeCycles (device_entry_t  pDev) { return pDev.holdingRegisters[47]; }
        public static ushort PWD_HR40049_ChargeCyclesAborted (device_entry_t  pDev) { return pDev.holdingRegisters[48]; }
        public static ushort PWD_HR40050_AhCharged (device_entry_t  pDev) { return pDev.holdingRegisters[49]; }
        public static ushort PWD_HR40051_TotalRunTime (device_entry_t  pDev) { return pDev.holdingRegisters[50]; }
        public static ushort PWD_HR40052_BatteryLowVoltageEvents (device_entry_t  pDev) { return pDev.holdingRegisters[51]; }
        public static ushort PWD_HR40053_BatteryHighVoltageEvents (device_entry_t  pDev) { return pDev.holdingRegisters[52]; }
        public static ushort PWD_HR40054_LowACMainsEvents (device_entry_t  pDev) { return pDev.holdingRegisters[53]; }
        public static ushort PWD_HR40055_HighACMainsEvents (device_entry_t  pDev) { return pDev.holdingRegisters[54]; }
        public static ushort PWD_HR40056_TemperatureOnBoard (device_entry_t  pDev) { return pDev.holdingRegisters[55]; }
        public static ushort PWD_HR40057_MainBackup (device_entry_t  pDev) { return pDev.holdingRegisters[56]; }
        public static ushort PWD_HR40058_Boost (device_entry_t  pDev) { return pDev.holdingRegisters[57]; }
        public static ushort PWD_HR40059_HighestBatteryVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[58]; }
        public static ushort PWD_HR40060_HighestLoadVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[59]; }
        public static ushort PWD_HR40061_BatteryMaxDepthOfDischarge (device_entry_t  pDev) { return pDev.holdingRegisters[60]; }
        public static ushort PWD_HR40062_LowestBatteryVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[61]; }
        public static ushort PWD_HR40063_LowestLoadVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[62]; }
        /// <summary>
        /// Reads index 63, which by the offset rule is register 40064, the slot after
        /// LowestLoadVoltage at index 62. The 40061 in its name is shared with the accessor three
        /// lines up, which reads index 60.
        /// </summary>
        public static ushort PWD_HR40061_BatteryAverageDepthOfDischarge (device_entry_t  pDev) { return pDev.holdingRegisters[63]; }
        /// <summary>
        /// Only reads the word. Nothing in this class writes to any register, including
        /// command-like ones such as this or FactorySettings.
        /// </summary>
        public static ushort PWD_HR40065_ClearAllHistory (device_entry_t  pDev) { return pDev.holdingRegisters[64]; }
        public static ushort PWD_HR40066_FactorySettings (device_entry_t  pDev) { return pDev.holdingRegisters[65]; }
        /// <summary>
        /// Index 66. A block of PWD_HOLDING_REGISTERS_MINIMUM_REQUEST (67) words starting at index
        /// 0 fills indices 0 through 66, so it ends exactly here.
        /// </summary>
        public static ushort PWD_HR40067_ProductName (device_entry_t  pDev) { return pDev.holdingRegisters[66]; }

        //
        // MINIMUM REQUEST
        //
        public static ushort PWD_HR40068_DeviceType (device_entry_t  pDev) { return pDev.holdingRegisters[67]; }
        /// <summary>
        /// DeviceType on the line above sits at index 67. It and every accessor after it need a
        /// block of at least 68 words.
        /// </summary>
        public static ushort PWD_HR40069_BatteryStatReset (device_entry_t  pDev) { return pDev.holdingRegisters[68]; }
        public static ushort PWD_HR40070_BattSenseConfig (device_entry_t  pDev) { return pDev.holdingRegisters[69]; }
        public static ushort PWD_HR40071_EndOfDischargeVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[70]; }
        public static ushort PWD_HR40072_ChargeCurrentLimit (device_entry_t  pDev) { return pDev.holdingRegisters[71]; }
        public static ushort PWD_HR40073_BulkVoltage(device_entry_t  pDev) { return pDev.holdingRegisters[72]; }
        public static ushort PWD_HR40074_MaxBulkTimer(device_entry_t  pDev) { return pDev.holdingRegisters[73]; }
        public static ushort PWD_HR40075_MinBulkTimer(device_entry_t  pDev) { return pDev.holdingRegisters[74]; }
        public static ushort PWD_HR40076_TurnOffSoc(device_entry_t  pDev) { return pDev.holdingRegisters[75]; }
        public static ushort PWD_HR40077_AbsorptionVoltage(device_entry_t  pDev) { return pDev.holdingRegisters[76]; }
        public static ushort PWD_HR40078_MaxAbsorption(device_entry_t  pDev) { return pDev.holdingRegisters[77]; }
        public static ushort PWD_HR40079_MinAbsorption(device_entry_t  pDev) { return pDev.holdingRegisters[78]; }
        public static ushort PWD_HR40080_ReturnAmps(device_entry_t  pDev) { return pDev.holdingRegisters[79]; }
        public static ushort PWD_HR40081_ReturnAmpsTimer(device_entry_t  pDev) { return pDev.holdingRegisters[80]; }
        public static ushort PWD_HR40082_FloatVoltage(device_entry_t  pDev) { return pDev.holdingRegisters[81]; }
        /// <summary>
        /// Index 82 is the last of the run marked MINIMUM REQUEST. Reading it needs at least 83
        /// words.
        /// </summary>
        public static ushort PWD_HR40083_ForceBulkCharge(device_entry_t  pDev) { return pDev.holdingRegisters[82]; }

        // MINIMUM REQUEST -- END
        public static ushort PWD_HR40084_ReturnBulkVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[83]; }
        public static ushort PWD_HR40085_ReturnBulkTimeDelay (device_entry_t  pDev) { return pDev.holdingRegisters[84]; }
        public static ushort PWD_HR40086_TractionBulk (device_entry_t  pDev) { return pDev.holdingRegisters[85]; }
        public static ushort PWD_HR40087_SwitchoffNoMains (device_entry_t  pDev) { return pDev.holdingRegisters[86]; }
        public static ushort PWD_HR40088_BackupInhibit (device_entry_t  pDev) { return pDev.holdingRegisters[87]; }
        /// <summary>
        /// Index 88. The value is a raw count, with no check against any cell range.
        /// </summary>
        public static ushort PWD_HR40089_NumOfBatCells (device_entry_t  pDev) { return pDev.holdingRegisters[88]; }
        public static ushort PWD_HR40090_CellVoltageTempComp (device_entry_t  pDev) { return pDev.holdingRegisters[89]; }
        public static ushort PWD_HR40091_BatteryType (device_entry_t  pDev) { return pDev.holdingRegisters[90]; }
        public static ushort PWD_HR40092_LifeTestEnabled (device_entry_t  pDev) { return pDev.holdingRegisters[91]; }
        public static ushort PWD_HR40093_BattOvertemp_Thresh (device_entry_t  pDev) { return pDev.holdingRegisters[92]; }
        public static ushort PWD_HR40094_BattUndertemp_Thresh (device_entry_t  pDev) { return pDev.holdingRegisters[93]; }
        /// <summary>
        /// Index 94. It is distinct from PWD_HR40004_PowerSupplyFunc at index 3.
        /// </summary>
        public static ushort PWD_HR40095_PowerSupplyFunction (device_entry_t  pDev) { return pDev.holdingRegisters[94]; }
        /// <summary>
        /// Index 95. It is distinct from PWD_HR40007_NominalVOutput at index 6.
        /// </summary>
        public static ushort PWD_HR40096_NominalOutputVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[95]; }
        public static ushort PWD_HR40097_LowBatteryThreshold (device_entry_t  pDev) { return pDev.holdingRegisters[96]; }
        public static ushort PWD_HR40098_SohTestPeriod (device_entry_t  pDev) { return pDev.holdingRegisters[97]; }
        public static ushort PWD_HR40099_SohTestManualRequest (device_entry_t  pDev) { return pDev.holdingRegisters[98]; }
        public static ushort PWD_HR40100_SohTestPossible (device_entry_t  pDev) { return pDev.holdingRegisters[99]; }
        public static ushort PWD_HR40101_BatteryNominalRint (device_entry_t  pDev) { return pDev.holdingRegisters[100]; }
        public static ushort PWD_HR40102_BatteryCablesResistance (device_entry_t  pDev) { return pDev.holdingRegisters[101]; }
        public static ushort PWD_HR40103_FirmwareID (device_entry_t  pDev) { return pDev.holdingRegisters[102]; }
        public static ushort PWD_HR40104_TimeBuffering (device_entry_t  pDev) { return pDev.holdingRegisters[103]; }
        /// <summary>
        /// Index 104. The rated-capacity variants follow at indices 105, 107, 108 and 111, each a
        /// separate word.
        /// </summary>
        public static ushort PWD_HR40105_BatteryCapacity (device_entry_t  pDev) { return pDev.holdingRegisters[104]; }
        public static ushort PWD_HR40106_BatteryCapacity10h (device_entry_t  pDev) { return pDev.holdingRegisters[105]; }
        public static ushort PWD_HR40107_SwitchoffDelay (device_entry_t  pDev) { return pDev.holdingRegisters[106]; }
        public static ushort PWD_HR40108_BatteryCapacity5h (device_entry_t  pDev) { return pDev.holdingRegisters[107]; }
        public static ushort PWD_HR40109_BatteryCapacity2h (device_entry_t  pDev) { return pDev.holdingRegisters[108]; }


        /// <summary>
        /// Index 109 (register 40110) is skipped, so this reads index 110.
        /// </summary>
        public static ushort PWD_HR40111_LoadShutdownDelay (device_entry_t  pDev) { return pDev.holdingRegisters[110]; }
        public static ushort PWD_HR40112_BatteryCapacity1h (device_entry_t  pDev) { return pDev.holdingRegisters[111]; }
        public static ushort PWD_HR40113_BatterySocLowThreshold (device_entry_t  pDev) { return pDev.holdingRegisters[112]; }
        /// <summary>
        /// Index 113 is the last one a PWD_HOLDING_REGISTERS_COUNT_114 block of 114 words covers.
        /// </summary>
        public static ushort PWD_HR40114_SaveToFlash (device_entry_t  pDev) { return pDev.holdingRegisters[113]; }

        //
        // READONLY DATA STARTING FROM PWD_HR40114_SaveToFlash
        //
        // 0114 - 0114
        // 0115 - 0115
        public static ushort PWD_HR40117_OngoingBatteryTest (device_entry_t  pDev) { return pDev.holdingRegisters[116]; }
        /// <summary>
        /// Indices 114 and 115 (registers 40115 and 40116) have no accessor. The run resumes at
        /// index 116 on the line above and continues here with 117, so these need a block of at
        /// least 118 words.
        /// </summary>
        public static ushort PWD_HR40118_AcVoltageAlarmDelay (device_entry_t  pDev) { return pDev.holdingRegisters[117]; }
        public static ushort PWD_HR40119_BatteryBrand (device_entry_t  pDev) { return pDev.holdingRegisters[118]; }
        /// <summary>
        /// Index 119 is the last one a PWD_HOLDING_REGISTERS_COUNT_120 block covers. The enum's
        /// remaining slots, indices 120 to 123 before PWD_HOLDING_REGISTERS_NUMBER (124), have no
        /// accessor here.
        /// </summary>
        public static ushort PWD_HR40120_ZeroSocVoltage (device_entry_t  pDev) { return pDev.holdingRegisters[119]; }
    }
}
