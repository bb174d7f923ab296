using System.Collections.Concurrent;


namespace MibeNia
{
    public class logevent_devdata_t
    {
        public uint devflags; //Currently not used at all
        public ushort[] previousregs; //holding registers are enough.
        public logevent_devdata_t()
        {
            devflags = 0;
            previousregs = new ushort[124];
        }
        public logevent_devdata_t(device_entry_t dev)
        {
            devflags = 0;
            PropTable table = dev.propTable;
            if (table == null) //Causes it to be of max size in case nothing is known about the device
                table = new paramsCBI280_R032();
            previousregs = new ushort[table.HrCount];
            for (int i = 0; i < table.HrCount; i++)
            {
                previousregs[i] = dev.holdingRegisters[i];
            }
            for (int i = 0; i < 48; i++)
            {
                Params.par_supercatalog_indexes_e supercat = Params.AlarmsCatalogTable[i].scat;
                if (((int)supercat < 123) && ((int)supercat < table.HrCount))
                {
                    byte hrnum = table.Items[(int)supercat].HRNumber;
                    previousregs[hrnum] = 0;
                }
            }
        }
    };
};
