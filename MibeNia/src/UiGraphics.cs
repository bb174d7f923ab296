/*
 * Turns device parameters into text for the UI. A supercatalog index is mapped to the device's
 * parameter table entry, and the raw value comes from that entry's get function or from a holding
 * register. The value is then rendered by a label function or by scaled decimal formatting with an
 * optional unit. ParamToText calls RawValToTextMixed, which calls RawValToText, which calls
 * IntToAscfloat, which calls GetDecimal. The flags byte is shared along that chain: the low nibble
 * holds the decimal count and bit 4 (0x10) asks for the unit. All members are static, and no state
 * is kept between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using static MibeNia.Params;
using static MibeNia.PropTable;

namespace MibeNia
{
    public class UiGraphics
    {
        public const string CSV_SEPARATOR = ";";
        public const string CSV_NEWLINE = "\n";
        /// <summary>
        /// Converts a param to its raw 16 bit integer value
        /// </summary>
        /// <param name="pDev"></param>
        /// <param name="scatIndex">supercatalog index</param>
        /// <returns></returns>
        public static ushort ParamToRawVal(device_entry_t pDev, int scatIndex)
        {
            // Stays 0 when the device has no propTable or the index does not map to a table entry.
            ushort RawVal = 0;
            paramscatalog_entry_t pScat = Params.ParametersSuperCatalogTable[scatIndex];
            // 255 is the "not present on this device" value that the following check tests for.
            ushort paramTableIndex = Params.ParamCatalog2ParamTable(scatIndex, pDev);
            if ((pDev.propTable != null) && (paramTableIndex != 255)) // if a valid propTable
            {
                params_management_t managementVT;
                managementVT = pDev.propTable.Items[paramTableIndex].ptrParamManagement;

                // check if device V-Table points to a "get" function
                if (managementVT.ptrGetParameterValue != null)
                {
                    // The cast keeps only the low 16 bits of what the get function returns.
                    RawVal = (ushort)managementVT.ptrGetParameterValue(pDev, paramTableIndex);
                }
                else // else read from holding register
                {
                    // HRNumber picks which cached holding register holds this parameter.
                    RawVal = pDev.holdingRegisters[pDev.propTable.Items[paramTableIndex].HRNumber];
                }
            }
            return RawVal;
        }
        /// <summary>
        /// Does the same lookup as ParamToRawVal, but returns the full unsigned value without
        /// cutting it to 16 bits. A return of 0 can mean either a real zero or an unmapped
        /// parameter.
        /// </summary>
        public static uint GetRawVal(device_entry_t pDev, int scatIndex)
        {
            paramscatalog_entry_t pScat = Params.ParametersSuperCatalogTable[scatIndex];
            ushort paramTableIndex = Params.ParamCatalog2ParamTable(scatIndex, pDev);
            if ((pDev.propTable != null) && (paramTableIndex != 255)) // if a valid propTable
            {
                params_management_t managementVT;
                managementVT = pDev.propTable.Items[paramTableIndex].ptrParamManagement;

                // check if device V-Table points to a "get" function
                if (managementVT.ptrGetParameterValue != null)
                {
                    return managementVT.ptrGetParameterValue(pDev, paramTableIndex);
                }
                else // else read from holding register
                {
                    return pDev.holdingRegisters[pDev.propTable.Items[paramTableIndex].HRNumber];
                }
            }
            else // old device without propTable or outdated propTable
            {
                return 0;
            }
        }
        /// <summary>
        /// Generic convertion from a parameter (by supercat index) to its rendering string on the UI
        /// </summary>
        /// <param name="pDev"></param>
        /// <param name="scatIndex"></param>
        /// <param name="flags">
        /// b[0:3] - 1+: show decimals, 0: don't show decimal values 
        /// b[4]: append UoM
        /// </param>
        /// <returns></returns>
        public static string ParamToText(device_entry_t pDev, int scatIndex, byte flags)
        {
            // Returned empty when the parameter cannot be mapped for this device.
            string text = "";

            uint RawVal = 0;
            paramscatalog_entry_t pScat = Params.ParametersSuperCatalogTable[scatIndex];
            ushort paramTableIndex = Params.ParamCatalog2ParamTable(scatIndex, pDev);
            if ((pDev.propTable != null) && (paramTableIndex != 255)) // if a valid propTable
            {
                bool bCustomLabel = false;
                params_management_t managementVT;
                managementVT = pDev.propTable.Items[paramTableIndex].ptrParamManagement;

                // check if device V-Table points to a "get" function
                if (managementVT.ptrGetParameterValue != null)
                {
                    RawVal = managementVT.ptrGetParameterValue(pDev, paramTableIndex);
                }
                else // else read from holding register
                {
                    RawVal = pDev.holdingRegisters[pDev.propTable.Items[paramTableIndex].HRNumber];
                }

                // A label function in the device's own table wins over the catalog's label
                // function and over numeric formatting.
                if (managementVT.ptrGetLabelFunction != null) // V-Table points to a specific get label function ?
                {
                    text = managementVT.ptrGetLabelFunction(pDev, RawVal, ref text);
                    bCustomLabel = true;

                    // always remove uom if needed (text already reallocated - doesn't affect boot labels)
                    if ((bCustomLabel) && ((flags & 0x10) == 0) && text.EndsWith(pScat.Unit))
                    {
                        text = text.Substring(0, text.Length - pScat.Unit.Length);
                    }
                }
                else
                {
                    // Used when the device table has no label function; the catalog entry may
                    // still supply one.
                    text = UiGraphics.RawValToTextMixed(pDev, pScat, RawVal, flags);
                }
            }
            return text;
        }
        /// <summary>
        /// Generic convert raw data in a rendering string
        /// </summary>
        /// <param name="pScat"></param>
        /// <param name="RawVal"></param>
        /// <param name="flags">
        /// b[0:3] - 1+: show decimals, 0: don't show decimal values 
        /// b[4]: append UoM
        /// </param>
        /// <returns></returns>
        public static string RawValToTextMixed(device_entry_t pDev, paramscatalog_entry_t pScat, uint RawVal, byte flags)
        {
            bool bLabel = false;
            string text = "";

            if (pScat.ptrGetLabelFunction != null)
            {
                // The catalog label function takes the value as int, and the full 32-bit value is
                // passed on.
                text = pScat.ptrGetLabelFunction(pDev, (int)RawVal);
                bLabel = true;
            }
            else
            {
                // Numeric formatting sees only the low 16 bits, because the value is cast to
                // ushort.
                RawValToText(ref text, pScat, (ushort)RawVal, flags);
            }

            // always remove unit (label already reallocated)
            if ((bLabel) && ((flags & 0x10) == 0) && text.EndsWith(pScat.Unit))
            {
                text = text.Substring(0, text.Length - pScat.Unit.Length);
            }
            return text;
        }
        public static void RawValToText(ref string text, paramscatalog_entry_t pScat, ushort RawVal, byte flags)
        {
            // canonicalize decimals in case only unity, 10 or 100 dividers are used + display ##.##
            if ((flags & 0xF) == 0xF)
            {
                flags -= 15;
                if (pScat.Divider > 1)
                    flags |= 1;
            }

            // The offset is subtracted in int, so results below zero are kept as negative values.
            int intin = RawVal - pScat.Offset;
            // Both branches below overwrite this text.
            text = RawVal.ToString();

            // Time as hh:mm
            if (((flags & 0x10) != 0) && (pScat == Params.ParametersSuperCatalogTable[51]))
            {
                int h = intin / 60;
                int m = intin - h * 60;

                // Texting
                text = h.ToString() + "h " + m.ToString() + "m";
                return; // no decimals, no UoM
            }

            // Only the low nibble is passed, so decimals here is 0 to 15 and never the 255 "use
            // divider" value.
            IntToAscfloat(intin, ref text, pScat.Divider, (byte)(flags & 0xF));

            // The unit is joined with one space, which is the same space the label trim leaves
            // behind.
            if (((flags & 0x10) != 0) && (pScat.Unit.Length != 0)) // append UoM
            {
                text += " " + pScat.Unit;
            }
        }
        /// <summary>
        /// Divides an integer by a power-of-ten divider and formats it with the requested number of
        /// decimals. The text becomes "--" when the divider is not 1, 10, 100 or 1000.
        /// </summary>
        public static void IntToAscfloat(int intin, ref string text, ushort divider, byte decimals)
        {
            // numDec checks that the divider is valid. It also gives the default decimal count
            // when the caller passes 255.
            byte numDec = GetDecimal(divider); // Number of decimals
            if (decimals == 255)
                decimals = numDec;
            // An unsupported divider, including 0, always ends here, so the division below never
            // divides by zero.
            if ((numDec == 255) || (decimals == 255))
            {
                text = "--";
                return;
            }

            double doubleval = intin;
            // The result is a double, so the value is not rounded until it is formatted.
            doubleval /= (divider);

            // The decimal count shown does not depend on the divider. Example: 1234 with divider
            // 100 and decimals 1 uses "0.0" and gives "12.3". With decimals 0, "0." gives "12".
            // string.Format uses the current culture, so the decimal separator may be a comma.
            text = string.Format("{0:0." + new string('0', decimals) + "}", doubleval);
        }
        /// <summary>
        /// return the number of decimal digits according to a specific divider (1, 10, 100, 1000)
        /// </summary>
        /// <param name="divider"></param>
        /// <returns></returns>
        public static byte GetDecimal(ushort divider)
        {
            // Only these exact powers of ten are recognised. Any other divider returns 255, which
            // callers treat as invalid.
            switch (divider)
            {
                case 1000:
                    return 3;
                case 100:
                    return 2;
                case 10:
                    return 1;
                case 1:
                    return 0;
                default:
                    return 255;
            }
        }
        // common function to quickly retrieve num of decimal digits for generic params using the supercat index
        // in case of combo values etc, custom functions will be required
        public static byte TabulatedNumDecDigits(par_supercatalog_indexes_e scatIndex)
        {
            // Gives a fixed display precision for each supercatalog index: 0, 1 or 2 decimals.
            // Indexes not listed fall to the default and get 0, the same as the first group.
            switch (scatIndex)
            {
                case par_supercatalog_indexes_e.SCAT_UID_HI:
                case par_supercatalog_indexes_e.SCAT_UID_LO:
                case par_supercatalog_indexes_e.SCAT_SOFTWARE_ID:
                case par_supercatalog_indexes_e.SCAT_PARAM_TABLE_ID:
                case par_supercatalog_indexes_e.SC4T_UNUSED_ECU_066:
                case par_supercatalog_indexes_e.SC4T_UNUSED_ECU_067:
                case par_supercatalog_indexes_e.SCAT_FIRMWARE_ID:
                case par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_PERIOD:
                case par_supercatalog_indexes_e.SCAT_MANUAL_SOC_SOH_TEST_REQUEST:
                case par_supercatalog_indexes_e.SCAT_SOC_SOH_TEST_POSSIBLE:
                case par_supercatalog_indexes_e.SCAT_BATT_INTERNAL_REF_RES:
                case par_supercatalog_indexes_e.SCAT_TIME_BUFFERING:
                case par_supercatalog_indexes_e.SCAT_DEVICE_SWITCHOFF_DELAY:
                case par_supercatalog_indexes_e.SCAT_MAX_BULK_DURATION:
                case par_supercatalog_indexes_e.SCAT_MIN_BULK_DURATION:
                case par_supercatalog_indexes_e.SCAT_MAX_ABSORPTION:
                case par_supercatalog_indexes_e.SCAT_MIN_ABSORPTION:
                case par_supercatalog_indexes_e.SCAT_RETURN_AMPS:
                case par_supercatalog_indexes_e.SCAT_RETURN_AMPS_DELAY:
                case par_supercatalog_indexes_e.SCAT_FORCE_BULK_CHARGE:
                case par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_TIME_DELAY:
                case par_supercatalog_indexes_e.SCAT_MAX_BATT_DEPTH_OF_DISCHARGE:
                case par_supercatalog_indexes_e.SCAT_BATT_C_E_F:
                    return (byte)0;
                case par_supercatalog_indexes_e.SCAT_BATT_CONSUMED_CAPACITY:
                case par_supercatalog_indexes_e.SCAT_BATT_EFFECTIVE_CAPACITY:
                case par_supercatalog_indexes_e.SCAT_MAXIMUM_CHARGE_CURRENT:
                case par_supercatalog_indexes_e.SCAT_LOAD_CURRENT:
                case par_supercatalog_indexes_e.SCAT_BATT_CHARGE_CURRENT:
                case par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C20:
                case par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C10:
                case par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C5:
                case par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C2:
                case par_supercatalog_indexes_e.SCAT_BATTERY_CAPACITY_C1:
                case par_supercatalog_indexes_e.SCAT_BATT_INTERNAL_RESISTANCE:
                case par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_INTERNAL_RES:
                case par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_CABLES_RES:
                case par_supercatalog_indexes_e.SC4T_GPIO_SHUNTH_ALARM:
                case par_supercatalog_indexes_e.SCAT_TEMP_COMP_COEFF:
                case par_supercatalog_indexes_e.SCAT_BATT_DISCHARGE_CURRENT:
                case par_supercatalog_indexes_e.SCAT_SHUNT_MEASURED_CURRENT:
                    return (byte)1;
                case par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_LOAD_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_BATT_LOWEST_V:
                case par_supercatalog_indexes_e.SCAT_BATT_HIGHEST_V:
                case par_supercatalog_indexes_e.SCAT_LOAD_LOWEST_V:
                case par_supercatalog_indexes_e.SCAT_LOAD_HIGHEST_V:
                case par_supercatalog_indexes_e.SCAT_ZERO_SOC_REF_V:
                case par_supercatalog_indexes_e.SCAT_END_OF_DISCHARGE_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_BULK_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_RETURN_TO_BULK_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_ABSORPTION_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_FLOAT_VOLTAGE:
                case par_supercatalog_indexes_e.SCAT_SWITCHOFF_VOLTAGE_NO_MAINS:
                case par_supercatalog_indexes_e.SCAT_UNUSED_40086:
                case par_supercatalog_indexes_e.SC4T_ANALOG_INPUT1:
                case par_supercatalog_indexes_e.SC4T_ANALOG_INPUT2:
                case par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH:
                case par_supercatalog_indexes_e.SCAT_TURN_OFF_SOC:
                    return (byte)2;
                default:
                    return (byte)0;
            }
        }

        // Convert a DWORD to 4 non-separated numbers with dot
        // SuperDX_Simple style: 192.168.5.70
        public static void IpLeToString(uint ip, ref string txt)
        {
            txt = "";

            txt += ((ip >> 0) & 0xFF).ToString();
            ip >>= 8;
            // Each shift moves the next higher byte into the low 8 bits, and the 0xFF mask then
            // extracts it.
            txt = ((ip >> 0) & 0xFF).ToString() + "." + txt;
            ip >>= 8;
            txt = ((ip >> 0) & 0xFF).ToString() + "." + txt;
            ip >>= 8;
            txt = ((ip >> 0) & 0xFF).ToString() + "." + txt;
        }
    }
}
