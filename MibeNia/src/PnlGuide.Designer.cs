namespace MibeNia
{
    partial class PnlGuide
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべて解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pcbArrow = new System.Windows.Forms.PictureBox();
            this.lblGuide = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pcbArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // pcbArrow
            // 
            this.pcbArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pcbArrow.BackColor = System.Drawing.Color.Transparent;
            this.pcbArrow.Image = global::MibeNia.Properties.Resources.arrow_49x47_fs8;
            this.pcbArrow.Location = new System.Drawing.Point(20, 316);
            this.pcbArrow.Name = "pcbArrow";
            this.pcbArrow.Size = new System.Drawing.Size(49, 47);
            this.pcbArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcbArrow.TabIndex = 0;
            this.pcbArrow.TabStop = false;
            // 
            // lblGuide
            // 
            this.lblGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGuide.AutoSize = true;
            this.lblGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGuide.Location = new System.Drawing.Point(35, 217);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(185, 96);
            this.lblGuide.TabIndex = 1;
            this.lblGuide.Text = "There are no\r\ndevices in the list.\r\nPlease add devices\r\nwith the \"plus\" button";
            this.lblGuide.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PnlGuide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblGuide);
            this.Controls.Add(this.pcbArrow);
            this.Name = "PnlGuide";
            this.Padding = new System.Windows.Forms.Padding(20, 0, 0, 20);
            this.Size = new System.Drawing.Size(618, 383);
            ((System.ComponentModel.ISupportInitialize)(this.pcbArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pcbArrow;
        private System.Windows.Forms.Label lblGuide;
    }
}
