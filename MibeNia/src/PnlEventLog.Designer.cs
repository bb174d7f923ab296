using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MibeNia
{
    partial class PnlEventLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnHide = new System.Windows.Forms.Button();
            this.clbUid = new System.Windows.Forms.CheckedListBox();
            this.lv = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.clbEvent = new System.Windows.Forms.CheckedListBox();
            this.clbDetails = new System.Windows.Forms.CheckedListBox();
            this.pnlDateFilter = new System.Windows.Forms.Panel();
            this.pcbFilter = new System.Windows.Forms.PictureBox();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpStop = new System.Windows.Forms.DateTimePicker();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.p = new System.Windows.Forms.Panel();
            this.pnlPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlDateFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbFilter)).BeginInit();
            this.p.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.BackColor = Customization.COLOR_FONT;
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Customization.COLOR_MAIN;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(16, 0, 40, 0);
            this.lblTitle.Size = new System.Drawing.Size(473, 36);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "Event log";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseCompatibleTextRendering = true;
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHide.Location = new System.Drawing.Point(439, 4);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(30, 28);
            this.btnHide.TabIndex = 22;
            this.btnHide.Text = "≫";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
            // 
            // clbUid
            // 
            this.clbUid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbUid.CheckOnClick = true;
            this.clbUid.FormattingEnabled = true;
            this.clbUid.IntegralHeight = false;
            this.clbUid.Location = new System.Drawing.Point(90, 9);
            this.clbUid.Name = "clbUid";
            this.clbUid.Size = new System.Drawing.Size(179, 86);
            this.clbUid.TabIndex = 1;
            this.clbUid.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_ItemCheck);
            // 
            // lv
            // 
            this.lv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lv.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lv.FullRowSelect = true;
            this.lv.HideSelection = false;
            this.lv.Location = new System.Drawing.Point(0, 101);
            this.lv.MultiSelect = false;
            this.lv.Name = "lv";
            this.lv.Size = new System.Drawing.Size(471, 280);
            this.lv.TabIndex = 0;
            this.lv.UseCompatibleStateImageBehavior = false;
            this.lv.View = System.Windows.Forms.View.Details;
            this.lv.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.lv_ColumnWidthChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date/Time";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "UID";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name of the device";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Event";
            this.columnHeader4.Width = 120;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Details";
            this.columnHeader5.Width = 150;
            // 
            // clbEvent
            // 
            this.clbEvent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbEvent.CheckOnClick = true;
            this.clbEvent.FormattingEnabled = true;
            this.clbEvent.IntegralHeight = false;
            this.clbEvent.Location = new System.Drawing.Point(275, 9);
            this.clbEvent.Name = "clbEvent";
            this.clbEvent.Size = new System.Drawing.Size(42, 86);
            this.clbEvent.TabIndex = 3;
            this.clbEvent.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_ItemCheck);
            // 
            // clbDetails
            // 
            this.clbDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.clbDetails.CheckOnClick = true;
            this.clbDetails.FormattingEnabled = true;
            this.clbDetails.IntegralHeight = false;
            this.clbDetails.Location = new System.Drawing.Point(323, 9);
            this.clbDetails.Name = "clbDetails";
            this.clbDetails.Size = new System.Drawing.Size(83, 86);
            this.clbDetails.TabIndex = 4;
            this.clbDetails.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clb_ItemCheck);
            // 
            // pnlDateFilter
            // 
            this.pnlDateFilter.Controls.Add(this.pcbFilter);
            this.pnlDateFilter.Controls.Add(this.lblFrom);
            this.pnlDateFilter.Controls.Add(this.lblTo);
            this.pnlDateFilter.Controls.Add(this.dtpStop);
            this.pnlDateFilter.Controls.Add(this.dtpStart);
            this.pnlDateFilter.Location = new System.Drawing.Point(0, -1);
            this.pnlDateFilter.Name = "pnlDateFilter";
            this.pnlDateFilter.Size = new System.Drawing.Size(94, 96);
            this.pnlDateFilter.TabIndex = 7;
            // 
            // pcbFilter
            // 
            this.pcbFilter.Location = new System.Drawing.Point(10, 10);
            this.pcbFilter.Name = "pcbFilter";
            this.pcbFilter.Size = new System.Drawing.Size(16, 16);
            this.pcbFilter.TabIndex = 18;
            this.pcbFilter.TabStop = false;
            // 
            // lblFrom
            // 
            this.lblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFrom.Location = new System.Drawing.Point(0, 21);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(94, 13);
            this.lblFrom.TabIndex = 9;
            this.lblFrom.Text = "From:";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTo
            // 
            this.lblTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTo.Location = new System.Drawing.Point(0, 60);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(94, 13);
            this.lblTo.TabIndex = 8;
            this.lblTo.Text = "To:";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtpStop
            // 
            this.dtpStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStop.Checked = false;
            this.dtpStop.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStop.Location = new System.Drawing.Point(-1, 76);
            this.dtpStop.Name = "dtpStop";
            this.dtpStop.ShowCheckBox = true;
            this.dtpStop.Size = new System.Drawing.Size(95, 20);
            this.dtpStop.TabIndex = 7;
            // 
            // dtpStart
            // 
            this.dtpStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpStart.Checked = false;
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpStart.Location = new System.Drawing.Point(-1, 37);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.ShowCheckBox = true;
            this.dtpStart.Size = new System.Drawing.Size(95, 20);
            this.dtpStart.TabIndex = 6;
            this.dtpStart.ValueChanged += new System.EventHandler(this.dtpStart_ValueChanged);
            // 
            // p
            // 
            this.p.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.p.AutoScroll = true;
            this.p.BackColor = System.Drawing.Color.White;
            this.p.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.p.Controls.Add(this.pnlPlaceHolder);
            this.p.Controls.Add(this.pnlDateFilter);
            this.p.Controls.Add(this.clbDetails);
            this.p.Controls.Add(this.clbEvent);
            this.p.Controls.Add(this.lv);
            this.p.Controls.Add(this.clbUid);
            this.p.Location = new System.Drawing.Point(0, 41);
            this.p.Name = "p";
            this.p.Size = new System.Drawing.Size(473, 383);
            this.p.TabIndex = 3;
            // 
            // pnlPlaceHolder
            // 
            this.pnlPlaceHolder.Location = new System.Drawing.Point(412, 9);
            this.pnlPlaceHolder.Name = "pnlPlaceHolder";
            this.pnlPlaceHolder.Size = new System.Drawing.Size(31, 62);
            this.pnlPlaceHolder.TabIndex = 8;
            // 
            // PnlEventLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.p);
            this.Name = "PnlEventLog";
            this.Size = new System.Drawing.Size(473, 424);
            this.pnlDateFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbFilter)).EndInit();
            this.p.ResumeLayout(false);
            this.ResumeLayout(false);

        }

       private System.Windows.Forms.Control[] filters = new Control[5];
        public delegate void CallbackFilterUpdate_t();
        private CallbackFilterUpdate_t callbackFilterUpdate;

        #endregion

        private Label lblTitle;
        private Button btnHide;
        private CheckedListBox clbUid;
        private ListView lv;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private CheckedListBox clbEvent;
        private CheckedListBox clbDetails;
        private Panel pnlDateFilter;
        private Label lblFrom;
        private Label lblTo;
        private DateTimePicker dtpStop;
        private DateTimePicker dtpStart;
        private Panel p;
        private PictureBox pcbFilter;
        private Panel pnlPlaceHolder;
    }
}
