namespace MibeNia
{
    partial class DashBoardCB
    {
                private System.ComponentModel.IContainer components = null; 
                private System.Windows.Forms.Panel pnlInput;
        private System.Windows.Forms.Label lblInputVoltage;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.PictureBox pcbInput;
        private System.Windows.Forms.Panel pnlDevice;
        public System.Windows.Forms.PictureBox pcbDev;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.PictureBox pcbBattery;
        private System.Windows.Forms.Panel pnlDashboard;
        private System.Windows.Forms.Panel pnlBattery;
		public System.Windows.Forms.PictureBox pcbConfigMode;
        private System.Windows.Forms.Label lblNominalVoltage;
		private System.Windows.Forms.Label lblBattT;
        private System.Windows.Forms.Label lblBattV;
        private System.Windows.Forms.Panel pnlBattery2;
        private System.Windows.Forms.Panel pnlBattery1;
        private System.Windows.Forms.Label lblBattChemistry;
        private System.Windows.Forms.Label lblInfoStage;
        private System.Windows.Forms.Label lblInfoI;
        private System.Windows.Forms.Label lblBattSoH;
        private System.Windows.Forms.Label lblBattSoc;
       
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pcbConfigMode = new System.Windows.Forms.PictureBox();
            this.lblNominalVoltage = new System.Windows.Forms.Label();
            this.pcbDev = new System.Windows.Forms.PictureBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.pcbBattery = new System.Windows.Forms.PictureBox();
            this.pcbInput = new System.Windows.Forms.PictureBox();
            this.pnlDashboard = new System.Windows.Forms.Panel();
            this.pnlBattery1 = new System.Windows.Forms.Panel();
            this.pnlBattery2 = new System.Windows.Forms.Panel();
            this.pnlBattery = new System.Windows.Forms.Panel();
            this.lblBattChemistry = new System.Windows.Forms.Label();
			this.lblBattT = new System.Windows.Forms.Label();
            this.lblBattV = new System.Windows.Forms.Label();
            this.lblInfoStage = new System.Windows.Forms.Label();
            this.lblInfoI = new System.Windows.Forms.Label();
            this.lblBattSoc = new System.Windows.Forms.Label();
            this.lblBattSoH = new System.Windows.Forms.Label();
            this.pnlInput.SuspendLayout();
            this.pnlDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbConfigMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDev)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbBattery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInput)).BeginInit();
            this.pnlDashboard.SuspendLayout();
            this.pnlBattery.SuspendLayout();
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
            this.pnlDevice.Controls.Add(this.pcbConfigMode);
            this.pnlDevice.Controls.Add(this.lblNominalVoltage);
            this.pnlDevice.Controls.Add(this.pcbDev);
            this.pnlDevice.Controls.Add(this.lblModel);
            this.pnlDevice.Location = new System.Drawing.Point(207, 0);
            this.pnlDevice.Name = "pnlDevice";
            this.pnlDevice.Size = new System.Drawing.Size(190, 230);
            this.pnlDevice.TabIndex = 5;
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
            this.pcbDev.Location = new System.Drawing.Point(47, 93);
            this.pcbDev.Name = "pcbDev";
            this.pcbDev.Size = new System.Drawing.Size(96, 96);
            this.pcbDev.TabIndex = 6;
            this.pcbDev.TabStop = false;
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
            // pcbBattery
            // 
            this.pcbBattery.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.pcbBattery.Image = global::MibeNia.Properties.Resources.anim_right_blue;
            this.pcbBattery.Location = new System.Drawing.Point(397, 110);
            this.pcbBattery.Name = "pcbBattery";
            this.pcbBattery.Size = new System.Drawing.Size(48, 10);
            this.pcbBattery.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcbBattery.TabIndex = 7;
            this.pcbBattery.TabStop = false;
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
            this.pnlDashboard.AutoScrollMinSize = new System.Drawing.Size(605, 230);
            this.pnlDashboard.Controls.Add(this.pcbBattery);
            this.pnlDashboard.Controls.Add(this.pnlInput);
            this.pnlDashboard.Controls.Add(this.pnlDevice);
            this.pnlDashboard.Controls.Add(this.pcbInput);
            this.pnlDashboard.Controls.Add(this.pnlBattery1);
            this.pnlDashboard.Controls.Add(this.pnlBattery2);
            this.pnlDashboard.Controls.Add(this.pnlBattery);
            this.pnlDashboard.Location = new System.Drawing.Point(0, 0);
            this.pnlDashboard.MinimumSize = new System.Drawing.Size(605, 230);
            this.pnlDashboard.Name = "pnlDashboard";
            this.pnlDashboard.Size = new System.Drawing.Size(605, 230);
            this.pnlDashboard.TabIndex = 8;
            // 
            // pnlBattery1
            // 
            this.pnlBattery1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBattery1.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBattery1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery1.Location = new System.Drawing.Point(473, 4);
            this.pnlBattery1.Name = "pnlBattery1";
            this.pnlBattery1.Size = new System.Drawing.Size(22, 15);
            this.pnlBattery1.TabIndex = 9;
            // 
            // pnlBattery2
            // 
            this.pnlBattery2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBattery2.BackColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBattery2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.pnlBattery2.Location = new System.Drawing.Point(555, 4);
            this.pnlBattery2.Name = "pnlBattery2";
            this.pnlBattery2.Size = new System.Drawing.Size(22, 15);
            this.pnlBattery2.TabIndex = 11;
            // 
            // pnlBattery
            // 
            this.pnlBattery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlBattery.BackColor = System.Drawing.Color.Transparent;
            this.pnlBattery.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBattery.Controls.Add(this.lblBattSoH);
            this.pnlBattery.Controls.Add(this.lblBattSoc);
            this.pnlBattery.Controls.Add(this.lblBattChemistry);
			this.pnlBattery.Controls.Add(this.lblBattT);
            this.pnlBattery.Controls.Add(this.lblBattV);
            this.pnlBattery.Controls.Add(this.lblInfoStage);
            this.pnlBattery.Controls.Add(this.lblInfoI);
            this.pnlBattery.Location = new System.Drawing.Point(445, 18);
            this.pnlBattery.Name = "pnlBattery";
            this.pnlBattery.Size = new System.Drawing.Size(160, 203);
            this.pnlBattery.TabIndex = 8;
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
            this.lblBattChemistry.Size = new System.Drawing.Size(160, 32);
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
            this.lblBattT.Location = new System.Drawing.Point(-1, 117);
            this.lblBattT.Margin = new System.Windows.Forms.Padding(0);
            this.lblBattT.Name = "lblBattT";
            this.lblBattT.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblBattT.Size = new System.Drawing.Size(160, 24);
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
            this.lblBattV.Location = new System.Drawing.Point(-1, 90);
            this.lblBattV.Margin = new System.Windows.Forms.Padding(0);
            this.lblBattV.Name = "lblBattV";
            this.lblBattV.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblBattV.Size = new System.Drawing.Size(160, 24);
            this.lblBattV.TabIndex = 13;
            this.lblBattV.Text = "13.45 V";
            this.lblBattV.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblBattV.UseCompatibleTextRendering = true; 
            // 
            // lblInfoStage
            // 
            this.lblInfoStage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoStage.AutoEllipsis = true;
            this.lblInfoStage.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoStage.Location = new System.Drawing.Point(0, 36);
            this.lblInfoStage.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoStage.Name = "lblInfoStage";
            this.lblInfoStage.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblInfoStage.Size = new System.Drawing.Size(160, 24);
            this.lblInfoStage.TabIndex = 17;
            this.lblInfoStage.Text = "Float";
            this.lblInfoStage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblInfoStage.UseCompatibleTextRendering = true; 
            // 
            // lblInfoI
            // 
            this.lblInfoI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfoI.AutoEllipsis = true;
            this.lblInfoI.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInfoI.Location = new System.Drawing.Point(-1, 63);
            this.lblInfoI.Margin = new System.Windows.Forms.Padding(0);
            this.lblInfoI.Name = "lblInfoI";
            this.lblInfoI.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblInfoI.Size = new System.Drawing.Size(160, 24);
            this.lblInfoI.TabIndex = 16;
            this.lblInfoI.Text = "1.4 A";
            this.lblInfoI.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblInfoI.UseCompatibleTextRendering = true; 
            // 
            // lblBattSoc
            // 
            this.lblBattSoc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBattSoc.AutoEllipsis = true;
            this.lblBattSoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBattSoc.Location = new System.Drawing.Point(-1, 144);
            this.lblBattSoc.Margin = new System.Windows.Forms.Padding(0);
            this.lblBattSoc.Name = "lblBattSoc";
            this.lblBattSoc.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblBattSoc.Size = new System.Drawing.Size(160, 24);
            this.lblBattSoc.TabIndex = 18;
            this.lblBattSoc.Text = "SOC";
            this.lblBattSoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblBattSoc.UseCompatibleTextRendering = true; 
            // 
            // lblBattSoH
            // 
            this.lblBattSoH.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBattSoH.AutoEllipsis = true;
            this.lblBattSoH.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBattSoH.Location = new System.Drawing.Point(-1, 171);
            this.lblBattSoH.Margin = new System.Windows.Forms.Padding(0);
            this.lblBattSoH.Name = "lblBattSoH";
            this.lblBattSoH.Padding = new System.Windows.Forms.Padding(0, 0, 16, 0);
            this.lblBattSoH.Size = new System.Drawing.Size(160, 24);
            this.lblBattSoH.TabIndex = 19;
            this.lblBattSoH.Text = "SoH";
            this.lblBattSoH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblBattSoH.UseCompatibleTextRendering = true; 
            // 
            // DashBoardCB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(605, 230);
            this.Controls.Add(this.pnlDashboard);
            this.Name = "DashBoardCB";
            this.Size = new System.Drawing.Size(605, 230);
            this.pnlInput.ResumeLayout(false);
            this.pnlDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbConfigMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbDev)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbBattery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcbInput)).EndInit();
            this.pnlDashboard.ResumeLayout(false);
            this.pnlDashboard.PerformLayout();
            this.pnlBattery.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
