namespace MibeNia
{
    partial class FrmCfgModBusRtu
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
            this.lblBaudrate = new System.Windows.Forms.Label();
            this.cbbBaudrate = new FlatComboBox();
            this.lblParity = new System.Windows.Forms.Label();
            this.cbbParity = new FlatComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblBaudrate
            // 
            this.lblBaudrate.AutoSize = true;
            this.lblBaudrate.Location = new System.Drawing.Point(12, 15);
            this.lblBaudrate.Name = "lblBaudrate";
            this.lblBaudrate.Size = new System.Drawing.Size(56, 13);
            this.lblBaudrate.TabIndex = 0;
            this.lblBaudrate.Text = "Baud rate:";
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
            this.cbbBaudrate.Location = new System.Drawing.Point(80, 12);
            this.cbbBaudrate.Name = "cbbBaudrate";
            this.cbbBaudrate.Size = new System.Drawing.Size(161, 21);
            this.cbbBaudrate.TabIndex = 1;
            // 
            // lblParity
            // 
            this.lblParity.AutoSize = true;
            this.lblParity.Location = new System.Drawing.Point(12, 42);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(36, 13);
            this.lblParity.TabIndex = 2;
            this.lblParity.Text = "Parity:";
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
            this.cbbParity.Location = new System.Drawing.Point(80, 39);
            this.cbbParity.Name = "cbbParity";
            this.cbbParity.Size = new System.Drawing.Size(161, 21);
            this.cbbParity.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(107, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(64, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(177, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FrmCfgModBusRtu
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(253, 111);
            this.Controls.Add(this.lblBaudrate);
            this.Controls.Add(this.cbbBaudrate);
            this.Controls.Add(this.lblParity);
            this.Controls.Add(this.cbbParity);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCfgModBusRtu";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Communication parameters";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblBaudrate;
        private FlatComboBox cbbBaudrate;
        private System.Windows.Forms.Label lblParity;
        private FlatComboBox cbbParity;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
