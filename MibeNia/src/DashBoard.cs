/*
 * Base of the device dashboards shown on a device's first tab. Allocate picks the dashboard for
 * the product code the device reported (register 40067): DashBoardCB for the CB family,
 * DashBoardCBI for the other supported products and DashBoardUnsupported when the app has no
 * parameter table for the device. Each dashboard fills dashboardCurrentValues from the device's
 * registers in its DataUpdated, which PnlDevice calls after every poll.
 */
using System;
using System.Windows.Forms;

namespace MibeNia
{
    public abstract class DashBoard : UserControl
    {
        public enum dashboardLoadType_e
        {
            DASHBOARD_LOADTYPE_NONE,
            DASHBOARD_LOADTYPE_MAIN,
            DASHBOARD_LOADTYPE_AUX,
        }

        public enum pdbatterypwrflow_e
        {
            NO_PWR,
            CHARGING,
            DISCHARGING,
            PSUPFUNC,
        }

        /// <summary>
        /// The registers a dashboard shows, named after their Modbus address (index = 400xx - 40001).
        /// </summary>
        public class dashboardCbiRegs_t
        {
            public ushort HR40005_ChargeState;
            public ushort HR40006_StateDcups;
            public ushort HR40007_NominalVOutput;
            public ushort HR40008_OutputBattery1;
            public ushort HR40011_LoadVoltage;
            public ushort HR40014_ChargeCurrentBattery1;
            public ushort HR40017_DischargeCurrentBattery1;
            public ushort HR40020_LoadCurrent;
            public ushort HR40021_StateOfHealth;
            public ushort HR40022_RemainingRuntime;
            public ushort HR40023_ChargeLevelBattery1;
            public ushort HR40026_TempBattery1;
            public ushort HR40030_VACInput;
            public ushort HR40032_BatteryAlarm1;
            public ushort HR40038_LoadAlarm1;
            public ushort HR40046_AcPowerInput;
            public ushort HR40067_ProductName;
            public ushort HR40104_TimeBuffering;
        }

        /// <summary>
        /// What the dashboard works out from the registers.
        /// </summary>
        public class dashboardCbiStates_t
        {
            public UInt16 BatteryType;
            public pdbatterypwrflow_e PdBatteryPwrFlow;
            public bool ZeroOutputVCondition;
            public bool configMode;
            public bool illegalChemistry;
        }

        public class dashboardCurrentValuesCBI_t
        {
            public dashboardCbiRegs_t regs;
            public dashboardCbiStates_t state;
        }

        public class dashboardPreviousValuesCBI_t
        {
            public dashboardCbiRegs_t regs;
            public dashboardCbiStates_t state;
        }

        public class dashboardCurrentValues_t
        {
            public dashboardCurrentValuesCBI_t cbi;
        }

        public class dashboardPreviousValues_t
        {
            public dashboardPreviousValuesCBI_t cbi;
        }

        protected NordeTiaCfg.Device dev;
        protected dashboardCurrentValues_t dashboardCurrentValues;
        protected dashboardPreviousValues_t dashboardPreviousValues;

        public DashBoard(NordeTiaCfg.Device dev)
        {
            this.dev = dev;
        }

        /// <summary>
        /// Called after each poll of the device to refresh the values shown.
        /// </summary>
        public abstract void DataUpdated();

        /// <summary>
        /// The dashboard for the device, or null while the device has not answered yet (no product
        /// code nor parameter table known).
        /// </summary>
        public static DashBoard Allocate(NordeTiaCfg.Device dev)
        {
            if (!dev.device.connected || dev.device.propTable == null)
                return null;
            if (!dev.device.supported)
                return new DashBoardUnsupported(dev);
            if (Params.DeviceIsCB(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
                return new DashBoardCB(dev);
            return new DashBoardCBI(dev);
        }

        /// <summary>
        /// The kind of DC output the product has: the auxiliary load output of the CB480W AUX, or
        /// else a main load output.
        /// </summary>
        public static dashboardLoadType_e DevLoadType(ushort productName)
        {
            if (productName == Params.POWERDEVICE_CB480WAUX)
                return dashboardLoadType_e.DASHBOARD_LOADTYPE_AUX;
            return dashboardLoadType_e.DASHBOARD_LOADTYPE_MAIN;
        }
    }
}
