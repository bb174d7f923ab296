/*
 * Saves a connected device's used parameters and identity to a JSON-friendly object, loads one
 * back, and decides whether a saved set can be applied to another device. Exporting reads every
 * used supercatalog index (scat) into a list of scat/value pairs and records type, table revision,
 * firmware, chemistry and nominal output. To check compatibility, PopulateHR rebuilds a synthetic
 * register image from the saved pairs using the property table for the saved type and revision.
 * CheckCompatibilityAdv compares that image with the target device scat by scat, and CheckJumpers
 * compares the target's chemistry and nominal output with the saved identity.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;
using System.Reflection;

namespace MibeNia
{
    public class ExportedParams
    {
        /// <summary>
        /// Text of the form major.minor, with the minor part padded to two digits.
        /// </summary>
        public String version;
        public ExportedParams.Identification id;
        public List<ExportedParams.Parameter> parameters;

        public ExportedParams()
        {

        }

        /// <summary>
        /// Builds an export from a live device; the Identification constructor throws "Unsupported
        /// device" when neither chemistry nor nominal output can be read.
        /// </summary>
        public ExportedParams(NordeTiaCfg.Device dev)
        {
            Version ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            // For example, assembly version 1.5 becomes "1.05".
            version = ver.Major.ToString() + "." + ver.Minor.ToString("D2");
            id = new Identification(dev);

            parameters = new List<ExportedParams.Parameter>();

            // Only scats that the device reports as used are exported, each paired with the raw
            // register value returned by GetHR; a scat whose read throws is left out.
            for (int scat = 0; scat < Params.ParametersSuperCatalogTable.Length; scat++)
            {
                if (dev.device.UsesParam(scat))
                {
                    try
                    {
                        UInt16 value = dev.device.GetHR(scat); // Since we are inside if device used, this should always work
                        parameters.Add(new ExportedParams.Parameter((UInt16)scat, value));
                    }
                    catch (Exception e)
                    {

                    }
                }
            }

        }

        public ExportedParams(String filepath)
        {
            // The JSON object's fields map by name onto the public fields version, id and
            // parameters.
            ExportedParams fromFile = JsonConvert.DeserializeObject<ExportedParams>(File.ReadAllText(filepath));
            InstantiateFrom(fromFile);
        }

        /// <summary>
        /// The fields are assigned by reference, so this instance shares the id object and
        /// parameter list of the argument.
        /// </summary>
        public void InstantiateFrom(ExportedParams original)
        {
            version = original.version;
            id = original.id;
            parameters = original.parameters;
        }

        /// <summary>
        /// Rebuilds an Identification from the device and compares all five identity fields; it
        /// throws the same way as the constructor for a device without chemistry or nominal output
        /// parameters.
        /// </summary>
        public bool IsOfIdenticalType(NordeTiaCfg.Device dev)
        {
            Identification devId = new Identification(dev);
            return devId.Equals(id);
        }

        /// <summary>
        /// Treats the saved values as a source device and the given device as the destination, and
        /// returns true only when all three checks pass in order: rebuilding registers, comparing
        /// parameters, then comparing jumpers.
        /// </summary>
        public bool IsCompatible(device_entry_t dev)
        {
            device_entry_t dest = new device_entry_t();
            // These flags mark the synthetic entry as a connected, supported device with valid
            // registers.
            dest.connected = true;
            dest.hasValidRegs = true;
            dest.supported = true;
            // PopulateHR replaces this array with one sized to the property table's HrCount.
            dest.holdingRegisters = new UInt16[124];
            if (PopulateHR(ref dest.holdingRegisters, ref dest.propTable))
            {
                int incorrectScat = 0;
                if (CheckCompatibilityAdv(dest, dev, ref incorrectScat))
                {
                    if (CheckJumpers(dev, id.chemistry, id.nominalOutput))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public bool CheckJumpers(device_entry_t pDev, UInt16 chemistry, UInt16 nominalOutput)
        {
            UInt16 devChemistry;
            // Chemistry is taken from the live chemistry parameter when it is used, otherwise from
            // the configured battery type, and is 0 when neither is used.
            UInt16 tableIndex = Params.ParamCatalog2ParamTable((int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY, pDev);
            UInt16 tableIndex2 = Params.ParamCatalog2ParamTable((int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF, pDev);
            if (pDev.propTable.Items[tableIndex].Used(pDev, (int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY))
            {
                devChemistry = PwdHoldingRegs_defs.PWD_HR40024_CurrentBatteryChemistry(pDev);
            }
            else if (pDev.propTable.Items[tableIndex2].Used(pDev, (int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF))
            {
                devChemistry = PwdHoldingRegs_defs.PWD_HR40091_BatteryType(pDev);
            }
            else
            {
                devChemistry = 0;
            }

            UInt16 devNominalOutput;
            // Nominal output follows the same order: the live value first, then the configured
            // one, then 0.
            UInt16 tableIndex3 = Params.ParamCatalog2ParamTable((int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT, pDev);
            UInt16 tableIndex4 = Params.ParamCatalog2ParamTable((int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT_CONF, pDev);
            if (pDev.propTable.Items[tableIndex3].Used(pDev, (int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT))
            {
                devNominalOutput = PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(pDev);
            }
            else if (pDev.propTable.Items[tableIndex4].Used(pDev, (int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT_CONF))
            {
                devNominalOutput = PwdHoldingRegs_defs.PWD_HR40096_NominalOutputVoltage(pDev);
            }
            else
            {
                devNominalOutput = 0;
            }

            // Both must match the saved identity; a device that uses neither parameter for a value
            // reports 0, and that only matches a saved 0.
            return (devNominalOutput == nominalOutput && devChemistry == chemistry);

        }

        /// <summary>
        /// Check if the contents of dstDev are the same as in pDevSrc for attributes which would alter normal function.
        /// pSrcDev will be used as a source truth, and dstDev will be console device
        /// </summary>
        public static bool CheckCompatibilityAdv(device_entry_t pDevSrc, device_entry_t pDevDst, ref int incompatibleScat)
        {
            // Reset first, so an early false return leaves no scat blamed.
            incompatibleScat = Params.INVALID_SCAT_IDX;
            if (pDevSrc.propTable == null)
            {
                return false;
            }

            if (pDevDst.propTable == null)
            {
                return false;
            }

            device_entry_t newDevDst = pDevDst;
            pDevDst = newDevDst.Copy();

            // Registers 87 and 103 on the copied destination are overwritten with the source's
            // backup-inhibit and time-buffering values, so any config-dependent limits computed
            // later for the destination see the source's settings.
            pDevDst.holdingRegisters[87] = PwdHoldingRegs_defs.PWD_HR40088_BackupInhibit(pDevSrc);
            pDevDst.holdingRegisters[103] = PwdHoldingRegs_defs.PWD_HR40104_TimeBuffering(pDevSrc);

            // Chemistry and nominal output are compared only when the source uses them, while
            // register 66 is always compared; any mismatch rejects the device before the
            // per-parameter loop runs.
            if ((pDevSrc.propTable.Items[(int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY].Used(pDevSrc, (byte)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY) &&
                 pDevSrc.holdingRegisters[(int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY] != pDevDst.holdingRegisters[(int)Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY]) ||
                (pDevSrc.propTable.Items[(int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT].Used(pDevSrc, (byte)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT) &&
                 pDevSrc.holdingRegisters[(int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT] != pDevDst.holdingRegisters[(int)Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT]) ||
                (pDevSrc.holdingRegisters[66] != pDevDst.holdingRegisters[66]))
            {
                // Hardware different on the jumpers
                return false;
            }

            // incompatibleScat is set at the start of each pass, so a false return inside the loop
            // reports the scat that failed.
            for (UInt16 i = 0; i < 204; i++)
            {
                try
                {
                    incompatibleScat = i;
                    UInt16 scatSource = Params.ParamCatalog2ParamTable((int)i, pDevSrc);
                    UInt16 scatDest = Params.ParamCatalog2ParamTable((int)i, pDevDst);
                    // A scat whose table index lies outside either property table is skipped, not
                    // treated as a mismatch.
                    if (scatSource < pDevSrc.propTable.Items.Length && scatDest < pDevDst.propTable.Items.Length)
                    {
                        PropTable.paramsvalueprop_entry_t sourceProp = pDevSrc.propTable.Items[scatSource];
                        PropTable.paramsvalueprop_entry_t destProp = pDevDst.propTable.Items[scatDest];

                        PropTable.params_management_t sourceFx = sourceProp.ptrParamManagement;
                        PropTable.params_management_t destFx = destProp.ptrParamManagement;

                        bool writeableSource = false;
                        bool writeableDest = false;

                        // A scat counts as writeable only when it is used, reported writeable, and
                        // has no custom set function; writeable scats that do have one are left
                        // out of the comparison.
                        if (sourceProp.Used(pDevSrc, (byte)i) && Params.IsParameterWriteable(pDevSrc, (byte)i))
                        {
                            if (sourceFx == null || sourceFx.SetParameterValueFunction == null)
                            {
                                writeableSource = true;
                            }
                        }

                        if (destProp.Used(pDevDst, (byte)i) && Params.IsParameterWriteable(pDevDst, (byte)i))
                        {
                            if (destFx == null || destFx.SetParameterValueFunction == null)
                            {
                                writeableDest = true;
                            }
                        }

                        // A scat that is writeable on one device and not the other makes the
                        // devices incompatible.
                        if (writeableSource != writeableDest)
                        {
                            return false;
                        }

                        if (writeableSource == true)
                        {
                            // Both are writeable, so let's compare

                            // Check if it's the same register:
                            if (sourceProp.HRNumber != destProp.HRNumber)
                            {
                                return false;
                            }

                            //Check if the data type is the same
                            if (sourceProp.DataType != destProp.DataType)
                            {
                                return false;
                            }

                            // Since it's a writeable parameter, check if it's using the same protocol functions
                            if (sourceProp.ptrParamManagement != destProp.ptrParamManagement)
                            {
                                return false;
                            }


                            // checkAgainst values
                            if (sourceProp.HRNumber != 0xFF)
                            {
                                // The allowed range starts as the destination's static Min and
                                // Max.
                                UInt16 minVal, maxVal, minSource, maxSource, sourceValue;
                                minVal = destProp.Min;
                                maxVal = destProp.Max;

                                if (destProp.ptrGetConfigDependentValueFunc != null)
                                {
                                    // The source bounds come from the destination's own function
                                    // applied to the source device, and the final range is where
                                    // the two ranges overlap; for example, source 10..50 and
                                    // destination 0..40 give 10..40, so a source value of 45
                                    // fails.
                                    minSource = destProp.ptrGetConfigDependentValueFunc(pDevSrc, PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE);
                                    maxSource = destProp.ptrGetConfigDependentValueFunc(pDevSrc, PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE);
                                    minVal = destProp.ptrGetConfigDependentValueFunc(pDevDst, PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE);
                                    maxVal = destProp.ptrGetConfigDependentValueFunc(pDevDst, PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE);

                                    // the if here is so that it sets a new min if minSource > min of current device
                                    if (minSource > minVal)
                                    {
                                        minVal = minSource;
                                    }

                                    // same as above but the sets a new max if maxSource < max of current device
                                    if (maxSource < maxVal)
                                    {
                                        maxVal = maxSource;
                                    }
                                }

                                // The saved value is read from the source image at its register
                                // number, and it must fall within the range, limits included.
                                sourceValue = pDevSrc.holdingRegisters[sourceProp.HRNumber];
                                if (sourceValue < minVal || sourceValue > maxVal)
                                {
                                    return false;
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // NOTE: This situation means On Destination there's an SCAT that is not present on Source device
                    string exceptionMessage = ex.Message;  
                }
            }

            // Reaching here means every scat passed, so no index is reported.
            incompatibleScat = Params.INVALID_SCAT_IDX;
            return true;
        }

        /// <summary>
        /// Fills a register image from the saved pairs using the property table for the saved
        /// device type and table revision, and returns false as soon as any pair cannot be placed.
        /// </summary>
        public bool PopulateHR(ref UInt16[] pDestHR, ref PropTable propTable)
        {
            PropTable table = (PropTable)Activator.CreateInstance(Params.AppDevListGetPropTable(id.deviceType, id.tableRevision));

            // A property table supplied by the caller is kept; only a null one is replaced with
            // the new instance.
            if (propTable == null)
            {
                propTable = table;
            }

            if (pDestHR != null)
            {
                pDestHR = new ushort[table.HrCount];
            }

            // Registers with no saved pair stay zero.
            Array.Clear(pDestHR, 0, pDestHR.Length);

            foreach (Parameter p in this.parameters)
            {
                // A scat above 204 rejects the whole set.
                if (p.scat > 204)
                {
                    return false;
                }

                UInt16 tableIndex = Params.ParamCatalog2ParamTablePT(p.scat, table);
                // A scat that maps to index 0xFF in this table rejects the whole set.
                if (tableIndex == 0xFF)
                {
                    return false;
                }

                ushort hrNumber = table.Items[tableIndex].HRNumber;
                // A parameter whose register number is 0xFF writes nothing, while a register
                // number past the end of the image rejects the set.
                if (hrNumber != 0xFF)
                {
                    if (hrNumber >= table.HrCount)
                    {
                        return false;
                    }

                    pDestHR[hrNumber] = p.value;
                }
            }

            return true;
        }

        /// <summary>
        /// Identity of an exported device; two identities are equal only when all five fields
        /// match.
        /// </summary>
        public class Identification : IEquatable<Identification>
        {
            public UInt16 deviceType;
            public UInt16 tableRevision;
            public UInt16 firmwareId;
            public UInt16 chemistry;
            public UInt16 nominalOutput;

            public Identification()
            {

            }

            /// <summary>
            /// Chemistry and nominal output are each read from the live parameter when it is used,
            /// otherwise from the configured one, and the constructor throws when a device uses
            /// neither.
            /// </summary>
            public Identification(NordeTiaCfg.Device dev)
            {
                this.deviceType = dev.deviceType;
                this.tableRevision = PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev.device);
                this.firmwareId = PwdHoldingRegs_defs.PWD_HR40103_FirmwareID(dev.device);

                if (dev.device.UsesParam(Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY))
                {
                    chemistry = PwdHoldingRegs_defs.PWD_HR40024_CurrentBatteryChemistry(dev.device);
                }
                else if (dev.device.UsesParam(Params.par_supercatalog_indexes_e.SCAT_BATT_CHEMISTRY_CONF))
                {
                    chemistry = PwdHoldingRegs_defs.PWD_HR40091_BatteryType(dev.device);
                }
                else
                {
                    throw new Exception("Unsupported device");
                }

                if (dev.device.UsesParam(Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT))
                {
                    nominalOutput = PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(dev.device);
                }
                else if (dev.device.UsesParam(Params.par_supercatalog_indexes_e.SCAT_NOMINAL_V_OUTPUT_CONF))
                {
                    nominalOutput = PwdHoldingRegs_defs.PWD_HR40096_NominalOutputVoltage(dev.device);
                }
                else
                {
                    throw new Exception("Unsupported device");
                }

            }

            public override bool Equals(object obj)
            {
                // A null argument or an object of another type casts to null, and the typed Equals
                // returns false for it.
                return Equals(obj as Identification);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public bool Equals(Identification other)
            {
                return other != null &&
                        this.deviceType == other.deviceType &&
                        this.tableRevision == other.tableRevision &&
                        this.firmwareId == other.firmwareId &&
                        this.chemistry == other.chemistry &&
                        this.nominalOutput == other.nominalOutput;
            }

        }

        /// <summary>
        /// One saved setting: a supercatalog index and its raw 16-bit register value. With no
        /// parameterless constructor, Json.NET fills this constructor's arguments from the JSON
        /// properties scat and value by name.
        /// </summary>
        public class Parameter
        {
            public UInt16 scat;
            public UInt16 value;

            public Parameter(UInt16 scat, UInt16 value)
            {
                this.scat = scat;
                this.value = value;
            }
        }




    }
}
