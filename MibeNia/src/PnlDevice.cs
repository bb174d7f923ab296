/*
 * Shows one configured device as a WinForms panel with three parts: a name header, an info bar
 * holding the address description, the last-update time and a heartbeat dot, and a tab control.
 * The first tab of that control is a dashboard, and the other tabs are built from the parameter
 * super catalog. The device's poll callback, DataPollCompleted, flashes the heartbeat and rebuilds
 * every tab when the connection state flips. The public DataUpdated refreshes values, the alarm
 * list and the dashboard, and first rebuilds the tabs when ParamsDefinitionChanged sees that the
 * set of used parameters has changed. Parameter tabs are three-level trees (function, area,
 * parameter). Each parameter row carries a property-table index in Tag, which editing and
 * refreshing read back, and device access is bracketed by
 * NordeTiaCfg.AppDevListOpen/AppDevListClose, released before modal dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Newtonsoft.Json;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using System.Threading;

namespace MibeNia
{
    public class PnlDevice : UserControl, IDataAware
    {
        /// <summary>
        /// Bookkeeping entry used only while ParamsPopulateTreeView runs, recording which
        /// (function, area) pair already has a container so that later catalog entries reuse it. An
        /// entry whose area is PAR_AREA_NUMBER stands for the function level itself, because the
        /// populate loop never files a parameter under that area. Its tag is the function's root
        /// ColumnNode, or the ListView for the alarm function, while every other entry holds an
        /// area ColumnNode.
        /// </summary>
        private class ParamsTempMemory
        {
            public Params.par_funct_type_e funct;
            public Params.par_area_e area;
            public object tag;

            public ParamsTempMemory(Params.par_funct_type_e funct, Params.par_area_e area, object tag)
            {
                this.funct = funct;
                this.area = area;
                this.tag = tag;
            }
        }

        // Declare a new subclass with a tag
        private class ColumnNode : Node
        {
            /// <summary>
            /// These four public fields are what the tree columns display: CreateParamsTab binds
            /// its node controls by DataPropertyName to tbParam, tbHrNum, tbValue and tbIcon, so
            /// renaming a field here means changing the matching DataPropertyName string there too.
            /// </summary>
            public System.Drawing.Bitmap tbIcon;
            public string tbParam = "";
            public string tbHrNum = "";
            public string tbValue = "";

            /// <summary>
            /// The base Node Tag stays null unless set afterwards, and the rest of the panel uses a
            /// null Tag to tell function and area rows apart from parameter rows.
            /// </summary>
            public ColumnNode(string nodeControl1, string nodeControl2, string nodeControl3, System.Drawing.Bitmap nodeControl4 = null)
            {
                tbParam = nodeControl1;
                tbHrNum = nodeControl2;
                tbValue = nodeControl3;
                tbIcon = nodeControl4;
            }
        }

        /// <summary>
        /// Small greyed icons built once in the constructor; tv_NodeMouseClick recognises them by
        /// Equals against the value the icon column returns, so rows must be given these exact
        /// instances rather than fresh bitmaps.
        /// </summary>
        private System.Drawing.Bitmap resetIcon;
        private System.Drawing.Bitmap configIcon;
        private DashBoard dashboard;
        /// <summary>
        /// Connection state recorded when the dashboard was last built; DataPollCompleted compares
        /// the live state against it to decide when to rebuild everything.
        /// </summary>
        private bool lastConnected;
        /// <summary>
        /// One flag per alarm catalog entry, mirroring what the alarm ListView currently lists;
        /// DataUpdated redraws the list only when newly computed flags differ from these.
        /// </summary>
        private bool[] lastAlarms;
        /// <summary>
        /// Per property-table index, whether that parameter reported Used at the last tree build;
        /// ParamsDefinitionChanged compares live Used results against it. It is allocated on the
        /// first build with a connected device and then kept.
        /// </summary>
        private bool[] lastUsed;
        /// <summary>
        /// Function-level row of the history tab, set only when it received the reset icon; the
        /// click handler offers the clear-all dialog for this row and no other.
        /// </summary>
        private ColumnNode historyNode;
        private NordeTiaCfg.Device dev;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnActions;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TabControl tc;
        private System.Windows.Forms.TabPage tpDashboard;
        private System.Windows.Forms.PictureBox pcbHeartBeat;
        private System.Windows.Forms.Timer tmrHeartbeat;
        private System.Windows.Forms.Panel pnlInfo;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblLastUpdate;
        private System.Windows.Forms.ContextMenuStrip cmsActions;
        private System.Windows.Forms.ToolStripMenuItem tsmiRename;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeAddress;
        private System.Windows.Forms.ToolStripSeparator tsmiSep1;
        private System.Windows.Forms.ToolStripMenuItem tsmiExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiImport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.SaveFileDialog sfdSettings;
        private System.Windows.Forms.OpenFileDialog ofdSettings;
        private System.Windows.Forms.ToolStripMenuItem tsmiChangeComm;
        private System.Windows.Forms.ToolStripMenuItem tsmiInternalLogs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        public NordeTiaCfg.Device Device { get { return dev; } }
        /// <summary>
        /// Registers the poll callback, then builds the UI under suspended layout: tab images, the
        /// configuration subscription, the actions icon and the dashboard. ConfigurationChanged is
        /// called directly once so the labels are filled without waiting for a notification, and
        /// the parameter tabs are built last, after layout has resumed.
        /// </summary>
        public PnlDevice(NordeTiaCfg.Device device)
        {
            InitializeComponent();
            dev = device;
            dev.RegisterDataPolled(DataPollCompleted, this);

            // Sized from the alarm catalog rather than from the device, so it stays valid across
            // reconnects and property-table changes.
            lastAlarms = new bool[Params.AlarmsCatalogTable.Length];

            resetIcon = Icons.MakeDisabled(Icons.ResizeImage(MibeNia.Properties.Resources.icon_reset_64x64_fs8, 8, 8));
            configIcon = Icons.MakeDisabled(Icons.ResizeImage(MibeNia.Properties.Resources.icon_settings_64x64_fs8, 8, 8));

            // Layout is suspended for the bulk setup and resumed further down without forcing an
            // immediate layout pass.
            tc.SuspendLayout();
            this.SuspendLayout();

            tc.CreateControl();

            tc.ImageList = Icons.ilStandard24x24;

            // The subscription is made with this panel as owner; AdditionalDispose removes it
            // again when the panel is disposed.
            Globals.cfg.NotifyMeOnChange(ConfigurationChanged, this);
            ConfigurationChanged(Globals.cfg);

            btnActions.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_menu_64x64_fs8, 16, 16);

            InitializeDashboard();

            tc.ResumeLayout(false);
            this.ResumeLayout(false);
            ParamsPopulateTreeView();
        }

        /// <summary>
        /// Removes the configuration subscription; Dispose calls it after base disposal whatever
        /// the value of disposing.
        /// </summary>
        protected void AdditionalDispose(bool disposing)
        {
            Globals.cfg.StopNotifyingMeOnChange(this.ConfigurationChanged, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            AdditionalDispose(disposing);
        }

        /// <summary>
        /// Handler for global configuration changes, also called once from the constructor: it
        /// refreshes the address description, the name and the last-update text from the device
        /// object. A Ticks value of zero, the default DateTime, is read as no poll having set
        /// lastUpdate yet.
        /// </summary>
        private void ConfigurationChanged(NordeTiaCfg cfg)
        {
            this.UpdateInfo(dev.GetAddressDescription());

            lblName.Text = dev.name;

            if (dev.lastUpdate.Ticks == 0)
            {
                lblLastUpdate.Text = "No data received yet";
            }
            else
            {
                lblLastUpdate.Text = "Last update: " + dev.lastUpdate.ToLongTimeString();
            }
        }

        /// <summary>
        /// Replaces the dashboard control: the old one is detached and disposed before
        /// DashBoard.Allocate creates one for the device's current state, and a null result leaves
        /// the tab empty. It also records the connection state, so each rebuild here resets the
        /// change detection in DataPollCompleted.
        /// </summary>
        private void InitializeDashboard()
        {
            tc.SuspendLayout();
            this.SuspendLayout();
            if (dashboard != null)
            {
                tpDashboard.Controls.Remove(dashboard);
                dashboard.Dispose();
            }
            dashboard = DashBoard.Allocate(dev);
            if (dashboard != null)
            {
                dashboard.Dock = System.Windows.Forms.DockStyle.Fill;
                dashboard.Name = "dashboard";
                tpDashboard.Controls.Add(dashboard);
            }
            lastConnected = dev.device.connected;
            tc.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Poll callback registered in the constructor. It colours the heartbeat dot green or red
        /// and arms the timer with a countdown of 3; with the 50 ms interval the dot hides on the
        /// fourth tick, about 200 ms later, unless another poll re-arms it first. When the
        /// connection state differs from the recorded one, the dashboard and all parameter tabs are
        /// rebuilt inside an AppDevListOpen/Close pair.
        /// </summary>
        private void DataPollCompleted(NordeTiaCfg.Device pDev, bool success)
        {
            if (success)
            {
                pcbHeartBeat.BackColor = System.Drawing.Color.Green;
            }
            else
            {
                pcbHeartBeat.BackColor = System.Drawing.Color.Red;
            }
            pcbHeartBeat.Visible = true;
            tmrHeartbeat.Tag = 3;
            tmrHeartbeat.Enabled = true;
            if (pDev.device.connected != lastConnected)
            { 
                NordeTiaCfg.AppDevListOpen();
                InitializeDashboard();
                ParamsPopulateTreeView();
                NordeTiaCfg.AppDevListClose();
            }
        }

        /// <summary>
        /// Returns true when any catalog entry that maps into the property table now answers Used
        /// differently from its flag in lastUsed. It returns false when no build has recorded flags
        /// yet, when the device is disconnected, or when there is no property table, so DataUpdated
        /// never rebuilds in those cases.
        /// </summary>
        public bool ParamsDefinitionChanged()
        {
            if (lastUsed != null && dev.device.connected && dev.device.propTable != null)
            {
                for (int i = 0; i < Params.ParametersSuperCatalogTable.Length; i++)
                {
                    // Catalog index i maps to property-table index pti; entries mapping past the
                    // end of the table are skipped, matching the skip in ParamsPopulateTreeView.
                    int pti = Params.ParamCatalog2ParamTable(i, dev.device);
                    if (pti < dev.device.propTable.Items.Length && lastUsed[pti] != dev.device.propTable.Items[pti].Used(dev.device, (byte)i))
                    { return true; }
                }
            }
            return false;
        }

        /// <summary>
        /// Enter edits the selected row: TreeViewAdv's SelectedNode.Tag is the model Node, and only
        /// parameter rows carry a non-null Tag (the index stored by ParamsPopulateTreeView), so
        /// Enter on function and area rows does nothing.
        /// </summary>
        private void tvKeyDown_Handler(object sender, KeyEventArgs e)
        {
            var tv = (TreeViewAdv)sender;
            if (e.KeyCode == Keys.Enter && tv.SelectedNode != null && tv.SelectedNode.Tag != null && ((Node)tv.SelectedNode.Tag).Tag != null)
            {
                EditNode((int)((Node)tv.SelectedNode.Tag).Tag);
            }
        }
        /// <summary>
        /// Rebuilds every tab except the dashboard from the super catalog, walked in catalog order.
        /// An entry is kept when it has a real function type other than PAR_FUNCT_PWD_NOFUNCT, a
        /// real area, a mapping inside the property table and a true Used result. Each kept entry
        /// is filed under a function tab and an area row that are created on first need. The alarm
        /// function gets a ListView tab instead, which DataUpdated fills later, and Modbus RTU
        /// devices with local logs also get a logs tab.
        /// </summary>
        public void ParamsPopulateTreeView()
        {
            // Freezes painting of the existing trees, which are disposed together with their tabs
            // a few lines below.
            foreach (Control ctrl in tc.Controls)
            {
                foreach (Control c in ctrl.Controls)
                {
                    if (c is TreeViewAdv) ((TreeViewAdv)c).BeginUpdate();
                }
            }


            // Tabs are collected into a list first, because removing them from tc.Controls while
            // enumerating it would change the collection being walked.
            var ctrlsToDelete = new List<Control>();
            foreach (Control ctrl in tc.Controls)
            {
                if (ctrl != tpDashboard) ctrlsToDelete.Add(ctrl);
            }
            foreach (Control ctrl in ctrlsToDelete)
            {
                tc.Controls.Remove(ctrl);
                ctrl.Dispose();
            }
            {
                int i;
                // Clearing the alarm flags makes the next DataUpdated treat every active alarm as
                // a change, which is what fills the new, empty alarm ListView.
                for (i = 0; i < lastAlarms.Length; i++) { lastAlarms[i] = false; }
                if (dev.device.connected && dev.device.propTable != null)
                {
                    var par_tabs = new List<ParamsTempMemory>();
                    for (i = 0; i < Params.ParametersSuperCatalogTable.Length; i++)
                    {
                        var par = Params.ParametersSuperCatalogTable[i];
                        ParamsTempMemory temp;
                        int p = Params.ParamCatalog2ParamTable(i, dev.device);
                        // Catalog entries that map past this device's table are skipped entirely,
                        // so they never get a lastUsed flag.
                        if (p >= dev.device.propTable.Items.Length) continue;
                        if (lastUsed == null) lastUsed = new bool[dev.device.propTable.Items.Length];
                        // Used is recorded for every mapped entry, including ones filtered out
                        // below, so that ParamsDefinitionChanged can notice a parameter becoming
                        // used later.
                        lastUsed[p] = dev.device.propTable.Items[p].Used.Invoke(dev.device, (byte)i);
                        if (par.FunctType != Params.par_funct_type_e.PAR_FUNCT_PWD_NOFUNCT &&
                            par.FunctType != 0 &&
                            par.Area != Params.par_area_e.PAR_AREA_NUMBER &&
                            par.Area != 0 &&
                            lastUsed[p])
                        {                            
                            // Looks up the area container for this function and area. On a miss,
                            // the function container (stored with area PAR_AREA_NUMBER) is looked
                            // up and created if absent, and then the area row is created under it.
                            temp = par_tabs.Find(delegate (ParamsTempMemory e) { return e.funct == par.FunctType && e.area == par.Area; });
                            if (temp == null)
                            {
                                var parentTag = par_tabs.Find(delegate (ParamsTempMemory e) { return e.funct == par.FunctType && e.area == Params.par_area_e.PAR_AREA_NUMBER; });
                                if (parentTag == null)
                                {
                                    string tabtext = Params.lang[(int)Params.ParametersFunctionLabels[(int)par.FunctType]];
                                    TreeViewAdv tvTemp = new TreeViewAdv();
                                    if (par.FunctType != Params.par_funct_type_e.PAR_FUNCT_PWD_ALARM)
                                    {
                                        // A non-alarm function gets a new tab with a tree and one
                                        // root row labelled with the function name; all area rows
                                        // hang under this root, which gives the
                                        // function/area/parameter depth that DataUpdated walks.
                                        TreeModel tmTemp = CreateParamsTab(par.FunctType, ref tvTemp, tabtext, NeedsIcon(par));
                                        tvTemp.BeginUpdate();
                                        tvTemp.KeyDown += this.tvKeyDown_Handler;
                                        var newchild = new ColumnNode(Params.lang[(int)Params.ParametersFunctionLabels[(int)par.FunctType]], "", "");
                                        tmTemp.Nodes.Add(newchild);
                                        // The history root gets the reset icon only when property
                                        // item 65 reports Used for catalog index 65, and only then
                                        // is it remembered as historyNode.
                                        if (par.FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_HISTORY && dev.device.propTable.Items[65].Used(dev.device, 65))
                                        {
                                            newchild.tbIcon = resetIcon;
                                            historyNode = newchild;
                                        }
                                        parentTag = new ParamsTempMemory(par.FunctType, Params.par_area_e.PAR_AREA_NUMBER, newchild);
                                        par_tabs.Add(parentTag);
                                    }
                                    else
                                    {
                                        // For the alarm function the ListView itself is the
                                        // container, and no area rows are created.
                                        ListView ltTemp = CreateAlarmsTab(par.FunctType, tabtext);
                                        parentTag = new ParamsTempMemory(par.FunctType, Params.par_area_e.PAR_AREA_NUMBER, ltTemp);
                                        par_tabs.Add(parentTag);
                                    }
                                }
                                if (par.FunctType != Params.par_funct_type_e.PAR_FUNCT_PWD_ALARM)
                                {
                                    // The area label is parsed back by ParametersAreaFromString to
                                    // keep areas sorted: the new area row goes before the first
                                    // sibling whose area is greater, otherwise at the end. For
                                    // example, with siblings for areas 2 and 5, a new area 3 is
                                    // inserted at position 1.
                                    var tabtext = Params.lang[(int)Params.ParametersAreaLabels[(int)par.Area]];
                                    var wasPlaced = false;
                                    ColumnNode nodeAreaTemp = new ColumnNode(tabtext, "", "");
                                    for (int ku = 0; ku < ((Node)parentTag.tag).Nodes.Count; ku++)
                                    {
                                        if (Params.ParametersAreaFromString(((ColumnNode)((Node)parentTag.tag).Nodes[ku]).tbParam) > par.Area)
                                        {
                                            ((Node)parentTag.tag).Nodes.Insert(ku, nodeAreaTemp);
                                            wasPlaced = true;
                                            break;
                                        }
                                    }
                                    if (!wasPlaced)
                                    {
                                        ((Node)parentTag.tag).Nodes.Add(nodeAreaTemp);
                                    }
                                    temp = new ParamsTempMemory(par.FunctType, par.Area, nodeAreaTemp);
                                    par_tabs.Add(temp);
                                }
                            }
                            if (par.FunctType != Params.par_funct_type_e.PAR_FUNCT_PWD_ALARM)
                            {
                                var wasPlaced = false;
                                var nodeAreaTemp = ((ColumnNode)temp.tag);

                                // Shown in the 4xxxx holding-register convention, so HRNumber 0
                                // displays as 40001 and HRNumber 10 as 40011; an HRNumber of 255
                                // leaves the column blank.
                                string tempHrNum = "";
                                if (dev.device.propTable.Items[p].HRNumber != 255)
                                {
                                    tempHrNum = ((int)(40001 + dev.device.propTable.Items[p].HRNumber)).ToString();
                                }
                                // The label comes from the language table at 268 + i*3, so i = 2
                                // reads entry 274. Tag keeps the property-table index p, which
                                // EditNode, DataUpdated and the click handlers read back.
                                var nodeChild = new ColumnNode(Params.lang[268 + i * 3], tempHrNum, "");
                                nodeChild.Tag = p;
                                // Keeps rows inside an area sorted by OrderInList: the new row
                                // goes before the first sibling with a strictly larger value, so
                                // rows with equal values stay in catalog order.
                                for (int ku = 0; ku < nodeAreaTemp.Nodes.Count; ku++)
                                {
                                    if (dev.device.propTable.Items[(int)nodeAreaTemp.Nodes[ku].Tag].OrderInList > dev.device.propTable.Items[p].OrderInList)
                                    {
                                        nodeAreaTemp.Nodes.Insert(ku, nodeChild);
                                        wasPlaced = true;
                                        break;
                                    }
                                }
                                if (!wasPlaced)
                                {
                                    nodeAreaTemp.Nodes.Add(nodeChild);
                                }

                            }
                        }
                    }

                    // The logs tab is appended after the parameter tabs; tsmiInternalLogs_Click
                    // finds it through its Name "tpLocalLogs".
                    if (dev.device.HasLocalLogs && dev.protocol == NordeTiaCfg.Protocol.ModBusRTU)
                    {
                        TabPage tp = new TabPage();
                        tp.Text = "Logs stored on the device";
                        tp.UseVisualStyleBackColor = true;
                        tp.Name = "tpLocalLogs";
                        tp.TabIndex = tc.Controls.Count;
                        tp.Padding = new Padding(3);

                        LocalLogs ll = new LocalLogs(this.dev);
                        ll.Location = new System.Drawing.Point(0, 0);
                        ll.Dock = System.Windows.Forms.DockStyle.Fill;
                        ll.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        ll.Size = tp.ClientSize;
                        tp.Controls.Add(ll);
                        tc.Controls.Add(tp);
                    }
                }
                // Balances the BeginUpdate calls made on the new trees, and expands them so every
                // parameter row is visible.
                foreach (Control ctrl in tc.Controls)
                {
                    foreach (Control c in ctrl.Controls)
                    {
                        if (c is TreeViewAdv) { ((TreeViewAdv)c).EndUpdate(); ((TreeViewAdv)c).ExpandAll(); }
                    }
                }
            }
        }

        /// <summary>
        /// Function types whose tabs get the extra icon column; DataUpdated assigns icons for these
        /// same four types.
        /// </summary>
        private bool NeedsIcon(paramscatalog_entry_t par)
        {
            return par.FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_HISTORY ||
                par.FunctType == Params.par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION ||
                par.FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION ||
                par.FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION;
        }

        /// <summary>
        /// Adds a tab holding a List-view ListView and returns the list; the text defaults to the
        /// function's language label. Tabs are kept in function order: scanning from index 1 so the
        /// dashboard stays first, the tab goes before the first tab whose text parses to a later
        /// function, otherwise at the end. With tabs Dashboard, F2 and F6, a new F4 lands at index
        /// 2.
        /// </summary>
        public ListView CreateAlarmsTab(Params.par_funct_type_e functType, string text = null)
        {
            var tp = new TabPage();
            var lv = new ListView();
            if (text == null) text = Params.lang[(int)Params.ParametersFunctionLabels[(int)functType]];
            tp.SuspendLayout();
            tc.SuspendLayout();
            lv.UseCompatibleStateImageBehavior = false;
            lv.View = System.Windows.Forms.View.List;
            lv.BackColor = System.Drawing.SystemColors.Window;
            lv.BorderStyle = BorderStyle.FixedSingle;
            lv.Dock = System.Windows.Forms.DockStyle.Fill;
            lv.Location = new System.Drawing.Point(3, 3);
            lv.Name = "lv_" + tc.TabPages.Count;
            lv.Size = new System.Drawing.Size(686, 474);
            lv.TabIndex = 3;
            lv.Text = "tva";
            lv.LargeImageList = Icons.ilStandard32x32;
            lv.SmallImageList = Icons.ilStandard32x32;
            lv.StateImageList = Icons.ilStandard32x32;
            tp.Controls.Add(lv);
            // 
            // tpParamTabX
            // 
            tp.Location = new System.Drawing.Point(4, 22);
            tp.Name = "tpParamArea" + tc.Controls.Count;
            tp.Padding = new System.Windows.Forms.Padding(3);
            tp.Size = new System.Drawing.Size(692, 480);
            tp.TabIndex = tc.Controls.Count;
            tp.Text = text;
            tp.UseVisualStyleBackColor = true;
            bool wasPlaced = false;
            for (int ml = 1; ml < tc.TabPages.Count; ml++)
            {
                var ff = Params.ParametersFunctionFromString(tc.TabPages[ml].Text);
                if (ff > functType)
                {
                    tc.TabPages.Insert(ml, tp);
                    wasPlaced = true;
                    break;
                }
            }
            if (!wasPlaced) tc.TabPages.Add(tp);
            tc.ResumeLayout(false);
            tp.ResumeLayout(false);
            return lv;
        }

        /// <summary>
        /// Adds a tab with the given tree set up with Parameter, Modbus HR and Value columns bound
        /// to ColumnNode fields, plus an icon column when needsIcon is set, and returns the empty
        /// TreeModel attached to it. The caller's tree object is configured in place, and click and
        /// double-click handlers are wired here. The tab is placed in function order the same way
        /// as in CreateAlarmsTab.
        /// </summary>
        public TreeModel CreateParamsTab(Params.par_funct_type_e functType, ref TreeViewAdv tva, string text = null, bool needsIcon = false)
        {
            TreeModel tm = new TreeModel();
            var tp = new TabPage();
            var c_Name = new TreeColumn();
            var c_Address = new TreeColumn();
            var c_Value = new TreeColumn();
            TreeColumn c_ModBusIcon;
            var c_Name_ncTextBox = new NodeTextBox();
            var c_Address_ncTextBox = new NodeTextBox();
            var c_Value_ncTextBox = new NodeTextBox();
            if (text == null) text = Params.lang[(int)Params.ParametersFunctionLabels[(int)functType]];
            tp.SuspendLayout();
            tc.SuspendLayout();
            tva.BackColor = System.Drawing.SystemColors.Window;
            tva.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // 
            // Columns
            // 
            tva.Columns.Add(c_Name);
            tva.Columns.Add(c_Address);
            tva.Columns.Add(c_Value);
            tva.DefaultToolTipProvider = null;
            tva.Dock = DockStyle.Fill;
            tva.DragDropMarkColor = System.Drawing.Color.Black;
            tva.LineColor = System.Drawing.SystemColors.ControlDark;
            tva.Location = new System.Drawing.Point(3, 3);
            tva.Name = "tva_" + tc.TabPages.Count;
            tva.NodeControls.Add(c_Name_ncTextBox);
            tva.NodeControls.Add(c_Address_ncTextBox);
            tva.NodeControls.Add(c_Value_ncTextBox);
            // The icon column reads tbIcon, and clicks on this control reach tv_NodeMouseClick.
            if (needsIcon)
            {
                c_ModBusIcon = new TreeColumn();
                var icon = new NodeIcon();
                c_ModBusIcon.Header = "";
                c_ModBusIcon.SortOrder = System.Windows.Forms.SortOrder.None;
                c_ModBusIcon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
                c_ModBusIcon.TooltipText = null;
                c_ModBusIcon.Width = 30;

                icon.DataPropertyName = "tbIcon";
                icon.IncrementalSearchEnabled = true;
                icon.LeftMargin = 12;
                icon.ParentColumn = c_ModBusIcon;
                tva.Columns.Add(c_ModBusIcon);
                tva.NodeControls.Add(icon);
            }
            tva.SelectedNode = null;
            tva.Size = new System.Drawing.Size(686, 474);
            tva.TabIndex = 3;
            tva.Text = "tva";
            tva.UseColumns = true;

            tva.NodeMouseDoubleClick += tv_NodeMouseDoubleClick;
            tva.NodeMouseClick += tv_NodeMouseClick;
            // 
            // c_Name
            // 
            c_Name.Header = "Parameter";
            c_Name.SortOrder = System.Windows.Forms.SortOrder.None;
            c_Name.TooltipText = null;
            c_Name.Width = 270;
            // 
            // c_Address
            // 
            c_Address.Header = "Modbus HR";
            c_Address.SortOrder = System.Windows.Forms.SortOrder.None;
            c_Address.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            c_Address.TooltipText = null;
            c_Address.Width = 75;
            // 
            // c_Value
            // 
            c_Value.Header = "Value";
            c_Value.SortOrder = System.Windows.Forms.SortOrder.None;
            c_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            c_Value.TooltipText = null;
            c_Value.Width = 90;
            // 
            // c_Name_ncTextBox
            // 
            c_Name_ncTextBox.DataPropertyName = "tbParam";
            c_Name_ncTextBox.IncrementalSearchEnabled = true;
            c_Name_ncTextBox.LeftMargin = 3;
            c_Name_ncTextBox.ParentColumn = c_Name;
            c_Name_ncTextBox.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // c_Address_ncTextBox
            // 
            c_Address_ncTextBox.DataPropertyName = "tbHrNum";
            c_Address_ncTextBox.IncrementalSearchEnabled = true;
            c_Address_ncTextBox.LeftMargin = 3;
            c_Address_ncTextBox.ParentColumn = c_Address;
            c_Address_ncTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            c_Address_ncTextBox.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // c_Value_ncTextBox
            // 
            c_Value_ncTextBox.DataPropertyName = "tbValue";
            c_Value_ncTextBox.IncrementalSearchEnabled = true;
            c_Value_ncTextBox.LeftMargin = 3;
            c_Value_ncTextBox.ParentColumn = c_Value;
            c_Value_ncTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            c_Value_ncTextBox.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            // 
            // tpParamTabX
            // 
            tp.Controls.Add(tva);
            tp.Location = new System.Drawing.Point(4, 22);
            tp.Name = "tpParamArea" + tc.Controls.Count;
            tp.Padding = new System.Windows.Forms.Padding(3);
            tp.Size = new System.Drawing.Size(692, 480);
            tp.TabIndex = tc.Controls.Count;
            tp.Text = text;
            tp.UseVisualStyleBackColor = true;
            tva.Model = tm;
            tp.Controls.Add(tva);
            bool wasPlaced = false;
            for (int ml = 1; ml < tc.TabPages.Count; ml++)
            {
                var ff = Params.ParametersFunctionFromString(tc.TabPages[ml].Text);
                if (ff > functType)
                {
                    tc.TabPages.Insert(ml, tp);
                    wasPlaced = true;
                    break;
                }
            }
            if (!wasPlaced) tc.TabPages.Add(tp);
            tc.ResumeLayout(false);
            tp.ResumeLayout(false);

            return tm;
        }

        /// <summary>
        /// Refreshes the panel in a fixed order: the last-update label first, then a rebuild of the
        /// tabs if the set of used parameters changed. After that come the values in every tree,
        /// then the alarm list, and finally the dashboard. Trees are walked exactly three levels
        /// deep, matching the function/area/parameter layout built by ParamsPopulateTreeView.
        /// </summary>
        public void DataUpdated()
        {
            if (dev.lastUpdate.Ticks == 0)
            {
                lblLastUpdate.Text = "No data received yet";
            }
            else
            {
                lblLastUpdate.Text = "Last update: " + dev.lastUpdate.ToLongTimeString();
            }
            if (ParamsDefinitionChanged())
            {
                var oldIndex = tc.SelectedIndex;
                ParamsPopulateTreeView();
                // A rebuild can reduce the number of tabs, so the old selection is restored only
                // when that index still exists; otherwise the tab control keeps its own choice.
                if (tc.TabPages.Count > oldIndex)
                    tc.SelectedIndex = oldIndex;                
            }
            foreach (Control ctrl in tc.Controls)
            {
                foreach (Control c in ctrl.Controls)
                {
                    if (c is TreeViewAdv)
                    {
                        var model = (TreeModel)((TreeViewAdv)c).Model;
                        if (model != null)
                        {
                            ((TreeViewAdv)c).BeginUpdate();
                            foreach (Node nodeFunct in model.Nodes)
                            {
                                foreach (Node nodeArea in nodeFunct.Nodes)
                                {
                                    foreach (Node nodeParam in nodeArea.Nodes)
                                    {
                                        if (nodeParam.Tag != null && nodeParam is ColumnNode)
                                        {
                                            var p = (ColumnNode)nodeParam;
                                            var i = (int)p.Tag;
                                            // A row's value is refreshed only when its index is in
                                            // range, the parameter is still Used and it has a
                                            // management entry; other rows keep their last text
                                            // until the next rebuild.
                                            if (dev.device.propTable != null && i < dev.device.propTable.Items.Length && dev.device.propTable.Items[i].Used(dev.device, (byte)i) && dev.device.propTable.Items[i].ptrParamManagement != null)
                                            {
                                                // The computation hook, when set, runs before the
                                                // value is read so that derived values are up to
                                                // date.
                                                if (dev.device.propTable.Items[i].ptrParamManagement.ptrParameterComputationRun != null)
                                                    dev.device.propTable.Items[i].ptrParamManagement.ptrParameterComputationRun(dev.device);
                                                // Entries with a setter but no getter show language
                                                // entry 54 instead of a value. The rest are
                                                // formatted by ParamToText with 16 ORed with the
                                                // tabulated decimal-digit count, so 2 digits gives
                                                // 18.
                                                if (dev.device.propTable.Items[i].ptrParamManagement.SetParameterValueFunction != null
                                                    && dev.device.propTable.Items[i].ptrParamManagement.ptrGetParameterValue == null)
                                                    p.tbValue = Params.lang[54];
                                                else
                                                    p.tbValue = UiGraphics.ParamToText(dev.device, Params.ParamTable2ParamCatalog(i, dev.device), (byte)(16 | UiGraphics.TabulatedNumDecDigits((Params.par_supercatalog_indexes_e)i)));
                                                // The icon follows the row's function type: reset
                                                // for history rows, and config for configuration and
                                                // customization rows.
                                                if (Params.ParametersSuperCatalogTable[i].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_HISTORY)
                                                {
                                                    p.tbIcon = resetIcon;
                                                }
                                                else if (Params.ParametersSuperCatalogTable[i].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION || Params.ParametersSuperCatalogTable[i].FunctType == Params.par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION || Params.ParametersSuperCatalogTable[i].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION)
                                                {
                                                    p.tbIcon = configIcon;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            ((TreeViewAdv)c).EndUpdate();
                        }
                    }
                    else if (c is ListView)
                    {
                        var lv = (ListView)c;
                        // An alarm counts as active when it is not masked in the global
                        // configuration, its register entry maps into the table and is Used, and
                        // that register ANDed with the alarm's mask is non-zero. A register value
                        // of 0x0006 is active under mask 0x0004 and inactive under mask 0x0001.
                        bool[] alarms_temp = new bool[Params.AlarmsCatalogTable.Length];
                        var listHasBeenChanged = false;
                        for (int ijl = 0; ijl < Params.AlarmsCatalogTable.Length; ijl++)
                        {
                            alarms_temp[ijl] = false;
                            if (!Globals.cfg.configuration.alarms.IsMasked((Params.pwd_alarm_e)ijl) && dev.device.propTable != null)
                            {
                                int HRIndex;
                                // HRIndex is a property-table index, and the alarm bits are read
                                // from the holding register that this entry names.
                                HRIndex = Params.ParamCatalog2ParamTable(Params.AlarmsCatalogTable[ijl].scat, dev.device);
                                if (HRIndex < dev.device.propTable.Items.Length && dev.device.propTable.Items[HRIndex].Used(dev.device, (byte)Params.AlarmsCatalogTable[ijl].scat) &&
                                    (dev.device.holdingRegisters[dev.device.propTable.Items[HRIndex].HRNumber] & Params.AlarmsCatalogTable[ijl].mask) != 0)
                                {
                                    alarms_temp[ijl] = true;
                                }
                            }
                            if (alarms_temp[ijl] != lastAlarms[ijl]) listHasBeenChanged = true;
                        }
                        // The list is cleared and refilled, and lastAlarms updated, only when some
                        // flag changed; the tab shows image 1 while any alarm is active and no
                        // image otherwise.
                        if (listHasBeenChanged)
                        {
                            var atLeastOne = false;
                            lv.Items.Clear();
                            for (int ijl = 0; ijl < Params.AlarmsCatalogTable.Length; ijl++)
                            {
                                lastAlarms[ijl] = alarms_temp[ijl];
                                if (alarms_temp[ijl])
                                {
                                    atLeastOne = true;
                                    // Alarm labels start at PUBLISHEDDATA_LANG_FIRST_ALARM and
                                    // follow alarm catalog order.
                                    lv.Items.Add(new ListViewItem(Params.lang[Params.PUBLISHEDDATA_LANG_FIRST_ALARM + ijl])).ImageIndex = 1;
                                }
                            }
                            if (atLeastOne)
                                ((TabPage)lv.Parent).ImageIndex = 1;
                            else
                                ((TabPage)lv.Parent).ImageIndex = -1;
                        }
                    }
                }
            }
            if (dashboard != null)
            {
                dashboard.DataUpdated();
            }
        }
        /// <summary>
        /// Handles clicks on the icon column, identified by comparing the clicked value with the
        /// resetIcon and configIcon instances. A parameter row's icon behaves like a double-click
        /// and opens the editor. The reset icon on the history root asks for confirmation through
        /// FrmParameter, then writes 0 to every used history parameter among the first 204 catalog
        /// entries and refreshes.
        /// </summary>
        private void tv_NodeMouseClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (e.Control is NodeIcon)
            {
                var nicon = (NodeIcon)e.Control;
                var value = nicon.GetValue(e.Node);
                var isReset = resetIcon.Equals(value);
                var isConfig = configIcon.Equals(value);
                if (isReset || isConfig)
                {
                    // To understand if it is a history reset/custom operation
                    if (e.Node.Tag != null && e.Node.Tag is ColumnNode)
                    {
                        if (((ColumnNode)e.Node.Tag).Tag != null)
                        {
                            // If so, forward it to the usual parameter editing
                            tv_NodeMouseDoubleClick(sender, e);
                        }
                        else
                        {
                            // If not, proceed with the clear history dialog
                            if (isReset && ((ColumnNode)e.Node.Tag).Equals(historyNode))
                            {
                                // The device list is held while the table is read, released before
                                // the modal dialog and reacquired for the writes; the else branch
                                // releases it too, so every path ends with the list released.
                                NordeTiaCfg.AppDevListOpen();
                                var w = dev.device.propTable.Items;
                                if (w[65].Used(dev.device, 65))
                                {
                                    FrmParameter frm = new FrmParameter(dev, Params.par_supercatalog_indexes_e.SCAT_HISTORY_CLEAR_ALL);
                                    NordeTiaCfg.AppDevListClose();
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        NordeTiaCfg.AppDevListOpen();
                                        for (int z = 0; z < 204; z++)
                                        {
                                            if (Params.ParametersSuperCatalogTable[z].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_HISTORY && w[z].Used(dev.device, (byte)z))
                                            {
                                                dev.device.ChangeParam(z, 0);
                                            }
                                        }
                                        DataUpdated();
                                        NordeTiaCfg.AppDevListClose();
                                    }
                                    frm.Dispose();
                                }
                                else
                                {
                                    NordeTiaCfg.AppDevListClose();
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Edits parameter rows only, since function and area rows have a null Tag; the model node
        /// is cast to ColumnNode, which is what CreateParamsTab trees contain.
        /// </summary>
        private void tv_NodeMouseDoubleClick(object sender, TreeNodeAdvMouseEventArgs e)
        {
            if (((ColumnNode)e.Node.Tag).Tag != null)
            {
                EditNode((int)((ColumnNode)e.Node.Tag).Tag);
            }
        }

        /// <summary>
        /// Configuration function types first require the advanced-operation password, and a null
        /// or false answer aborts. Only the four editable function types continue from there. The
        /// device list is held while the table is checked, released before each dialog or message
        /// box, and reacquired for the follow-up. A parameter that is no longer Used produces a
        /// message and a full rebuild instead of the editor.
        /// </summary>
        private void EditNode(int scatIndex)
        {
            if (Params.ParametersSuperCatalogTable[scatIndex].FunctType == Params.par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION ||
                    Params.ParametersSuperCatalogTable[scatIndex].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION)
            {
                var chrt = Globals.cfg.CheckAdvancedOperationPassword(false, this, true);
                if (chrt == null || !chrt.Value) return;
            }
            if (Params.ParametersSuperCatalogTable[scatIndex].FunctType == Params.par_funct_type_e.PAR_FUNCT_ECU_CONFIGURATION ||
                    Params.ParametersSuperCatalogTable[scatIndex].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CONFIGURATION ||
                    Params.ParametersSuperCatalogTable[scatIndex].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_CUSTOMIZATION ||
                    Params.ParametersSuperCatalogTable[scatIndex].FunctType == Params.par_funct_type_e.PAR_FUNCT_PWD_HISTORY)
            {
                NordeTiaCfg.AppDevListOpen();
                if (PropTable.Get(dev) != null && dev.device.connected)
                {
                    var item = dev.device.propTable.Items[(int)Params.ParamCatalog2ParamTable(scatIndex, dev.device)];
                    if (item.Used.Invoke(dev.device, (byte)scatIndex))
                    {
                        FrmParameter frm = new FrmParameter(dev, (Params.par_supercatalog_indexes_e)scatIndex);
                        NordeTiaCfg.AppDevListClose();
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            NordeTiaCfg.AppDevListOpen();
                            // The accepted value is stored in the device's holding-register array
                            // at the item's HR number before the view is refreshed.
                            dev.device.holdingRegisters[item.HRNumber] = frm.Value;
                            DataUpdated();
                            NordeTiaCfg.AppDevListClose();
                        }
                        frm.Dispose();
                    }
                    else
                    {
                        NordeTiaCfg.AppDevListClose();
                        MessageBox.Show("Some conditions have changed and the\ndevice don't support this parameter anymore.\nThe list of parameters will now be updated.");
                        NordeTiaCfg.AppDevListOpen();
                        ParamsPopulateTreeView(); ;
                        NordeTiaCfg.AppDevListClose();
                    }
                }
                else
                {
                    NordeTiaCfg.AppDevListClose();
                    MessageBox.Show("Can't change parameter now as device is disconnected or unknown.");
                }
            }
        }

        /// <summary>
        /// Countdown for the heartbeat dot: Tag holds the remaining ticks as a boxed int, set to 3
        /// by DataPollCompleted, and at zero the dot is hidden and the timer stops.
        /// </summary>
        private void tmrHeartbeat_Tick(object sender, EventArgs e)
        {
            if ((int)tmrHeartbeat.Tag == 0)
            {
                pcbHeartBeat.Visible = false;
                tmrHeartbeat.Enabled = false;
            }
            else
            {
                tmrHeartbeat.Tag = ((int)tmrHeartbeat.Tag) - 1;
            }
        }

        public event EventHandler CloseRequest;
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Raises CloseRequest with null event arguments; the panel does not remove itself, so a
        /// subscriber has to do it.
        /// </summary>
        private void Close()
        {
            CloseRequest?.Invoke(this, null);
        }

        public void UpdateInfo(string text)
        {
            lblInfo.Text = text;
        }

        /// <summary>
        /// Starts from the current label text; on OK the device name is stored and dev.NotifyChange
        /// is called, without updating the label directly here.
        /// </summary>
        private void tsmiRename_Click(object sender, EventArgs e)
        {
            string x = lblName.Text;
            if (Utils.InputBox("Rename device", "New name:", ref x) == DialogResult.OK)
            {
                dev.name = x;
                dev.NotifyChange();
            }
        }

        /// <summary>
        /// Menu items are enabled from the current state each time the button is pressed. Address,
        /// serial-settings and log actions need a connected Modbus RTU device with a property
        /// table, and logs also need HasLocalLogs; export and import need any connected device with
        /// a table. The menu then opens at the press location.
        /// </summary>
        private void btnActions_MouseDown(object sender, MouseEventArgs e)
        {
            if (dev.protocol == NordeTiaCfg.Protocol.ModBusRTU && dev.device.connected && dev.device.propTable != null)
            {
                tsmiChangeAddress.Enabled = true;
                tsmiChangeComm.Enabled = true;
                if (dev.device.HasLocalLogs) tsmiInternalLogs.Enabled = true;
                else tsmiInternalLogs.Enabled = false;
            }
            else
            {
                tsmiChangeAddress.Enabled = false;
                tsmiChangeComm.Enabled = false;
                tsmiInternalLogs.Enabled = false;
            }
            if (dev.device.connected && dev.device.propTable != null)
            {
                tsmiExport.Enabled = true;
                tsmiImport.Enabled = true;
            }
            else
            {
                tsmiExport.Enabled = false;
                tsmiImport.Enabled = false;
            }
            cmsActions.Show((Control)sender, e.Location);
        }

        /// <summary>
        /// hasDefaultName is read before the address changes, so a default name is regenerated for
        /// the new address while a custom name is kept. The first other device with the same
        /// protocol and address is then removed from the global list, and the configuration is
        /// notified.
        /// </summary>
        private void tsmiChangeAddress_Click(object sender, EventArgs e)
        {
            FrmParameter frm = new FrmParameter(dev, Params.par_supercatalog_indexes_e.SCAT_SLAVE_ADDRESS);
            bool hasDefaultName = dev.HasDefaultName();
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                dev.address = frm.Value.ToString();
                if (hasDefaultName) dev.SetDefaultName();
                foreach (NordeTiaCfg.Device dx in Globals.cfg.devices)
                {
                    if (dx != dev)
                    {
                        if (dx.protocol == dev.protocol && dx.address == dev.address)
                        {
                            MessageBox.Show("Warning, a device with the same address" + Environment.NewLine
                                + "was already in the list and has been removed" + Environment.NewLine
                                + "(merged with the current device).");
                            Globals.cfg.devices.Remove(dx);
                            // Leaving the loop right after Remove also keeps the foreach from
                            // continuing over the changed list.
                            break;
                        }
                    }
                }
                Globals.cfg.NotifyChange();
            }
        }

        /// <summary>
        /// Export needs the device in configuration mode. The device list is held only around
        /// dev.ExportParams, and a null result is reported as a disconnection. The result is
        /// serialised with Json.NET and written to the chosen file, each stage reporting its own
        /// error and stopping there.
        /// </summary>
        private void tsmiExport_Click(object sender, EventArgs e)
        {
            if (!Params.PWD_IsConfigurationEnabled(dev.device))
            {
                MessageBox.Show("The device must be in configuration mode in order to export parameters from it");
            }
            else if (sfdSettings.ShowDialog(this) == DialogResult.OK)
            {
                NordeTiaCfg.AppDevListOpen();
                ExportedParams exportParams;
                try
                {
                    exportParams = dev.ExportParams();
                }
                catch (Exception ex)
                {
                    // Released here as well, because the normal release below is skipped on this
                    // path.
                    NordeTiaCfg.AppDevListClose();
                    MessageBox.Show("Error while exporting parameters!" + Environment.NewLine + ex.Message);
                    return;
                }
                NordeTiaCfg.AppDevListClose();

                if (exportParams == null)
                {
                    MessageBox.Show("Error while exporting parameters!" + Environment.NewLine + "Device disconnected!");
                    return;
                }
                string text;
                try
                {
                    text = JsonConvert.SerializeObject(exportParams);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error while serializing parameters!" + Environment.NewLine + ex.Message);
                    return;
                }
                try
                {
                    System.IO.File.WriteAllText(sfdSettings.FileName, text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error while writing file " + sfdSettings.FileName + "!" + Environment.NewLine + ex.Message);
                    return;
                }
                MessageBox.Show("Parameters exported successfully!");
            }
        }

        /// <summary>
        /// Import requires the advanced password, a chosen file and a yes/no confirmation;
        /// FrmImporting is built on the device while the list is held and shown modally after it is
        /// released.
        /// </summary>
        private void tsmiImport_Click(object sender, EventArgs e)
        {
            var chrt = Globals.cfg.CheckAdvancedOperationPassword(false, this);
            if (chrt == null || !chrt.Value) return;
            if (ofdSettings.ShowDialog(this) == DialogResult.OK)
            {
                if (MessageBox.Show(this, "Importing settings on this device will overwrite its parameters, are you sure to continue?",
                    "Parameters import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        NordeTiaCfg.AppDevListOpen();
                        FrmImporting frm = new FrmImporting(dev, ofdSettings.FileName);
                        NordeTiaCfg.AppDevListClose();
                        frm.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        NordeTiaCfg.AppDevListClose();
                        MessageBox.Show("Could not load configuration from file!" + Environment.NewLine + ex.Message);
                    }
                }
            }
        }
        private void tc_Selecting(object sender, TabControlCancelEventArgs e)
        {
        }

        /// <summary>
        /// The device must be in configuration mode and currently allow configuration; then the
        /// password is checked and the new baud rate, parity and stop bits come from
        /// FrmCfgModBusRtu. A false result only means the parity and stop-bits pair has no code,
        /// while the real outcome arrives later in ChangeModBusRtuParameters_cb.
        /// </summary>
        private void tsmiChangeComm_Click(object sender, EventArgs e)
        {
            if (Params.PWD_IsConfigurationEnabled(dev.device))
            {
                if (Params.PWD_IsConfigurationAllowed(dev.device))
                {
                    var chrt = Globals.cfg.CheckAdvancedOperationPassword(false, this);
                    if (chrt == null || !chrt.Value) return;

                    FrmCfgModBusRtu frmconfig = new FrmCfgModBusRtu();
                    if (frmconfig.ShowDialog(this) == DialogResult.OK)
                    {
                        var info = new ChangeModBusRtuParameters_info(frmconfig.BaudRate);
                        info.parity = frmconfig.Parity;
                        info.stopbits = frmconfig.StopBits;
                        var r = ChangeModBusRtuParameters(dev, info);
                        if (r == false)
                        {
                            ChangeModBusRtuParametersFailed();
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show(this, "The device is unable to change its parameters at the moment.");
                    return;
                }
            }
            else
            {
                MessageBox.Show(this, "The device must be in configuration mode in order to change its communication parameters.");
            }
        }

        /// <summary>
        /// Carries the requested serial settings through the queued actions, attached to the
        /// verification poll as callbackData; parity defaults to Even, stop bits to One, and
        /// success starts true.
        /// </summary>
        public class ChangeModBusRtuParameters_info
        {
            public int baudrate;
            public Parity parity;
            public StopBits stopbits;
            public bool success;
            public ChangeModBusRtuParameters_info(int baudrate, Parity parity = Parity.Even, StopBits stopbits = StopBits.One)
            {
                this.baudrate = baudrate;
                this.parity = parity;
                this.stopbits = stopbits;
                this.success = true;
            }
        }

        private void ChangeModBusRtuParametersFailed()
        {
            MessageBox.Show(this, "Couldn't change communication parameters on the device.");
        }
        /// <summary>
        /// Rolls the device back after a failed check. Because the device may already be on the new
        /// settings, each write goes out with the port set to what the device should be using at
        /// that moment. Framing goes back first with the port on the requested settings, and the
        /// baud rate second with the port on the requested baud and global framing. Each write is
        /// followed by the device's write delay, and the port ends on the global settings.
        /// </summary>
        private void ChangeModBusRtuParametersRestore(NordeTiaCfg.Device dev, ChangeModBusRtuParameters_info info)
        {
            ushort cb;
            if (info.parity != Globals.cfg.configuration.modBusRTU.parity || info.stopbits != Globals.cfg.configuration.modBusRTU.stopbits)
            {
                cb = BaudRateCBFromParams(Globals.cfg.configuration.modBusRTU.parity, Globals.cfg.configuration.modBusRTU.stopbits);
                int pti;
                pti = Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_PARITY, dev.device);
                Comm.Do(new Comm.ActionChangeParams(info.baudrate, info.parity, info.stopbits), true);
                Comm.Do(new Comm.ActionWrite(dev, dev.device.propTable.Items[pti].HRNumber, cb), true);
                DateTime dt = DateTime.Now;
                Comm.Do(new Comm.ActionWait(null, null, dt.AddMilliseconds(dev.WriteProsecutionDelay)), true);
            }
            if (info.baudrate != Globals.cfg.configuration.modBusRTU.baudrate)
            {
                int pti;
                pti = Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BAUDRATE, dev.device);
                Comm.Do(new Comm.ActionChangeParams(info.baudrate, Globals.cfg.configuration.modBusRTU.parity, Globals.cfg.configuration.modBusRTU.stopbits), true);
                Comm.Do(new Comm.ActionWrite(dev, dev.device.propTable.Items[pti].HRNumber, (ushort)Globals.cfg.configuration.modBusRTU.baudrate), true);
                Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(dev.WriteProsecutionDelay)), true);
            }
            Comm.Do(new Comm.ActionChangeParams(Globals.cfg.configuration.modBusRTU.baudrate, Globals.cfg.configuration.modBusRTU.parity, Globals.cfg.configuration.modBusRTU.stopbits), true);
            // As at the end of ChangeModBusRtuParameters, devices that need an explicit save get 1
            // written to register 113.
            if(Params.PWD_NeedsExternalSaving(dev.device)) Comm.Do(new Comm.ActionWrite(dev, 113, 1), true);
        }

        /// <summary>
        /// Maps parity and stop bits to the code written to the SCAT_PARITY register: None/Two
        /// gives 0, Odd/One 1, Even/One 2 and None/One 3. Any other pair yields 0xFFFF, which
        /// ChangeModBusRtuParameters rejects.
        /// </summary>
        private ushort BaudRateCBFromParams(Parity parity = Parity.Even, StopBits stopbits = StopBits.One)
        {
            if (parity == Parity.None && stopbits == StopBits.Two) return 0;
            else if (parity == Parity.Odd && stopbits == StopBits.One) return 1;
            else if (parity == Parity.Even && stopbits == StopBits.One) return 2;
            else if (parity == Parity.None && stopbits == StopBits.One) return 3;
            else return 0xFFFF;
        }

        /// <summary>
        /// Queues the whole change through Comm and returns true once it is queued, not once it
        /// succeeds. Each setting is written while the port still matches the device; the port then
        /// switches to follow, and the device's write delay is waited. Example: global 9600
        /// Even/One, requested 19200 None/One: write 19200 at 9600 E1, switch to 19200 E1 and wait.
        /// Then write code 3, switch to 19200 N1 and wait, poll at 19200 N1, and switch back to
        /// 9600 E1 with the callback attached.
        /// </summary>
        private bool ChangeModBusRtuParameters(NordeTiaCfg.Device dev, ChangeModBusRtuParameters_info info)
        {
            ushort cb = BaudRateCBFromParams(info.parity, info.stopbits);
            if (cb == 0xFFFF)
            {
                return false;
            }
            if (info.baudrate != Globals.cfg.configuration.modBusRTU.baudrate)
            {
                int pti = Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BAUDRATE, dev.device);
                Comm.Do(new Comm.ActionWrite(dev, dev.device.propTable.Items[pti].HRNumber, (ushort)info.baudrate), true);
                Comm.Do(new Comm.ActionChangeParams(info.baudrate, Globals.cfg.configuration.modBusRTU.parity, Globals.cfg.configuration.modBusRTU.stopbits), true);
                DateTime dt = DateTime.Now;
                Comm.Do(new Comm.ActionWait(null, null, dt.AddMilliseconds(dev.WriteProsecutionDelay)), true);
            }
            if (info.parity != Globals.cfg.configuration.modBusRTU.parity || info.stopbits != Globals.cfg.configuration.modBusRTU.stopbits)
            {
                int pti;
                pti = Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_PARITY, dev.device);
                Comm.Do(new Comm.ActionWrite(dev, dev.device.propTable.Items[pti].HRNumber, cb), true);
                Comm.Do(new Comm.ActionChangeParams(info.baudrate, info.parity, info.stopbits), true);
                Comm.Do(new Comm.ActionWait(null, null, DateTime.Now.AddMilliseconds(dev.WriteProsecutionDelay)), true);
            }
            var a = new Comm.ActionPoll(dev);
            // The settings ride on the poll and the poll rides on the final port switch, so the
            // callback can reach both of them.
            a.callbackData = info;
            Comm.Do(a, true);
            if (Params.PWD_NeedsExternalSaving(dev.device)) Comm.Do(new Comm.ActionWrite(dev, 113, 1), true);
            Comm.Do(new Comm.ActionChangeParams(Globals.cfg.configuration.modBusRTU.baudrate, Globals.cfg.configuration.modBusRTU.parity, Globals.cfg.configuration.modBusRTU.stopbits, new Comm.Action.Callback_t(ChangeModBusRtuParameters_cb), this) { callbackData = a }, true);
            return true;
        }

        /// <summary>
        /// Runs after the port is back on the global settings. Success needs the poll to have
        /// succeeded and the read-back baud value and framing code to equal the requested ones; the
        /// user may then adopt them as global settings. In every other case, including a failed
        /// poll, the device is rolled back and a failure is shown.
        /// </summary>
        private void ChangeModBusRtuParameters_cb(Comm.Action actionCP)
        {
            var refreshActionCP = (Comm.ActionPoll)actionCP.callbackData;
            var info = (ChangeModBusRtuParameters_info)refreshActionCP.callbackData;
            if (refreshActionCP.result == IxrilorResult.SUCCESS)
            {
                bool wasBaudRateWritten;
                bool wasParityWritten;
                var cb = BaudRateCBFromParams(info.parity, info.stopbits);
                int pti, pti2;
                pti = Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_BAUDRATE, dev.device);
                pti2 = Params.ParamCatalog2ParamTable(Params.par_supercatalog_indexes_e.SCAT_PARITY, dev.device);
                // Compared against the register copy of the polled device, which the verification
                // poll filled at the new settings.
                wasBaudRateWritten = (refreshActionCP.device.device.holdingRegisters[refreshActionCP.device.device.propTable.Items[pti].HRNumber] == info.baudrate);
                wasParityWritten = (refreshActionCP.device.device.holdingRegisters[refreshActionCP.device.device.propTable.Items[pti2].HRNumber] == cb);
                if (wasBaudRateWritten && wasParityWritten)
                {
                    if (MessageBox.Show("Success!" + Environment.NewLine + Environment.NewLine + "The communication parameters of the devices and the application must match. Please update all other devices to the new communication parameters then change the application global communication settings." + Environment.NewLine + Environment.NewLine + "Would you like to change the global communication settings now?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Globals.cfg.configuration.modBusRTU.baudrate = info.baudrate;
                        Globals.cfg.configuration.modBusRTU.parity = info.parity;
                        Globals.cfg.configuration.modBusRTU.stopbits = info.stopbits;
                        Globals.cfg.NotifyChange();
                    }
                    return;
                }
            }
            // Failed
            ChangeModBusRtuParametersRestore(refreshActionCP.device, info);
            ChangeModBusRtuParametersFailed();
        }

        private void tsmiInternalLogs_Click(object sender, EventArgs e)
        {
            // The "Logs stored on the device" tab reads the logs when first shown; once shown, read them again
            TabPage tp = tc.TabPages["tpLocalLogs"];
            if (tp == null) return;
            // The tab's only control is the LocalLogs added by ParamsPopulateTreeView.
            LocalLogs ll = (LocalLogs)tp.Controls[0];
            bool wasShown = ll.Created;
            tc.SelectedTab = tp;
            if (wasShown) ll.ReadLogs();
        }

        /// <summary>
        /// Builds and lays out the header, the tab control with its dashboard tab and the info bar
        /// with the heartbeat dot. It also builds the close button, the file dialogs filtered to
        /// *.adp and the actions menu, and wires their handlers; the heartbeat timer ticks every 50
        /// ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnActions = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.tc = new System.Windows.Forms.TabControl();
            this.tpDashboard = new System.Windows.Forms.TabPage();
            this.tmrHeartbeat = new System.Windows.Forms.Timer(this.components);
            this.pnlInfo = new System.Windows.Forms.Panel();
            this.pcbHeartBeat = new System.Windows.Forms.PictureBox();
            this.lblLastUpdate = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cmsActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiRename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChangeComm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiImport = new System.Windows.Forms.ToolStripMenuItem();
            this.btnClose = new System.Windows.Forms.Button();
            this.sfdSettings = new System.Windows.Forms.SaveFileDialog();
            this.ofdSettings = new System.Windows.Forms.OpenFileDialog();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInternalLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.tc.SuspendLayout();
            this.pnlInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHeartBeat)).BeginInit();
            this.cmsActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnActions
            // 
            this.btnActions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnActions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActions.Location = new System.Drawing.Point(423, 12);
            this.btnActions.Name = "btnActions";
            this.btnActions.Size = new System.Drawing.Size(30, 28);
            this.btnActions.TabIndex = 10;
            this.btnActions.UseVisualStyleBackColor = true;
            this.btnActions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnActions_MouseDown);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblName.AutoEllipsis = true;
            this.lblName.BackColor = Customization.COLOR_FONT;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.ForeColor = Customization.COLOR_MAIN;
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Padding = new System.Windows.Forms.Padding(16, 0, 40, 0);
            this.lblName.Size = new System.Drawing.Size(465, 53);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblName.UseCompatibleTextRendering = true;
            // 
            // tc
            // 
            this.tc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tc.Controls.Add(this.tpDashboard);
            this.tc.Location = new System.Drawing.Point(0, 59);
            this.tc.Name = "tc";
            this.tc.SelectedIndex = 0;
            this.tc.Size = new System.Drawing.Size(467, 206);
            this.tc.TabIndex = 9;
            this.tc.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tc_Selecting);
            // 
            // tpDashboard
            // 
            this.tpDashboard.Location = new System.Drawing.Point(4, 22);
            this.tpDashboard.Name = "tpDashboard";
            this.tpDashboard.Padding = new System.Windows.Forms.Padding(3);
            this.tpDashboard.Size = new System.Drawing.Size(459, 180);
            this.tpDashboard.TabIndex = 0;
            this.tpDashboard.Text = "Dashboard";
            this.tpDashboard.UseVisualStyleBackColor = true;
            // 
            // tmrHeartbeat
            // 
            this.tmrHeartbeat.Interval = 50;
            this.tmrHeartbeat.Tick += new System.EventHandler(this.tmrHeartbeat_Tick);
            // 
            // pnlInfo
            // 
            this.pnlInfo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlInfo.BackColor = System.Drawing.SystemColors.Window;
            this.pnlInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInfo.Controls.Add(this.pcbHeartBeat);
            this.pnlInfo.Controls.Add(this.lblLastUpdate);
            this.pnlInfo.Controls.Add(this.lblInfo);
            this.pnlInfo.Location = new System.Drawing.Point(0, 270);
            this.pnlInfo.Name = "pnlInfo";
            this.pnlInfo.Size = new System.Drawing.Size(410, 23);
            this.pnlInfo.TabIndex = 13;
            // 
            // pcbHeartBeat
            // 
            this.pcbHeartBeat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.pcbHeartBeat.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.pcbHeartBeat.Enabled = false;
            this.pcbHeartBeat.Image = MibeNia.Properties.Resources.heartbeat3;
            this.pcbHeartBeat.Location = new System.Drawing.Point(281, 6);
            this.pcbHeartBeat.Name = "pcbHeartBeat";
            this.pcbHeartBeat.Size = new System.Drawing.Size(8, 8);
            this.pcbHeartBeat.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pcbHeartBeat.TabIndex = 12;
            this.pcbHeartBeat.TabStop = false;
            this.pcbHeartBeat.Visible = false;
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblLastUpdate.AutoEllipsis = true;
            this.lblLastUpdate.Location = new System.Drawing.Point(291, 4);
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Size = new System.Drawing.Size(114, 13);
            this.lblLastUpdate.TabIndex = 1;
            this.lblLastUpdate.Text = "Last update: 12:30:25";
            this.lblLastUpdate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Location = new System.Drawing.Point(6, 4);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(269, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "lbl";
            // 
            // cmsActions
            // 
            this.cmsActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRename,
            this.tsmiChangeAddress,
            this.tsmiChangeComm,
            this.tsmiSep1,
            this.tsmiInternalLogs,
            this.toolStripSeparator1,
            this.tsmiExport,
            this.tsmiImport});
            this.cmsActions.Name = "cmsActions";
            this.cmsActions.Size = new System.Drawing.Size(310, 170);
            // 
            // tsmiRename
            // 
            this.tsmiRename.Name = "tsmiRename";
            this.tsmiRename.Size = new System.Drawing.Size(309, 22);
            this.tsmiRename.Text = "Rename...";
            this.tsmiRename.Click += new System.EventHandler(this.tsmiRename_Click);
            // 
            // tsmiChangeAddress
            // 
            this.tsmiChangeAddress.Name = "tsmiChangeAddress";
            this.tsmiChangeAddress.Size = new System.Drawing.Size(309, 22);
            this.tsmiChangeAddress.Text = "Change slave address...";
            this.tsmiChangeAddress.Click += new System.EventHandler(this.tsmiChangeAddress_Click);
            // 
            // tsmiChangeComm
            // 
            this.tsmiChangeComm.Name = "tsmiChangeComm";
            this.tsmiChangeComm.Size = new System.Drawing.Size(309, 22);
            this.tsmiChangeComm.Text = "Change communication parameters...";
            this.tsmiChangeComm.Click += new System.EventHandler(this.tsmiChangeComm_Click);
            // 
            // tsmiSep1
            // 
            this.tsmiSep1.Name = "tsmiSep1";
            this.tsmiSep1.Size = new System.Drawing.Size(306, 6);
            // 
            // tsmiExport
            // 
            this.tsmiExport.Name = "tsmiExport";
            this.tsmiExport.Size = new System.Drawing.Size(309, 22);
            this.tsmiExport.Text = "Export settings and configuration to file...";
            this.tsmiExport.Click += new System.EventHandler(this.tsmiExport_Click);
            // 
            // tsmiImport
            // 
            this.tsmiImport.Name = "tsmiImport";
            this.tsmiImport.Size = new System.Drawing.Size(309, 22);
            this.tsmiImport.Text = "Import settings and configuration from file...";
            this.tsmiImport.Click += new System.EventHandler(this.tsmiImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(416, 270);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(49, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // sfdSettings
            // 
            this.sfdSettings.Filter = Globals.ProductName + " Parameters (*.adp)|*.adp";
            // 
            // ofdSettings
            // 
            this.ofdSettings.Filter = Globals.ProductName + " Parameters (*.adp)|*.adp";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(306, 6);
            // 
            // tsmiInternalLogs
            // 
            this.tsmiInternalLogs.Name = "tsmiInternalLogs";
            this.tsmiInternalLogs.Size = new System.Drawing.Size(309, 22);
            this.tsmiInternalLogs.Text = "Logs saved on the device";
            this.tsmiInternalLogs.Click += new System.EventHandler(this.tsmiInternalLogs_Click);
            // 
            // PnlDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlInfo);
            this.Controls.Add(this.btnActions);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tc);
            this.Name = "PnlDevice";
            this.Size = new System.Drawing.Size(465, 293);
            this.tc.ResumeLayout(false);
            this.pnlInfo.ResumeLayout(false);
            this.pnlInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcbHeartBeat)).EndInit();
            this.cmsActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
