using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MibeNia
{
	partial class DashBoardCBI
	{
		/// <summary> 
		/// Datos estáticos para las etiquetas y primeros valores tras conexion.
		/// </summary>
		public DashBoardCBI(NordeTiaCfg.Device dev)
		: base(dev)
		{
			// 20150430 Esta llamada es necesaria para el diseñador.
			InitializeComponent();

			// Initial fields
			ClearAllFields();

			// Device icon
			switch (Params.DeviceIs280based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)))
			{
				case true:
					pcbDev.Image = Icons.ResizeImage(Properties.Resources.icon_CB280_256x256_fs8, pcbDev);
					break;
				default:
					if (Params.DeviceIs480based(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)) == true) {
						pcbDev.Image = Icons.ResizeImage(Properties.Resources.icon_CB480_256x256_fs8, pcbDev);
					} else if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)) == true) {
						httpaddr = dev.GetIpModBusTCP();
						pcbDev.Visible = false;
						lblPartialSupport.Visible = true;
						lblGoWeb.Visible = true;
					}

					break;
			}

			// Device name
			lblModel.Text = Params.ParamGetProductName2(dev.device);

			// Load type
			if (DevLoadType(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device)) == DashBoard.dashboardLoadType_e.DASHBOARD_LOADTYPE_AUX)
			{
				lblLoad.Text = "AUX LOAD";
			}
			
			// Hide ConfigMode icon
			pcbConfigMode.Visible = false;
			pcbConfigMode.Image = Icons.ResizeImage(Properties.Resources.icon_settings_64x64_fs8, pcbConfigMode);

			this.dashboardCurrentValues = new dashboardCurrentValues_t();
			this.dashboardCurrentValues.cbi = new dashboardCurrentValuesCBI_t();
			this.dashboardCurrentValues.cbi.regs = new dashboardCbiRegs_t();
			this.dashboardCurrentValues.cbi.state = new dashboardCbiStates_t();

			this.dashboardPreviousValues = new dashboardPreviousValues_t();
			this.dashboardPreviousValues.cbi = new dashboardPreviousValuesCBI_t();
			this.dashboardPreviousValues.cbi.regs = new dashboardCbiRegs_t();
			this.dashboardPreviousValues.cbi.state = new dashboardCbiStates_t();

			this.socAreaVisible = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlInput = new System.Windows.Forms.Panel();
            this.lblInputVoltage = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.pnlDevice = new System.Windows.Forms.Panel();
            this.pcbTimeBuffering = new System.Windows.Forms.PictureBox();
            this.lblTimeBuffering = new System.Windows.Forms.Label();
            this.pcbConfigMode = new System.Windows.Forms.PictureBox();
            this.lblNominalVoltage = new System.Windows.Forms.Label();
            this.pcbDev = new System.Windows.Forms.PictureBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.pnlDashboardTop = new System.Windows.Forms.Panel();
            this.pcbLoad = new System.Windows.Forms.PictureBox();
            this.pnlLoad = new System.Windows.Forms.Panel();
            this.lblLoadPower = new System.Windows.Forms.Label();
            this.lblLoadCurrent = new System.Windows.Forms.Label();
            this.lblLoadVoltage = new System.Windows.Forms.Label();
            this.lblLoad = new System.Windows.Forms.Label();
            this.pcbInput = new System.Windows.Forms.PictureBox();
            this.pnlDashboard = new System.Windows.Forms.Panel();
            this.lblInfoSoH = new System.Windows.Forms.Label();
            this.lblInfoStage = new System.Windows.Forms.Label();
            this.lblInfoI = new System.Windows.Forms.Label();
            this.lblInfoRight = new System.Windows.Forms.Label();
            this.lblInfoTTG = new System.Windows.Forms.Label();
            this.lblInfoSOC = new System.Windows.Forms.Label();
            this.lblInfoLeft = new System.Windows.Forms.Label();
            this.pnlBattery2 = new System.Windows.Forms.Panel();
            this.pnlBattery1 = new System.Windows.Forms.Panel();
            this.pnlBattery = new System.Windows.Forms.Panel();
            this.pnlSocFull = new System.Windows.Forms.Panel();
            this.pnlSOC = new System.Windows.Forms.Panel();
            this.lblBattChemistry = new System.Windows.Forms.Label();
            this.lblBattT = new System.Windows.Forms.Label();
            this.lblBattV = new System.Windows.Forms.Label();
            this.pcbBattery = new System.Windows.Forms.PictureBox();
            this.lblPartialSupport = new System.Windows.Forms.Label();
            this.lblGoWeb = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTimeBuffering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbConfigMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDev)).BeginInit();
            this.pnlDashboardTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoad)).BeginInit();
            this.pnlLoad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInput)).BeginInit();
            this.pnlDashboard.SuspendLayout();
            this.pnlBattery.SuspendLayout();
            this.pnlSocFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbBattery)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlInput
            // 
            this.pnlInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInput.Controls.Add(this.lblInputVoltage);
            this.pnlInput.Controls.Add(this.lblInput);
            this.pnlInput.Location = new System.Drawing.Point(0, 0);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Size = new System.Drawing.Size(160, 230);
            this.pnlInput.TabIndex = 2;
            // 
            // lblInputVoltage
            // 
            this.lblInputVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputVoltage.AutoEllipsis = true;
            this.lblInputVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInputVoltage.Location = new System.Drawing.Point(3, 44);
            this.lblInputVoltage.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputVoltage.Name = "lblInputVoltage";
            this.lblInputVoltage.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblInputVoltage.Size = new System.Drawing.Size(152, 32);
            this.lblInputVoltage.TabIndex = 1;
            this.lblInputVoltage.Text = "227 VAC";
            this.lblInputVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInputVoltage.UseCompatibleTextRendering = true;
            // 
            // lblInput
            // 
            this.lblInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInput.AutoEllipsis = true;
            this.lblInput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(210)))), ((int)(((byte)(126)))));
            this.lblInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInput.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInput.Location = new System.Drawing.Point(-1, -1);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(160, 32);
            this.lblInput.TabIndex = 0;
            this.lblInput.Text = "INPUT";
            this.lblInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInput.UseCompatibleTextRendering = true;
            // 
            // pnlDevice
            // 
            this.pnlDevice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDevice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDevice.Controls.Add(this.lblGoWeb);
            this.pnlDevice.Controls.Add(this.lblPartialSupport);
            this.pnlDevice.Controls.Add(this.pcbTimeBuffering);
            this.pnlDevice.Controls.Add(this.lblTimeBuffering);
            this.pnlDevice.Controls.Add(this.pcbConfigMode);
            this.pnlDevice.Controls.Add(this.lblNominalVoltage);
            this.pnlDevice.Controls.Add(this.pcbDev);
            this.pnlDevice.Controls.Add(this.lblModel);
            this.pnlDevice.Cursor = System.Windows.Forms.Cursors.Default;
            this.pnlDevice.Location = new System.Drawing.Point(207, 0);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(190, 230);
            this.pnlDevice.TabIndex = 5;
            // 
            // pcbTimeBuffering
            // 
            this.pcbTimeBuffering.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pcbTimeBuffering.Image = global::MibeNia.Properties.Resources.icon_timebuffering_32x32_fs8;
            this.pcbTimeBuffering.Location = new System.Drawing.Point(12, 82);
            this.pcbTimeBuffering.Name = "pcbTimeBuffering";
            this.pcbTimeBuffering.Size = new System.Drawing.Size(32, 32);
            this.pcbTimeBuffering.TabIndex = 13;
            this.pcbTimeBuffering.TabStop = false;
            this.pcbTimeBuffering.Visible = false;
            // 
            // lblTimeBuffering
            // 
            this.lblTimeBuffering.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeBuffering.AutoEllipsis = true;
            this.lblTimeBuffering.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeBuffering.Location = new System.Drawing.Point(51, 82);
            this.lblTimeBuffering.Margin = new System.Windows.Forms.Padding(0);
            this.lblTimeBuffering.Name = "lblTimeBuffering";
            this.lblTimeBuffering.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblTimeBuffering.Size = new System.Drawing.Size(137, 32);
            this.lblTimeBuffering.TabIndex = 12;
            this.lblTimeBuffering.Text = "12 V";
            this.lblTimeBuffering.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTimeBuffering.UseCompatibleTextRendering = true;
            // 
            // pcbConfigMode
            // 
            this.pcbConfigMode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pcbConfigMode.Location = new System.Drawing.Point(12, 44);
            this.pcbConfigMode.Name = "pcbConfigMode";
            this.pcbConfigMode.Size = new System.Drawing.Size(32, 32);
            this.pcbConfigMode.TabIndex = 11;
            this.pcbConfigMode.TabStop = false;
            // 
            // lblNominalVoltage
            // 
            this.lblNominalVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNominalVoltage.AutoEllipsis = true;
            this.lblNominalVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNominalVoltage.Location = new System.Drawing.Point(47, 44);
            this.lblNominalVoltage.Margin = new System.Windows.Forms.Padding(0);
            this.lblNominalVoltage.Name = "lblNominalVoltage";
            this.lblNominalVoltage.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblNominalVoltage.Size = new System.Drawing.Size(141, 32);
            this.lblNominalVoltage.TabIndex = 10;
            this.lblNominalVoltage.Text = "12 V";
            this.lblNominalVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblNominalVoltage.UseCompatibleTextRendering = true;
            // 
            // pcbDev
            // 
            this.pcbDev.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pcbDev.Location = new System.Drawing.Point(47, 118);
            this.pcbDev.Name = "pcbDev";
            this.pcbDev.Size = new System.Drawing.Size(96, 96);
            this.pcbDev.TabIndex = 6;
            this.pcbDev.TabStop = false;
            this.pcbDev.Paint += new System.Windows.Forms.PaintEventHandler(this.pcbDev_Paint);
            // 
            // lblModel
            // 
            this.lblModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblModel.AutoEllipsis = true;
            this.lblModel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(198)))), ((int)(((byte)(163)))));
            this.lblModel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblModel.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModel.Location = new System.Drawing.Point(-1, -1);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(190, 32);
            this.lblModel.TabIndex = 5;
            this.lblModel.Text = "Model";
            this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblModel.UseCompatibleTextRendering = true;
            // 
            // pnlDashboardTop
            // 
            this.pnlDashboardTop.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlDashboardTop.Controls.Add(this.pcbLoad);
            this.pnlDashboardTop.Controls.Add(this.pnlLoad);
            this.pnlDashboardTop.Controls.Add(this.pnlInput);
            this.pnlDashboardTop.Controls.Add(this.pnlDevice);
            this.pnlDashboardTop.Controls.Add(this.pcbInput);
            this.pnlDashboardTop.Location = new System.Drawing.Point(0, 0);
            this.pnlDashboardTop.Name = "pnlDashboardTop";
            this.pnlDashboardTop.Size = new System.Drawing.Size(605, 230);
            this.pnlDashboardTop.TabIndex = 6;
            // 
            // pcbLoad
            // 
            this.pcbLoad.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pcbLoad.Image = global::MibeNia.Properties.Resources.anim_right_blue;
            this.pcbLoad.Location = new System.Drawing.Point(397, 110);
            this.pcbLoad.Name = "pcbLoad";
            this.pcbLoad.Size = new System.Drawing.Size(48, 10);
            this.pcbLoad.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcbLoad.TabIndex = 7;
            this.pcbLoad.TabStop = false;
            // 
            // pnlLoad
            // 
            this.pnlLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlLoad.Controls.Add(this.lblLoadPower);
            this.pnlLoad.Controls.Add(this.lblLoadCurrent);
            this.pnlLoad.Controls.Add(this.lblLoadVoltage);
            this.pnlLoad.Controls.Add(this.lblLoad);
            this.pnlLoad.Location = new System.Drawing.Point(445, 0);
            this.pnlLoad.Name = "pnlLoad";
            this.pnlLoad.Size = new System.Drawing.Size(160, 230);
            this.pnlLoad.TabIndex = 6;
            // 
            // lblLoadPower
            // 
            this.lblLoadPower.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadPower.AutoEllipsis = true;
            this.lblLoadPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadPower.Location = new System.Drawing.Point(3, 120);
            this.lblLoadPower.Margin = new System.Windows.Forms.Padding(0);
            this.lblLoadPower.Name = "lblLoadPower";
            this.lblLoadPower.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblLoadPower.Size = new System.Drawing.Size(155, 32);
            this.lblLoadPower.TabIndex = 11;
            this.lblLoadPower.Text = "12 W";
            this.lblLoadPower.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLoadPower.UseCompatibleTextRendering = true;
            // 
            // lblLoadCurrent
            // 
            this.lblLoadCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadCurrent.AutoEllipsis = true;
            this.lblLoadCurrent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadCurrent.Location = new System.Drawing.Point(3, 82);
            this.lblLoadCurrent.Margin = new System.Windows.Forms.Padding(0);
            this.lblLoadCurrent.Name = "lblLoadCurrent";
            this.lblLoadCurrent.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblLoadCurrent.Size = new System.Drawing.Size(155, 32);
            this.lblLoadCurrent.TabIndex = 10;
            this.lblLoadCurrent.Text = "1 A";
            this.lblLoadCurrent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLoadCurrent.UseCompatibleTextRendering = true;
            // 
            // lblLoadVoltage
            // 
            this.lblLoadVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadVoltage.AutoEllipsis = true;
            this.lblLoadVoltage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoadVoltage.Location = new System.Drawing.Point(3, 44);
            this.lblLoadVoltage.Margin = new System.Windows.Forms.Padding(0);
            this.lblLoadVoltage.Name = "lblLoadVoltage";
            this.lblLoadVoltage.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblLoadVoltage.Size = new System.Drawing.Size(155, 32);
            this.lblLoadVoltage.TabIndex = 9;
            this.lblLoadVoltage.Text = "12 V";
            this.lblLoadVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLoadVoltage.UseCompatibleTextRendering = true;
            // 
            // lblLoad
            // 
            this.lblLoad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoad.AutoEllipsis = true;
            this.lblLoad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(193)))), ((int)(((byte)(243)))));
            this.lblLoad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoad.Location = new System.Drawing.Point(-1, -1);
            this.lblLoad.Name = "lblLoad";
            this.lblLoad.Size = new System.Drawing.Size(160, 32);
            this.lblLoad.TabIndex = 8;
            this.lblLoad.Tag = "94; 166; 247";
            this.lblLoad.Text = "LOAD";
            this.lblLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLoad.UseCompatibleTextRendering = true;
            // 
            // pcbInput
            // 
            this.pcbInput.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pcbInput.Image = global::MibeNia.Properties.Resources.fixed_horizontal_gray;
            this.pcbInput.Location = new System.Drawing.Point(159, 110);
            this.pcbInput.Name = "pcbInput";
            this.pcbInput.Size = new System.Drawing.Size(48, 10);
            this.pcbInput.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcbInput.TabIndex = 4;
            this.pcbInput.TabStop = false;
            // 
            // pnlDashboard
            // 
            this.pnlDashboard.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pnlDashboard.AutoScroll = true;
            this.pnlDashboard.AutoScrollMinSize = new System.Drawing.Size(605, 380);
            this.pnlDashboard.Controls.Add(this.lblInfoSoH);
            this.pnlDashboard.Controls.Add(this.lblInfoStage);
            this.pnlDashboard.Controls.Add(this.lblInfoI);
            this.pnlDashboard.Controls.Add(this.lblInfoRight);
            this.pnlDashboard.Controls.Add(this.lblInfoTTG);
            this.pnlDashboard.Controls.Add(this.lblInfoSOC);
            this.pnlDashboard.Controls.Add(this.lblInfoLeft);
            this.pnlDashboard.Controls.Add(this.pnlBattery2);
            this.pnlDashboard.Controls.Add(this.pnlBattery1);
            this.pnlDashboard.Controls.Add(this.pnlBattery);
            this.pnlDashboard.Controls.Add(this.pnlDashboardTop);
            this.pnlDashboard.Controls.Add(this.pcbBattery);
            this.pnlDashboard.Location = new System.Drawing.Point(0, 0);
            this.pnlDashboard.MinimumSize = new System.Drawing.Size(605, 330);
            this.pnlDashboard.Name = "pnlDashboard";
            this.pnlDashboard.Size = new System.Drawing.Size(605, 380);
            this.pnlDashboard.TabIndex = 8;
            // 
            // lblInfoSoH
            // 
            this.lblInfoSoH.AutoEllipsis = true;
            this.lblInfoSoH.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoSoH.Location = new System.Drawing.Point(0, 353);
            this.lblInfoSoH.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoSoH.Name = "lblInfoSoH";
            this.lblInfoSoH.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblInfoSoH.Size = new System.Drawing.Size(152, 24);
            this.lblInfoSoH.TabIndex = 18;
            this.lblInfoSoH.Text = "SoH";
            this.lblInfoSoH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfoSoH.UseCompatibleTextRendering = true;
            this.lblInfoSoH.Visible = false;
            // 
            // lblInfoStage
            // 
            this.lblInfoStage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoStage.AutoEllipsis = true;
            this.lblInfoStage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoStage.Location = new System.Drawing.Point(453, 326);
            this.lblInfoStage.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoStage.Name = "lblInfoStage";
            this.lblInfoStage.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblInfoStage.Size = new System.Drawing.Size(152, 24);
            this.lblInfoStage.TabIndex = 17;
            this.lblInfoStage.Text = "Float";
            this.lblInfoStage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInfoStage.UseCompatibleTextRendering = true;
            this.lblInfoStage.Visible = false;
            // 
            // lblInfoI
            // 
            this.lblInfoI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoI.AutoEllipsis = true;
            this.lblInfoI.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoI.Location = new System.Drawing.Point(453, 299);
            this.lblInfoI.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoI.Name = "lblInfoI";
            this.lblInfoI.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblInfoI.Size = new System.Drawing.Size(152, 24);
            this.lblInfoI.TabIndex = 16;
            this.lblInfoI.Text = "1.4 A";
            this.lblInfoI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInfoI.UseCompatibleTextRendering = true;
            this.lblInfoI.Visible = false;
            // 
            // lblInfoRight
            // 
            this.lblInfoRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoRight.AutoEllipsis = true;
            this.lblInfoRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoRight.Location = new System.Drawing.Point(453, 272);
            this.lblInfoRight.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoRight.Name = "lblInfoRight";
            this.lblInfoRight.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblInfoRight.Size = new System.Drawing.Size(152, 24);
            this.lblInfoRight.TabIndex = 15;
            this.lblInfoRight.Text = "Charging";
            this.lblInfoRight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblInfoRight.UseCompatibleTextRendering = true;
            this.lblInfoRight.Visible = false;
            // 
            // lblInfoTTG
            // 
            this.lblInfoTTG.AutoEllipsis = true;
            this.lblInfoTTG.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoTTG.Location = new System.Drawing.Point(0, 326);
            this.lblInfoTTG.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoTTG.Name = "lblInfoTTG";
            this.lblInfoTTG.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblInfoTTG.Size = new System.Drawing.Size(152, 24);
            this.lblInfoTTG.TabIndex = 14;
            this.lblInfoTTG.Text = "2m 23s";
            this.lblInfoTTG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfoTTG.UseCompatibleTextRendering = true;
            this.lblInfoTTG.Visible = false;
            // 
            // lblInfoSOC
            // 
            this.lblInfoSOC.AutoEllipsis = true;
            this.lblInfoSOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoSOC.Location = new System.Drawing.Point(0, 299);
            this.lblInfoSOC.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoSOC.Name = "lblInfoSOC";
            this.lblInfoSOC.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblInfoSOC.Size = new System.Drawing.Size(152, 24);
            this.lblInfoSOC.TabIndex = 13;
            this.lblInfoSOC.Text = "50%";
            this.lblInfoSOC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfoSOC.UseCompatibleTextRendering = true;
            this.lblInfoSOC.Visible = false;
            // 
            // lblInfoLeft
            // 
            this.lblInfoLeft.AutoEllipsis = true;
            this.lblInfoLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoLeft.Location = new System.Drawing.Point(0, 272);
            this.lblInfoLeft.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoLeft.Name = "lblInfoLeft";
            this.lblInfoLeft.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblInfoLeft.Size = new System.Drawing.Size(152, 24);
            this.lblInfoLeft.TabIndex = 12;
            this.lblInfoLeft.Text = "SOC";
            this.lblInfoLeft.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInfoLeft.UseCompatibleTextRendering = true;
            this.lblInfoLeft.Visible = false;
            // 
            // pnlBattery2
            // 
            this.pnlBattery2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBattery2.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBattery2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery2.Location = new System.Drawing.Point(347, 263);
            this.pnlBattery2.Name = "pnlBattery2";
            this.pnlBattery2.Size = new System.Drawing.Size(22, 15);
            this.pnlBattery2.TabIndex = 11;
            // 
            // pnlBattery1
            // 
            this.pnlBattery1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBattery1.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBattery1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery1.Location = new System.Drawing.Point(235, 263);
            this.pnlBattery1.Name = "pnlBattery1";
            this.pnlBattery1.Size = new System.Drawing.Size(22, 15);
            this.pnlBattery1.TabIndex = 9;
            // 
            // pnlBattery
            // 
            this.pnlBattery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBattery.BackColor = System.Drawing.Color.Transparent;
            this.pnlBattery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBattery.Controls.Add(this.pnlSocFull);
            this.pnlBattery.Controls.Add(this.lblBattChemistry);
            this.pnlBattery.Controls.Add(this.lblBattT);
            this.pnlBattery.Controls.Add(this.lblBattV);
            this.pnlBattery.Location = new System.Drawing.Point(207, 277);
            this.pnlBattery.Name = "pnlBattery";
            this.pnlBattery.Size = new System.Drawing.Size(190, 102);
            this.pnlBattery.TabIndex = 8;
            // 
            // pnlSocFull
            // 
            this.pnlSocFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSocFull.BackColor = System.Drawing.SystemColors.Control;
            this.pnlSocFull.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSocFull.Controls.Add(this.pnlSOC);
            this.pnlSocFull.Location = new System.Drawing.Point(-1, 82);
            this.pnlSocFull.Name = "pnlSocFull";
            this.pnlSocFull.Size = new System.Drawing.Size(190, 19);
            this.pnlSocFull.TabIndex = 16;
            // 
            // pnlSOC
            // 
            this.pnlSOC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlSOC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            this.pnlSOC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSOC.Location = new System.Drawing.Point(-1, -1);
            this.pnlSOC.Name = "pnlSOC";
            this.pnlSOC.Size = new System.Drawing.Size(79, 19);
            this.pnlSOC.TabIndex = 12;
            // 
            // lblBattChemistry
            // 
            this.lblBattChemistry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBattChemistry.AutoEllipsis = true;
            this.lblBattChemistry.BackColor = System.Drawing.SystemColors.ControlText;
            this.lblBattChemistry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBattChemistry.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBattChemistry.ForeColor = System.Drawing.SystemColors.Control;
            this.lblBattChemistry.Location = new System.Drawing.Point(-1, -1);
            this.lblBattChemistry.Name = "lblBattChemistry";
            this.lblBattChemistry.Size = new System.Drawing.Size(190, 32);
            this.lblBattChemistry.TabIndex = 15;
            this.lblBattChemistry.Text = "AGM LEAD";
            this.lblBattChemistry.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBattChemistry.UseCompatibleTextRendering = true;
            // 
            // lblBattT
            // 
            this.lblBattT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBattT.AutoEllipsis = true;
            this.lblBattT.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBattT.Location = new System.Drawing.Point(102, 44);
            this.lblBattT.Margin = new System.Windows.Forms.Padding(0);
            this.lblBattT.Name = "lblBattT";
            this.lblBattT.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblBattT.Size = new System.Drawing.Size(86, 32);
            this.lblBattT.TabIndex = 14;
            this.lblBattT.Text = "57°C";
            this.lblBattT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBattT.UseCompatibleTextRendering = true;
            // 
            // lblBattV
            // 
            this.lblBattV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBattV.AutoEllipsis = true;
            this.lblBattV.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBattV.Location = new System.Drawing.Point(3, 44);
            this.lblBattV.Margin = new System.Windows.Forms.Padding(0);
            this.lblBattV.Name = "lblBattV";
            this.lblBattV.Padding = new System.Windows.Forms.Padding(16, 0, 0, 0);
            this.lblBattV.Size = new System.Drawing.Size(99, 32);
            this.lblBattV.TabIndex = 13;
            this.lblBattV.Text = "13.45 V";
            this.lblBattV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblBattV.UseCompatibleTextRendering = true;
            // 
            // pcbBattery
            // 
            this.pcbBattery.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.pcbBattery.Image = global::MibeNia.Properties.Resources.anim_up_blue;
            this.pcbBattery.Location = new System.Drawing.Point(297, 230);
            this.pcbBattery.Name = "pcbBattery";
            this.pcbBattery.Size = new System.Drawing.Size(10, 48);
            this.pcbBattery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcbBattery.TabIndex = 7;
            this.pcbBattery.TabStop = false;
            // 
            // lblPartialSupport
            // 
            this.lblPartialSupport.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblPartialSupport.ForeColor = System.Drawing.Color.Red;
            this.lblPartialSupport.Location = new System.Drawing.Point(3, 118);
            this.lblPartialSupport.Name = "lblPartialSupport";
            this.lblPartialSupport.Size = new System.Drawing.Size(182, 76);
            this.lblPartialSupport.TabIndex = 14;
            this.lblPartialSupport.Text = "PARTIAL\r\nSUPPORT\r\nONLY";
            this.lblPartialSupport.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPartialSupport.Visible = false;
            // 
            // lblGoWeb
            // 
            this.lblGoWeb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGoWeb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGoWeb.ForeColor = System.Drawing.Color.Blue;
            this.lblGoWeb.Location = new System.Drawing.Point(3, 194);
            this.lblGoWeb.Name = "lblGoWeb";
            this.lblGoWeb.Size = new System.Drawing.Size(182, 20);
            this.lblGoWeb.TabIndex = 15;
            this.lblGoWeb.Text = "Use webserver for better support";
            this.lblGoWeb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblGoWeb.Visible = false;
            this.lblGoWeb.Click += new System.EventHandler(this.lblGoWeb_Click);
            // 
            // DashBoardCBI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(605, 330);
            this.Controls.Add(this.pnlDashboard);
            this.Name = "DashBoardCBI";
            this.Size = new System.Drawing.Size(605, 380);
            this.pnlInput.ResumeLayout(false);
            this.pnlDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbTimeBuffering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbConfigMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDev)).EndInit();
            this.pnlDashboardTop.ResumeLayout(false);
            this.pnlDashboardTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLoad)).EndInit();
            this.pnlLoad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbInput)).EndInit();
            this.pnlDashboard.ResumeLayout(false);
            this.pnlDashboard.PerformLayout();
            this.pnlBattery.ResumeLayout(false);
            this.pnlSocFull.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbBattery)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;

		//*****************************************************
		// Datos estáticos CBI

		private System.Windows.Forms.Panel pnlInput;
		private System.Windows.Forms.Label lblInputVoltage;
		private System.Windows.Forms.Label lblInput;
		private System.Windows.Forms.PictureBox pcbInput;

		private System.Windows.Forms.Panel pnlDevice;
		private System.Windows.Forms.Panel pnlDashboardTop;
		public System.Windows.Forms.PictureBox pcbDev;
		private System.Windows.Forms.Label lblModel;

		private System.Windows.Forms.Panel pnlLoad;
		private System.Windows.Forms.PictureBox pcbLoad;
		private System.Windows.Forms.Label lblLoadPower;
		private System.Windows.Forms.Label lblLoadCurrent;
		private System.Windows.Forms.Label lblLoadVoltage;
		private System.Windows.Forms.Label lblLoad;

		private System.Windows.Forms.PictureBox pcbBattery;

		private System.Windows.Forms.Panel pnlDashboard;
		private System.Windows.Forms.Panel pnlBattery;
		public System.Windows.Forms.PictureBox pcbConfigMode;
		private System.Windows.Forms.Label lblNominalVoltage;
		private System.Windows.Forms.Label lblTimeBuffering;
		public System.Windows.Forms.PictureBox pcbTimeBuffering;
		private System.Windows.Forms.Label lblBattT;
		private System.Windows.Forms.Label lblBattV;
		private System.Windows.Forms.Panel pnlBattery2;
		private System.Windows.Forms.Panel pnlBattery1;
		private System.Windows.Forms.Panel pnlSOC;
		private System.Windows.Forms.Label lblBattChemistry;
		private System.Windows.Forms.Panel pnlSocFull;
		private System.Windows.Forms.Label lblInfoStage;
		private System.Windows.Forms.Label lblInfoI;
		private System.Windows.Forms.Label lblInfoRight;
		private System.Windows.Forms.Label lblInfoTTG;
		private System.Windows.Forms.Label lblInfoSOC;
		private System.Windows.Forms.Label lblInfoLeft;
		private System.Windows.Forms.Label lblInfoSoH;
		private System.Windows.Forms.Label lblGoWeb;
		private System.Windows.Forms.Label lblPartialSupport;
		private string httpaddr;

		private bool socAreaVisible;

		/// <summary>
		/// Clear all fields from halfway or previous data.
		/// </summary>
		public void ClearAllFields() {
			// texts
			lblBattChemistry.Text = "";
			lblBattV.Text = "";
			lblBattT.Text = "";
			lblInputVoltage.Text = "";
			lblLoadVoltage.Text = "";
			lblLoadCurrent.Text = "";
			lblLoadPower.Text = "";
			lblNominalVoltage.Text = "";
			lblTimeBuffering.Text = "";
			lblInfoSOC.Text = "";
			lblInfoTTG.Text = "";
			lblInfoI.Text = "";
			lblInfoStage.Text = "";

			// icons
			pcbConfigMode.Visible = false;
			pcbTimeBuffering.Visible = false;

			// custom controls
			pnlSOC.Width = 0;
		}

		/// <summary>
		/// Modify data here.
		/// </summary>
		public override void DataUpdated() {

			string value;
			bool dataUpdatedFirstCall = true;
			Params.par_tempunit_e tempUnit = Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUS;

			// All this function must be bypassed if no connection
			if (dev.device.connected == false)
				return;
			if (dev.device.propTable == null)
				return;

			// For first read or connection, update all dashboard registers
			if (dataUpdatedFirstCall == true) {

				tempUnit = PropTable.PWD_GetTempUnit(dev.device);

				dashboardCurrentValues.cbi.regs.HR40005_ChargeState = PwdHoldingRegs_defs.PWD_HR40005_ChargeState(dev.device);
				dashboardCurrentValues.cbi.regs.HR40006_StateDcups = PwdHoldingRegs_defs.PWD_HR40006_StateDcups(dev.device);
				dashboardCurrentValues.cbi.regs.HR40007_NominalVOutput = PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(dev.device);
				dashboardCurrentValues.cbi.regs.HR40008_OutputBattery1 = PwdHoldingRegs_defs.PWD_HR40008_OutputBattery1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40011_LoadVoltage = PwdHoldingRegs_defs.PWD_HR40011_LoadVoltage(dev.device);
				dashboardCurrentValues.cbi.regs.HR40014_ChargeCurrentBattery1 = PwdHoldingRegs_defs.PWD_HR40014_ChargeCurrentBattery1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40017_DischargeCurrentBattery1 = PwdHoldingRegs_defs.PWD_HR40017_DischargeCurrentBattery1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40020_LoadCurrent = PwdHoldingRegs_defs.PWD_HR40020_LoadCurrent(dev.device);
				dashboardCurrentValues.cbi.regs.HR40021_StateOfHealth = PwdHoldingRegs_defs.PWD_HR40021_StateOfHealth(dev.device);
				dashboardCurrentValues.cbi.regs.HR40022_RemainingRuntime = PwdHoldingRegs_defs.PWD_HR40022_RemainingRuntime(dev.device);
				dashboardCurrentValues.cbi.regs.HR40023_ChargeLevelBattery1 = PwdHoldingRegs_defs.PWD_HR40023_ChargeLevelBattery1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40026_TempBattery1 = PwdHoldingRegs_defs.PWD_HR40026_TempBattery1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40030_VACInput = PwdHoldingRegs_defs.PWD_HR40030_VACInput(dev.device);
				dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 = PwdHoldingRegs_defs.PWD_HR40032_BatteryAlarm1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40038_LoadAlarm1 = PwdHoldingRegs_defs.PWD_HR40038_LoadAlarm1(dev.device);
				dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput = PwdHoldingRegs_defs.PWD_HR40046_AcPowerInput(dev.device);
				dashboardCurrentValues.cbi.regs.HR40067_ProductName = PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device);
				dashboardCurrentValues.cbi.regs.HR40104_TimeBuffering = PwdHoldingRegs_defs.PWD_HR40104_TimeBuffering(dev.device);

				dashboardCurrentValues.cbi.state.BatteryType = Params.PWD_GetBatteryType(dev.device);

				dashboardCurrentValues.cbi.state.ZeroOutputVCondition = dashboardCurrentValues.cbi.regs.HR40038_LoadAlarm1 == 0x01;
				dashboardCurrentValues.cbi.state.illegalChemistry = (dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 & Params.AlarmsCatalogTable[6].mask) == 0 ? false : true;
				dashboardCurrentValues.cbi.state.configMode = Params.PWD_IsConfigurationEnabled(dev.device);

				// There's only one revision of Class-C 480, which doesn't have ConfigMode bit
				if ((PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev.device) < 5) && (Params.DeviceIs480based(dashboardCurrentValues.cbi.regs.HR40067_ProductName))) {
					dashboardCurrentValues.cbi.state.configMode = false;
				}
				

			}
			// Nominal Vout is set only at first readings
			else {
				dashboardCurrentValues.cbi.regs.HR40007_NominalVOutput
					= dashboardPreviousValues.cbi.regs.HR40007_NominalVOutput;

				dashboardCurrentValues.cbi.regs.HR40067_ProductName
					= PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device);
			}
			
			//*********************************** AC INPUT presence update

			if (dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0)
				pcbInput.Image = Properties.Resources.anim_right_blue;
			else
				pcbInput.Image = Properties.Resources.fixed_horizontal_gray;

			if (dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_VAC_INPUT, dev.device)].Used(dev.device, 29) == true)
				lblInputVoltage.Text = UiGraphics.ParamToText(dev.device, 29, 16);
			else if (dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0)
				lblInputVoltage.Text = "115/230V";
			else
				lblInputVoltage.Text = "0V";

			//************************ CONFIGURATION MODE DETECTION

			if (dashboardCurrentValues.cbi.state.configMode == true)
				pcbConfigMode.Visible = true;
			else
				pcbConfigMode.Visible = false;

			//************************ TIME BUFFERING

			if ((dev.device.propTable != null)
				&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_TIME_BUFFERING, dev.device)].Used(dev.device, 104) == true) {

				if (dashboardCurrentValues.cbi.regs.HR40104_TimeBuffering == 0x0000) {
					lblTimeBuffering.Text = "";
					pcbTimeBuffering.Visible = false;
				}
				else {

					byte hh, mm, ss;

					hh = mm = ss = 0x00;

					Params.PWD_Decode_TimeBuffering(dashboardCurrentValues.cbi.regs.HR40104_TimeBuffering, ref hh, ref mm, ref ss);

					lblTimeBuffering.Text = hh.ToString("d2") + ":" + mm.ToString("d2") + ":" + ss.ToString("d2");

					pcbTimeBuffering.Visible = true;
				}

			}
			else {
				lblTimeBuffering.Text = "";
				pcbTimeBuffering.Visible = false;
			}

			//********************************** NOMINAL VOLTAGE

			lblNominalVoltage.Text = (PwdHoldingRegs_defs.PWD_HR40007_NominalVOutput(dev.device)).ToString() + "V";

			//************************** DC OUTPUT LOAD READINGS

			if (Params.DevHasLoad(dashboardCurrentValues.cbi.regs.HR40067_ProductName)) {

				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_LOAD_VOLTAGE, dev.device)].Used(dev.device, 10) == true) {
					value = "";
					UiGraphics.RawValToText(ref value, Params.ParametersSuperCatalogTable[10], (ushort)(dashboardCurrentValues.cbi.regs.HR40011_LoadVoltage),
	(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_LOAD_VOLTAGE) | 16));
					lblLoadVoltage.Text = value;
				}
				else {
					if (dashboardCurrentValues.cbi.state.ZeroOutputVCondition == false) {
						lblLoadVoltage.Text = (dashboardCurrentValues.cbi.regs.HR40007_NominalVOutput).ToString();
					}
					else
						lblLoadVoltage.Text = "0";
				}


				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_LOAD_CURRENT, dev.device)].Used(dev.device, 19) == true) {
					value = "";
					UiGraphics.RawValToText(ref value, Params.ParametersSuperCatalogTable[19], (ushort)(dashboardCurrentValues.cbi.regs.HR40020_LoadCurrent),
		(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_LOAD_CURRENT) | 16));
					lblLoadCurrent.Text = value;
				}
				else {
					lblLoadCurrent.Text = "";
				}

				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_LOAD_POWER, dev.device)].Used(dev.device, 31) == true) {
					// Calculamos la potencia en vatios, con centésimas precisas.
					uint valu32 = (uint)((((uint)(dashboardCurrentValues.cbi.regs.HR40020_LoadCurrent) * dashboardCurrentValues.cbi.regs.HR40011_LoadVoltage) + 500000UL) / 1000000UL);

					if (valu32 > 9999)
						valu32 = 9999; // Valor máximo el admitido en la tabla de propiedades.  

					string valu16 = "";
					UiGraphics.RawValToText(ref valu16, Params.ParametersSuperCatalogTable[31], (ushort)(valu32),
		(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_LOAD_POWER) | 16));
					lblLoadPower.Text = valu16;
				}
				else {
					lblLoadPower.Text = "";
				}

			}

			/****************************************** BATTERY STATUS READINGS */

			// Se calcula primero el flujo de potencia al 'descargando'
			int battVoltageState = Params.AlarmsCatalogTable[0].mask
				| Params.AlarmsCatalogTable[1].mask
				| Params.AlarmsCatalogTable[2].mask
				| Params.AlarmsCatalogTable[7].mask;

			if (((dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 & battVoltageState) == 0)
				&& ((dashboardCurrentValues.cbi.regs.HR40006_StateDcups == 0x0000)
				|| (dashboardCurrentValues.cbi.regs.HR40006_StateDcups == 0x0002))) {
				dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.DISCHARGING;

				pcbBattery.Image = Properties.Resources.anim_up_blue;

				if (dashboardCurrentValues.cbi.regs.HR40005_ChargeState == 5)
					lblInfoRight.Text = Params.lang[963];
				else
					lblInfoRight.Text = Params.lang[968];
				lblInfoRight.Visible = true;
				lblInfoStage.Visible = false;

				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_TIME_REMAINING, dev.device)].Used(dev.device, 21) == true
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_S_O_C, dev.device)].Used(dev.device, 22) == true) {
					lblInfoLeft.Text = "SOC";
					socAreaVisible = true;
				}
				else {
					socAreaVisible = false;
				}

			}
				// Si no, pasa a calcular el flujo al 'cargando'
			else if (((dashboardCurrentValues.cbi.regs.HR40032_BatteryAlarm1 & battVoltageState) == 0)
				&& (dashboardCurrentValues.cbi.regs.HR40006_StateDcups == 0x0001)
				&& (dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0)) {
				dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.CHARGING;

				pcbBattery.Image = Properties.Resources.anim_down_blue;
				lblInfoRight.Text = Params.lang[965];
				lblInfoRight.Visible = true;
				lblInfoStage.Text = Params.ParametersSuperCatalogTable[4]
					.ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40005_ChargeState);
				lblInfoStage.Visible = true;

				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_TIME_REMAINING, dev.device)].Used(dev.device, 21) == true
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_S_O_C, dev.device)].Used(dev.device, 22) == true) {
					lblInfoLeft.Text = "SOC";
					socAreaVisible = true;
				}
				else {
					socAreaVisible = false;
				}

			}
				// Si no, se calcula el flujo al 'no power'
			else {
				lblInfoStage.Visible = false;
				lblInfoI.Visible = false;

				if (!(Params.PWD_IsPowerSupplyFunctionEnabled(dev.device) == true
				  && dashboardCurrentValues.cbi.regs.HR40046_AcPowerInput == 0)) {
					dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.NO_PWR;

					pcbBattery.Image = Properties.Resources.fixed_vertical_gray;

					lblInfoRight.Visible = false;
					socAreaVisible = false;
				}
					// USV.533 - BD.7075 Instalaciones con gestión avanzada... pwrflow.
				else {
					dashboardCurrentValues.cbi.state.PdBatteryPwrFlow = pdbatterypwrflow_e.PSUPFUNC;

					// USV.533 - BD.7075 Igual dibujillo que carga por segundo cuadro...
					pcbBattery.Image = Properties.Resources.anim_down_blue;

					lblInfoRight.Text = Params.lang[969];
					lblInfoRight.Visible = true;
					socAreaVisible = false;
				}
			}

			value = "";
			// Battery current
			if (dashboardCurrentValues.cbi.state.PdBatteryPwrFlow == pdbatterypwrflow_e.CHARGING
				|| dashboardCurrentValues.cbi.state.PdBatteryPwrFlow == pdbatterypwrflow_e.PSUPFUNC) //RGL: cambio para cuando EnergyMgmt = ON
				// aunque esté cargando a través de PS
				UiGraphics.RawValToText(ref value, Params.ParametersSuperCatalogTable[13], (ushort)(dashboardCurrentValues.cbi.regs.HR40014_ChargeCurrentBattery1),
					(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_BATT_CHARGE_CURRENT) | 16));
			else if (dashboardCurrentValues.cbi.state.PdBatteryPwrFlow == pdbatterypwrflow_e.DISCHARGING)
				UiGraphics.RawValToText(ref value, Params.ParametersSuperCatalogTable[16], (ushort)(dashboardCurrentValues.cbi.regs.HR40017_DischargeCurrentBattery1),
					(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_BATT_DISCHARGE_CURRENT) | 16));
			else
				value = "";

			lblInfoI.Text = value;

			if (value.Length == 0)
				lblInfoI.Visible = false;
			else
				lblInfoI.Visible = true;

			// Battery Voltage (or PS current)
			UiGraphics.RawValToText(ref value, Params.ParametersSuperCatalogTable[7], (ushort)(dashboardCurrentValues.cbi.regs.HR40008_OutputBattery1),
				(byte)(UiGraphics.TabulatedNumDecDigits(Params.par_supercatalog_indexes_e.SCAT_BATT_VOLTAGE) | 16));

			if (dashboardCurrentValues.cbi.state.PdBatteryPwrFlow != pdbatterypwrflow_e.PSUPFUNC) {
				lblBattV.Text = value;
			}
			else {
				lblInfoStage.Text = value;
				lblInfoStage.Visible = true;
				lblBattV.Text = "";
			}


			// Battery temperature
			if (dashboardCurrentValues.cbi.regs.HR40026_TempBattery1 != 0) {
				int temp;
				temp = (int)dashboardCurrentValues.cbi.regs.HR40026_TempBattery1;

				if (tempUnit == Params.par_tempunit_e.PAR_TEMPUNIT_CELSIUSM20)
					temp -= 20;
				else if (tempUnit == Params.par_tempunit_e.PAR_TEMPUNIT_KELVIN)
					temp = temp - 273;
				lblBattT.Text = temp.ToString() + "°C";
			}
			else {
				lblBattT.Text = "--°C";
			}


			if ((Params.DeviceIs280based(dev.deviceType) && PwdHoldingRegs_defs.PWD_HR40009_TableRevision(dev.device) >= 14
				|| Params.DeviceIs480based(dev.deviceType)) || Params.DeviceIsIMXRTbased(dev.deviceType) || !dashboardCurrentValues.cbi.state.illegalChemistry) {
				if (dev.device.propTable.HrCount > 118 && PwdHoldingRegs_defs.PWD_HR40119_BatteryBrand(dev.device) != 0) {
					lblBattChemistry.Text = Params.ParametersSuperCatalogTable[119 /* PAR_BATTERY_BRAND*/].ptrGetLabelFunction(dev.device, PwdHoldingRegs_defs.PWD_HR40119_BatteryBrand(dev.device));
				}
				else {
					lblBattChemistry.Text = Params.PWD_GetBatteryTypeLabel(dev.device);
				}
			}
			else {
				lblBattChemistry.Text = "";
			}

			// Cálculos

			if (dashboardCurrentValues.cbi.state.PdBatteryPwrFlow != pdbatterypwrflow_e.NO_PWR
				&& dashboardCurrentValues.cbi.state.PdBatteryPwrFlow != pdbatterypwrflow_e.PSUPFUNC //RGL: cambio para cuando EnergyMgmt = ON
				&& socAreaVisible == true) {

				// regs.HR40023_ChargeLevelBattery1 presenta igual decimales que la Prop
				// correspondiente PAR_BATT_S_O_C; el etiquetado de dicha prop incluye
				// sufijo "% pd)", y +1 decimal, así que no sirve de momento...

				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_S_O_C, dev.device)].Used(dev.device, 22) == true
					&& Params.ParametersSuperCatalogTable[22].ptrGetLabelFunction != null) {
					string txt;

					txt = Params.ParametersSuperCatalogTable[22]
							.ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40023_ChargeLevelBattery1);

					// Remove decimals
					int idx = txt.IndexOf(".");
					if (idx < 0)
						idx = txt.IndexOf(",");
					if (idx >= 0) {
						int idx2;
						for (idx2 = idx + 1; idx2 < txt.ToCharArray().Length; idx2++) {
							if (txt.ToCharArray()[idx2] > '9' || txt.ToCharArray()[idx2] < '0')
								break;
						}
						txt = txt.Substring(0, idx) + txt.Substring(idx2);
					}


					lblInfoSOC.Text = txt;
					lblInfoSOC.Visible = true;
					if (dashboardCurrentValues.cbi.regs.HR40023_ChargeLevelBattery1 > 0) {
						pnlSOC.Width = (int)(pnlSocFull.Width * dashboardCurrentValues.cbi.regs.HR40023_ChargeLevelBattery1 / 1000);
					}
					else {
						pnlSOC.Width = 0;
					}
					pnlSocFull.Visible = true;
					pnlSOC.Visible = true;
				}
				else {
					lblInfoSOC.Visible = false;
					pnlSocFull.Visible = false;
					pnlSOC.Visible = false;
				}
				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_TIME_REMAINING, dev.device)].Used(dev.device, 21) == true
					&& Params.ParametersSuperCatalogTable[21].ptrGetLabelFunction != null) {
					lblInfoTTG.Text = Params.ParametersSuperCatalogTable[21]
						 .ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40022_RemainingRuntime);
					lblInfoTTG.Visible = true;
				}
				else {
					lblInfoTTG.Visible = false;
				}
				if ((dev.device.propTable != null)
					&& dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BATT_S_O_H, dev.device)].Used(dev.device, 20) == true
					&& Params.ParametersSuperCatalogTable[20].ptrGetLabelFunction != null) {
					string txt;

					txt = Params.ParametersSuperCatalogTable[20]
							.ptrGetLabelFunction(dev.device, dashboardCurrentValues.cbi.regs.HR40021_StateOfHealth);

					// Remove decimals
					int idx = txt.IndexOf(".");
					if (idx < 0)
						idx = txt.IndexOf(",");
					if (idx >= 0) {
						int idx2;
						for (idx2 = idx + 1; idx2 < txt.ToCharArray().Length; idx2++) {
							if (txt.ToCharArray()[idx2] > '9' || txt.ToCharArray()[idx2] < '0')
								break;
						}
						txt = txt.Substring(0, idx) + txt.Substring(idx2);
					}

					lblInfoSoH.Text = "SoH: " + txt;
					lblInfoSoH.Visible = true;
				}
				else {
					lblInfoSoH.Visible = false;
				}
			}
			else {
				lblInfoSOC.Visible = false;
				lblInfoTTG.Visible = false;
				lblInfoSoH.Visible = false;
				pnlSocFull.Visible = false;
				pnlSOC.Visible = false;
			}
			lblInfoLeft.Visible = socAreaVisible;

		}

		/// <summary>
		/// IMXRT devices can be accesed by WebServer for support
		/// </summary>
		private void pcbDev_Paint(object sender, PaintEventArgs e) {
			if (Params.DeviceIsIMXRTbased(PwdHoldingRegs_defs.PWD_HR40067_ProductName(dev.device))) {
				DrawStringWithOutline(e.Graphics, "PARTIAL",
					18);
				DrawStringWithOutline(e.Graphics, "SUPPORT",
					18 + 20);
				DrawStringWithOutline(e.Graphics, "ONLY",
					18 + 20 * 2);
			}
		}

		private void DrawStringWithOutline(Graphics g, string txt, int y) {

			using (StringFormat format = new StringFormat()
			{ Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
			{
				using (FontFamily family = new FontFamily("Microsoft Sans Serif"))
				using (GraphicsPath path = new GraphicsPath())
				{
					path.AddString(txt,family, 1, 16, new RectangleF(0, y, pcbDev.ClientSize.Width, 20), format);
					g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					using (Pen pen = new Pen(Color.White, 4))
						g.DrawPath(pen, path);
					using (SolidBrush brush = new SolidBrush(Color.Red))
						g.FillPath(brush, path);
				}
			}
		}

		private void lblGoWeb_Click(object sender, EventArgs e) {
			System.Diagnostics.Process.Start("explorer", "http://" + httpaddr);
		}
	}
}
