namespace MibeNia
{
    partial class FrmShutdown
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShutdown));
            this.lblParam = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblInformation = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grbSettings = new System.Windows.Forms.GroupBox();
            this.lblUnsupported = new System.Windows.Forms.Label();
            this.pnlParams = new System.Windows.Forms.Panel();
            this.lblTimeBuffering = new System.Windows.Forms.Label();
            this.pcbShutdownDuration = new System.Windows.Forms.PictureBox();
            this.lblCaptionTimeBuffering = new System.Windows.Forms.Label();
            this.lblShutdownDuration = new System.Windows.Forms.Label();
            this.pcbTimeBuffering = new System.Windows.Forms.PictureBox();
            this.lblCaptionShutdownDelay = new System.Windows.Forms.Label();
            this.lblCaptionBatteryVoltage = new System.Windows.Forms.Label();
            this.pcbLowVoltage = new System.Windows.Forms.PictureBox();
            this.lblLowVoltage = new System.Windows.Forms.Label();
            this.lblDisconnected = new System.Windows.Forms.Label();
            this.cbbDevice = new FlatComboBox();
            this.grbSettings.SuspendLayout();
            this.pnlParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbShutdownDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTimeBuffering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLowVoltage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblParam
            // 
            this.lblParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblParam.AutoEllipsis = true;
            this.lblParam.BackColor = Customization.COLOR_MAIN;
            this.lblParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParam.ForeColor = Customization.COLOR_FONT;
            this.lblParam.Location = new System.Drawing.Point(12, 9);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(402, 48);
            this.lblParam.TabIndex = 0;
            this.lblParam.Text = "PC automated shutdown";
            this.lblParam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(339, 286);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Enabled = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(12, 286);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblInformation
            // 
            this.lblInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformation.Location = new System.Drawing.Point(12, 57);
            this.lblInformation.Name = "lblInformation";
            this.lblInformation.Size = new System.Drawing.Size(402, 89);
            this.lblInformation.TabIndex = 4;
            this.lblInformation.Text = resources.GetString("lblInformation.Text");
            this.lblInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Monitored device:";
            // 
            // grbSettings
            // 
            this.grbSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbSettings.Controls.Add(this.lblUnsupported);
            this.grbSettings.Controls.Add(this.pnlParams);
            this.grbSettings.Controls.Add(this.lblDisconnected);
            this.grbSettings.Location = new System.Drawing.Point(12, 176);
            this.grbSettings.Name = "grbSettings";
            this.grbSettings.Size = new System.Drawing.Size(402, 104);
            this.grbSettings.TabIndex = 18;
            this.grbSettings.TabStop = false;
            this.grbSettings.Text = "Shutdown settings";
            // 
            // lblUnsupported
            // 
            this.lblUnsupported.AutoSize = true;
            this.lblUnsupported.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnsupported.Location = new System.Drawing.Point(126, 36);
            this.lblUnsupported.Name = "lblUnsupported";
            this.lblUnsupported.Size = new System.Drawing.Size(154, 20);
            this.lblUnsupported.TabIndex = 35;
            this.lblUnsupported.Text = "Device Unsupported";
            this.lblUnsupported.Visible = false;
            // 
            // pnlParams
            // 
            this.pnlParams.Controls.Add(this.lblTimeBuffering);
            this.pnlParams.Controls.Add(this.pcbShutdownDuration);
            this.pnlParams.Controls.Add(this.lblCaptionTimeBuffering);
            this.pnlParams.Controls.Add(this.lblShutdownDuration);
            this.pnlParams.Controls.Add(this.pcbTimeBuffering);
            this.pnlParams.Controls.Add(this.lblCaptionShutdownDelay);
            this.pnlParams.Controls.Add(this.lblCaptionBatteryVoltage);
            this.pnlParams.Controls.Add(this.pcbLowVoltage);
            this.pnlParams.Controls.Add(this.lblLowVoltage);
            this.pnlParams.Location = new System.Drawing.Point(98, 19);
            this.pnlParams.Name = "pnlParams";
            this.pnlParams.Size = new System.Drawing.Size(225, 79);
            this.pnlParams.Visible = false;
            this.pnlParams.TabIndex = 34;
            // 
            // lblTimeBuffering
            // 
            this.lblTimeBuffering.BackColor = System.Drawing.SystemColors.Window;
            this.lblTimeBuffering.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTimeBuffering.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblTimeBuffering.Location = new System.Drawing.Point(110, 0);
            this.lblTimeBuffering.Name = "lblTimeBuffering";
            this.lblTimeBuffering.Size = new System.Drawing.Size(87, 21);
            this.lblTimeBuffering.TabIndex = 25;
            this.lblTimeBuffering.Text = "5m 30s";
            this.lblTimeBuffering.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTimeBuffering.Click += new System.EventHandler(this.param_Click);
            // 
            // pcbShutdownDuration
            // 
            this.pcbShutdownDuration.Location = new System.Drawing.Point(203, 60);
            this.pcbShutdownDuration.Name = "pcbShutdownDuration";
            this.pcbShutdownDuration.Size = new System.Drawing.Size(14, 14);
            this.pcbShutdownDuration.TabIndex = 32;
            this.pcbShutdownDuration.TabStop = false;
            this.pcbShutdownDuration.Click += new System.EventHandler(this.param_Click);
            // 
            // lblCaptionTimeBuffering
            // 
            this.lblCaptionTimeBuffering.AutoSize = true;
            this.lblCaptionTimeBuffering.Location = new System.Drawing.Point(-3, 4);
            this.lblCaptionTimeBuffering.Name = "lblCaptionTimeBuffering";
            this.lblCaptionTimeBuffering.Size = new System.Drawing.Size(77, 13);
            this.lblCaptionTimeBuffering.TabIndex = 18;
            this.lblCaptionTimeBuffering.Text = "Time buffering:";
            // 
            // lblShutdownDuration
            // 
            this.lblShutdownDuration.BackColor = System.Drawing.SystemColors.Window;
            this.lblShutdownDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShutdownDuration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblShutdownDuration.Location = new System.Drawing.Point(110, 56);
            this.lblShutdownDuration.Name = "lblShutdownDuration";
            this.lblShutdownDuration.Size = new System.Drawing.Size(87, 21);
            this.lblShutdownDuration.TabIndex = 31;
            this.lblShutdownDuration.Text = "60s";
            this.lblShutdownDuration.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblShutdownDuration.Click += new System.EventHandler(this.param_Click);
            // 
            // pcbTimeBuffering
            // 
            this.pcbTimeBuffering.Location = new System.Drawing.Point(203, 4);
            this.pcbTimeBuffering.Name = "pcbTimeBuffering";
            this.pcbTimeBuffering.Size = new System.Drawing.Size(14, 14);
            this.pcbTimeBuffering.TabIndex = 26;
            this.pcbTimeBuffering.TabStop = false;
            this.pcbTimeBuffering.Click += new System.EventHandler(this.param_Click);
            // 
            // lblCaptionShutdownDelay
            // 
            this.lblCaptionShutdownDelay.AutoSize = true;
            this.lblCaptionShutdownDelay.Location = new System.Drawing.Point(-3, 60);
            this.lblCaptionShutdownDelay.Name = "lblCaptionShutdownDelay";
            this.lblCaptionShutdownDelay.Size = new System.Drawing.Size(86, 13);
            this.lblCaptionShutdownDelay.TabIndex = 30;
            this.lblCaptionShutdownDelay.Text = "Shutdown delay:";
            // 
            // lblCaptionBatteryVoltage
            // 
            this.lblCaptionBatteryVoltage.AutoSize = true;
            this.lblCaptionBatteryVoltage.Location = new System.Drawing.Point(-3, 32);
            this.lblCaptionBatteryVoltage.Name = "lblCaptionBatteryVoltage";
            this.lblCaptionBatteryVoltage.Size = new System.Drawing.Size(103, 13);
            this.lblCaptionBatteryVoltage.TabIndex = 27;
            this.lblCaptionBatteryVoltage.Text = "Low battery voltage:";
            // 
            // pcbLowVoltage
            // 
            this.pcbLowVoltage.Location = new System.Drawing.Point(203, 32);
            this.pcbLowVoltage.Name = "pcbLowVoltage";
            this.pcbLowVoltage.Size = new System.Drawing.Size(14, 14);
            this.pcbLowVoltage.TabIndex = 29;
            this.pcbLowVoltage.TabStop = false;
            this.pcbLowVoltage.Click += new System.EventHandler(this.param_Click);
            // 
            // lblLowVoltage
            // 
            this.lblLowVoltage.BackColor = System.Drawing.SystemColors.Window;
            this.lblLowVoltage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLowVoltage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblLowVoltage.Location = new System.Drawing.Point(110, 28);
            this.lblLowVoltage.Name = "lblLowVoltage";
            this.lblLowVoltage.Size = new System.Drawing.Size(87, 21);
            this.lblLowVoltage.TabIndex = 28;
            this.lblLowVoltage.Text = "1,75 V/cell";
            this.lblLowVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblLowVoltage.Click += new System.EventHandler(this.param_Click);
            // 
            // lblDisconnected
            // 
            this.lblDisconnected.AutoSize = true;
            this.lblDisconnected.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDisconnected.Location = new System.Drawing.Point(124, 36);
            this.lblDisconnected.Name = "lblDisconnected";
            this.lblDisconnected.Size = new System.Drawing.Size(159, 20);
            this.lblDisconnected.TabIndex = 33;
            this.lblDisconnected.Text = "Device Disconnected";
            this.lblDisconnected.Visible = false;
            // 
            // cbbDevice
            // 
            this.cbbDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbDevice.BackColor = System.Drawing.SystemColors.Window;
            this.cbbDevice.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.cbbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbDevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbbDevice.FormattingEnabled = true;
            this.cbbDevice.Location = new System.Drawing.Point(110, 149);
            this.cbbDevice.Name = "cbbDevice";
            this.cbbDevice.Size = new System.Drawing.Size(304, 21);
            this.cbbDevice.TabIndex = 6;
            this.cbbDevice.SelectedIndexChanged += new System.EventHandler(this.cbbDevice_SelectedIndexChanged);
            // 
            // FrmShutdown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 320);
            this.Controls.Add(this.grbSettings);
            this.Controls.Add(this.cbbDevice);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInformation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblParam);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShutdown";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PC shutdown";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmParameter_FormClosing);
            this.grbSettings.ResumeLayout(false);
            this.grbSettings.PerformLayout();
            this.pnlParams.ResumeLayout(false);
            this.pnlParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbShutdownDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbTimeBuffering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLowVoltage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblParam;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblInformation;
        private FlatComboBox cbbDevice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox grbSettings;
        private System.Windows.Forms.PictureBox pcbTimeBuffering;
        private System.Windows.Forms.Label lblTimeBuffering;
        private System.Windows.Forms.Label lblCaptionTimeBuffering;
        private System.Windows.Forms.PictureBox pcbLowVoltage;
        private System.Windows.Forms.Label lblLowVoltage;
        private System.Windows.Forms.Label lblCaptionBatteryVoltage;
        private System.Windows.Forms.PictureBox pcbShutdownDuration;
        private System.Windows.Forms.Label lblShutdownDuration;
        private System.Windows.Forms.Label lblCaptionShutdownDelay;
        private System.Windows.Forms.Label lblDisconnected;
        private System.Windows.Forms.Panel pnlParams;
        private System.Windows.Forms.Label lblUnsupported;
    }
}
