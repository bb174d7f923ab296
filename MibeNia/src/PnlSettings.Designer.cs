namespace MibeNia
{
    partial class PnlSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.grbModBusRtu = new System.Windows.Forms.GroupBox();
            this.grbModBusRtuAdvanced = new System.Windows.Forms.GroupBox();
            this.pnlModBusRtuAdvanced = new System.Windows.Forms.Panel();
            this.cbbParity = new FlatComboBox();
            this.cbbBaudrate = new FlatComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.pcbHelpBaudrate = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pcbHelpParity = new System.Windows.Forms.PictureBox();
            this.btnModBusAdvanced = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.cbbModBusRtuPort = new FlatComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpComm = new System.Windows.Forms.TabPage();
            this.lblInfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.nudPollingInterval = new System.Windows.Forms.NumericUpDown();
            this.tpLog = new System.Windows.Forms.TabPage();
            this.pnlEventLog = new System.Windows.Forms.Panel();
            this.pcbEventLogHelp = new System.Windows.Forms.PictureBox();
            this.btnEventLogClear = new System.Windows.Forms.Button();
            this.btnEventLogExport = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.nudEventLogSize = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.chbDataLog = new System.Windows.Forms.CheckBox();
            this.chbEventLog = new System.Windows.Forms.CheckBox();
            this.pnlDataLog = new System.Windows.Forms.Panel();
            this.btnDataLogShow = new System.Windows.Forms.Button();
            this.pcbDataLogHelp = new System.Windows.Forms.PictureBox();
            this.btnDataLogClear = new System.Windows.Forms.Button();
            this.btnDataLogExport = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.nudDataLogSize = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.nudDataLogInterval = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.tpAlarmMask = new System.Windows.Forms.TabPage();
            this.chbAlarmPopup = new System.Windows.Forms.CheckBox();
            this.grbAlarmMasking = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.clbAlarmMask = new System.Windows.Forms.CheckedListBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tpShutdown = new System.Windows.Forms.TabPage();
            this.pcbHelpShutdown = new System.Windows.Forms.PictureBox();
            this.chbShutdown = new System.Windows.Forms.CheckBox();
            this.pnlShutdown = new System.Windows.Forms.Panel();
            this.grpShutdownOp = new System.Windows.Forms.GroupBox();
            this.rdbActAppWaitOff = new System.Windows.Forms.RadioButton();
            this.rdbActAppOff = new System.Windows.Forms.RadioButton();
            this.rdbActApp = new System.Windows.Forms.RadioButton();
            this.rdbActOff = new System.Windows.Forms.RadioButton();
            this.btnShutdownStop = new System.Windows.Forms.Button();
            this.btnShutdown = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.chbShutdownStartOnBoot = new System.Windows.Forms.CheckBox();
            this.lblShutdownService = new System.Windows.Forms.Label();
            this.tpAdvancedOps = new System.Windows.Forms.TabPage();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.pnlAdvanced = new System.Windows.Forms.Panel();
            this.pcbPwdShow = new System.Windows.Forms.PictureBox();
            this.chbAdvPwdEnabled = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPwd2 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPwd1 = new System.Windows.Forms.TextBox();
            this.nudPwdTimeout = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.tmrShutdown = new System.Windows.Forms.Timer(this.components);
            this.grbModBusRtu.SuspendLayout();
            this.grbModBusRtuAdvanced.SuspendLayout();
            this.pnlModBusRtuAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHelpBaudrate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHelpParity)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.tc.SuspendLayout();
            this.tpComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingInterval)).BeginInit();
            this.tpLog.SuspendLayout();
            this.pnlEventLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEventLogHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEventLogSize)).BeginInit();
            this.pnlDataLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDataLogHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLogSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLogInterval)).BeginInit();
            this.tpAlarmMask.SuspendLayout();
            this.grbAlarmMasking.SuspendLayout();
            this.tpShutdown.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHelpShutdown)).BeginInit();
            this.pnlShutdown.SuspendLayout();
            this.grpShutdownOp.SuspendLayout();
            this.tpAdvancedOps.SuspendLayout();
            this.pnlAdvanced.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPwdShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPwdTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(270, 447);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(351, 447);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // grbModBusRtu
            // 
            this.grbModBusRtu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbModBusRtu.Controls.Add(this.grbModBusRtuAdvanced);
            this.grbModBusRtu.Controls.Add(this.label10);
            this.grbModBusRtu.Controls.Add(this.cbbModBusRtuPort);
            this.grbModBusRtu.Controls.Add(this.label1);
            this.grbModBusRtu.Location = new System.Drawing.Point(6, 77);
            this.grbModBusRtu.Name = "grbModBusRtu";
            this.grbModBusRtu.Size = new System.Drawing.Size(398, 157);
            this.grbModBusRtu.TabIndex = 6;
            this.grbModBusRtu.TabStop = false;
            this.grbModBusRtu.Text = "ModBus RTU";
            // 
            // grbModBusRtuAdvanced
            // 
            this.grbModBusRtuAdvanced.Controls.Add(this.pnlModBusRtuAdvanced);
            this.grbModBusRtuAdvanced.Controls.Add(this.btnModBusAdvanced);
            this.grbModBusRtuAdvanced.Location = new System.Drawing.Point(133, 46);
            this.grbModBusRtuAdvanced.Name = "grbModBusRtuAdvanced";
            this.grbModBusRtuAdvanced.Size = new System.Drawing.Size(250, 101);
            this.grbModBusRtuAdvanced.TabIndex = 14;
            this.grbModBusRtuAdvanced.TabStop = false;
            // 
            // pnlModBusRtuAdvanced
            // 
            this.pnlModBusRtuAdvanced.Controls.Add(this.cbbParity);
            this.pnlModBusRtuAdvanced.Controls.Add(this.cbbBaudrate);
            this.pnlModBusRtuAdvanced.Controls.Add(this.label9);
            this.pnlModBusRtuAdvanced.Controls.Add(this.pcbHelpBaudrate);
            this.pnlModBusRtuAdvanced.Controls.Add(this.label8);
            this.pnlModBusRtuAdvanced.Controls.Add(this.pcbHelpParity);
            this.pnlModBusRtuAdvanced.Enabled = false;
            this.pnlModBusRtuAdvanced.Location = new System.Drawing.Point(6, 42);
            this.pnlModBusRtuAdvanced.Name = "pnlModBusRtuAdvanced";
            this.pnlModBusRtuAdvanced.Size = new System.Drawing.Size(243, 54);
            this.pnlModBusRtuAdvanced.TabIndex = 24;
            // 
            // cbbParity
            // 
            this.cbbParity.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.cbbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbParity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbParity.FormattingEnabled = true;
            this.cbbParity.Items.AddRange(new object[] {
            "No parity with 2 stop bits",
            "Odd parity with 1 stop bit",
            "Even parity with 1 stop bit",
            "No parity with 1 stop bit"});
            this.cbbParity.Location = new System.Drawing.Point(56, 31);
            this.cbbParity.Name = "cbbParity";
            this.cbbParity.Size = new System.Drawing.Size(161, 21);
            this.cbbParity.TabIndex = 25;
            // 
            // cbbBaudrate
            // 
            this.cbbBaudrate.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.cbbBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbBaudrate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbBaudrate.FormattingEnabled = true;
            this.cbbBaudrate.Items.AddRange(new object[] {
            "4800",
            "9600",
            "19200",
            "38400"});
            this.cbbBaudrate.Location = new System.Drawing.Point(56, 3);
            this.cbbBaudrate.Name = "cbbBaudrate";
            this.cbbBaudrate.Size = new System.Drawing.Size(161, 21);
            this.cbbBaudrate.TabIndex = 24;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(-3, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Baudrate:";
            // 
            // pcbHelpBaudrate
            // 
            this.pcbHelpBaudrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pcbHelpBaudrate.Location = new System.Drawing.Point(223, 6);
            this.pcbHelpBaudrate.Name = "pcbHelpBaudrate";
            this.pcbHelpBaudrate.Size = new System.Drawing.Size(14, 14);
            this.pcbHelpBaudrate.TabIndex = 23;
            this.pcbHelpBaudrate.TabStop = false;
            this.pcbHelpBaudrate.Click += new System.EventHandler(this.pcbHelpShowTT);
            this.pcbHelpBaudrate.MouseEnter += new System.EventHandler(this.pcbHelpShowTT);
            this.pcbHelpBaudrate.MouseLeave += new System.EventHandler(this.pcbHelpHideTT);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(-3, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Mode:";
            // 
            // pcbHelpParity
            // 
            this.pcbHelpParity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pcbHelpParity.Location = new System.Drawing.Point(223, 33);
            this.pcbHelpParity.Name = "pcbHelpParity";
            this.pcbHelpParity.Size = new System.Drawing.Size(14, 14);
            this.pcbHelpParity.TabIndex = 22;
            this.pcbHelpParity.TabStop = false;
            this.pcbHelpParity.Click += new System.EventHandler(this.pcbHelpShowTT);
            this.pcbHelpParity.MouseEnter += new System.EventHandler(this.pcbHelpShowTT);
            this.pcbHelpParity.MouseLeave += new System.EventHandler(this.pcbHelpHideTT);
            // 
            // btnModBusAdvanced
            // 
            this.btnModBusAdvanced.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnModBusAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModBusAdvanced.Location = new System.Drawing.Point(6, 14);
            this.btnModBusAdvanced.Name = "btnModBusAdvanced";
            this.btnModBusAdvanced.Size = new System.Drawing.Size(120, 23);
            this.btnModBusAdvanced.TabIndex = 10;
            this.btnModBusAdvanced.Text = "Enable changes";
            this.btnModBusAdvanced.UseVisualStyleBackColor = true;
            this.btnModBusAdvanced.Click += new System.EventHandler(this.btnModBusAdvanced_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 65);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(121, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "Communication settings:";
            // 
            // cbbModBusRtuPort
            // 
            this.cbbModBusRtuPort.BackColor = System.Drawing.SystemColors.Window;
            this.cbbModBusRtuPort.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.cbbModBusRtuPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbModBusRtuPort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbModBusRtuPort.FormattingEnabled = true;
            this.cbbModBusRtuPort.Location = new System.Drawing.Point(133, 19);
            this.cbbModBusRtuPort.Name = "cbbModBusRtuPort";
            this.cbbModBusRtuPort.Size = new System.Drawing.Size(250, 21);
            this.cbbModBusRtuPort.TabIndex = 1;
            this.cbbModBusRtuPort.Click += new System.EventHandler(this.cbbModBusRtuPort_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "ModBus adapter port:";
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = Customization.COLOR_FONT;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Customization.COLOR_MAIN;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(16, 0, 40, 0);
            this.lblTitle.Size = new System.Drawing.Size(426, 53);
            this.lblTitle.TabIndex = 12;
            this.lblTitle.Text = "Settings";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseCompatibleTextRendering = true;
            // 
            // pnlContent
            // 
            this.pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlContent.AutoScroll = true;
            this.pnlContent.BackColor = System.Drawing.SystemColors.Window;
            this.pnlContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlContent.Controls.Add(this.tc);
            this.pnlContent.Location = new System.Drawing.Point(0, 59);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(426, 382);
            this.pnlContent.TabIndex = 13;
            // 
            // tc
            // 
            this.tc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tc.Controls.Add(this.tpComm);
            this.tc.Controls.Add(this.tpLog);
            this.tc.Controls.Add(this.tpAlarmMask);
            this.tc.Controls.Add(this.tpShutdown);
            this.tc.Controls.Add(this.tpAdvancedOps);
            this.tc.Location = new System.Drawing.Point(3, 3);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(418, 374);
            this.tc.TabIndex = 11;
            // 
            // tpComm
            // 
            this.tpComm.Controls.Add(this.lblInfo);
            this.tpComm.Controls.Add(this.label2);
            this.tpComm.Controls.Add(this.label3);
            this.tpComm.Controls.Add(this.grbModBusRtu);
            this.tpComm.Controls.Add(this.nudPollingInterval);
            this.tpComm.Location = new System.Drawing.Point(4, 22);
            this.tpComm.Name = "tpComm";
            this.tpComm.Padding = new System.Windows.Forms.Padding(3);
            this.tpComm.Size = new System.Drawing.Size(410, 348);
            this.tpComm.TabIndex = 0;
            this.tpComm.Text = "Communication";
            this.tpComm.UseVisualStyleBackColor = true;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblInfo.Location = new System.Drawing.Point(4, 40);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(372, 13);
            this.lblInfo.TabIndex = 4;
            this.lblInfo.Text = "When using ModBus TCP, the server might introduce an additional delay";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Polling interval:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "seconds";
            // 
            // nudPollingInterval
            // 
            this.nudPollingInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPollingInterval.Location = new System.Drawing.Point(139, 17);
            this.nudPollingInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudPollingInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPollingInterval.Name = "nudPollingInterval";
            this.nudPollingInterval.Size = new System.Drawing.Size(95, 20);
            this.nudPollingInterval.TabIndex = 2;
            this.nudPollingInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPollingInterval.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // tpLog
            // 
            this.tpLog.Controls.Add(this.btnDataLogShow);
            this.tpLog.Controls.Add(this.pnlEventLog);
            this.tpLog.Controls.Add(this.chbDataLog);
            this.tpLog.Controls.Add(this.chbEventLog);
            this.tpLog.Controls.Add(this.pnlDataLog);
            this.tpLog.Location = new System.Drawing.Point(4, 22);
            this.tpLog.Name = "tpLog";
            this.tpLog.Padding = new System.Windows.Forms.Padding(3);
            this.tpLog.Size = new System.Drawing.Size(410, 348);
            this.tpLog.TabIndex = 1;
            this.tpLog.Text = "Logging";
            this.tpLog.UseVisualStyleBackColor = true;
            // 
            // pnlEventLog
            // 
            this.pnlEventLog.Controls.Add(this.pcbEventLogHelp);
            this.pnlEventLog.Controls.Add(this.btnEventLogClear);
            this.pnlEventLog.Controls.Add(this.btnEventLogExport);
            this.pnlEventLog.Controls.Add(this.label15);
            this.pnlEventLog.Controls.Add(this.nudEventLogSize);
            this.pnlEventLog.Controls.Add(this.label16);
            this.pnlEventLog.Enabled = false;
            this.pnlEventLog.Location = new System.Drawing.Point(26, 209);
            this.pnlEventLog.Name = "pnlEventLog";
            this.pnlEventLog.Size = new System.Drawing.Size(274, 49);
            this.pnlEventLog.TabIndex = 20;
            // 
            // pcbEventLogHelp
            // 
            this.pcbEventLogHelp.Location = new System.Drawing.Point(249, 2);
            this.pcbEventLogHelp.Name = "pcbEventLogHelp";
            this.pcbEventLogHelp.Size = new System.Drawing.Size(14, 14);
            this.pcbEventLogHelp.TabIndex = 24;
            this.pcbEventLogHelp.TabStop = false;
            this.pcbEventLogHelp.Click += new System.EventHandler(this.pcbEventLogHelpShowTT);
            this.pcbEventLogHelp.MouseEnter += new System.EventHandler(this.pcbEventLogHelpShowTT);
            this.pcbEventLogHelp.MouseLeave += new System.EventHandler(this.pcbEventLogHelpHideTT);
            // 
            // btnEventLogClear
            // 
            this.btnEventLogClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEventLogClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEventLogClear.Location = new System.Drawing.Point(119, 26);
            this.btnEventLogClear.Name = "btnEventLogClear";
            this.btnEventLogClear.Size = new System.Drawing.Size(95, 23);
            this.btnEventLogClear.TabIndex = 23;
            this.btnEventLogClear.Text = "Clear";
            this.btnEventLogClear.UseVisualStyleBackColor = true;
            this.btnEventLogClear.Click += new System.EventHandler(this.btnEventLogClear_Click);
            // 
            // btnEventLogExport
            // 
            this.btnEventLogExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnEventLogExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEventLogExport.Location = new System.Drawing.Point(0, 26);
            this.btnEventLogExport.Name = "btnEventLogExport";
            this.btnEventLogExport.Size = new System.Drawing.Size(113, 23);
            this.btnEventLogExport.TabIndex = 22;
            this.btnEventLogExport.Text = "Export to CSV...";
            this.btnEventLogExport.UseVisualStyleBackColor = true;
            this.btnEventLogExport.Click += new System.EventHandler(this.btnEventLogExport_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(4, 2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(93, 13);
            this.label15.TabIndex = 4;
            this.label15.Text = "Maximum memory:";
            // 
            // nudEventLogSize
            // 
            this.nudEventLogSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudEventLogSize.Location = new System.Drawing.Point(119, 0);
            this.nudEventLogSize.Maximum = new decimal(new int[] {
            2047,
            0,
            0,
            0});
            this.nudEventLogSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudEventLogSize.Name = "nudEventLogSize";
            this.nudEventLogSize.Size = new System.Drawing.Size(95, 20);
            this.nudEventLogSize.TabIndex = 5;
            this.nudEventLogSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudEventLogSize.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(220, 2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 13);
            this.label16.TabIndex = 6;
            this.label16.Text = "MB";
            // 
            // chbDataLog
            // 
            this.chbDataLog.AutoSize = true;
            this.chbDataLog.Checked = true;
            this.chbDataLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbDataLog.Location = new System.Drawing.Point(6, 65);
            this.chbDataLog.Name = "chbDataLog";
            this.chbDataLog.Size = new System.Drawing.Size(107, 17);
            this.chbDataLog.TabIndex = 17;
            this.chbDataLog.Text = "Data log enabled";
            this.chbDataLog.UseVisualStyleBackColor = true;
            this.chbDataLog.CheckedChanged += new System.EventHandler(this.chbDataLog_CheckedChanged);
            // 
            // chbEventLog
            // 
            this.chbEventLog.AutoSize = true;
            this.chbEventLog.Location = new System.Drawing.Point(6, 186);
            this.chbEventLog.Name = "chbEventLog";
            this.chbEventLog.Size = new System.Drawing.Size(112, 17);
            this.chbEventLog.TabIndex = 19;
            this.chbEventLog.Text = "Event log enabled";
            this.chbEventLog.UseVisualStyleBackColor = true;
            this.chbEventLog.CheckedChanged += new System.EventHandler(this.chbEventLog_CheckedChanged);
            // 
            // pnlDataLog
            // 
            this.pnlDataLog.Controls.Add(this.pcbDataLogHelp);
            this.pnlDataLog.Controls.Add(this.btnDataLogClear);
            this.pnlDataLog.Controls.Add(this.btnDataLogExport);
            this.pnlDataLog.Controls.Add(this.label11);
            this.pnlDataLog.Controls.Add(this.nudDataLogSize);
            this.pnlDataLog.Controls.Add(this.label14);
            this.pnlDataLog.Controls.Add(this.label13);
            this.pnlDataLog.Controls.Add(this.nudDataLogInterval);
            this.pnlDataLog.Controls.Add(this.label12);
            this.pnlDataLog.Location = new System.Drawing.Point(26, 88);
            this.pnlDataLog.Name = "pnlDataLog";
            this.pnlDataLog.Size = new System.Drawing.Size(274, 75);
            this.pnlDataLog.TabIndex = 18;
            // 
            // btnDataLogShow
            // 
            this.btnDataLogShow.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDataLogShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataLogShow.Location = new System.Drawing.Point(6, 18);
            this.btnDataLogShow.Name = "btnDataLogShow";
            this.btnDataLogShow.Size = new System.Drawing.Size(150, 23);
            this.btnDataLogShow.TabIndex = 24;
            this.btnDataLogShow.Text = "Datalog viewer";
            this.btnDataLogShow.UseVisualStyleBackColor = true;
            this.btnDataLogShow.Click += new System.EventHandler(this.btnDataLogShow_Click);
            // 
            // pcbDataLogHelp
            // 
            this.pcbDataLogHelp.Location = new System.Drawing.Point(249, 28);
            this.pcbDataLogHelp.Name = "pcbDataLogHelp";
            this.pcbDataLogHelp.Size = new System.Drawing.Size(14, 14);
            this.pcbDataLogHelp.TabIndex = 23;
            this.pcbDataLogHelp.TabStop = false;
            this.pcbDataLogHelp.Click += new System.EventHandler(this.pcbDataLogHelpShowTT);
            this.pcbDataLogHelp.MouseEnter += new System.EventHandler(this.pcbDataLogHelpShowTT);
            this.pcbDataLogHelp.MouseLeave += new System.EventHandler(this.pcbDataLogHelpHideTT);
            // 
            // btnDataLogClear
            // 
            this.btnDataLogClear.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDataLogClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataLogClear.Location = new System.Drawing.Point(119, 52);
            this.btnDataLogClear.Name = "btnDataLogClear";
            this.btnDataLogClear.Size = new System.Drawing.Size(95, 23);
            this.btnDataLogClear.TabIndex = 22;
            this.btnDataLogClear.Text = "Clear";
            this.btnDataLogClear.UseVisualStyleBackColor = true;
            this.btnDataLogClear.Click += new System.EventHandler(this.btnDataLogClear_Click);
            // 
            // btnDataLogExport
            // 
            this.btnDataLogExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnDataLogExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataLogExport.Location = new System.Drawing.Point(0, 52);
            this.btnDataLogExport.Name = "btnDataLogExport";
            this.btnDataLogExport.Size = new System.Drawing.Size(113, 23);
            this.btnDataLogExport.TabIndex = 21;
            this.btnDataLogExport.Text = "Export to CSV...";
            this.btnDataLogExport.UseVisualStyleBackColor = true;
            this.btnDataLogExport.Click += new System.EventHandler(this.btnDataLogExport_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(4, 28);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Maximum memory:";
            // 
            // nudDataLogSize
            // 
            this.nudDataLogSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDataLogSize.Location = new System.Drawing.Point(119, 26);
            this.nudDataLogSize.Maximum = new decimal(new int[] {
            2047,
            0,
            0,
            0});
            this.nudDataLogSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataLogSize.Name = "nudDataLogSize";
            this.nudDataLogSize.Size = new System.Drawing.Size(95, 20);
            this.nudDataLogSize.TabIndex = 5;
            this.nudDataLogSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDataLogSize.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(220, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "MB";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(4, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Logging interval:";
            // 
            // nudDataLogInterval
            // 
            this.nudDataLogInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudDataLogInterval.Location = new System.Drawing.Point(119, 0);
            this.nudDataLogInterval.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudDataLogInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataLogInterval.Name = "nudDataLogInterval";
            this.nudDataLogInterval.Size = new System.Drawing.Size(95, 20);
            this.nudDataLogInterval.TabIndex = 2;
            this.nudDataLogInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDataLogInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(220, 2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(47, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "seconds";
            // 
            // tpAlarmMask
            // 
            this.tpAlarmMask.Controls.Add(this.chbAlarmPopup);
            this.tpAlarmMask.Controls.Add(this.grbAlarmMasking);
            this.tpAlarmMask.Location = new System.Drawing.Point(4, 22);
            this.tpAlarmMask.Name = "tpAlarmMask";
            this.tpAlarmMask.Size = new System.Drawing.Size(410, 348);
            this.tpAlarmMask.TabIndex = 4;
            this.tpAlarmMask.Text = "Alarms";
            this.tpAlarmMask.UseVisualStyleBackColor = true;
            // 
            // chbAlarmPopup
            // 
            this.chbAlarmPopup.AutoSize = true;
            this.chbAlarmPopup.Location = new System.Drawing.Point(6, 18);
            this.chbAlarmPopup.Name = "chbAlarmPopup";
            this.chbAlarmPopup.Size = new System.Drawing.Size(219, 17);
            this.chbAlarmPopup.TabIndex = 7;
            this.chbAlarmPopup.Text = "Show pop-up when a new alarm appears";
            this.chbAlarmPopup.UseVisualStyleBackColor = true;
            // 
            // grbAlarmMasking
            // 
            this.grbAlarmMasking.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grbAlarmMasking.Controls.Add(this.label18);
            this.grbAlarmMasking.Controls.Add(this.clbAlarmMask);
            this.grbAlarmMasking.Controls.Add(this.label19);
            this.grbAlarmMasking.Location = new System.Drawing.Point(6, 52);
            this.grbAlarmMasking.Name = "grbAlarmMasking";
            this.grbAlarmMasking.Size = new System.Drawing.Size(397, 289);
            this.grbAlarmMasking.TabIndex = 6;
            this.grbAlarmMasking.TabStop = false;
            this.grbAlarmMasking.Text = "Alarm masking";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(332, 13);
            this.label18.TabIndex = 2;
            this.label18.Text = "The following alarms will be shown in the alarm pages of each device";
            // 
            // clbAlarmMask
            // 
            this.clbAlarmMask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.clbAlarmMask.CheckOnClick = true;
            this.clbAlarmMask.FormattingEnabled = true;
            this.clbAlarmMask.IntegralHeight = false;
            this.clbAlarmMask.Location = new System.Drawing.Point(9, 66);
            this.clbAlarmMask.Name = "clbAlarmMask";
            this.clbAlarmMask.Size = new System.Drawing.Size(380, 215);
            this.clbAlarmMask.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoEllipsis = true;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.label19.Location = new System.Drawing.Point(6, 38);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(383, 13);
            this.label19.TabIndex = 5;
            this.label19.Text = "You can hide the undesired alarms by unchecking their entries";
            // 
            // tpShutdown
            // 
            this.tpShutdown.Controls.Add(this.pcbHelpShutdown);
            this.tpShutdown.Controls.Add(this.chbShutdown);
            this.tpShutdown.Controls.Add(this.pnlShutdown);
            this.tpShutdown.Location = new System.Drawing.Point(4, 22);
            this.tpShutdown.Name = "tpShutdown";
            this.tpShutdown.Size = new System.Drawing.Size(410, 348);
            this.tpShutdown.TabIndex = 2;
            this.tpShutdown.Text = "PC shutdown";
            this.tpShutdown.UseVisualStyleBackColor = true;
            // 
            // pcbHelpShutdown
            // 
            this.pcbHelpShutdown.Location = new System.Drawing.Point(132, 18);
            this.pcbHelpShutdown.Name = "pcbHelpShutdown";
            this.pcbHelpShutdown.Size = new System.Drawing.Size(14, 14);
            this.pcbHelpShutdown.TabIndex = 24;
            this.pcbHelpShutdown.TabStop = false;
            this.pcbHelpShutdown.Click += new System.EventHandler(this.pcbHelpShowTT);
            this.pcbHelpShutdown.MouseEnter += new System.EventHandler(this.pcbHelpShowTT);
            this.pcbHelpShutdown.MouseLeave += new System.EventHandler(this.pcbHelpHideTT);
            // 
            // chbShutdown
            // 
            this.chbShutdown.AutoSize = true;
            this.chbShutdown.Location = new System.Drawing.Point(6, 18);
            this.chbShutdown.Name = "chbShutdown";
            this.chbShutdown.Size = new System.Drawing.Size(125, 17);
            this.chbShutdown.TabIndex = 17;
            this.chbShutdown.Text = "Enable PC shutdown";
            this.chbShutdown.UseVisualStyleBackColor = true;
            this.chbShutdown.CheckedChanged += new System.EventHandler(this.chbShutdown_CheckedChanged);
            // 
            // pnlShutdown
            // 
            this.pnlShutdown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlShutdown.Controls.Add(this.grpShutdownOp);
            this.pnlShutdown.Controls.Add(this.btnShutdownStop);
            this.pnlShutdown.Controls.Add(this.btnShutdown);
            this.pnlShutdown.Controls.Add(this.label17);
            this.pnlShutdown.Controls.Add(this.chbShutdownStartOnBoot);
            this.pnlShutdown.Controls.Add(this.lblShutdownService);
            this.pnlShutdown.Enabled = false;
            this.pnlShutdown.Location = new System.Drawing.Point(6, 10);
            this.pnlShutdown.Name = "pnlShutdown";
            this.pnlShutdown.Size = new System.Drawing.Size(398, 253);
            this.pnlShutdown.TabIndex = 29;
            // 
            // grpShutdownOp
            // 
            this.grpShutdownOp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpShutdownOp.Controls.Add(this.rdbActAppWaitOff);
            this.grpShutdownOp.Controls.Add(this.rdbActAppOff);
            this.grpShutdownOp.Controls.Add(this.rdbActApp);
            this.grpShutdownOp.Controls.Add(this.rdbActOff);
            this.grpShutdownOp.Location = new System.Drawing.Point(3, 96);
            this.grpShutdownOp.Name = "grpShutdownOp";
            this.grpShutdownOp.Size = new System.Drawing.Size(392, 114);
            this.grpShutdownOp.TabIndex = 28;
            this.grpShutdownOp.TabStop = false;
            this.grpShutdownOp.Text = "Operation to be performed";
            // 
            // rdbActAppWaitOff
            // 
            this.rdbActAppWaitOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbActAppWaitOff.AutoEllipsis = true;
            this.rdbActAppWaitOff.Location = new System.Drawing.Point(6, 88);
            this.rdbActAppWaitOff.Name = "rdbActAppWaitOff";
            this.rdbActAppWaitOff.Size = new System.Drawing.Size(380, 17);
            this.rdbActAppWaitOff.TabIndex = 3;
            this.rdbActAppWaitOff.TabStop = true;
            this.rdbActAppWaitOff.Text = "Launch custom application and turn off PC as soon as it exit";
            this.rdbActAppWaitOff.UseVisualStyleBackColor = true;
            this.rdbActAppWaitOff.CheckedChanged += new System.EventHandler(this.rdbAct_CheckedChanged);
            this.rdbActAppWaitOff.Click += new System.EventHandler(this.rdbAct_CheckedChanged);
            // 
            // rdbActAppOff
            // 
            this.rdbActAppOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbActAppOff.AutoEllipsis = true;
            this.rdbActAppOff.Location = new System.Drawing.Point(6, 65);
            this.rdbActAppOff.Name = "rdbActAppOff";
            this.rdbActAppOff.Size = new System.Drawing.Size(380, 17);
            this.rdbActAppOff.TabIndex = 2;
            this.rdbActAppOff.TabStop = true;
            this.rdbActAppOff.Text = "Launch custom application and turn off PC after some time";
            this.rdbActAppOff.UseVisualStyleBackColor = true;
            this.rdbActAppOff.CheckedChanged += new System.EventHandler(this.rdbAct_CheckedChanged);
            this.rdbActAppOff.Click += new System.EventHandler(this.rdbAct_CheckedChanged);
            // 
            // rdbActApp
            // 
            this.rdbActApp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbActApp.AutoEllipsis = true;
            this.rdbActApp.Location = new System.Drawing.Point(6, 42);
            this.rdbActApp.Name = "rdbActApp";
            this.rdbActApp.Size = new System.Drawing.Size(380, 17);
            this.rdbActApp.TabIndex = 1;
            this.rdbActApp.TabStop = true;
            this.rdbActApp.Text = "Launch custom application";
            this.rdbActApp.UseVisualStyleBackColor = true;
            this.rdbActApp.CheckedChanged += new System.EventHandler(this.rdbAct_CheckedChanged);
            this.rdbActApp.Click += new System.EventHandler(this.rdbAct_CheckedChanged);
            // 
            // rdbActOff
            // 
            this.rdbActOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.rdbActOff.AutoEllipsis = true;
            this.rdbActOff.Location = new System.Drawing.Point(6, 19);
            this.rdbActOff.Name = "rdbActOff";
            this.rdbActOff.Size = new System.Drawing.Size(380, 17);
            this.rdbActOff.TabIndex = 0;
            this.rdbActOff.TabStop = true;
            this.rdbActOff.Text = "Turn off PC";
            this.rdbActOff.UseVisualStyleBackColor = true;
            this.rdbActOff.CheckedChanged += new System.EventHandler(this.rdbAct_CheckedChanged);
            this.rdbActOff.Click += new System.EventHandler(this.rdbAct_CheckedChanged);
            // 
            // btnShutdownStop
            // 
            this.btnShutdownStop.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnShutdownStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShutdownStop.Location = new System.Drawing.Point(141, 221);
            this.btnShutdownStop.Name = "btnShutdownStop";
            this.btnShutdownStop.Size = new System.Drawing.Size(59, 23);
            this.btnShutdownStop.TabIndex = 26;
            this.btnShutdownStop.Text = "Start";
            this.btnShutdownStop.UseVisualStyleBackColor = true;
            this.btnShutdownStop.Click += new System.EventHandler(this.btnShutdownStop_Click);
            // 
            // btnShutdown
            // 
            this.btnShutdown.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnShutdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShutdown.Location = new System.Drawing.Point(0, 31);
            this.btnShutdown.Name = "btnShutdown";
            this.btnShutdown.Size = new System.Drawing.Size(120, 23);
            this.btnShutdown.TabIndex = 25;
            this.btnShutdown.Text = "Device settings";
            this.btnShutdown.UseVisualStyleBackColor = true;
            this.btnShutdown.Click += new System.EventHandler(this.btnShutdown_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(-3, 226);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(72, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "Service state:";
            // 
            // chbShutdownStartOnBoot
            // 
            this.chbShutdownStartOnBoot.AutoSize = true;
            this.chbShutdownStartOnBoot.Location = new System.Drawing.Point(0, 73);
            this.chbShutdownStartOnBoot.Name = "chbShutdownStartOnBoot";
            this.chbShutdownStartOnBoot.Size = new System.Drawing.Size(291, 17);
            this.chbShutdownStartOnBoot.TabIndex = 27;
            this.chbShutdownStartOnBoot.Text = "Automatically start shutdown service at Windows startup";
            this.chbShutdownStartOnBoot.UseVisualStyleBackColor = true;
            this.chbShutdownStartOnBoot.CheckedChanged += new System.EventHandler(this.chbShutdownStartOnBoot_CheckedChanged);
            // 
            // lblShutdownService
            // 
            this.lblShutdownService.AutoSize = true;
            this.lblShutdownService.Location = new System.Drawing.Point(75, 226);
            this.lblShutdownService.Name = "lblShutdownService";
            this.lblShutdownService.Size = new System.Drawing.Size(60, 13);
            this.lblShutdownService.TabIndex = 19;
            this.lblShutdownService.Text = "DISABLED";
            // 
            // tpAdvancedOps
            // 
            this.tpAdvancedOps.Controls.Add(this.btnAdvanced);
            this.tpAdvancedOps.Controls.Add(this.pnlAdvanced);
            this.tpAdvancedOps.Location = new System.Drawing.Point(4, 22);
            this.tpAdvancedOps.Name = "tpAdvancedOps";
            this.tpAdvancedOps.Size = new System.Drawing.Size(410, 348);
            this.tpAdvancedOps.TabIndex = 3;
            this.tpAdvancedOps.Text = "Advanced operations";
            this.tpAdvancedOps.UseVisualStyleBackColor = true;
            // 
            // btnAdvanced
            // 
            this.btnAdvanced.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAdvanced.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdvanced.Location = new System.Drawing.Point(8, 13);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(120, 23);
            this.btnAdvanced.TabIndex = 9;
            this.btnAdvanced.Text = "Enable changes";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // 
            // pnlAdvanced
            // 
            this.pnlAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAdvanced.Controls.Add(this.pcbPwdShow);
            this.pnlAdvanced.Controls.Add(this.chbAdvPwdEnabled);
            this.pnlAdvanced.Controls.Add(this.label7);
            this.pnlAdvanced.Controls.Add(this.txtPwd2);
            this.pnlAdvanced.Controls.Add(this.label4);
            this.pnlAdvanced.Controls.Add(this.label6);
            this.pnlAdvanced.Controls.Add(this.txtPwd1);
            this.pnlAdvanced.Controls.Add(this.nudPwdTimeout);
            this.pnlAdvanced.Controls.Add(this.label5);
            this.pnlAdvanced.Enabled = false;
            this.pnlAdvanced.Location = new System.Drawing.Point(8, 51);
            this.pnlAdvanced.Name = "pnlAdvanced";
            this.pnlAdvanced.Size = new System.Drawing.Size(399, 117);
            this.pnlAdvanced.TabIndex = 14;
            // 
            // pcbPwdShow
            // 
            this.pcbPwdShow.Location = new System.Drawing.Point(203, 23);
            this.pcbPwdShow.Name = "pcbPwdShow";
            this.pcbPwdShow.Size = new System.Drawing.Size(14, 14);
            this.pcbPwdShow.TabIndex = 23;
            this.pcbPwdShow.TabStop = false;
            this.pcbPwdShow.Click += new System.EventHandler(this.pcbPwdShow_Click);
            // 
            // chbAdvPwdEnabled
            // 
            this.chbAdvPwdEnabled.AutoSize = true;
            this.chbAdvPwdEnabled.Checked = true;
            this.chbAdvPwdEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbAdvPwdEnabled.Location = new System.Drawing.Point(3, 0);
            this.chbAdvPwdEnabled.Name = "chbAdvPwdEnabled";
            this.chbAdvPwdEnabled.Size = new System.Drawing.Size(272, 17);
            this.chbAdvPwdEnabled.TabIndex = 16;
            this.chbAdvPwdEnabled.Text = "Enable password protection of advanced operations";
            this.chbAdvPwdEnabled.UseVisualStyleBackColor = true;
            this.chbAdvPwdEnabled.CheckedChanged += new System.EventHandler(this.chbAdvPwdEnabled_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0, 49);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(93, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Repeat password:";
            // 
            // txtPwd2
            // 
            this.txtPwd2.Location = new System.Drawing.Point(115, 46);
            this.txtPwd2.Name = "txtPwd2";
            this.txtPwd2.PasswordChar = '*';
            this.txtPwd2.Size = new System.Drawing.Size(82, 20);
            this.txtPwd2.TabIndex = 14;
            this.txtPwd2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Password:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(203, 89);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "seconds";
            // 
            // txtPwd1
            // 
            this.txtPwd1.Location = new System.Drawing.Point(115, 20);
            this.txtPwd1.Name = "txtPwd1";
            this.txtPwd1.PasswordChar = '*';
            this.txtPwd1.Size = new System.Drawing.Size(82, 20);
            this.txtPwd1.TabIndex = 10;
            this.txtPwd1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPwd1.Leave += new System.EventHandler(this.txtPwd1_Leave);
            // 
            // nudPwdTimeout
            // 
            this.nudPwdTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nudPwdTimeout.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudPwdTimeout.Location = new System.Drawing.Point(115, 87);
            this.nudPwdTimeout.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.nudPwdTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPwdTimeout.Name = "nudPwdTimeout";
            this.nudPwdTimeout.Size = new System.Drawing.Size(82, 20);
            this.nudPwdTimeout.TabIndex = 12;
            this.nudPwdTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudPwdTimeout.Value = new decimal(new int[] {
            600,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(0, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Password timeout:";
            // 
            // tmrShutdown
            // 
            this.tmrShutdown.Enabled = true;
            this.tmrShutdown.Interval = 500;
            this.tmrShutdown.Tick += new System.EventHandler(this.tmrShutdown_Tick);
            // 
            // PnlSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "PnlSettings";
            this.Size = new System.Drawing.Size(426, 470);
            this.grbModBusRtu.ResumeLayout(false);
            this.grbModBusRtu.PerformLayout();
            this.grbModBusRtuAdvanced.ResumeLayout(false);
            this.pnlModBusRtuAdvanced.ResumeLayout(false);
            this.pnlModBusRtuAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHelpBaudrate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHelpParity)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.tc.ResumeLayout(false);
            this.tpComm.ResumeLayout(false);
            this.tpComm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPollingInterval)).EndInit();
            this.tpLog.ResumeLayout(false);
            this.tpLog.PerformLayout();
            this.pnlEventLog.ResumeLayout(false);
            this.pnlEventLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbEventLogHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEventLogSize)).EndInit();
            this.pnlDataLog.ResumeLayout(false);
            this.pnlDataLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDataLogHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLogSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataLogInterval)).EndInit();
            this.tpAlarmMask.ResumeLayout(false);
            this.tpAlarmMask.PerformLayout();
            this.grbAlarmMasking.ResumeLayout(false);
            this.grbAlarmMasking.PerformLayout();
            this.tpShutdown.ResumeLayout(false);
            this.tpShutdown.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHelpShutdown)).EndInit();
            this.pnlShutdown.ResumeLayout(false);
            this.pnlShutdown.PerformLayout();
            this.grpShutdownOp.ResumeLayout(false);
            this.tpAdvancedOps.ResumeLayout(false);
            this.pnlAdvanced.ResumeLayout(false);
            this.pnlAdvanced.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbPwdShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPwdTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox grbModBusRtu;
        private FlatComboBox cbbModBusRtuPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nudPollingInterval;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.TextBox txtPwd1;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pnlAdvanced;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nudPwdTimeout;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPwd2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chbAdvPwdEnabled;
        private System.Windows.Forms.Button btnModBusAdvanced;
        private System.Windows.Forms.Panel pnlModBusRtuAdvanced;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pcbHelpBaudrate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pcbHelpParity;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox grbModBusRtuAdvanced;
        private FlatComboBox cbbParity;
        private FlatComboBox cbbBaudrate;
        private System.Windows.Forms.PictureBox pcbPwdShow;
        private System.Windows.Forms.Panel pnlEventLog;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nudEventLogSize;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox chbEventLog;
        private System.Windows.Forms.Panel pnlDataLog;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown nudDataLogSize;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudDataLogInterval;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox chbDataLog;
        private System.Windows.Forms.Button btnEventLogExport;
        private System.Windows.Forms.Button btnDataLogExport;
        private System.Windows.Forms.Button btnDataLogClear;
        private System.Windows.Forms.Button btnEventLogClear;
        private System.Windows.Forms.PictureBox pcbDataLogHelp;
        private System.Windows.Forms.PictureBox pcbEventLogHelp;
        private System.Windows.Forms.Label lblShutdownService;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox chbShutdown;
        private System.Windows.Forms.PictureBox pcbHelpShutdown;
        private System.Windows.Forms.Button btnShutdown;
        private System.Windows.Forms.Button btnShutdownStop;
        private System.Windows.Forms.Timer tmrShutdown;
        private System.Windows.Forms.CheckBox chbShutdownStartOnBoot;
        private System.Windows.Forms.Panel pnlShutdown;
        private System.Windows.Forms.GroupBox grpShutdownOp;
        private System.Windows.Forms.RadioButton rdbActAppOff;
        private System.Windows.Forms.RadioButton rdbActApp;
        private System.Windows.Forms.RadioButton rdbActOff;
        private System.Windows.Forms.RadioButton rdbActAppWaitOff;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpComm;
        private System.Windows.Forms.TabPage tpLog;
        private System.Windows.Forms.TabPage tpShutdown;
        private System.Windows.Forms.TabPage tpAdvancedOps;
        private System.Windows.Forms.TabPage tpAlarmMask;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckedListBox clbAlarmMask;
        private System.Windows.Forms.CheckBox chbAlarmPopup;
        private System.Windows.Forms.GroupBox grbAlarmMasking;
        private System.Windows.Forms.Button btnDataLogShow;
    }
}
