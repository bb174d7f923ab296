/*
 * Lets the user choose which power-supply device the shutdown service watches, shows three of its
 * parameters and writes the chosen connection and timings back into the settings object passed in.
 * The device list holds an in-memory relay device built from the stored settings, plus every
 * ModBus RTU or TCP device in the global configuration; the item matching the stored settings is
 * preselected. Selecting an item sets the shared field dev, which every handler reads. Clicking a
 * value opens an editor and refreshes the labels. OK converts the buffering register to seconds
 * and copies connection data, buffering time and delay into settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class FrmShutdown : Form, IDataAware
    {
        /// <summary>
        /// Combo box entry: ToString supplies the visible caption, and obj is the device that
        /// cbbDevice_SelectedIndexChanged copies into dev.
        /// </summary>
        private class CbbDevItem
        {
            private string text;
            public NordeTiaCfg.Device obj;
            public CbbDevItem(string text, NordeTiaCfg.Device obj = null)
            {
                this.text = text;
                this.obj = obj;
            }
            public override string ToString()
            {
                return text;
            }
        }
        private class TagValueUInt16
        {
            public UInt16 tag;
            public UInt16 value;
            public TagValueUInt16(UInt16 tag, UInt16 value)
            {
                this.tag = tag;
                this.value = value;
            }
        }
        private class TagValueUInt16String
        {
            public UInt16 tag;
            public String value;
            public TagValueUInt16String(UInt16 tag, String value)
            {
                this.tag = tag;
                this.value = value;
            }
        }
        /// <summary>
        /// True while btnOK has no caption, which btnOK_Click sets during its work; btnOK_Click and
        /// the closing handler both test it.
        /// </summary>
        private bool Busy
        {
            get
            {
                return btnOK.Text.Length == 0;
            }
        }
        /// <summary>
        /// dev is the currently selected device; relayDev is built by InitializeRelayDev and is
        /// never taken from the configured device list.
        /// </summary>
        private NordeTiaCfg.Device dev, relayDev;
        /// <summary>
        /// Modified in place by btnOK_Click, so the caller reads the result from this same object
        /// after the dialog closes.
        /// </summary>
        public ShutdownSrvcInterface.Settings settings;

        public FrmShutdown(ShutdownSrvcInterface.Settings settings, NordeTiaCfg.Device dev = null)
        {
            // Must be stored before InitializeRelayDev runs, because that method reads
            // settings.timeBuffering.
            this.settings = settings;
            InitializeComponent();

            InitializeRelayDev();
            // When no device is passed in, dev starts as the relay device; a preselection in the
            // combo box below replaces it through the SelectedIndexChanged handler.
            if (dev == null)
            {
                this.dev = relayDev;
            }
            else
            {
                this.dev = dev;
            }

            // The tags tell param_Click which parameter a clicked label or icon stands for.
            lblTimeBuffering.Tag = Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING;
            pcbTimeBuffering.Tag = Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING;
            lblLowVoltage.Tag = Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH;
            pcbLowVoltage.Tag = Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH;
            lblShutdownDuration.Tag = Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY;
            pcbShutdownDuration.Tag = Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY;

            pcbTimeBuffering.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_settings_64x64_fs8, 14, 14);
            pcbLowVoltage.Image = pcbTimeBuffering.Image;
            pcbShutdownDuration.Image = pcbTimeBuffering.Image;

            cbbDevice.Items.Add(new CbbDevItem("Generic device (relais over adapter)", relayDev));
            // A slave address of 0 marks the relay device, because btnOK_Click saves 0 for it.
            if (settings.comSlave == 0)
            {
                cbbDevice.SelectedItem = cbbDevice.Items[cbbDevice.Items.Count - 1];
            }
            // Each match overwrites the previous selection, so if several devices match, the last
            // one wins; RTU devices match on slave address only, TCP devices on IP, port and slave
            // together.
            foreach (NordeTiaCfg.Device d in Globals.cfg.devices)
            {
                if (d.protocol == NordeTiaCfg.Protocol.ModBusRTU)
                {
                    cbbDevice.Items.Add(new CbbDevItem(d.name + " (ModBus RTU slave " + d.GetAddressModBusRTU().ToString() + ")", d));
                    if (settings.comSlave == d.GetAddressModBusRTU())
                    {
                        cbbDevice.SelectedItem = cbbDevice.Items[cbbDevice.Items.Count - 1];
                    }
                }
                else if (d.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                {
                    cbbDevice.Items.Add(new CbbDevItem(d.name + " (ModBus TCP " + d.GetIpModBusTCP() + ":" + d.GetPortModBusTCP().ToString() + " slave " + d.GetAddressModBusTCP().ToString() + ")", d));
                    if (settings.tcpIp == d.GetIpModBusTCP()
                        && settings.tcpPort == d.GetPortModBusTCP()
                        && settings.comSlave == d.GetAddressModBusTCP())
                    {
                        cbbDevice.SelectedItem = cbbDevice.Items[cbbDevice.Items.Count - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Builds a device that exists only in memory, with a fixed parameter table and flags
        /// marking it connected with valid registers, so the selection and click handlers accept it
        /// like a live device.
        /// </summary>
        private void InitializeRelayDev()
        {
            relayDev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusRTU, "?");
            relayDev.device.propTable = new paramsCBI280_R032();
            relayDev.device.supported = true;
            relayDev.device.hasValidRegs = true;
            relayDev.device.connected = true;
            relayDev.device.ChangeParam(Params.par_supercatalog_indexes_e.SCAT_PRODUCT_NAME, (UInt16)Params.POWERDEVICE_CBI2801224A);
            relayDev.device.ChangeParam(Params.par_supercatalog_indexes_e.SCAT_PARAM_TABLE_ID, (UInt16)Params.par_table_id_e.TAB_CBI_280_R032_CSDS);
            relayDev.device.ChangeParam(Params.par_supercatalog_indexes_e.SCAT_CONFIGURATION_MODE, (UInt16)Params.par_configuration_mode_CBI_e.CFGCBI_GENERIC_VP_OP);
            // settings.timeBuffering is in seconds, as btnOK_Click stores it. Values from 0 to
            // 60000 go in unchanged. Values from 60001 to 360000 use integer division: 120000
            // gives 59000 + 2000 = 61000, and 360000 gives 65000, which still fits in UInt16. Any
            // other value falls back to 600.
            if (settings.timeBuffering >= 0 && settings.timeBuffering <= 60000)
            {
                relayDev.device.ChangeParam(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING, (UInt16)settings.timeBuffering);
            }
            else if (settings.timeBuffering >= 60001 && settings.timeBuffering <= 360000)
            {
                relayDev.device.ChangeParam(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING, (UInt16)(59000 + settings.timeBuffering / 60));
            }
            else
            {
                relayDev.device.ChangeParam(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING, 600);
            }
        }

        /// <summary>
        /// Runs the selection handler again so the labels pick up fresh register values.
        /// </summary>
        public void DataUpdated()
        {
            cbbDevice_SelectedIndexChanged(cbbDevice, null);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Does nothing while already busy; a zero buffering time keeps the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Busy)
            {
                return;
            }
            int timeBufferingSeconds;
            byte timeBufferingHour = 0;
            byte timeBufferingMinute = 0;
            byte timeBufferingSecond = 0;

            // Splits the register into hours, minutes and seconds and adds them up; 0 h 5 m 30 s
            // gives 330 seconds.
            Params.PWD_Decode_TimeBuffering(dev.device.GetHR(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING), ref timeBufferingHour, ref timeBufferingMinute, ref timeBufferingSecond);
            timeBufferingSeconds = timeBufferingHour * 3600 + timeBufferingMinute * 60 + timeBufferingSecond;

            if (timeBufferingSeconds == 0)
            {
                MessageBox.Show("The PC shutdown procedure won't work with time buffering set to zero." + Environment.NewLine + "The low battery parameter is only used to generate an alarm in that case.");
                return;
            }

            // Clearing the caption turns Busy on until the caption is restored just before
            // closing.
            btnOK.Image = MibeNia.Properties.Resources.idler01;
            btnOK.Text = "";

            // The relay device takes the global ModBus RTU serial parameters and slave 0. The TCP
            // branch clears comPort but leaves the serial fields as they were, and the RTU branch
            // leaves tcpPort as it was.
            if (dev.protocol == NordeTiaCfg.Protocol.ModBusRTU || dev.Equals(relayDev))
            {
                settings.tcpIp = "";
                settings.comBaudrate = Globals.cfg.configuration.modBusRTU.baudrate;
                settings.comParity = Globals.cfg.configuration.modBusRTU.parity.ToString();
                settings.comPort = Globals.cfg.configuration.modBusRTU.port;
                settings.comStopBits = Globals.cfg.configuration.modBusRTU.stopbits.ToString();
                if (dev.Equals(relayDev))
                {
                    settings.comSlave = 0;
                }
                else
                {
                    settings.comSlave = dev.GetAddressModBusRTU();
                }
            }
            else
            {
                settings.comPort = "";
                settings.tcpIp = dev.GetIpModBusTCP();
                settings.tcpPort = dev.GetPortModBusTCP();
                settings.comSlave = dev.GetAddressModBusTCP();
            }

            // shutdownNoStop is always cleared here.
            settings.shutdownNoStop = false;
            settings.timeBuffering = timeBufferingSeconds;
            // The raw register value is stored as the delay; a device whose table does not use the
            // parameter gets 0.
            if (dev.device.UsesParam(Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY))
            {
                settings.shutdownDelay = dev.device.GetHR(Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY);
            }
            else
            {
                settings.shutdownDelay = 0;
            }

            btnOK.Image = null;
            btnOK.Text = "OK";
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// While busy, DialogResult is set to Cancel before asking; answering No keeps the form
        /// open, answering Yes closes it with Cancel.
        /// </summary>
        private void FrmParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Busy)
            {
                DialogResult = DialogResult.Cancel;
                if (MessageBox.Show(this, "An operation is in progress and cannot be cancelled before its timeout. Do you want to close this window and ignore the result of such operation?", "Ongoing operation", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Formats dev's current value, passing 16 ORed with the table's decimal digit count for
        /// that parameter.
        /// </summary>
        private string GetParamText(Params.par_supercatalog_indexes_e scat)
        {
            return UiGraphics.ParamToText(dev.device, (int)scat, (byte)(16 | UiGraphics.TabulatedNumDecDigits(scat)));
        }

        /// <summary>
        /// A null text greys the label, shows "--" and hides its edit icon; any other text enables
        /// the label and shows the icon.
        /// </summary>
        private void UpdateParam(Label lbl, PictureBox pcb, String txt = null)
        {
            if (txt == null)
            {
                lbl.Enabled = false;
                lbl.BackColor = SystemColors.Control;
                lbl.Text = "--";
                pcb.Visible = false;
            }
            else
            {
                lbl.Enabled = true;
                lbl.BackColor = SystemColors.Window;
                lbl.Text = txt;
                pcb.Visible = true;
            }
        }

        private bool cbbDevice_SelectedIndexChanged_Skip = false;
        /// <summary>
        /// Copies the selected device into dev and chooses one of three states: parameters shown
        /// with OK enabled, "Device Unsupported", or "Device Disconnected".
        /// </summary>
        private void cbbDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbDevice_SelectedIndexChanged_Skip)
            {
                return;
            }

            CbbDevItem sel = (CbbDevItem)cbbDevice.SelectedItem;
            // Nothing is selected when the stored settings matched no item; OK then stays
            // disabled.
            if (sel == null)
            {
                btnOK.Enabled = false;
                pnlParams.Visible = false;
                lblDisconnected.Visible = false;
                lblUnsupported.Visible = false;
                return;
            }
            dev = sel.obj;

            // For the relay device only the buffering time is shown; the other two labels always
            // show "--".
            if (sel.obj == relayDev)
            {
                UpdateParam(lblTimeBuffering, pcbTimeBuffering, GetParamText(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING));
                UpdateParam(lblLowVoltage, pcbLowVoltage);
                UpdateParam(lblShutdownDuration, pcbShutdownDuration);
                btnOK.Enabled = true;
                pnlParams.Visible = true;
                lblDisconnected.Visible = false;
                lblUnsupported.Visible = false;
            }
            else
            {
                bool validTimeBuffering = false;
                bool validLowVoltage = false;
                bool validShutdownDuration = false;

                PropTable pt = PropTable.Get(dev);
                // A real device needs a connection, valid registers and a property table. It must
                // then pass the table revision check: 480-based needs 17 or more, 280-based needs
                // 19 or more, and IMXRT-based accepts any revision. A 280-based device at revision
                // 18 therefore shows "Unsupported".
                if (dev.device.connected && dev.device.hasValidRegs && pt != null)
                {
                    int tableRevision = PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev.device);
                    if ((Params.DeviceIs480based(dev.deviceType) && tableRevision >= 17) || (Params.DeviceIs280based(dev.deviceType) && tableRevision >= 19) || (Params.DeviceIsIMXRTbased(dev.deviceType)))
                    {
                        if (pt.Used(dev.device, Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING))
                        {
                            validTimeBuffering = true;
                        }
                        if (pt.Used(dev.device, Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH))
                        {
                            validLowVoltage = true;
                        }
                        if (pt.Used(dev.device, Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY))
                        {
                            validShutdownDuration = true;
                        }
                        btnOK.Enabled = true;
                        pnlParams.Visible = true;
                        lblDisconnected.Visible = false;
                        lblUnsupported.Visible = false;
                    }
                    else
                    {
                        btnOK.Enabled = false;
                        pnlParams.Visible = false;
                        lblUnsupported.Visible = true;
                        lblDisconnected.Visible = false;
                    }
                }
                else
                {
                    btnOK.Enabled = false;
                    pnlParams.Visible = false;
                    lblDisconnected.Visible = true;
                    lblUnsupported.Visible = false;
                }

                // These updates also run in the disconnected and unsupported states, where every
                // flag is false, so the hidden labels are reset to "--".
                UpdateParam(lblTimeBuffering, pcbTimeBuffering, validTimeBuffering ? (GetParamText(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING)) : null);
                UpdateParam(lblLowVoltage, pcbLowVoltage, validLowVoltage ? (GetParamText(Params.par_supercatalog_indexes_e.SCAT_BATT_LOW_THRESH)) : null);
                UpdateParam(lblShutdownDuration, pcbShutdownDuration, validShutdownDuration ? (GetParamText(Params.par_supercatalog_indexes_e.SCAT_PC_PWR_REMOVAL_DELAY)) : null);
            }
        }

        /// <summary>
        /// Opens the editor only for a connected device with valid registers that uses the clicked
        /// parameter; on OK it stores the new value in dev and refreshes the labels.
        /// </summary>
        private void param_Click(object sender, EventArgs e)
        {
            if (((Control)sender).Tag is Params.par_supercatalog_indexes_e)
            {
                Params.par_supercatalog_indexes_e scat = (Params.par_supercatalog_indexes_e)((Control)sender).Tag;
                PropTable pt = PropTable.Get(dev);
                if (dev.device.connected && dev.device.hasValidRegs && pt != null)
                {
                    if (pt.Used(dev.device, scat))
                    {
                        FrmParameter frmParam = new FrmParameter(dev, scat);
                        if (dev == relayDev)
                        {
                            // The editor is marked SkipWrite for the in-memory relay device, whose
                            // value is then kept only through ChangeParam below.
                            frmParam.SkipWrite = true;
                        }
                        if (frmParam.ShowDialog(this) == DialogResult.OK)
                        {
                            // The value is stored between AppDevListOpen and AppDevListClose.
                            NordeTiaCfg.AppDevListOpen();
                            dev.device.ChangeParam(scat, frmParam.Value);
                            NordeTiaCfg.AppDevListClose();
                            cbbDevice_SelectedIndexChanged(cbbDevice, null);
                        }
                        frmParam.Dispose();
                    }
                    else
                    {
                        // A parameter the table does not use triggers a refresh, so its label
                        // falls back to "--".
                        cbbDevice_SelectedIndexChanged(cbbDevice, null);
                    }
                }
            }
        }

    }
}
