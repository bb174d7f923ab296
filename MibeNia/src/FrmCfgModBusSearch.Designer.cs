using System;
using System.Windows.Forms;

namespace MibeNia
{
	public partial class FrmCfgModBusSearch
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCfgModBusSearch));
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pbIdler = new System.Windows.Forms.PictureBox();
			this.pb = new System.Windows.Forms.ProgressBar();
			this.clbDevices = new System.Windows.Forms.CheckedListBox();
			((System.ComponentModel.ISupportInitialize)(this.pbIdler)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(105, 130);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(64, 23);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(12, 130);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(64, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// pbIdler
			// 
			this.pbIdler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom)));
			this.pbIdler.Image = global::MibeNia.Properties.Resources.idler01;
			this.pbIdler.Location = new System.Drawing.Point(82, 130);
			this.pbIdler.Name = "pbIdler";
			this.pbIdler.Size = new System.Drawing.Size(17, 23);
			this.pbIdler.TabIndex = 12;
			this.pbIdler.TabStop = false;
			this.pbIdler.Visible = false;
			// 
			// pb
			// 
			this.pb.Location = new System.Drawing.Point(12, 106);
			this.pb.Name = "pb";
			this.pb.Size = new System.Drawing.Size(157, 18);
			this.pb.TabIndex = 13;
			// 
			// clbDevices
			// 
			this.clbDevices.FormattingEnabled = true;
			this.clbDevices.IntegralHeight = false;
			this.clbDevices.Location = new System.Drawing.Point(12, 12);
			this.clbDevices.Name = "clbDevices";
			this.clbDevices.Size = new System.Drawing.Size(157, 88);
			this.clbDevices.TabIndex = 14;
			// 
			// FrmCfgModBusSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(179, 165);
			this.Controls.Add(this.clbDevices);
			this.Controls.Add(this.pb);
			this.Controls.Add(this.pbIdler);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmCfgModBusSearch";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ModBus slave search";
			this.Load += new System.EventHandler(this.FrmCfgModBusRtuSearch_Load);
			((System.ComponentModel.ISupportInitialize)(this.pbIdler)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PictureBox pbIdler;
		private System.Windows.Forms.ProgressBar pb;
		private System.Windows.Forms.CheckedListBox clbDevices;
	}
}
