/*
 * Shows one device's live status on the dashboard: mains input, the device itself and its battery.
 * The constructor picks the device picture and model name and creates the dashboardCurrentValues
 * and dashboardPreviousValues structures. Each DataUpdated call copies a set of holding registers
 * into dashboardCurrentValues.cbi.regs and works out flags in cbi.state from them. It then uses
 * those snapshot values, plus some direct register reads, to set images, label texts and label
 * visibility. The constructor must run before any update, since DataUpdated writes into the nested
 * cbi.regs and cbi.state objects it creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MibeNia
{
    public partial class DashBoardCB: DashBoard
    {
        /// <summary>
        /// The device family comes from the product-name register and is tested in the order 280,
        /// 480, IMXRT, so the first family that matches sets the picture. If none matches, pcbDev
        /// keeps no image, because the designer code assigns it none.
        /// </summary>
        public DashBoardCB(NordeTiaCfg.Device dev)
            : base(dev)
        {
            InitializeComponent();
            if (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
            {
                this.pcbDev.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_CB280_256x256_fs8, this.pcbDev);
            }
            else if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
            {
                this.pcbDev.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_CB480_256x256_fs8, this.pcbDev);
            }
            else if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
            {
                this.pcbDev.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_CBI6012A_256x256_fs8, this.pcbDev);
            }
            lblModel.Text = Params.ParamGetProductName2(dev.device);
            // The settings icon starts hidden and only becomes visible when DataUpdated finds
            // configuration mode active. Its image is loaded now so that showing it later needs
            // only a change to Visible.
            pcbConfigMode.Visible = false;
            pcbConfigMode.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_settings_64x64_fs8, this.pcbConfigMode);

            // DataUpdated assigns fields of cbi.regs and cbi.state directly, so every nested level
            // is created here, for both the current and the previous value sets.
            dashboardCurrentValues = new dashboardCurrentValues_t();
            dashboardCurrentValues.cbi = new dashboardCurrentValuesCBI_t();
            dashboardCurrentValues.cbi.regs = new dashboardCbiRegs_t();
            dashboardCurrentValues.cbi.state = new dashboardCbiStates_t();
            dashboardPreviousValues = new dashboardPreviousValues_t();
            dashboardPreviousValues.cbi = new dashboardPreviousValuesCBI_t();
            dashboardPreviousValues.cbi.regs = new dashboardCbiRegs_t();
            dashboardPreviousValues.cbi.state = new dashboardCbiStates_t();
        }

        /// <summary>
        /// Refreshes every dashboard element from the device's registers. It returns early,
        /// changing nothing, when the device is disconnected or has no property table, so the
        /// labels keep whatever they last showed.
        /// </summary>
        public override void DataUpdated()
        {
            bool regsIsUpdated = true;
			// Celsius is only the starting value; it is replaced by the device's own unit before
			// any temperature is converted.
			Params.par_tempunit_e tempScale = Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUS;

            if (!dev.device.connected)
            {
                return;
            }

            // The property table must exist because the input-voltage, SOC and SoH blocks index
            // propTable.Items.
            if (dev.device.propTable == null)
            {
                return;
            }

			if (regsIsUpdated)
			{
	            // Every register read below is stored in the snapshot, and the decisions further
	            // down test the snapshot instead of reading the device again.
	            tempScale = PropTable.PWD_GetTempUnit(dev.device);


	            //CHARGE_STATE
	            dashboardCurrentValues.cbi.regs.HR40005_ChargeState = PwdHoldingRegs_defs.PWD_HR40005_ChargeState(dev.device);

	            //STATE_DCUPS;
	            dashboardCurrentValues.cbi.regs.HR40006_StateDcups = PwdHoldingRegs_defs.PWD_HR40006_StateDcups(dev.device);

	            //NOMINAL_V_OUTPUT
	            dashboardCurrentValues.cbi.regs.HR40007_NominalVOutput = PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(dev.device);

	            //OUTPUT_BATT_1
	            dashboardCurrentValues.cbi.regs.HR40008_OutputBattery1 = PwdHoldingRegs_defs.PWD_HR40008_OutputBattery1(dev.device);

	            //LOAD_VOLTAGE
	            dashboardCurrentValues.cbi.regs.HR40011_LoadVoltage = PwdHoldingRegs_defs.PWD_HR40011_LoadVoltage(dev.device);

	            //CHARGE_CURR_BATT_1
	            dashboardCurrentValues.cbi.regs.HR40014_ChargeCurrentBattery1 = PwdHoldingRegs_defs.PWD_HR40014_ChargeCurrentBattery1(dev.device);

	            //DISCHAR_CURR_BATT_1
	            dashboardCurrentValues.cbi.regs.HR40017_DischargeCurrentBattery1 = PwdHoldingRegs_defs.PWD_HR40017_DischargeCurrentBattery1(dev.device);

	            //LOAD_CURRENT
	            dashboardCurrentValues.cbi.regs.HR40020_LoadCurrent = PwdHoldingRegs_defs.PWD_HR40020_LoadCurrent(dev.device);

	            //STATE_OF_HEALTH
	            dashboardCurrentValues.cbi.regs.HR40021_StateOfHealth = PwdHoldingRegs_defs.PWD_HR40021_StateOfHealth(dev.device);

	            //REMAINIG_RUNTIME
	            dashboardCurrentValues.cbi.regs.HR40022_RemainingRuntime = PwdHoldingRegs_defs.PWD_HR40022_RemainingRuntime(dev.device);

	            //CHARGE_LEVEL_BATTERY_1
	            dashboardCurrentValues.cbi.regs.HR40023_ChargeLevelBattery1 = PwdHoldingRegs_defs.PWD_HR40023_ChargeLevelBattery1(dev.device);

	            //TEMP_BATTERY_1
	            dashboardCurrentValues.cbi.regs.HR40026_TempBattery1 = PwdHoldingRegs_defs.PWD_HR40026_TempBattery1(dev.device);

	            //VAC_INPUT
	            dashboardCurrentValues.cbi.regs.HR40030_VACInput = PwdHoldingRegs_defs.PWD_HR40030_VACInput(dev.device);

	            //ALARMS_BATTERY_1
	            dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 = PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(dev.device);

	            //LOAD_ALARMS_1
	            dashboardCurrentValues.cbi.regs.HR40038_LoadAlarm1 = PwdHoldingRegs_defs.PWD_HR40038_LoadAlarm1(dev.device);

	            //AC_POWER_INPUT
	            dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput = PwdHoldingRegs_defs.PWD_HR40046_AcPowerInput(dev.device);

	            //PRODUCT_NAME
	            dashboardCurrentValues.cbi.regs.HR40067_ProductName = PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device);

	            //TIME_BUFFERING
	            dashboardCurrentValues.cbi.regs.HR40104_TimeBuffering = PwdHoldingRegs_defs.PWD_HR40104_TimeBuffering(dev.device);

				//Sets BatteryType label string
				dashboardCurrentValues.cbi.state.BatteryType = Params.PWD_GetBatteryType(dev.device);

	            //Sets ZeroV condition
	            dashboardCurrentValues.cbi.state.ZeroOutputVCondition = (dashboardCurrentValues.cbi.regs.HR40038_LoadAlarm1 == 1) ? true : false;

		    	//Sets Illegalbattery condition
		    	dashboardCurrentValues.cbi.state.illegalChemistry = ((dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 & Params.AlarmsCatalogTable[6].mask) == 0) ? false : true;

		    	//Set config mode state
				dashboardCurrentValues.cbi.state.configMode = Params.PWD_IsConfigurationEnabled(dev.device);
				// On 480-based devices whose table revision is below 5, configuration mode is
				// forced off, whatever PWD_IsConfigurationEnabled returned.
				if (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev.device) < 5 && Params.DeviceIs480based(dashboardCurrentValues.cbi.regs.HR40067_ProductName))
				{
					dashboardCurrentValues.cbi.state.configMode = false;
				}

			}
			else
			{
				//CBI REGS
	            dashboardCurrentValues.cbi.regs.HR40007_NominalVOutput = dashboardPreviousValues.cbi.regs.HR40007_NominalVOutput;
				dashboardCurrentValues.cbi.regs.HR40067_ProductName = PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device);
			}

            //Set input arrow pic
            if (dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0)
            {
                // A value of 0 in the AC power input register is treated as mains present
                // (animated arrow). Any nonzero value shows the fixed gray arrow.
                pcbInput.Image = MibeNia.Properties.Resources.anim_right_blue;
            }
            else
            {
                pcbInput.Image = MibeNia.Properties.Resources.fixed_horizontal_gray;
            }

            //Set input voltage
			if ((dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_VAC_INPUT, dev.device)].Used(dev.device, 29)))
            {
                // When the device reports the VAC input parameter as used, the measured value is
                // shown. Otherwise a fixed text is chosen from the AC input register.
                lblInputVoltage.Text = UiGraphics.ParamToText(dev.device, 29, (byte)16);
            }
        	else
        	{
        		// The same convention as the arrow applies here: 0 shows the nominal mains text
        		// and anything else shows "0V".
        		if (dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0)
                {
                    lblInputVoltage.Text = "115/230V";
                }
                else
                {
                    lblInputVoltage.Text = "0V";
                }
        	}

            //Show config mode warning
			if (dashboardCurrentValues.cbi.state.configMode)
            {
                // The warning icon simply follows configMode on every update.
                pcbConfigMode.Visible = true;
            }
            else
            {
                pcbConfigMode.Visible = false;
            }



            //Set nominal output voltage
            lblNominalVoltage.Text = (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(dev.device).ToString() + "V");
            //Set battery arrow pic
            if ((dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 & (Params.AlarmsCatalogTable[0].mask | Params.AlarmsCatalogTable[1].mask | Params.AlarmsCatalogTable[2].mask | Params.AlarmsCatalogTable[7].mask)) == 0 &&
                (dashboardCurrentValues.cbi.regs.HR40006_StateDcups == 0 || dashboardCurrentValues.cbi.regs.HR40006_StateDcups == 2))
            {
                // With no alarm set among catalog entries 0, 1, 2 and 7 and a DC-UPS state of 0 or
                // 2, the flow is DISCHARGING and the arrow is gray. This test comes first, so
                // state 1 is never examined here.
                dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.DISCHARGING;
                pcbBattery.Image = MibeNia.Properties.Resources.fixed_horizontal_gray;
                lblInfoStage.Visible = false;
            }
			else if ((dashboardCurrentValues.cbi.regs.HR40006_StateDcups == 1) &&
				(dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 & (Params.AlarmsCatalogTable[0].mask | Params.AlarmsCatalogTable[1].mask | Params.AlarmsCatalogTable[2].mask | Params.AlarmsCatalogTable[7].mask)) == 0 &&
				(dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0))
            {
                // battery present and charging
                dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.CHARGING;
                // CHARGING needs three things: DC-UPS state 1, none of the same alarms, and mains
                // present. The stage text is the label that supercatalog entry 4 gives for the
                // charge-state register.
                pcbBattery.Image = MibeNia.Properties.Resources.anim_right_blue;
                lblInfoStage.Text = Params.ParametersSuperCatalogTable[4].ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40005_ChargeState);
                lblInfoStage.Visible = true;
            }
            else
            {
                // Every other case, including any of those alarms being set, hides both info
                // labels. It then chooses NO_PWR when the power-supply function is off or mains is
                // absent, and PSUPFUNC otherwise.
                lblInfoStage.Visible = false;
				lblInfoI.Visible = false;
				if (!Params.PWD_IsPowerSupplyFunctionEnabled(dev.device) || dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput != 0)
				{
					// no power function
					dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.NO_PWR;
					pcbBattery.Image = MibeNia.Properties.Resources.fixed_horizontal_gray;
				}
				else
				{
					// power supply function enabled with input present
					dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.PSUPFUNC;
					pcbBattery.Image = MibeNia.Properties.Resources.anim_right_blue;
				}
			}

			{
				// A current reading is only formatted for CHARGING or PSUPFUNC. lblInfoI is shown
				// exactly when the text is non-empty, which can undo the hide done in the branch
				// above for PSUPFUNC.
				string txtTmp = "";
				if ((dashboardCurrentValues.cbi.state.PdBatteryPwrFlow == pdbatterypwrflow_e.CHARGING) || (dashboardCurrentValues.cbi.state.PdBatteryPwrFlow == pdbatterypwrflow_e.PSUPFUNC))
				{
					UiGraphics.RawValToText(
					    ref txtTmp,
					    Params.ParametersSuperCatalogTable[13],
						dashboardCurrentValues.cbi.regs.HR40014_ChargeCurrentBattery1,
						(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_BATT_CHARGE_CURRENT) | 16));
				}
				else
				{
            		txtTmp = "";
				}
				lblInfoI.Text = txtTmp;
				if (txtTmp.Length == 0)
				{
					lblInfoI.Visible = false;
				}
				else
				{
					lblInfoI.Visible = true;
				}

				// txtTmp is reused for the battery voltage, so lblInfoI must already have taken
				// its text before this call overwrites it.
				UiGraphics.RawValToText(
					ref txtTmp,
					Params.ParametersSuperCatalogTable[7],
					dashboardCurrentValues.cbi.regs.HR40008_OutputBattery1,
					(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE) | 16));

				//Set battery voltage
				if (dashboardCurrentValues.cbi.state.PdBatteryPwrFlow != pdbatterypwrflow_e.PSUPFUNC)
				{
					lblBattV.Text = txtTmp;
				}
				else
				{
					// In PSUPFUNC there is no charge stage to show, so the voltage goes into the
					// stage label and lblBattV is blanked.
					lblInfoStage.Text = txtTmp;
					lblInfoStage.Visible = true;
					lblBattV.Text = "";
				}
			}

            //Set battery temperature
			if (dashboardCurrentValues.cbi.regs.HR40026_TempBattery1 != 0)
			{
				// A raw temperature of 0 counts as no reading, and the label is hidden.
				int tempC = dashboardCurrentValues.cbi.regs.HR40026_TempBattery1;

            	// The raw value is offset according to the unit: CELSIUS subtracts 273 (330 gives
            	// 57), CELSIUSM20 subtracts 20, and any other unit is shown unchanged. The "°C"
            	// suffix is added in every case.
            	switch(tempScale)
                {
                    case Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUSM20: tempC = tempC - 20; break;
                    case Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUS: tempC = tempC - 273; break;
                    default: break;
				}

				lblBattT.Text = (tempC.ToString() + "°C");
				lblBattT.Visible = true;
			}
			else
			{
				lblBattT.Visible = false;
			}

			//Set battery chemistry label
			if (
			   (Params.DeviceIs280based(dev.deviceType) && (PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev.device) >= 14))
			|| (Params.DeviceIs480based(dev.deviceType))
			|| (Params.DeviceIsIMXRTbased(dev.deviceType))
			|| (dashboardCurrentValues.cbi.state.illegalChemistry == false))
			{
				//Battery brand label when a brand is set, otherwise battery type label
				if ((dev.device.propTable.HrCount <= 118) || (PwdHoldingRegs_defs.PWD_HR40119_BatteryBrand(dev.device) == 0))
				{
					// Because || short-circuits, the brand register 40119 is not read when the
					// table has 118 or fewer holding registers. A brand value of 0 also falls back
					// to the battery-type label.
					lblBattChemistry.Text = Params.PWD_GetBatteryTypeLabel(dev.device);
				}
				else
				{
		            lblBattChemistry.Text = Params.ParametersSuperCatalogTable[119].ptrGetLabelFunction(dev.device, PwdHoldingRegs_defs.PWD_HR40119_BatteryBrand(dev.device));
				}
			}
			else
			{
				// The chemistry label is blanked only when illegalChemistry is set on a device
				// outside the listed families, or on a 280-based device whose table revision is
				// below 14.
				lblBattChemistry.Text = "";
			}

            //Set runtime left + SOC label
			if ((dev.device.propTable != null) &&
				(dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_S_O_C, dev.device)].Used(dev.device, 22)) &&
				(Params.ParametersSuperCatalogTable[22].ptrGetLabelFunction != null))
			{
				// The SOC text is shown as an integer. The first '.' (or, failing that, the first
				// ',') and the digits that follow it are cut out, and any suffix is kept.
				string strTmp = Params.ParametersSuperCatalogTable[22].ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40023_ChargeLevelBattery1);

				int ptrIndex = strTmp.IndexOf(".");

				if (ptrIndex < 0)
					ptrIndex = strTmp.IndexOf(",");

				if (ptrIndex >= 0)
				{
					ptrIndex = ptrIndex+1;
					char[] chrStr = strTmp.ToCharArray();
					int k;
					// Worked example: "87.5 %" has its separator at index 2, so ptrIndex becomes 3
					// and the scan stops at the space at index 4. The result is "87" + " %" = "87
					// %".
					for (k = ptrIndex; k < chrStr.Length; k++)
					{
						if ((chrStr[k] > 0x39) || (chrStr[k] < 0x30))
						{
							break;
						}
					}
					strTmp = strTmp.Substring(0, ptrIndex-1) + strTmp.Substring(k);
				}

				if ((dev.device.propTable != null) &&
					(dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_TIME_REMAINING, dev.device)].Used(dev.device, 21)) &&
					(Params.ParametersSuperCatalogTable[21].ptrGetLabelFunction != null))
				{
					// The remaining-runtime text is appended only when it is longer than two
					// characters, so a two-character placeholder such as "--" is never added.
					string strReipiratorTime = Params.ParametersSuperCatalogTable[21].ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40022_RemainingRuntime);
					if (strReipiratorTime.Length > 2)
					{
						strTmp = strTmp + " / " + strReipiratorTime;
					}
				}

				// If the whole text is still "--", the label is hidden instead of showing a
				// meaningless value.
				if (strTmp.CompareTo("--") == 0)
				{
					lblBattSoc.Visible = false;
				}
				else
				{
            		lblBattSoc.Text = strTmp;
            		lblBattSoc.Visible = true;
				}
			}
			else
			{
				lblBattSoc.Visible = false;
			}


			//Set state of health label
			if ((dev.device.propTable != null) &&
				(dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_S_O_H, dev.device)].Used(dev.device, 20)) &&
				(Params.ParametersSuperCatalogTable[20].ptrGetLabelFunction != null))
			{
				// The same decimal trimming as for SOC is applied, and the result gets the "SoH: "
				// prefix. A text of exactly "--" hides the label.
				string strTmp = Params.ParametersSuperCatalogTable[20].ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40021_StateOfHealth);

				int ptrIndex = strTmp.IndexOf(".");

				if (ptrIndex < 0)
					ptrIndex = strTmp.IndexOf(",");

				if (ptrIndex >= 0)
				{
					ptrIndex = ptrIndex+1;
					char[] chrStr = strTmp.ToCharArray();
					int k;
					for (k = ptrIndex; k < chrStr.Length; k++)
					{
						if ((chrStr[k] > 0x39) || (chrStr[k] < 0x30))
						{
							break;
						}
					}
					strTmp = strTmp.Substring(0, ptrIndex-1) + strTmp.Substring(k);
				}

				if (strTmp.CompareTo("--") == 0)
				{
					lblBattSoH.Visible = false;
				}
				else
				{
					lblBattSoH.Text = ("SoH: " + strTmp);
					lblBattSoH.Visible = true;
				}
			}
			else
			{
				// The label is also hidden when the parameter is unused or has no label function,
				// so an earlier value never stays on screen.
				lblBattSoH.Visible = false;
			}

        }
    }
}
