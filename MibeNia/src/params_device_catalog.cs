/*
 * Sorts product codes into hardware families and derives per-device capabilities from them.
 * DeviceIs480based, DeviceIs280based, DeviceIsIMXRTbased and DeviceIsCB are plain switches over
 * product codes. The PWD_ predicates combine one of the family tests with the table revision,
 * firmware id or a status register read through PwdHoldingRegs_defs from the same device.
 * IsParameterWriteable uses the device's PropTable and the catalog function type.
 */
using System;


namespace MibeNia
{
    public partial class Params
    {
        #region model specific strings

        public const int ADELVIEWGRAPHIC = 21;
        public const int CBI480W_ADELSTD_VARIANT_ID = 140;
        public const int CBI480W_BDS_VARIANT_ID = 222;
        public const int CBI480W_LVD_VARIANT_ID = 225;

        /// <summary>
        /// 65533, the product code that ParamGetProductName labels as a disconnected list entry.
        /// </summary>
        public const int DEVLIST_DISCONNECTED_DEVICE_TYPE = 65533;

        #endregion // model specific strings
        #region Supported devices and parameter tables

        /// <summary>
        /// Ten codes: 15 to 19, 22, 23 and 32 to 34. AppDevListGetPropTable gives all of them
        /// paramsIMXRT_Generic, and several PWD_ predicates answer for them without reading any
        /// register.
        /// </summary>
        public static bool DeviceIsIMXRTbased(UInt16 productName)
        {
            switch (productName)
            {
                case (UInt16)Params.POWERDEVICE_CBI6012A:
                case (UInt16)Params.POWERDEVICE_CBI6024A:
                case (UInt16)Params.POWERDEVICE_CBI6048A:
                case (UInt16)Params.POWERDEVICE_CBI100024A:
                case (UInt16)Params.POWERDEVICE_CBI100048A:
                case (UInt16)Params.POWERDEVICE_CBI100024B:
                case (UInt16)Params.POWERDEVICE_CBI100048B:
                case (UInt16)Params.POWERDEVICE_CBI60012A:
                case (UInt16)Params.POWERDEVICE_CBI60024A:
                case (UInt16)Params.POWERDEVICE_CBI60048A:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Two codes, 4 and 8.
        /// </summary>
        public static bool DeviceIs280based(UInt16 productName)
        {
            switch (productName)
            {
                case (UInt16)Params.POWERDEVICE_CBI2801224A:
                case (UInt16)Params.POWERDEVICE_CB122410A:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Ten codes: 1 to 3, 7, 9, 12 to 14, 40 and 41.
        /// </summary>
        public static bool DeviceIs480based(UInt16 productName)
        {
            switch (productName)
            {
                case (UInt16)Params.POWERDEVICE_CBI1235A:
                case (UInt16)Params.POWERDEVICE_CBI2420A:
                case (UInt16)Params.POWERDEVICE_CBI2430A:
                case (UInt16)Params.POWERDEVICE_CBI4810A:
                case (UInt16)Params.POWERDEVICE_CBI480W:
                case (UInt16)Params.POWERDEVICE_CB480WAUX:
                case (UInt16)Params.POWERDEVICE_CB1235A:
                case (UInt16)Params.POWERDEVICE_CB2420A:
                case (UInt16)Params.POWERDEVICE_CB2430A:
                case (UInt16)Params.POWERDEVICE_CB4810A:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Seven codes: 8, 9, 11 to 14 and 40. Placing the default label first does not change how
        /// a C# switch matches.
        /// </summary>
        public static bool DeviceIsCB(UInt16 productName)
        {
            switch (productName)
            {
                default:
                    return false;
                case (UInt16)Params.POWERDEVICE_CB122410A:
                case (UInt16)Params.POWERDEVICE_CB480WAUX:
                case (UInt16)Params.POWERDEVICE_CB122410AJ:
                case (UInt16)Params.POWERDEVICE_CB1235A:
                case (UInt16)Params.POWERDEVICE_CB2420A:
                case (UInt16)Params.POWERDEVICE_CB4810A:
                case (UInt16)Params.POWERDEVICE_CB2430A:
                    return true;
            }
        }

        /// <summary>
        /// Returns false only for the four codes that are both CB and 480-based other than
        /// CB480WAUX, namely 12, 13, 14 and 40. Every other code, known or not, reports a load.
        /// </summary>
        public static bool DevHasLoad(UInt16 productName)
        {
            if (DeviceIsCB(productName) && DeviceIs480based(productName) && productName != Params.POWERDEVICE_CB480WAUX)
                return false;
            return true;
        }

        /// <summary> 
        /// returns false if the SCAT table should be restored into device's storage
        /// </summary>
        public static bool PWD_NeedsExternalSaving(device_entry_t pDev)
        {
            // 280-based products with firmware id 4407 or more, 480-based products with 5013 or
            // more, and every IMXRT product return false. Older firmware in the first two
            // families, and all unknown products, return true. Example: a 480-based device at
            // firmware 5012 returns true.
            if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40103_FirmwareID(pDev) >= 4407)
                    return false;
            }
            else if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40103_FirmwareID(pDev) >= 5013)
                    return false;
            }
            else if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                return false;
            return true;
        }

        public static bool PWD_IsDCUPSEnabled(device_entry_t pDev)
        {
            // 480-based CB products are never enabled, and other 480-based products below table
            // revision 14 always are. For everything else, including 480-based devices from
            // revision 14, the result is whether register 40088 equals 0.
            if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                    return false;
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < Params.POWERDEVICE_CB4810A)
                    return true;
            }
            return PwdHoldingRegs_defs.PWD_HR40088_BackupInhibit(pDev) == 0;  // all back-up devices
        }

        public static UInt16 PWD_GetBatteryType(device_entry_t pDev)
        {
            // Raw-value counterpart of PWD_GetBatteryTypeLabel. It returns current-chemistry
            // register 40024 when PropTable.ParamUsedBattTypeMon accepts the device, and
            // configured-type register 40091 otherwise. The index passed is 19, the value of
            // POWERDEVICE_CBI100048B.
            if (PropTable.ParamUsedBattTypeMon(pDev, Params.POWERDEVICE_CBI100048B))
                return PwdHoldingRegs_defs.PWD_HR40024_CurrentBatteryChemistry(pDev);
            else
                return PwdHoldingRegs_defs.PWD_HR40091_BatteryType(pDev);
        }

        public static bool PWD_IsPowerSupplyFunctionEnabled(device_entry_t pDev)
        {
            // 480-based: revisions below 16 return false, and later ones follow register 40004.
            // 280-based: revisions below 11 follow register 40004, and later ones follow register
            // 40095. IMXRT and unknown products return false. Example: a 280-based device at
            // revision 12 with 40095 = 1 returns true.
            if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < Params.POWERDEVICE_CBI6024A)
                    return false;
                return PwdHoldingRegs_defs.PWD_HR40004_PowerSupplyFunc(pDev) != 0;
            }
            else if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < Params.POWERDEVICE_CB122410AJ)
                    return PwdHoldingRegs_defs.PWD_HR40004_PowerSupplyFunc(pDev) != 0;

                return PwdHoldingRegs_defs.PWD_HR40095_PowerSupplyFunction(pDev) != 0;
            }
            else if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                return false;
            return false;
        }

        public static bool PWD_IsConfigurationEnabled(device_entry_t pDev)
        {
            // 280-based: before revision 10, all four low bits of register 40025 must be set (0x1F
            // passes, 0x07 does not). At revision 10, 40025 must equal exactly 1. From revision
            // 11, bit 0 of register 40027 decides. 480-based: always true below revision 14, then
            // bit 0 of 40027. IMXRT gives true and unknown products false.
            if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < 10)   // previous to first cb 24
                    return (PwdHoldingRegs_defs.PWD_HR40025_HardwareConfigAtPowerup(pDev) & 0x0F) == 0x0F;
                else if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < Params.POWERDEVICE_CB122410AJ)    // previous than the master-multislave model
                    return PwdHoldingRegs_defs.PWD_HR40025_HardwareConfigAtPowerup(pDev) == 1;
                else
                    return (PwdHoldingRegs_defs.PWD_HR40027_ConfigurationMode(pDev) & 1) == 1;
            }
            else if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < Params.POWERDEVICE_CB4810A)   // legacy devices only
                    return true;
                return (PwdHoldingRegs_defs.PWD_HR40027_ConfigurationMode(pDev) & 1) == 1;
            }
            else if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                return true;
            return false;
        }

        public static bool PWD_IsConfigurationAllowed(device_entry_t pDev)
        {
            // 280-based and IMXRT products always allow configuration. 480-based products allow it
            // below revision 16, and later only while bit 1 of register 40027 is clear; that is
            // the bit next to the one PWD_IsConfigurationEnabled tests. Unknown products are
            // refused.
            if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)) ||
                Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
                return true;
            else if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(pDev)))
            {
                if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev) < Params.POWERDEVICE_CBI6024A)  // legacy
                    return true;
                return (PwdHoldingRegs_defs.PWD_HR40027_ConfigurationMode(pDev) & 2) == 0;
            }
            return false;
        }

        public static bool IsParameterWriteable(device_entry_t pDev, byte scatIndex)
        {
            // Without a table or Items the method returns false and never looks at the catalog.
            // The table slot is the scat index itself, because ParamCatalog2ParamTable is the
            // identity.
            PropTable pt = pDev.propTable;
            if (pt != null && pt.Items != null)
            {
                PropTable.params_management_t mng = pt.Items[ParamCatalog2ParamTable(scatIndex, pDev)].ptrParamManagement;
                // An entry with either function makes the parameter writable. An entry with both
                // null falls through to the function-type rule below instead of returning false.
                if (mng != null)
                    if (mng.SetParameterValueFunction != null || mng.SelectedValueAllowedFunction != null)
                        return true;
                // legacy: devices (or local tables) not providing ptrParamManagement, scats are used to identify writeable 
                if (ParametersSuperCatalogTable[(int)scatIndex].FunctType == par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION ||
                    ParametersSuperCatalogTable[(int)scatIndex].FunctType == par_funct_type_e.PAR_FUNCT_PWD_HISTORY ||
                    ParametersSuperCatalogTable[(int)scatIndex].FunctType == par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION ||
                    ParametersSuperCatalogTable[(int)scatIndex].FunctType == par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION)
                    return true;
            }
            return false;
        }

        #endregion // Supported devices and parameter tables
    }
}
