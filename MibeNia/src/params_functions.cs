/*
 * Maps between holding registers, catalog indexes and per-device property tables, and picks the
 * PropTable type for a device from its product code and table revision. The catalog-to-table
 * conversions are identities, so a PropTable's Items are laid out in catalog order.
 * AppDevListUpdateDevType asks AppDevListGetPropTable for a type, creates an instance when needed
 * and records whether the device is supported. The three network label functions reuse the IPv4
 * formatter.
 */
using System;
using System.Windows.Forms;

using MibeNia;

namespace MibeNia
{
    public partial class Params
    {
        /// <summary>
        /// The subnet mask (row 140) and the gateway (row 141) use the same 32-bit layout as an
        /// address, so both reuse PWD_EthIP_GetLabel.
        /// </summary>
        public static string PWD_EthSM_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            return PWD_EthIP_GetLabel(dev, Par_Value);
        }

        public static string PWD_EthGW_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            return PWD_EthIP_GetLabel(dev, Par_Value);
        }

        public static string PWD_TrapDestIP_GetLabel(device_entry_t dev, Int32 Par_Value)
        {
            return PWD_EthIP_GetLabel(dev, Par_Value);   // network format indentical
        }

        /// <summary>
        /// Identity mapping in both directions: item n of a PropTable is catalog row n. The device
        /// and table arguments do not affect the result.
        /// </summary>
        public static int ParamTable2ParamCatalog(int propIndex, device_entry_t pDev)
        {
            return propIndex;
        }

        /// <summary>
        /// The cast to UInt16 wraps in an unchecked context, so an int above 65535 maps to its low
        /// 16 bits.
        /// </summary>
        public static UInt16 ParamCatalog2ParamTable(int scatIndex, device_entry_t pDev)
        {
            return (UInt16)scatIndex;
        }

        public static UInt16 ParamCatalog2ParamTable(par_supercatalog_indexes_e scatIndex, device_entry_t pDev)
        {
            return (UInt16)scatIndex;
        }

        public static UInt16 ParamCatalog2ParamTablePT(int scatIndex, PropTable pt)
        {
            return (UInt16)scatIndex;
        }

        /// <summary>
        /// Finds the catalog index whose table item answers holding register Index, scanning
        /// circularly from StartingScatIndex. Passing the previous result as the start makes
        /// consecutive lookups finish after few steps. Example: with 125 items, start 120 and a
        /// match at 3, the scan checks 120 to 124, then 0, 1, 2 and 3, and returns 3.
        /// </summary>
        public static int HoldingRegister2ParamCatalog(PropTable propTable, int Index, int StartingScatIndex)
        {
            if (propTable != null)
            {
                // A display table is rejected with an exception rather than searched.
                if (propTable is paramsDPY351_R000)
                    throw new Exception("HoldingRegister2ParamCatalog does not support the display");
                int scatIndex = StartingScatIndex;
                // The wrap limit is whichever comes first, SCAT_INDEXES_NUMBER or Items.Length. A
                // start at or beyond that limit restarts at 0.
                if (scatIndex >= (int)par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER || scatIndex >= propTable.Items.Length)
                    scatIndex = 0;
                // Storing the adjusted start makes the loop stop after exactly one full lap. If
                // nothing matched, INVALID_SCAT_IDX is returned.
                StartingScatIndex = scatIndex;
                do
                {
                    if (propTable.Items[scatIndex].HRNumber != INVALID_PARAMETER_IDX && propTable.Items[scatIndex].HRNumber == Index)
                        return scatIndex;
                    scatIndex++;
                    if (scatIndex == (int)par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER || scatIndex == propTable.Items.Length)
                        scatIndex = 0;
                } while (scatIndex != StartingScatIndex);
            }
            return INVALID_SCAT_IDX;
        }

        public static void AppDevListUpdateDevType(NordeTiaCfg.Device pDev)
        {
            // The table type depends on both the list entry's deviceType and the revision register
            // of its device.
            System.Type tt = Params.AppDevListGetPropTable(pDev.deviceType, PwdHoldingRegs_defs.PWD_HR40009_TableRevision(pDev.device));
            // An existing table of the right type is kept, together with whatever it holds. Only a
            // missing table, or one of a different type, is replaced by a new instance built with
            // its parameterless constructor.
            if (pDev.device.propTable == null ||
                pDev.device.propTable.GetType() != tt)
                pDev.device.propTable = (PropTable)System.Activator.CreateInstance(tt);
            // supported is false for paramsUnsupported, which AppDevListGetPropTable returns for
            // unknown codes and for revisions it does not list.
            if (pDev.device.propTable == null || pDev.device.propTable is paramsUnsupported)
            {
                pDev.device.supported = false;
            }
            else
                pDev.device.supported = true;
        }

        /// <summary>
        /// Chooses a table class per family and revision. Revisions are matched exactly, except
        /// that anything below 14 maps to the R000 class. Revisions with no branch fall to
        /// paramsUnsupported.
        /// </summary>
        public static System.Type AppDevListGetPropTable(UInt16 deviceType, UInt16 tableRevision)
        {
            switch (deviceType)
            {
                case POWERDEVICE_CBI1235A:
                case POWERDEVICE_CBI2420A:
                case POWERDEVICE_CBI2430A:
                case POWERDEVICE_CBI4810A:
                case POWERDEVICE_CBI480W:
                case POWERDEVICE_CB480WAUX:
                case POWERDEVICE_CB1235A:
                case POWERDEVICE_CB2420A:
                case POWERDEVICE_CB2430A:
                case POWERDEVICE_CB4810A:
                    // 480 family: 31 and 32 share paramsCBI480_R031, and 26 and 27 share R026.
                    // Revisions 18, 20 to 22, 28, 29, and 34 or more are unsupported. Example:
                    // revision 29 gives paramsUnsupported, and revision 12 gives
                    // paramsCBI480_R000.
                    if (tableRevision == 33)
                        return typeof(paramsCBI480_R033);
                    else if (tableRevision == 32)
                        return typeof(paramsCBI480_R031);
                    else if (tableRevision == 31)
                        return typeof(paramsCBI480_R031);
                    else if (tableRevision == 30)
                        return typeof(paramsCBI480_R030);
                    else if (tableRevision == 27 ||
                             tableRevision == 26)
                        return typeof(paramsCBI480_R026);
                    else if (tableRevision == 25)
                        return typeof(paramsCBI480_R025);
                    else if (tableRevision == 24)
                        return typeof(paramsCBI480_R024);
                    else if (tableRevision == 23)
                        return typeof(paramsCBI480_R023);
                    else if (tableRevision == 19)
                        return typeof(paramsCBI480_R019);
                    else if (tableRevision == 17)
                        return typeof(paramsCBI480_R017);
                    else if (tableRevision == 16)
                        return typeof(paramsCBI480_R016);
                    else if (tableRevision == 15)
                        return typeof(paramsCBI480_R015);
                    else if (tableRevision == 14)
                        return typeof(paramsCBI480_R014);
                    else if (tableRevision < 14)
                        return typeof(paramsCBI480_R000);
                    else
                        return typeof(paramsUnsupported);
                case POWERDEVICE_CBI2801224A:
                case POWERDEVICE_CB122410A:
                    // 280 family: 32 and 33 share paramsCBI280_R032, and 28, 29 and 31 share R028.
                    // The pairs 21 and 22 and 17 and 18 each share a class. Revisions 26, 30, and
                    // 34 or more are unsupported.
                    if (tableRevision == 33)
                        return typeof(paramsCBI280_R032);
                    else if (tableRevision == 32)
                        return typeof(paramsCBI280_R032);
                    else if (tableRevision == 31)
                        return typeof(paramsCBI280_R028);
                    else if (tableRevision == 29)
                        return typeof(paramsCBI280_R028);
                    else if (tableRevision == 28)
                        return typeof(paramsCBI280_R028);
                    else if (tableRevision == 27)
                        return typeof(paramsCBI280_R027);  // devices CB120-240-4810
                    else if (tableRevision == 25)   // 280W / 48
                        return typeof(paramsCBI280_R025);
                    else if (tableRevision == 24)
                        return typeof(paramsCBI280_R024);
                    else if (tableRevision == 23)
                        return typeof(paramsCBI280_R023);
                    else if (tableRevision == 22 ||
                             tableRevision == 21)
                        return typeof(paramsCBI280_R022);
                    else if (tableRevision == 20)   // byte-aligned sizes in some structs
                        return typeof(paramsCBI280_R020);
                    else if (tableRevision == 19)  // byte-aligned sizes in some structs
                        return typeof(paramsCBI280_R019);
                    else if (tableRevision == 18 ||
                             tableRevision == 17)
                        return typeof(paramsCBI280_R017);
                    else if (tableRevision == 16)
                        return typeof(paramsCBI280_R016);
                    else if (tableRevision == 15)
                        return typeof(paramsCBI280_R015);
                    else if (tableRevision == 14)
                        return typeof(paramsCBI280_R014);
                    else if (tableRevision < 14)
                        return typeof(paramsCBI280_R000);
                    else
                        return typeof(paramsUnsupported);
                //===========================================================
                // IMXRT
                case POWERDEVICE_CBI6012A:
                // The IMXRT codes ignore tableRevision entirely.
                case POWERDEVICE_CBI6024A:
                case POWERDEVICE_CBI6048A:
                case POWERDEVICE_CBI100024A:
                case POWERDEVICE_CBI100048A:
                case POWERDEVICE_CBI100024B:
                case POWERDEVICE_CBI100048B:
                case POWERDEVICE_CBI60012A:
                case POWERDEVICE_CBI60024A:
                case POWERDEVICE_CBI60048A:
                    // no parameter differences nor label differences, just parameter limits are different
                    return typeof(paramsIMXRT_Generic);
                // Every other code, including 5, 21 and 24 to 31, is unsupported.
                default:
                    return typeof(paramsUnsupported);
            }
        }
    }
}
