/*
 * Holds the live view of one device: its holding and virtual register arrays, link flags, a
 * property table and two log objects. A catalog index is first turned into a property-table slot
 * by Params.ParamCatalog2ParamTable, and that slot's HRNumber then picks the register, so Alarmed,
 * GetHR and ChangeParam all read or write through this two-step mapping. propTable is null after
 * construction and must be assigned before UsesParam, LocalLogParameters, ChangeParam or GetHR are
 * called. Alarmed and HasLocalLogs return false while it is null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MibeNia
{
    public class device_entry_t
    {
        public bool supported;
        public bool connected;
        public bool hasValidRegs;
        public int noReplyCount;

        /// <summary>
        /// Null after construction until the owner assigns one; Copy shares this reference rather
        /// than cloning it.
        /// </summary>
        public PropTable propTable;

        /// <summary>
        /// The constructor sizes this to 124 entries, so an HRNumber of 124 or above is skipped by
        /// Alarmed and rejected by GetHR.
        /// </summary>
        public UInt16[] holdingRegisters;
        public UInt16[] virtualRegisters;

        public logevent_devdata_t eventlog;
        public logdata_devdata_t datalog;

        /// <summary>
        /// True as soon as one alarm not masked in the global configuration has any of its mask
        /// bits set in the mapped register. Catalog entries whose table slot or register index
        /// falls outside the arrays are skipped rather than failing. Example: a mask of 0x0004
        /// against a register holding 0x0006 gives 0x0004, which is nonzero, so the property is
        /// true.
        /// </summary>
        public bool Alarmed
        {
            get
            {
                if (propTable != null)
                {
                    for (int i = 0; i < Params.AlarmsCatalogTable.Length; i++)
                    {
                        if (!Globals.cfg.configuration.alarms.IsMasked((Params.pwd_alarm_e)i))
                        {
                            int scatIndex = Params.ParamCatalog2ParamTable(Params.AlarmsCatalogTable[i].scat, this);
                            if (scatIndex < propTable.Items.Length)
                            {
                                int hrIndex = propTable.Items[Params.ParamCatalog2ParamTable(Params.AlarmsCatalogTable[i].scat, this)].HRNumber;
                                if (hrIndex < holdingRegisters.Length)
                                {
                                    if ((holdingRegisters[hrIndex] & Params.AlarmsCatalogTable[i].mask) != 0)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
                return false;
            }
        }

        public bool HasLocalLogs
        {
            get
            {
                if (propTable != null)
                {
                    // Walks catalog indexes 0 through 122 and stops at the first used parameter
                    // whose management object has a dump-log handler.
                    for (int scatIndex = 0; scatIndex < 123; scatIndex++)
                    {
                        if (UsesParam(scatIndex))
                        {
                            UInt16 tableIndex = Params.ParamCatalog2ParamTable(scatIndex, this);
                            // No bounds check is needed here, because UsesParam has already
                            // returned false for any table index past the end of Items.
                            if (propTable.Items[tableIndex].ptrParamManagement != null && propTable.Items[tableIndex].ptrParamManagement.ptrDumpParameterLog != null)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Uses the same filter as HasLocalLogs but collects every match instead of stopping. With
        /// a null propTable, UsesParam throws rather than an empty list being returned.
        /// </summary>
        public List<Params.par_supercatalog_indexes_e> LocalLogParameters
        {
            get
            {
                List<Params.par_supercatalog_indexes_e> list = new List<Params.par_supercatalog_indexes_e>();
                for (int scatIndex = 0; scatIndex < 123; scatIndex++)
                {
                    if (UsesParam(scatIndex))
                    {
                        UInt16 tableIndex = Params.ParamCatalog2ParamTable(scatIndex, this);
                        if (propTable.Items[tableIndex].ptrParamManagement != null && propTable.Items[tableIndex].ptrParamManagement.ptrDumpParameterLog != null)
                        {
                            list.Add((Params.par_supercatalog_indexes_e)scatIndex);
                        }
                    }
                }

                return list;
            }
        }

        public device_entry_t()
        {
            this.holdingRegisters = new UInt16[124];
            virtualRegisters = new UInt16[2];
            this.propTable = null;

            supported = false;
            connected = false;
            hasValidRegs = false;
            noReplyCount = 0;

            datalog = new logdata_devdata_t();
            // The event log is handed this entry, and Copy reuses this same eventlog object
            // instead of building a new one.
            eventlog = new logevent_devdata_t(this);
        }

        /// <summary>
        /// Copy of the entry whose register arrays are its own, so changing them leaves this one as is.
        /// </summary>
        public device_entry_t Copy()
        {
            // MemberwiseClone copies references, so propTable, datalog and eventlog stay shared
            // with the original; only the two register arrays are cloned below.
            device_entry_t copy = (device_entry_t)MemberwiseClone();
            copy.holdingRegisters = (UInt16[])holdingRegisters.Clone();
            copy.virtualRegisters = (UInt16[])virtualRegisters.Clone();
            return copy;
        }

        public bool UsesParam(int scatIndex)
        {
            return UsesParam((Params.par_supercatalog_indexes_e)scatIndex);
        }

        public bool UsesParam(Params.par_supercatalog_indexes_e scatIndex)
        {
            // Unlike Alarmed and HasLocalLogs, a missing table is treated here as a caller error.
            if (this.propTable == null)
            {
                throw new Exception("UsesParam called before propTable is set");
            }

            UInt16 tableIndex = Params.ParamCatalog2ParamTable(scatIndex, this);
            // A catalog index that maps past the end of the table counts as not used rather than
            // throwing.
            if (tableIndex >= this.propTable.Items.Length)
            {
                return false;
            }

            // The catalog index is narrowed to a byte for the item's Used check.
            return this.propTable.Items[tableIndex].Used(this, (byte)scatIndex);
        }

        /// <summary>
        /// Stores the value in the local register slot named by the parameter's HRNumber. A table
        /// index outside Items is ignored without error.
        /// </summary>
        public void ChangeParam(Params.par_supercatalog_indexes_e scat, UInt16 value)
        {
            int tableIdx = Params.ParamCatalog2ParamTable(scat, this);
            if (tableIdx < propTable.Items.Length && tableIdx >= 0)
            {
                holdingRegisters[propTable.Items[tableIdx].HRNumber] = value;
            }
        }

        public void ChangeParam(int scat, UInt16 value)
        {
            ChangeParam((Params.par_supercatalog_indexes_e)scat, value);
        }

        public UInt16 GetHR(int scatIndex)
        {
            return GetHR((Params.par_supercatalog_indexes_e)scatIndex);
        }

        /// <summary>
        /// Throws in two cases: a table slot past the end of Items, or an HRNumber of 124 or above.
        /// </summary>
        public UInt16 GetHR(Params.par_supercatalog_indexes_e scatIndex)
        {
            UInt16 tableIndex = Params.ParamCatalog2ParamTable(scatIndex, this);
            if (tableIndex >= this.propTable.Items.Length)
            {
                throw new Exception("Parameter unsupported");
            }
            byte hrIndex = this.propTable.Items[tableIndex].HRNumber;
            if (hrIndex >= this.holdingRegisters.Length)
            {
                throw new Exception("Parameter unsupported");
            }
            return this.holdingRegisters[hrIndex];
        }

    }
}
