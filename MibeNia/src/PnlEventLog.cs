/*
 * Shows an event log as a filterable list view, with filter controls laid out above the list's
 * columns. Initialize fills the device, event and details check lists from an EventLog and calls
 * ShowFiltered. ShowFiltered rebuilds the rows, sets each log item's visible flag and then
 * notifies the host through the filter-update callback. Check-list changes and start-time changes
 * refilter at once, while FilterData sets the time range and the device checks in one batch behind
 * the skipfiltering flag. Column resizes move and size the filter controls so they stay over their
 * columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MibeNia.Properties;

namespace MibeNia
{
    public partial class PnlEventLog : UserControl
    {
        public delegate void CallbackHide_t();

        /// <summary>
        /// Supplies the rows and the filter texts; ShowFiltered writes each item's visible flag
        /// back into it.
        /// </summary>
        public EventLog eventLog;
        private CallbackHide_t callbackHide = null;
        /// <summary>
        /// When set, both host callbacks are run through its Invoke and any exception from them is
        /// discarded; when null they run directly on the calling thread.
        /// </summary>
        private ISynchronizeInvoke callbackcontext = null;
        /// <summary>
        /// Set by FilterData while it changes several controls, so the change events those controls
        /// raise do not each rebuild the list.
        /// </summary>
        bool skipfiltering = false;

        public PnlEventLog()
        {
            GenericConstructor();
        }

        public PnlEventLog(CallbackHide_t callbackHide, CallbackFilterUpdate_t callbackFilterUpdate = null, ISynchronizeInvoke context = null)
        {
            GenericConstructor(callbackHide, callbackFilterUpdate, context);  
        }

        /// <summary>
        /// Callbacks are stored before InitializeComponent runs, so they are in place before any
        /// designer-wired event can fire. clbUid fills both the dev and dev_cont slots because the
        /// device filter spans the UID and device-name columns, and lv_ColumnWidthChanged relies on
        /// that pairing.
        /// </summary>
        private void GenericConstructor(CallbackHide_t callbackHide = null, CallbackFilterUpdate_t callbackFilterUpdate = null, ISynchronizeInvoke context = null)
        {
            this.callbackHide = callbackHide;
            this.callbackFilterUpdate = callbackFilterUpdate;
            callbackcontext = context;

            InitializeComponent();

            filters[(int)EventLog.Indici.dateFiltering] = pnlDateFilter;
            filters[(int)EventLog.Indici.dev] = clbUid;
            filters[(int)EventLog.Indici.dev_cont] = clbUid;
            filters[(int)EventLog.Indici.events] = clbEvent;
            filters[(int)EventLog.Indici.details] = clbDetails;

            pcbFilter.Image = Icons.ResizeImage(Resources.icon_filter_64x64_fs8, pcbFilter);
        }

        /// <summary>
        /// Replaces all three callbacks at once, so an omitted argument clears the earlier one; the
        /// hide button is shown only when a hide callback exists.
        /// </summary>
        public void SetCallback(CallbackHide_t callbackHide = null, CallbackFilterUpdate_t callbackFilterUpdate = null, ISynchronizeInvoke context = null)
        {
            this.callbackHide = callbackHide;
            this.callbackFilterUpdate = callbackFilterUpdate;
            callbackcontext = context;

            btnHide.Visible = callbackHide != null;
        }

        public void ShowTitle(bool show)
        {
            lblTitle.Visible = show;
            // Places the scrolling panel 5 pixels below the title when the title is shown, or at
            // the top when it is hidden.
            p.Top = show ? lblTitle.Height + 5 : 0;
            p.Height = ClientSize.Height - p.Top;
        }

        /// <summary>
        /// Walks the filter slots in step with the list columns, with slot i over column i, and
        /// adds up column widths to get each left edge. With the designer widths 120, 90, 120, 120
        /// and 150 in that order, the date panel gets left 0 and width 120, clbUid left 120 and
        /// width 210, clbEvent left 330, clbDetails left 450, and the placeholder starts at 600.
        /// Subtracting the horizontal scroll offset keeps each control over its column when p is
        /// scrolled.
        /// </summary>
        private void lv_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            int acc = 0;

            for (int i = 0; i < filters.Length; i++)
            {
                if (filters[i] != null)
                {
                    filters[i].Left = acc - p.HorizontalScroll.Value;

                    // clbUid covers two columns, so it takes both widths, and the extra i++ skips
                    // its second slot; this needs dev_cont to be the slot right after dev.
                    if (filters[i] == clbUid)
                    {
                        filters[i].Width = lv.Columns[i].Width + lv.Columns[i + 1].Width;
                        acc += lv.Columns[i].Width;
                        i++;
                    }
                    else
                    {
                        filters[i].Width = lv.Columns[i].Width;
                    }
                }

                acc += lv.Columns[i].Width;
            }

            pnlPlaceHolder.Left = acc - p.HorizontalScroll.Value;
        }

        private void btnHide_Click(object sender, EventArgs e)
        {
            if (callbackHide != null)
            {
                if (callbackcontext == null)
                {
                    callbackHide();
                }
                else
                {
                    try
                    {
                        callbackcontext.Invoke(callbackHide, new Object[] { });
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Clearing the lists also drops every check, so all filters reset; a null log leaves the
        /// lists empty and the view blank. The added strings are the exact texts that CheckList
        /// later matches against.
        /// </summary>
        public void Initialize(EventLog eventLog)
        {
            clbUid.Items.Clear();
            clbEvent.Items.Clear();
            clbDetails.Items.Clear();

            this.eventLog = eventLog;

            if(eventLog != null)
            {
                for (int i = 0; i < eventLog.dev.Count; i++)
                    clbUid.Items.Add(eventLog.dev[i].GetNameAndUid());

                for (int i = 0; i < eventLog.events.Count; i++)
                    clbEvent.Items.Add(eventLog.events[i]);

                for (int i = 0; i < eventLog.details.Count; i++)
                    clbDetails.Items.Add(eventLog.details[i]);
            }

            ShowFiltered();
        }

        /// <summary>
        /// Returns true when text passes clb's filter, and an empty check set means no filtering.
        /// For the list being changed, checkedItems stands in for its CheckedItems, which still
        /// hold the old state during ItemCheck. Example: with clbEvent checks {A} and B being
        /// checked, the list {A, B} lets rows with event B through.
        /// </summary>
        private bool CheckList(string text, CheckedListBox clb, CheckedListBox replacingClb, List<string> checkedItems)
        {
            if (replacingClb == clb)
            {
                if (checkedItems != null && checkedItems.Count != 0 && !checkedItems.Contains(text))
                {
                    return false;
                }
            }
            else if(clb.CheckedItems.Count != 0 && !clb.CheckedItems.Contains(text))
            {
                return false;
            }

            return true;
        }

        public void ShowFiltered(CheckedListBox replacingClb = null, List<string> checkedItems = null)
        {
            // Returns before clearing, so the current rows stay until FilterData finishes.
            if (skipfiltering)
                return;

            lv.Items.Clear();

            // With no log the list stays empty and the host is not notified.
            if (eventLog == null)
                return;

            for (int i = 0; i < eventLog.items.Count; i++)
            {
                bool display = true;

                string s_event = eventLog.events[eventLog.items[i].eventIndex];
                string s_detail = eventLog.details[eventLog.items[i].detailsIndex];

                display &= CheckList(eventLog.items[i].dev.GetNameAndUid(), clbUid, replacingClb, checkedItems);
                display &= CheckList(s_event, clbEvent, replacingClb, checkedItems);
                display &= CheckList(s_detail, clbDetails, replacingClb, checkedItems);
                
                // The pickers show only a time, but Value is a full date and time, so whole
                // timestamps are compared; both the start and the stop bound are inclusive.
                if (dtpStart.Checked)
                {
                    DateTime start = dtpStart.Value;

                    if (start.CompareTo(eventLog.items[i].timestamp) > 0)
                        display = false;
                }

                if (dtpStop.Checked)
                {
                    if (dtpStop.Value.CompareTo(eventLog.items[i].timestamp) < 0)
                        display = false;
                }

                if (display)
                {
                    // Tag keeps the log item so that HighlightEvent can find the row later.
                    ListViewItem li = lv.Items.Add(eventLog.items[i].timestamp.ToShortDateString() + "   " + eventLog.items[i].timestamp.ToLongTimeString());
                    li.SubItems.Add(eventLog.items[i].dev.uid);
                    li.SubItems.Add(eventLog.items[i].dev.name);
                    li.SubItems.Add(s_event);
                    li.SubItems.Add(s_detail + eventLog.items[i].additionalData);
                    li.Tag = eventLog.items[i];
                    eventLog.items[i].visible = true;
                }
                else
                {
                    eventLog.items[i].visible = false;
                }
            }

            // Runs after every rebuild, once every item's visible flag is current.
            if (callbackFilterUpdate != null)
            {
                if (callbackcontext == null)
                {
                    callbackFilterUpdate();
                }
                else
                {
                    try
                    {
                        callbackcontext.Invoke(callbackFilterUpdate, new Object[] { });
                    }
                    catch (Exception) { }
                }
            }
        }

        /// <summary>
        /// Selects the first row whose tagged item equals ei; if that item is filtered out, nothing
        /// changes. It reselects only when the row is not already the sole selection, which avoids
        /// needless repaints.
        /// </summary>
        public void HighlightEvent(EventLog.EventItem ei)
        {
            for (int i = 0; i < lv.Items.Count; ++i)
            {
                if (((EventLog.EventItem)lv.Items[i].Tag).Equals(ei))
                {
                    if (lv.SelectedIndices.Count != 1 || lv.SelectedIndices[0] != i)
                    {
                        lv.SelectedItems.Clear();
                        lv.Items[i].Selected = true;
                        lv.Refresh();
                    }
                    break;
                }
            }
        }

        public class FilteringData
        {
            public DateTime start, stop;
            public List<Device> dev;

            /// <summary>
            /// A start later than stop marks no time range, and FilterData reads that as turning
            /// both pickers off.
            /// </summary>
            public FilteringData()
            {
                start = DateTime.MaxValue;
                stop = DateTime.MinValue;
                dev = new List<Device>();
            }
        }

        /// <summary>
        /// Only the time range and clbUid are set, so the event and details checks keep their
        /// state. Value is assigned before Checked. Empty-string device entries are always checked;
        /// other entries are checked only when some device in fd.dev has the same name-and-UID
        /// text. One ShowFiltered runs at the end.
        /// </summary>
        public void FilterData(FilteringData fd)
        {
            skipfiltering = true;

            if (fd.start > fd.stop)
            {
                dtpStart.Checked = false;
                dtpStop.Checked = false;
            }
            else
            {
                dtpStart.Value = fd.start;
                dtpStart.Checked = true;

                dtpStop.Value = fd.stop;
                dtpStop.Checked = true;
            }

            for (int i = 0; i < clbUid.Items.Count; i++)
            {
                if (clbUid.Items[i] is string)
                {
                    string s = ((string)clbUid.Items[i]);

                    if (s.Length == 0)
                    {
                        clbUid.SetItemChecked(i, true);
                    }
                    else
                    {
                        clbUid.SetItemChecked(i, false);

                        foreach (Device d in fd.dev)
                        {
                            if (d.GetNameAndUid().Equals(s))
                            {
                                clbUid.SetItemChecked(i, true);
                                break;
                            }
                        }
                    }
                }
            }
            
            skipfiltering = false;
            ShowFiltered();
        }

        /// <summary>
        /// ItemCheck fires before the check state changes, so the new set is built by adding or
        /// removing the item's text from the current checks. That set is handed to ShowFiltered as
        /// the override for this list. Any new state other than Checked counts as a removal.
        /// </summary>
        private void clb_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            List<string> l = new List<string>();
            
            foreach(object o in ((CheckedListBox)sender).CheckedItems)
                l.Add(o.ToString());

            if (e.NewValue == CheckState.Checked)
                l.Add(((CheckedListBox)sender).Items[e.Index].ToString());
            else
                l.Remove(((CheckedListBox)sender).Items[e.Index].ToString());

            ShowFiltered((CheckedListBox)sender, l);
        }

        /// <summary>
        /// When FilterData sets the start value, this call returns at once because skipfiltering is
        /// set.
        /// </summary>
        private void dtpStart_ValueChanged(object sender, EventArgs e)
        {
            ShowFiltered();
        }
    }
}
