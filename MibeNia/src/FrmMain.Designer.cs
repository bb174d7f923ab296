using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MibeNia
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip tss;
        private System.Windows.Forms.Panel pnlDevices;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TreeView tvDevices;
        private System.Windows.Forms.PictureBox pcbLogo;
        private System.Windows.Forms.ContextMenuStrip cmsAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiAddModBusRtu;
        private System.Windows.Forms.ToolStripMenuItem tsmiModBusTcp;
        private ToolStripMenuItem tsmiSnmp;
        private ToolStripStatusLabel tssComm;
        private ToolStripStatusLabel tssResult;
        private Button btnSettings;
        private ToolStripStatusLabel tssLastUpdate;
        private ToolStripStatusLabel tssSpring;
        private Button btnRemove;
        private Button btnDown;
        private Button btnUp;
        private ToolStripStatusLabel tssPollingDuration;
        private SplitContainer scMain;
        private ContextMenuStrip cmsDevs;
        private ToolStripMenuItem tsmiMoveUp;
        private ToolStripMenuItem tsmiMoveDown;
        private ToolStripSeparator tsmiSep1;
        private ToolStripMenuItem tsmiAdd;
        private ToolStripMenuItem tsmiRemove;
        private Timer tmrCmsShow;
        private ToolStripStatusLabel tssDataLog;
        private ToolStripStatusLabel tssShutdown;
        private ContextMenuStrip cmsTray;
        private ToolStripMenuItem tsmiRestoreWindow;
        private ToolStripSeparator tss1;
        private ToolStripMenuItem tsmiExit;
        private Button btnLog;
        private ContextMenuStrip cmsLogs;
        private ToolStripMenuItem tsmiDataLog;
        private ToolStripMenuItem tsmiEventLog;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.tss = new System.Windows.Forms.StatusStrip();
            this.tssComm = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssShutdown = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssDataLog = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssSpring = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssPollingDuration = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssLastUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssResult = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlDevices = new System.Windows.Forms.Panel();
            this.btnLog = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.pcbLogo = new System.Windows.Forms.PictureBox();
            this.tvDevices = new System.Windows.Forms.TreeView();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmsAdd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAddModBusRtu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiModBusTcp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSnmp = new System.Windows.Forms.ToolStripMenuItem();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.cmsDevs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrCmsShow = new System.Windows.Forms.Timer(this.components);
            this.cmsTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRestoreWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.tss1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsLogs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDataLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEventLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tss.SuspendLayout();
            this.pnlDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).BeginInit();
            this.cmsAdd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.SuspendLayout();
            this.cmsDevs.SuspendLayout();
            this.cmsTray.SuspendLayout();
            this.cmsLogs.SuspendLayout();
            this.SuspendLayout();
            // 
            // tss
            // 
            this.tss.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssComm,
            this.tssShutdown,
            this.tssDataLog,
            this.tssSpring,
            this.tssPollingDuration,
            this.tssLastUpdate,
            this.tssResult});
            this.tss.Location = new System.Drawing.Point(0, 540);
            this.tss.Name = "tss";
            this.tss.Size = new System.Drawing.Size(1008, 22);
            this.tss.TabIndex = 6;
            this.tss.Text = "statusStrip1";
            // 
            // tssComm
            // 
            this.tssComm.Margin = new System.Windows.Forms.Padding(0, 3, 20, 2);
            this.tssComm.Name = "tssComm";
            this.tssComm.Size = new System.Drawing.Size(0, 17);
            this.tssComm.Click += new System.EventHandler(this.tssComm_Click);
            // 
            // tssShutdown
            // 
            this.tssShutdown.Name = "tssShutdown";
            this.tssShutdown.Size = new System.Drawing.Size(0, 17);
            this.tssShutdown.Click += new System.EventHandler(this.tssShutdown_Click);
            // 
            // tssDataLog
            // 
            this.tssDataLog.Name = "tssDataLog";
            this.tssDataLog.Size = new System.Drawing.Size(0, 17);
            this.tssDataLog.Click += new System.EventHandler(this.tssDataLog_Click);
            // 
            // tssSpring
            // 
            this.tssSpring.Margin = new System.Windows.Forms.Padding(20, 3, 20, 2);
            this.tssSpring.Name = "tssSpring";
            this.tssSpring.Size = new System.Drawing.Size(933, 17);
            this.tssSpring.Spring = true;
            // 
            // tssPollingDuration
            // 
            this.tssPollingDuration.Margin = new System.Windows.Forms.Padding(0, 3, 20, 2);
            this.tssPollingDuration.Name = "tssPollingDuration";
            this.tssPollingDuration.Size = new System.Drawing.Size(0, 17);
            this.tssPollingDuration.Visible = false;
            // 
            // tssLastUpdate
            // 
            this.tssLastUpdate.Name = "tssLastUpdate";
            this.tssLastUpdate.Size = new System.Drawing.Size(0, 17);
            this.tssLastUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tssLastUpdate.Visible = false;
            // 
            // tssResult
            // 
            this.tssResult.BackColor = System.Drawing.SystemColors.Control;
            this.tssResult.Name = "tssResult";
            this.tssResult.Size = new System.Drawing.Size(23, 17);
            this.tssResult.Text = "OK";
            this.tssResult.Visible = false;
            this.tssResult.Click += new System.EventHandler(this.tssResult_Click);
            // 
            // pnlDevices
            // 
            this.pnlDevices.Controls.Add(this.btnLog);
            this.pnlDevices.Controls.Add(this.btnDown);
            this.pnlDevices.Controls.Add(this.btnUp);
            this.pnlDevices.Controls.Add(this.btnRemove);
            this.pnlDevices.Controls.Add(this.btnSettings);
            this.pnlDevices.Controls.Add(this.pcbLogo);
            this.pnlDevices.Controls.Add(this.tvDevices);
            this.pnlDevices.Controls.Add(this.btnAdd);
            this.pnlDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDevices.Location = new System.Drawing.Point(0, 0);
            this.pnlDevices.Name = "pnlDevices";
            this.pnlDevices.Padding = new System.Windows.Forms.Padding(12, 12, 3, 12);
            this.pnlDevices.Size = new System.Drawing.Size(335, 540);
            this.pnlDevices.TabIndex = 1;
            // 
            // btnLog
            // 
            this.btnLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLog.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLog.Location = new System.Drawing.Point(46, 505);
            this.btnLog.Name = "btnLog";
            this.btnLog.Size = new System.Drawing.Size(28, 23);
            this.btnLog.TabIndex = 7;
            this.btnLog.UseVisualStyleBackColor = true;
            this.btnLog.Click += new System.EventHandler(this.btnLog_Click);
            // 
            // btnDown
            // 
            this.btnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Location = new System.Drawing.Point(236, 505);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(28, 23);
            this.btnDown.TabIndex = 6;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Location = new System.Drawing.Point(270, 505);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(28, 23);
            this.btnUp.TabIndex = 5;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Location = new System.Drawing.Point(202, 505);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(28, 23);
            this.btnRemove.TabIndex = 4;
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettings.Location = new System.Drawing.Point(12, 505);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(28, 23);
            this.btnSettings.TabIndex = 3;
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // pcbLogo
            // 
            this.pcbLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pcbLogo.BackColor = global::MibeNia.Customization.COLOR_LOGO_BG;
            this.pcbLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pcbLogo.Image = global::MibeNia.Properties.Resources.logo_renmevan;
            this.pcbLogo.Location = new System.Drawing.Point(12, 12);
            this.pcbLogo.Name = "pcbLogo";
            this.pcbLogo.Padding = new System.Windows.Forms.Padding(7, 0, 7, 0);
            this.pcbLogo.Size = new System.Drawing.Size(320, 53);
            this.pcbLogo.TabIndex = 2;
            this.pcbLogo.TabStop = false;
            // 
            // tvDevices
            // 
            this.tvDevices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvDevices.FullRowSelect = true;
            this.tvDevices.ItemHeight = 40;
            this.tvDevices.Location = new System.Drawing.Point(12, 71);
            this.tvDevices.Name = "tvDevices";
            this.tvDevices.ShowLines = false;
            this.tvDevices.ShowRootLines = false;
            this.tvDevices.Size = new System.Drawing.Size(320, 428);
            this.tvDevices.TabIndex = 1;
            this.tvDevices.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvDevices_AfterSelect);
            this.tvDevices.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvDevices_NodeMouseClick);
            this.tvDevices.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvDevices_MouseDown);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(304, 505);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(28, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseDown);
            // 
            // cmsAdd
            // 
            this.cmsAdd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAddModBusRtu,
            this.tsmiModBusTcp,
            this.tsmiSnmp});
            this.cmsAdd.Name = "cmsAdd";
            this.cmsAdd.Size = new System.Drawing.Size(144, 70);
            // 
            // tsmiAddModBusRtu
            // 
            this.tsmiAddModBusRtu.Name = "tsmiAddModBusRtu";
            this.tsmiAddModBusRtu.Size = new System.Drawing.Size(143, 22);
            this.tsmiAddModBusRtu.Text = "ModBus RTU";
            this.tsmiAddModBusRtu.Click += new System.EventHandler(this.tsmiAddModBusRtu_Click);
            // 
            // tsmiModBusTcp
            // 
            this.tsmiModBusTcp.Name = "tsmiModBusTcp";
            this.tsmiModBusTcp.Size = new System.Drawing.Size(143, 22);
            this.tsmiModBusTcp.Text = "ModBus TCP";
            this.tsmiModBusTcp.Click += new System.EventHandler(this.tsmiModBusTcp_Click);
            // 
            // tsmiSnmp
            // 
            this.tsmiSnmp.Enabled = false;
            this.tsmiSnmp.Name = "tsmiSnmp";
            this.tsmiSnmp.Size = new System.Drawing.Size(143, 22);
            this.tsmiSnmp.Text = "SNMP";
            this.tsmiSnmp.Visible = false;
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.pnlDevices);
            this.scMain.Panel2.Padding = new System.Windows.Forms.Padding(3, 12, 12, 12);
            this.scMain.Size = new System.Drawing.Size(1008, 540);
            this.scMain.SplitterDistance = 335;
            this.scMain.TabIndex = 0;
            // 
            // cmsDevs
            // 
            this.cmsDevs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMoveUp,
            this.tsmiMoveDown,
            this.tsmiSep1,
            this.tsmiAdd,
            this.tsmiRemove});
            this.cmsDevs.Name = "cmsDevs";
            this.cmsDevs.Size = new System.Drawing.Size(155, 98);
            // 
            // tsmiMoveUp
            // 
            this.tsmiMoveUp.Name = "tsmiMoveUp";
            this.tsmiMoveUp.Size = new System.Drawing.Size(154, 22);
            this.tsmiMoveUp.Text = "Move up";
            this.tsmiMoveUp.Click += new System.EventHandler(this.tsmiMoveUp_Click);
            // 
            // tsmiMoveDown
            // 
            this.tsmiMoveDown.Name = "tsmiMoveDown";
            this.tsmiMoveDown.Size = new System.Drawing.Size(154, 22);
            this.tsmiMoveDown.Text = "Move down";
            this.tsmiMoveDown.Click += new System.EventHandler(this.tsmiMoveDown_Click);
            // 
            // tsmiSep1
            // 
            this.tsmiSep1.Name = "tsmiSep1";
            this.tsmiSep1.Size = new System.Drawing.Size(151, 6);
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Size = new System.Drawing.Size(154, 22);
            this.tsmiAdd.Text = "Add device";
            this.tsmiAdd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiAdd_MouseDown);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(154, 22);
            this.tsmiRemove.Text = "Remove device";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // tmrCmsShow
            // 
            this.tmrCmsShow.Interval = 50;
            this.tmrCmsShow.Tick += new System.EventHandler(this.tmrCmsShow_Tick);
            // 
            // cmsTray
            // 
            this.cmsTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRestoreWindow,
            this.tss1,
            this.tsmiExit});
            this.cmsTray.Name = "cmsDevs";
            this.cmsTray.Size = new System.Drawing.Size(159, 54);
            // 
            // tsmiRestoreWindow
            // 
            this.tsmiRestoreWindow.Name = "tsmiRestoreWindow";
            this.tsmiRestoreWindow.Size = new System.Drawing.Size(158, 22);
            this.tsmiRestoreWindow.Text = "Restore window";
            this.tsmiRestoreWindow.Click += new System.EventHandler(this.tsmiRestoreWindow_Click);
            // 
            // tss1
            // 
            this.tss1.Name = "tss1";
            this.tss1.Size = new System.Drawing.Size(155, 6);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Size = new System.Drawing.Size(158, 22);
            this.tsmiExit.Text = "Exit";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // cmsLogs
            // 
            this.cmsLogs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDataLog,
            this.tsmiEventLog});
            this.cmsLogs.Name = "cmsLogs";
            this.cmsLogs.Size = new System.Drawing.Size(124, 48);
            // 
            // tsmiDataLog
            // 
            this.tsmiDataLog.Name = "tsmiDataLog";
            this.tsmiDataLog.Size = new System.Drawing.Size(123, 22);
            this.tsmiDataLog.Text = "Data log";
            this.tsmiDataLog.Click += new System.EventHandler(this.tsmiDataLog_Click);
            // 
            // tsmiEventLog
            // 
            this.tsmiEventLog.Enabled = false;
            this.tsmiEventLog.Name = "tsmiEventLog";
            this.tsmiEventLog.Size = new System.Drawing.Size(123, 22);
            this.tsmiEventLog.Text = "Event log";
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.tss);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = Globals.ProductName;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            this.tss.ResumeLayout(false);
            this.tss.PerformLayout();
            this.pnlDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).EndInit();
            this.cmsAdd.ResumeLayout(false);
            this.scMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.cmsDevs.ResumeLayout(false);
            this.cmsTray.ResumeLayout(false);
            this.cmsLogs.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
