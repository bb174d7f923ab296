/*
 * Shows a power device's data log as a chart and its event log as a side list, loading either from
 * CSV text or, when no CSV is given, from the program's internal logs. LoadCsv resets the view and
 * starts a LogLoader, which parses on a BackgroundWorker and hands the results to LoadCompleted on
 * the UI thread. LoadCompleted builds the menus whose items carry device and variable references
 * in their Tag. The click handlers change the two ChartAxis selections and call UpdateGraph, which
 * rebuilds every curve from dataLog and passes the time span and devices to pnlEventLog.
 * pnlEventLog then calls back to redraw the event markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using System.Collections;
using System.ComponentModel;  //for BackgroundWorker
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;

namespace MibeNia
{
	public partial class PnlLog : UserControl
	{
		/// <summary>
		/// Signature of the notification sent to the owner when the panel is closed.
		/// </summary>
		public delegate void Callback_t();
		/// <summary>
		/// Called by Close. When callbackcontext is set, the call is marshalled through it instead
		/// of made directly.
		/// </summary>
		private Callback_t callbackfunction = null;
		private ISynchronizeInvoke callbackcontext = null;

		/// <summary>
		/// Set only in LoadCompleted. Null until a data log has been loaded, and the menu builders
		/// and curve builders read it.
		/// </summary>
		private DataLog dataLog;
		private EventLog eventLog;

		/// <summary>
		/// Read only when a device menu is next built, so changing it never reorders a menu that is
		/// already open. LoadCsv resets it to false.
		/// </summary>
		private bool sortDevByName;

		/// <summary>
		/// Left selections draw on the pane's YAxis and right selections on Y2Axis. Both are
		/// replaced by empty axes on every LoadCsv, so a new load drops the previous chart setup.
		/// </summary>
		private ChartAxis axisLeft;
		private ChartAxis axisRight;

		/// <summary>
		/// Created lazily by CreateEventCurve and kept across graph rebuilds. CreateGraph clears
		/// the curve list, so it has to add this curve back afterwards.
		/// </summary>
		private CurveItem eventCurve;

		/// <summary>
		/// The context is optional. The menu icon is scaled to 16x16 pixels for the actions button.
		/// </summary>
		public PnlLog(Callback_t callback, ISynchronizeInvoke context = null)
		{
			callbackfunction = callback;
			callbackcontext  = context;

			InitializeComponent();

			btnActions.Image = Icons.ResizeImage(MibeNia.Properties.Resources.icon_menu_64x64_fs8, 16, 16);
		}

		/// <summary>
		/// Both arguments null means the logs are read from the internal logs. The method returns
		/// before loading finishes: the result arrives later in LoadCompleted. An exception thrown
		/// inside the worker does not surface here, so a caller's try/catch only covers this
		/// synchronous reset.
		/// </summary>
		public void LoadCsv(string dataCsv = null, string eventCsv = null)
		{
			btnLeft.Visible = false;
			btnRight.Visible = false;
			btnEvent.Visible = false;

			graph.Visible = false;
			pnlEmpty.Visible = false;
			pnlWait.Visible = true;
			pnlActions.Visible = false;

			sortDevByName = false;

			axisLeft = new ChartAxis();
			axisRight = new ChartAxis();

			// Clearing the curves here keeps the previous chart from showing while the new logs
			// load.
			graph.GraphPane.CurveList.Clear();
			graph.AxisChange();
			graph.PerformAutoScale();
			graph.Visible = false;

			pnlEventLog.Visible = false;
			sc.Panel2Collapsed = true;

			// Passing this control as the ISynchronizeInvoke makes LoadCompleted run on the UI
			// thread, where it is allowed to touch controls.
			LogLoader ll = new LogLoader(LoadCompleted, this, dataCsv, eventCsv);
			ll.Start();
		}


		/// <summary>
		/// Called once per load: with the parsed logs on success, or with both null when parsing
		/// threw. Either log can be null on its own when its CSV was absent.
		/// </summary>
		private void LoadCompleted(DataLog dataLog, EventLog eventLog)
		{
			// Error path: the load buttons come back and the chart menus stay disabled, because
			// there is nothing to chart.
			if(dataLog == null && eventLog == null)
			{
				pnlWait.Visible = false;
				pnlActions.Visible = true;

				tsmiPredefCharts.Enabled = false;
				tsmiCustomizeChart.Enabled = false;

				MessageBox.Show("Error while loading log");
				return;
			}

			this.dataLog = dataLog;
			this.eventLog = eventLog;

			pnlWait.Visible = false;

			if(eventLog != null)
			{
				btnEvent.Visible = true;
			}


			// The event panel is prepared whenever events exist, even when there is no data, so
			// that the event-only branch below can show it directly.
			if(eventLog != null)
			{
				btnEvent.BringToFront();
				pnlEventLog.BringToFront();
				pnlEventLog.Initialize(eventLog);
			}

			// The data branch shows pnlEmpty, which holds the predefined-chart buttons, until the
			// user picks variables. It also rebuilds the action menus from the new dataLog.
			if(dataLog != null)
			{
				// we have data we can display	
				pnlEmpty.Visible = true;
				pnlEmpty.SendToBack();

				btnLeft.BringToFront();
				btnRight.BringToFront();

				PopulatePredefinedChartBattVoltCurr(this.tsmiBattVoltCurr.DropDownItems);
				PopulatePredefinedChartLoadVoltCurr(this.tsmiLoadVoltCurr.DropDownItems);

				tsmiLeft.DropDownItems.Clear();
				CreateContextMenuStrip(axisLeft, tsmiLeft.DropDownItems);

				tsmiRight.DropDownItems.Clear();
				CreateContextMenuStrip(axisRight, tsmiRight.DropDownItems);

				tsmiPredefCharts.Enabled = true;
				tsmiCustomizeChart.Enabled = true;

				pnlEventLog.ShowTitle(true);
				// Closing the event panel only hides it, and each filter change redraws the event
				// markers on the chart.
				pnlEventLog.SetCallback(pnlEventLog_Close, pnlEventLog_FilterUpdate, this);
			}
			else
			{
				// we have events and no data, show events
				pnlEmpty.Visible = false;
				btnEvent.Visible = false;

				// Without data the chart side is collapsed and the event list fills the whole
				// control.
				sc.Panel2Collapsed = false;
				sc.Panel1Collapsed = true;

				// hide button to unload events
				pnlEventLog.Visible = true;
				pnlEventLog.ShowTitle(false);

				// A null close callback is passed so the event panel cannot be dismissed, since
				// there is no chart to return to.
				pnlEventLog.SetCallback(null, pnlEventLog_FilterUpdate, this);
			}

			// These event options act on eventLog, so they are enabled only when an event log was
			// loaded.
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.Enabled = !(this.eventLog == null);
			this.tsmiShowEvents.Enabled = !(this.eventLog == null);
			this.tsmiHighlightEventOnHover.Enabled = !(this.eventLog == null);

		}

		/// <summary>
		/// Adds one menu item per device. Its Tag is (device, voltage variables, current
		/// variables), and clicking it goes to tsmiDevBattCurr_Click. Variables are matched
		/// case-insensitively against the names from Params.PUBLISHEDDATA_NAMEL_GET. Each scan
		/// stops at its first match, so the voltage list holds at most one entry and the current
		/// list at most two.
		/// </summary>
		private void PopulatePredefinedChartBattVoltCurr(System.Windows.Forms.ToolStripItemCollection tsic)
		{
			// Clearing first lets this run on every menu opening without duplicating entries.
			tsic.Clear();

			for(int i=0; i<dataLog.dev.Count; i++)
			{
				TimeSpan ts = DateTime.Now - dataLog.dev[i].lastActivity;

				ToolStripMenuItem tsi = new ToolStripMenuItem(dataLog.dev[i].GetNameUidAndLastActivity());
				ResortToolStripItemCollection(tsi.DropDownItems);
				tsic.Add(tsi);
				tsi.Click += tsmiDevBattCurr_Click;

				// A list stays empty when the log has no variable with that name, and the click
				// handler then leaves that axis without data.
				List<DataLogVar> g_volt = new List<DataLogVar>();
				List<DataLogVar> g_curr = new List<DataLogVar>();

				for(int j=0; j<dataLog.var.Count; j++)
				{
					if(dataLog.var[j].name.ToLower().Equals(Params.PUBLISHEDDATA_NAMEL_GET(7).ToLower()))			// Battery 2/3/4 Voltage
					{
						g_volt.Add(dataLog.var[j]);
						break;
					}
				}

				for(int j=0; j<dataLog.var.Count; j++)
				{
					if(dataLog.var[j].name.ToLower().Equals(Params.PUBLISHEDDATA_NAMEL_GET(13).ToLower()))			// Battery 2 Current
					{
						g_curr.Add(dataLog.var[j]);
						break;
					}
				}

				for(int j=0; j<dataLog.var.Count; j++)
				{
					if(dataLog.var[j].name.ToLower().Equals(Params.PUBLISHEDDATA_NAMEL_GET(16).ToLower()))			// Battery 3 Current
					{
						g_curr.Add(dataLog.var[j]);
						break;
					}
				}

				tsi.Tag = new ThreeObjectsAtOnce(dataLog.dev[i], g_volt, g_curr);
			}
		}

		/// <summary>
		/// Same structure as the battery version, with at most one voltage and one current
		/// variable. It shares the same click handler, so the Tag layout must stay (device, voltage
		/// list, current list).
		/// </summary>
		private void PopulatePredefinedChartLoadVoltCurr(System.Windows.Forms.ToolStripItemCollection tsic)
		{
			tsic.Clear();

			for(int i=0; i<dataLog.dev.Count; i++)
			{
				TimeSpan ts = DateTime.Now - dataLog.dev[i].lastActivity;

				ToolStripMenuItem tsi = new ToolStripMenuItem(dataLog.dev[i].GetNameUidAndLastActivity());
				ResortToolStripItemCollection(tsi.DropDownItems);
				tsic.Add(tsi);
				tsi.Click += tsmiDevBattCurr_Click;

				List<DataLogVar> g_volt = new List<DataLogVar>();
				List<DataLogVar> g_curr = new List<DataLogVar>();

				for (int j = 0; j < dataLog.var.Count; j++)
				{
					if (dataLog.var[j].name.ToLower().Equals(Params.PUBLISHEDDATA_NAMEL_GET(10).ToLower()))			// Load Voltage
					{
						g_volt.Add(dataLog.var[j]);
						break;
					}
				}

				for (int j = 0; j < dataLog.var.Count; j++)
				{
					if (dataLog.var[j].name.ToLower().Equals(Params.PUBLISHEDDATA_NAMEL_GET(19).ToLower()))			// Load Current
					{
						g_curr.Add(dataLog.var[j]);
						break;
					}
				}

				tsi.Tag = new ThreeObjectsAtOnce(dataLog.dev[i], g_volt, g_curr);
			}
		}

		/// <summary>
		/// Single redraw entry point used after any change to axisLeft or axisRight.
		/// </summary>
		private void UpdateGraph()
		{
			CreateGraph(graph);
		}

		/// <summary>
		/// Rebuilds the whole chart from the current axis selections. An axis whose unit is null
		/// (nothing chosen yet) is hidden. Curves are rebuilt left then right while one
		/// FilteringData collects the devices and time span of both axes, and that data is handed
		/// to pnlEventLog. With no curves at all, pnlEmpty is shown instead.
		/// </summary>
		private void CreateGraph(ZedGraphControl zgc)
		{
			pnlWait.Visible = true;
			pnlEmpty.Visible = false;

			zgc.Visible = false;

			// Lets the wait panel paint before the curve building below. Other queued UI events
			// can also run at this point.
			Application.DoEvents();

			zgc.GraphPane.Title.Text = "Data log";
			zgc.GraphPane.Legend.IsVisible = true;

			zgc.GraphPane.XAxis.Title.Text = "Time";
			zgc.GraphPane.XAxis.Type = AxisType.Date;
			zgc.GraphPane.XAxis.Scale.MaxAuto = true;
			zgc.GraphPane.XAxis.Scale.MinAuto = true;

			if (axisLeft.unit != null)
			{
				zgc.GraphPane.YAxis.Title.Text = axisLeft.GetTextualUnit();
				zgc.GraphPane.YAxis.IsVisible = true;
				zgc.GraphPane.YAxis.Scale.MaxAuto = true;
				zgc.GraphPane.YAxis.Scale.MinAuto = true;
				// Red and blue match the first colours of the left and right curve palettes in
				// CreateCurve.
				zgc.GraphPane.YAxis.Color = System.Drawing.Color.Red;
			}
			else
			{
				zgc.GraphPane.YAxis.IsVisible = false;
			}

			if (axisRight.unit != null)
			{
				zgc.GraphPane.Y2Axis.Title.Text = axisRight.GetTextualUnit();
				zgc.GraphPane.Y2Axis.IsVisible = true;
				zgc.GraphPane.Y2Axis.Scale.MaxAuto = true;
				zgc.GraphPane.Y2Axis.Scale.MinAuto = true;
				zgc.GraphPane.Y2Axis.Color = System.Drawing.Color.Blue;
			}
			else
			{
				zgc.GraphPane.Y2Axis.IsVisible = false;
			}

			zgc.GraphPane.CurveList.Clear();

			zgc.PointValueEvent -= (graph_PointValueEvent);
			zgc.PointValueEvent += (graph_PointValueEvent);

			// Passed by ref to both CreateCurve calls so the start/stop span and the device list
			// accumulate across the left and right axes.
			PnlEventLog.FilteringData filteringData = new PnlEventLog.FilteringData();

			CreateCurve(zgc, axisLeft, ref filteringData);
			CreateCurve(zgc, axisRight, ref filteringData);

			if(eventLog != null)
			{
				pnlEventLog.FilterData(filteringData);

				// The Clear above removed the event curve, so it is put back after the filter
				// update.
				if (!zgc.GraphPane.CurveList.Contains(eventCurve))
				{
					zgc.GraphPane.CurveList.Add(eventCurve);
				}
			}

			if (zgc.GraphPane.CurveList.Count != 0)
			{
				zgc.AxisChange();
				zgc.PerformAutoScale();
				zgc.Refresh();
				zgc.Visible = true;
				zgc.IsShowPointValues = true;

				Application.DoEvents();

				pnlWait.Visible = false;
				pnlEmpty.Visible = false;
			}
			else
			{
				pnlWait.Visible = false;
				pnlEmpty.Visible = true;
			}
		}

		/// <summary>
		/// The first call adds a second Y axis (index 1) with a hidden scale fixed to 0..1 and
		/// registers the zoom handler once. Every call then re-plots one marker per event whose
		/// visible flag pnlEventLog has set. Markers sit at Y 0.95 on that fixed axis, so they stay
		/// near the top whatever the data range is.
		/// </summary>
		private void CreateEventCurve(ZedGraphControl zgc)
		{
			if (eventLog == null) return;

			if (eventCurve == null)
			{
				zgc.ZoomEvent += (graph_ZoomEvent);

				int myAxis = zgc.GraphPane.AddYAxis("");
				zgc.GraphPane.YAxisList[myAxis].Color = System.Drawing.Color.Orange;
				zgc.GraphPane.YAxisList[myAxis].Scale.IsVisible = false;
				zgc.GraphPane.YAxisList[myAxis].MajorTic.IsAllTics = false;
				zgc.GraphPane.YAxisList[myAxis].MinorTic.IsAllTics = false;
				zgc.GraphPane.YAxisList[myAxis].IsAxisSegmentVisible = false;
				// Combined with the fixed 0..1 scale, this keeps the marker axis independent of
				// data values; graph_ZoomEvent restores these limits after each zoom.
				zgc.GraphPane.YAxisList[myAxis].Cross = 0;

				zgc.GraphPane.YAxisList[myAxis].Scale.Max = 1;
				zgc.GraphPane.YAxisList[myAxis].Scale.MaxAuto = false;
				zgc.GraphPane.YAxisList[myAxis].Scale.Min = 0;
				zgc.GraphPane.YAxisList[myAxis].Scale.MinAuto = false;

				eventCurve = new LineItem(null, null, System.Drawing.Color.Orange, SymbolType.Diamond, 0);
				((LineItem)eventCurve).Symbol.UserSymbol = new System.Drawing.Drawing2D.GraphicsPath(
					new System.Drawing.PointF[] {
						new System.Drawing.PointF( 0.4f,-0.4f),
						new System.Drawing.PointF(-0.4f,-0.4f),
						new System.Drawing.PointF( 0.0f, 0.4f),
						new System.Drawing.PointF( 0.4f,-0.4f),
						new System.Drawing.PointF( 0.0f, 0.4f),
						new System.Drawing.PointF( 0.0f, 1000f) 
					},
					new byte[] { 0 , 1 , 1 , 1 , 0 , 1 }
					);

				eventCurve.Clear();
				zgc.GraphPane.CurveList.Add(eventCurve);
				eventCurve.IsY2Axis = false;

				// Index 1 in YAxisList is the axis added above, and tsmiShowEvents_CheckedChanged
				// finds this curve by that index.
				eventCurve.YAxisIndex = 1;
			}

			eventCurve.Clear();

			for(int i=0; i<pnlEventLog.eventLog.items.Count; i++)
			{
				if(pnlEventLog.eventLog.items[i].visible)
				{
					// ColorValue cycles 0 to 4 using the item's index in the full event list, not
					// its position among visible items. The Tag keeps the event item with its
					// point.
					eventCurve.AddPoint(XDate.DateTimeToXLDate(pnlEventLog.eventLog.items[i].timestamp), 0.95);
					eventCurve.Points[eventCurve.Points.Count - 1].Tag = pnlEventLog.eventLog.items[i];
					eventCurve.Points[eventCurve.Points.Count - 1].ColorValue = (double)(i % 5);
				}
			}
		}

		/// <summary>
		/// For each curve with more than two points, each Y becomes one third of itself plus two
		/// thirds of the straight-line value between its original neighbours at its own time.
		/// Example: neighbours (t0,0) and (t3,6) with the point at (t1,3) give 6*1/3+0 = 2, and the
		/// new Y is 1 + 4/3 ≈ 2.33. The first and last points come out unchanged.
		/// </summary>
		private void graphLowPassFilter(ZedGraph.CurveList curves)
		{
			double prevTimestamp=0;
			double prevValue = 0;

			foreach (CurveItem l in curves)
			{
				if (l.Points.Count <= 2) continue;

				for (int i = 0; i < l.Points.Count; i++)
				{
					double value = l.Points[i].Y;
					double time = l.Points[i].X;

					if (i == 0)
					{
						prevValue = value;
						prevTimestamp = time;
					}

					double nextValue, nextTimestamp;

					if (i == l.Points.Count - 1)
					{
						nextValue = value;
						nextTimestamp = time;
					}
					else
					{
						nextValue =		l.Points[i + 1].Y;
						nextTimestamp = l.Points[i + 1].X;
					}

					double prevDelta = l.Points[i].X - prevTimestamp;
					double nextDelta = nextTimestamp - l.Points[i].X;

					l.Points[i].Y = (l.Points[i].Y / 3) + 2 * (((nextValue - prevValue) * prevDelta / (prevDelta + nextDelta)) + prevValue) / 3;

					// The original value is saved, not the smoothed one, so every point is
					// smoothed from unsmoothed neighbours.
					prevValue = value;
					prevTimestamp = time;
				}
			}
		}

		/// <summary>
		/// Zooming would rescale every Y axis. Pinning the extra axes (index 1 and up) back to 0..1
		/// keeps the event markers at the same height.
		/// </summary>
		private void graph_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
		{
			GraphPane pane = sender.GraphPane;

			for (int i = 1; i < pane.YAxisList.Count; i++)
			{
				pane.YAxisList[i].CrossAuto = false;

				pane.YAxisList[i].Scale.Max = 1;
				pane.YAxisList[i].Scale.MaxAuto = false;
				pane.YAxisList[i].Scale.Min = 0;
				pane.YAxisList[i].Scale.MinAuto = false;
			}
		}

		/// <summary>
		/// Hover text of a chart point: its time, then the curve label and the value with the unit
		/// of the curve's axis. An event marker shows its event instead, and selects that event in
		/// pnlEventLog when tsmiHighlightEventOnHover is checked.
		/// </summary>
		private string graph_PointValueEvent(ZedGraphControl sender, GraphPane pane, CurveItem curve, int iPt)
		{
			PointPair pt = curve[iPt];
			DateTime time = XDate.XLDateToDateTime(pt.X);
			string text = time.ToShortDateString() + "   " + time.ToLongTimeString();

			EventLog.EventItem ei = pt.Tag as EventLog.EventItem;
			if (ei != null && eventLog != null)
			{
				if (tsmiHighlightEventOnHover.Checked)
				{
					pnlEventLog.HighlightEvent(ei);
				}
				return text + Environment.NewLine + ei.dev.name + " (" + ei.dev.uid + ")" + Environment.NewLine
					+ eventLog.events[ei.eventIndex] + Environment.NewLine + eventLog.details[ei.detailsIndex] + ei.additionalData;
			}

			string unit = curve.IsY2Axis ? axisRight.GetTextualUnit() : axisLeft.GetTextualUnit();
			return text + Environment.NewLine + curve.Label.Text + Environment.NewLine + pt.Y.ToString() + (unit != null ? " " + unit : "");
		}

		/// <summary>
		/// Adds one LineItem per (device, variable) pair on the given axis and fills it by pulling
		/// points from dataLog until GetNextPoint returns null. The local bool shadows the field
		/// and decides the palette and the Y2 flag. Colours repeat by index: the fifth left curve
		/// reuses red, and the fourth right curve reuses blue.
		/// </summary>
		private void CreateCurve(ZedGraphControl zgc, ChartAxis axis, ref PnlEventLog.FilteringData filteringData)
		{
			Color[] colors = new Color[] {
				Color.Red,
				Color.Magenta,
				Color.Orange,
				Color.Yellow,
			};

			Color[] colors2 = new Color[] {
				Color.Blue,
				Color.Cyan,
				Color.Green,
			};

			bool axisLeft = axis == this.axisLeft;

			Color[] ccs = axisLeft ? colors : colors2;

			for(int i=0; i<axis.data.Count; i++)
			{
				CurveItem content;
				content = new LineItem(axis.data[i].dev.GetNameAndUid() + " - " + axis.data[i].var.name, null, ccs[i % ccs.Length], SymbolType.Square);
				content.Clear();

				zgc.GraphPane.CurveList.Add(content);
				content.IsY2Axis = !axisLeft;

				// Each device is recorded only once, even when several of its variables are
				// plotted.
				if (!filteringData.dev.Contains(axis.data[i].dev))
				{
					filteringData.dev.Add(axis.data[i].dev);
				}

				DataLog.NextPointData npd = new DataLog.NextPointData();

				while (true)
				{
					PointPair p = dataLog.GetNextPoint(ref npd, axis.data[i].dev, axis.data[i].var);

					// The span is widened before the null check, so the cursor timestamp from the
					// final, point-less call is also included.
					if(filteringData.start > npd.previousTimestamp) filteringData.start = npd.previousTimestamp;
					if(filteringData.stop < npd.previousTimestamp) filteringData.stop = npd.previousTimestamp;

					if (p == null) break;

					content.AddPoint(p);
				}
			}
		}

		/// <summary>
		/// A new menu is built at each press so it reflects the current axis contents and sort
		/// choice.
		/// </summary>
		private void btnLeft_MouseDown(object sender, MouseEventArgs e)
		{
			ContextMenuStrip cms = new ContextMenuStrip();

			cms.Items.Clear();
			CreateContextMenuStrip(axisLeft, cms.Items);

			cms.Show(sender as Control, e.X, e.Y);
		}

		private void btnRight_MouseDown(object sender, MouseEventArgs e)
		{
			ContextMenuStrip cms = new ContextMenuStrip();

			cms.Items.Clear();
			CreateContextMenuStrip(axisRight, cms.Items);

			cms.Show(sender as Control, e.X, e.Y);
		}

		/// <summary>
		/// Builds "Add parameter" (device, then variable, with sort options on top), a separator,
		/// and one "Remove:" item per plotted pair. Once an axis has a unit, only variables with an
		/// equal unit string are clickable, which keeps every curve on an axis in the same unit.
		/// Variable lists are always sorted by text, while devices are sorted only when
		/// sortDevByName is set; otherwise they follow dataLog.dev order.
		/// </summary>
		private void CreateContextMenuStrip(ChartAxis axis, ToolStripItemCollection tsic)
		{
			ToolStripMenuItem tsmi = new ToolStripMenuItem("Add parameter");
			ToolStripSeparator tss = new ToolStripSeparator();

			// devices
			if (dataLog != null)
			{
				for (int i = 0; i < dataLog.dev.Count; i++)
				{
					TimeSpan ts = DateTime.Now - dataLog.dev[i].lastActivity;

					ToolStripMenuItem tsmi2 = new ToolStripMenuItem(dataLog.dev[i].GetNameUidAndLastActivity());

					for (int j = 0; j < dataLog.var.Count; j++)
					{
						ToolStripMenuItem tsmi3 = new ToolStripMenuItem(dataLog.var[j].name + " (" + dataLog.var[j].oid + ")");
						tsmi3.Tag = new ThreeObjectsAtOnce(axis, dataLog.dev[i], dataLog.var[j]);

						if (axis.unit != null)
						{
							if (!axis.unit.Equals(dataLog.var[j].unit))
							{
								tsmi3.Enabled = false;
							}
							else
							{
								tsmi3.Click += tsmiVar_Click;
							}
						}
						else
						{
							tsmi3.Click += tsmiVar_Click;
						}

						tsmi2.DropDownItems.Add(tsmi3);
					}

					ResortToolStripItemCollection(tsmi2.DropDownItems);

					tsmi.DropDownItems.Add(tsmi2);
				}
			}

			// sorting options
			if(sortDevByName)
			{
				// Sorting happens before the sort options are inserted, so those options are not
				// sorted in with the devices.
				ResortToolStripItemCollection(tsmi.DropDownItems);
			}

			ToolStripMenuItem tsmiSortByName = new ToolStripMenuItem("Sort devices by name");
			ToolStripMenuItem tsmiSortByActi = new ToolStripMenuItem("Sort devices by last activity");

			ToolStripSeparator tssSort = new ToolStripSeparator();

			if (sortDevByName)
			{
				tsmiSortByName.Checked = true;
			}
			else
			{
				tsmiSortByActi.Checked = true;
			}

			tsmiSortByName.Tag = true;
			tsmiSortByActi.Tag = false;

			tsmiSortByName.Click += tsmiDevOpt_Click;
			tsmiSortByActi.Click += tsmiDevOpt_Click;

			// Inserting at index 0 in reverse order leaves the final order as: by name, by
			// activity, separator.
			tsmi.DropDownItems.Insert(0, tssSort);
			tsmi.DropDownItems.Insert(0, tsmiSortByActi);
			tsmi.DropDownItems.Insert(0, tsmiSortByName);

			tsic.Add(tsmi);
			tsic.Add(tss);

			// current data
			if (axis != null)
			{
				if(axis.data != null)
				{
					for(int i=0; i<axis.data.Count; i++)
					{
						ToolStripMenuItem tsmi2 = new ToolStripMenuItem("Remove: " + axis.data[i].dev.GetNameAndUid() + " - " + axis.data[i].var.name);

						tsmi2.Tag = new ThreeObjectsAtOnce(axis, axis.data[i].dev, axis.data[i].var);
						tsmi2.Click += tsmiDevData_Click;
						tsic.Add(tsmi2);
					}
				}
			}
		}


		/// <summary>
		/// Same menu as the overload above, but returned as a standalone strip named "cms". This
		/// version has no null checks, so it needs dataLog and axis to be non-null.
		/// </summary>
		private ContextMenuStrip CreateContextMenuStrip(ChartAxis axis)
		{
			ContextMenuStrip cms = new ContextMenuStrip();

			ToolStripMenuItem tsmi = new ToolStripMenuItem("Add parameter");
			ToolStripSeparator tss = new ToolStripSeparator();

			// devices

			for (int i = 0; i < dataLog.dev.Count; i++)
			{
				TimeSpan ts = DateTime.Now - dataLog.dev[i].lastActivity;

				ToolStripMenuItem tsmi2 = new ToolStripMenuItem(dataLog.dev[i].GetNameUidAndLastActivity());

				for (int j = 0; j < dataLog.var.Count; j++)
				{
					ToolStripMenuItem tsmi3 = new ToolStripMenuItem(dataLog.var[j].name + " (" + dataLog.var[j].oid + ")");
					tsmi3.Tag = new ThreeObjectsAtOnce(axis, dataLog.dev[i], dataLog.var[j]);

					if (axis.unit != null)
					{
						if (!axis.unit.Equals(dataLog.var[j].unit))
						{
							tsmi3.Enabled = false;
						}
						else
						{
							tsmi3.Click += tsmiVar_Click;
						}
					}
					else
					{
						tsmi3.Click += tsmiVar_Click;
					}

					tsmi2.DropDownItems.Add(tsmi3);
				}

				ResortToolStripItemCollection(tsmi2.DropDownItems);

				tsmi.DropDownItems.Add(tsmi2);
			}

			// sorting options
			if (sortDevByName)
			{
				ResortToolStripItemCollection(tsmi.DropDownItems);
			}

			ToolStripMenuItem tsmiSortByName = new ToolStripMenuItem("Sort devices by name");
			ToolStripMenuItem tsmiSortByActi = new ToolStripMenuItem("Sort devices by last activity");

			ToolStripSeparator tssSort = new ToolStripSeparator();

			if (sortDevByName)
			{
				tsmiSortByName.Checked = true;
			}
			else
			{
				tsmiSortByActi.Checked = true;
			}

			tsmiSortByName.Tag = true;
			tsmiSortByActi.Tag = false;

			tsmiSortByName.Click += tsmiDevOpt_Click;
			tsmiSortByActi.Click += tsmiDevOpt_Click;

			tsmi.DropDownItems.Insert(0, tssSort);
			tsmi.DropDownItems.Insert(0, tsmiSortByActi);
			tsmi.DropDownItems.Insert(0, tsmiSortByName);

			cms.Items.AddRange(new ToolStripItem[] { tsmi, tss });

			// current data

			for (int i = 0; i < axis.data.Count; i++)
			{
				ToolStripMenuItem tsmi2 = new ToolStripMenuItem("Remove: " + axis.data[i].dev.GetNameAndUid() + " - " + axis.data[i].var.name);

				tsmi2.Tag = new ThreeObjectsAtOnce(axis, axis.data[i].dev, axis.data[i].var);
				tsmi2.Click += tsmiDevData_Click;
				cms.Items.Add(tsmi2);
			}

			cms.Name = "cms";
			return cms;
		}

		/// <summary>
		/// Tag layout is (axis, device, variable). Removing the last pair also resets the axis
		/// unit, so any unit can be chosen next.
		/// </summary>
		void tsmiDevData_Click(object sender, EventArgs e)
		{
			ThreeObjectsAtOnce toao = (ThreeObjectsAtOnce)((ToolStripMenuItem)sender).Tag;

			ChartAxis axis = (ChartAxis)toao.a;
			Device dev = (Device)toao.b;
			DataLogVar var = (DataLogVar)toao.c;

			if (axis.RemoveData(dev, var))
			{
				UpdateGraph();
			}
			else
			{
				MessageBox.Show("Cannot remove variable from graph");
			}
		}

		void tsmiDevOpt_Click(object sender, EventArgs e)
		{
			// The Tag is true for "by name" and false for "by last activity".
			sortDevByName = (bool)((ToolStripMenuItem)sender).Tag;
		}

		/// <summary>
		/// Replaces both axes with a predefined (device, voltage list, current list) set. An axis
		/// takes the unit of its first variable only when its list is non-empty.
		/// </summary>
		void tsmiDevBattCurr_Click(object sender, EventArgs e)
		{
			axisLeft.ClearData();
			axisRight.ClearData();
			axisLeft.unit = null;
			axisRight.unit = null;

			ThreeObjectsAtOnce toao = (ThreeObjectsAtOnce)((ToolStripMenuItem)sender).Tag;

			Device dev = (Device)toao.a;
			List<DataLogVar> vol = (List<DataLogVar>)toao.b;
			List<DataLogVar> cur = (List<DataLogVar>)toao.c;

			if (vol.Count != 0)
			{
				axisLeft.unit = vol[0].unit;

				foreach(DataLogVar var in vol)
				{
					axisLeft.AddData(dev, var);
				}
			}

			if (cur.Count != 0)
			{
				axisRight.unit = cur[0].unit;

				foreach(DataLogVar var in cur)
				{ 
					axisRight.AddData(dev, var);
				}
			}

			UpdateGraph();
		}

		void tsmiVar_Click(object sender, EventArgs e)
		{
			ThreeObjectsAtOnce toao = (ThreeObjectsAtOnce)((ToolStripMenuItem)sender).Tag;

			ChartAxis axis = (ChartAxis)toao.a;
			Device dev = (Device)toao.b;
			DataLogVar var = (DataLogVar)toao.c;

			// The menu only enables variables that match the axis unit, so this assignment either
			// sets the first unit or repeats the same one.
			axis.unit = var.unit;

			if (axis.AddData(dev, var))
			{
				UpdateGraph();
			}
			else
			{
				MessageBox.Show("Variable already present in graph for the selected device");
			}
		}

		/// <summary>
		/// Copies the items out, sorts them case-insensitively by Text, and re-adds them in that
		/// order. Items whose text compares equal may change relative order.
		/// </summary>
		private void ResortToolStripItemCollection(ToolStripItemCollection coll)
		{
			ArrayList arrL = new ArrayList();

			arrL.AddRange(coll);
			arrL.Sort(new ToolStripItemComparer());

			coll.Clear();

			foreach(ToolStripItem s in arrL)
			{
				coll.Add(s);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Notifies the owner. Any exception from the marshalled Invoke is ignored.
		/// </summary>
		private void Close()
		{
			if (callbackfunction != null)
			{
				if (callbackcontext == null) callbackfunction();
				else
				{
					try
					{
						callbackcontext.Invoke(callbackfunction, new object[] { });
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Offers the data CSV and then the event CSV, and either dialog may be cancelled. A read
		/// error leaves that string null. When both end up null, LoadCsv falls back to the internal
		/// logs.
		/// </summary>
		private void btnLoad_Click(object sender, EventArgs e)
		{
			string dataCsv	= null;
			string eventCsv	= null;

			ofd.Title = "Open data log";
			ofd.FileName = "datalog.csv";

			if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					dataCsv = System.IO.File.ReadAllText(ofd.FileName);
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error while loading csv:" + Environment.NewLine + ex.Message);
				}
			}

			ofd.Title = "Open event log";
			ofd.FileName = "eventlog.csv";

			if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				try
				{
					eventCsv = System.IO.File.ReadAllText(ofd.FileName);
				}
				catch(Exception ex)
				{
					MessageBox.Show("Error while loading csv:" + Environment.NewLine + ex.Message);
				}
			}

			try
			{
				LoadCsv(dataCsv, eventCsv);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error while loading csv:" + Environment.NewLine + ex.Message);
				return;
			}
		}

		/// <summary>
		/// Each log is offered only if it was loaded. The final message reports whether at least
		/// one file was written.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			bool isAnythingSaved = false;

			if (dataLog != null)
			{
				sfd.Title = "Save data log";
				sfd.FileName = "datalog.csv";

				if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					try
					{
						System.IO.File.WriteAllText(sfd.FileName, dataLog.GetCsv());
						isAnythingSaved = true;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error while saving datalog to csv:" + Environment.NewLine + ex.Message);
					}
				}
			}

			if(eventLog != null)
			{
				sfd.Title = "Save event log";
				sfd.FileName = "eventlog.csv";

				if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					try
					{
						System.IO.File.WriteAllText(sfd.FileName, eventLog.GetCsv());
						isAnythingSaved = true;
					}
					catch (Exception ex)
					{
						MessageBox.Show("Error while saving eventlog to csv:" + Environment.NewLine + ex.Message);
					}
				}
			}

			if (isAnythingSaved) MessageBox.Show("Done!");
			else MessageBox.Show("Nothing has been saved!");
		}

		/// <summary>
		/// Calling LoadCsv with no arguments makes LogLoader read the internal logs.
		/// </summary>
		private void btnLoadPc_Click(object sender, EventArgs e)
		{
			try
			{
				LoadCsv();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error while loading datalog:" + Environment.NewLine + ex.Message);
				return;
			}
		}

		/// <summary>
		/// Both axis submenus are rebuilt just before the actions menu opens so they match the
		/// current selections.
		/// </summary>
		private void btnActions_MouseDown(object sender, MouseEventArgs e)
		{
			tsmiLeft.DropDownItems.Clear();
			CreateContextMenuStrip(axisLeft, tsmiLeft.DropDownItems);

			tsmiRight.DropDownItems.Clear();
			CreateContextMenuStrip(axisRight, tsmiRight.DropDownItems);

			cmsActions.Show(sender as Control, e.Location);
		}

		#region ANNOYINGS_STUFF_FROM_THE_DESIGNER

		private IContainer components = null;

		private System.Windows.Forms.Button btnLoad;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Button btnSave;
		private ZedGraph.ZedGraphControl graph;
		private System.Windows.Forms.Button btnLeft;
		private System.Windows.Forms.Button btnRight;
		private System.Windows.Forms.PictureBox pcbIdler;
		private System.Windows.Forms.OpenFileDialog ofd;
		private System.Windows.Forms.SaveFileDialog sfd;
		private System.Windows.Forms.Button btnLoadPc;
		private System.Windows.Forms.Button btnActions;
		private System.Windows.Forms.ContextMenuStrip cmsActions;
		private System.Windows.Forms.ToolStripMenuItem tsmiLoadPc;
		private System.Windows.Forms.ToolStripMenuItem tsmiLoadCSV;
		private System.Windows.Forms.ToolStripMenuItem tsmiSaveCSV;
		private System.Windows.Forms.Panel pnlActions;
		private System.Windows.Forms.ToolStripSeparator tss;
		private System.Windows.Forms.ToolStripMenuItem tsmiPredefCharts;
		private System.Windows.Forms.ToolStripMenuItem tsmiBattVoltCurr;
		private System.Windows.Forms.ToolStripMenuItem tsmiLoadVoltCurr;
		private System.Windows.Forms.Panel pnlEmpty;
		private System.Windows.Forms.Panel pnlWait;
		private PnlEventLog pnlEventLog;
		private System.Windows.Forms.Button btnPredefBattVoltCurr;
		private System.Windows.Forms.Button btnPredefLoadVoltCurr;
		private System.Windows.Forms.Button btnEvent;
		private System.Windows.Forms.SplitContainer sc;
		private System.Windows.Forms.ToolStripMenuItem tsmiCustomizeChart;
		private System.Windows.Forms.ToolStripMenuItem tsmiLeft;
		private System.Windows.Forms.ToolStripMenuItem tsmiRight;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmiShowEvents;
		private System.Windows.Forms.ToolStripMenuItem tsmiFilterEventsNotInTheScopeOfTheTraces;
		private System.Windows.Forms.ToolStripMenuItem tsmiHighlightEventOnHover;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// In sc.Panel1, pnlEmpty, pnlActions, the axis buttons, graph and pnlWait are all docked
		/// or laid over the same area, so the code switches between them with Visible and z-order.
		/// Panel2 holds pnlEventLog and starts collapsed.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.graph = new ZedGraph.ZedGraphControl();
			this.btnLeft = new System.Windows.Forms.Button();
			this.btnRight = new System.Windows.Forms.Button();
			this.pcbIdler = new System.Windows.Forms.PictureBox();
			this.ofd = new System.Windows.Forms.OpenFileDialog();
			this.sfd = new System.Windows.Forms.SaveFileDialog();
			this.btnLoadPc = new System.Windows.Forms.Button();
			this.btnActions = new System.Windows.Forms.Button();
			this.cmsActions = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.tsmiLoadPc = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLoadCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiSaveCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.tss = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiPredefCharts = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiBattVoltCurr = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLoadVoltCurr = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiCustomizeChart = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiLeft = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiRight = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.tsmiShowEvents = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiFilterEventsNotInTheScopeOfTheTraces = new System.Windows.Forms.ToolStripMenuItem();
			this.tsmiHighlightEventOnHover = new System.Windows.Forms.ToolStripMenuItem();
			this.pnlActions = new System.Windows.Forms.Panel();
			this.pnlEmpty = new System.Windows.Forms.Panel();
			this.btnPredefBattVoltCurr = new System.Windows.Forms.Button();
			this.btnPredefLoadVoltCurr = new System.Windows.Forms.Button();
			this.pnlWait = new System.Windows.Forms.Panel();
			this.btnEvent = new System.Windows.Forms.Button();
			this.sc = new System.Windows.Forms.SplitContainer();
			this.pnlEventLog = new PnlEventLog();
			((System.ComponentModel.ISupportInitialize)(this.pcbIdler)).BeginInit();
			this.cmsActions.SuspendLayout();
			this.pnlActions.SuspendLayout();
			this.pnlEmpty.SuspendLayout();
			this.pnlWait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sc)).BeginInit();
			this.sc.Panel1.SuspendLayout();
			this.sc.Panel2.SuspendLayout();
			this.sc.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLoad.Location = new System.Drawing.Point(77, 175);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(277, 23);
			this.btnLoad.TabIndex = 8;
			this.btnLoad.Text = "Load from CSV file";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(351, 447);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 7;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
			this.lblTitle.Text = "Log";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseCompatibleTextRendering = true;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(0, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(100, 23);
			this.label12.TabIndex = 0;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(0, 447);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(124, 23);
			this.btnSave.TabIndex = 14;
			this.btnSave.Text = "Save to CSV file";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Visible = false;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// graph
			// 
			this.graph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graph.Location = new System.Drawing.Point(0, 0);
			this.graph.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.graph.Name = "graph";
			this.graph.ScrollGrace = 0D;
			this.graph.ScrollMaxX = 0D;
			this.graph.ScrollMaxY = 0D;
			this.graph.ScrollMaxY2 = 0D;
			this.graph.ScrollMinX = 0D;
			this.graph.ScrollMinY = 0D;
			this.graph.ScrollMinY2 = 0D;
			this.graph.Size = new System.Drawing.Size(426, 382);
			this.graph.TabIndex = 15;
			// Left visible here (pnlActions covers it until LoadCsv hides it): under Mono a
			// ZedGraphControl whose handle is made while hidden never paints once shown.
			// 
			// btnLeft
			// 
			this.btnLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLeft.Location = new System.Drawing.Point(0, 359);
			this.btnLeft.Name = "btnLeft";
			this.btnLeft.Size = new System.Drawing.Size(90, 23);
			this.btnLeft.TabIndex = 17;
			this.btnLeft.Text = "Left Y axis";
			this.btnLeft.UseVisualStyleBackColor = true;
			this.btnLeft.Visible = false;
			this.btnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnLeft_MouseDown);
			// 
			// btnRight
			// 
			this.btnRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnRight.Location = new System.Drawing.Point(336, 359);
			this.btnRight.Name = "btnRight";
			this.btnRight.Size = new System.Drawing.Size(90, 23);
			this.btnRight.TabIndex = 16;
			this.btnRight.Text = "Right Y axis";
			this.btnRight.UseVisualStyleBackColor = true;
			this.btnRight.Visible = false;
			this.btnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRight_MouseDown);
			// 
			// pcbIdler
			// 
			this.pcbIdler.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pcbIdler.Image = global::MibeNia.Properties.Resources.idler01;
			this.pcbIdler.Location = new System.Drawing.Point(200, 165);
			this.pcbIdler.Name = "pcbIdler";
			this.pcbIdler.Size = new System.Drawing.Size(32, 22);
			this.pcbIdler.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pcbIdler.TabIndex = 18;
			this.pcbIdler.TabStop = false;
			// 
			// ofd
			// 
			this.ofd.Filter = "CSV file (*.csv)|*.csv";
			// 
			// sfd
			// 
			this.sfd.Filter = "CSV file (*.csv)|*.csv";
			// 
			// btnLoadPc
			// 
			this.btnLoadPc.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnLoadPc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLoadPc.Location = new System.Drawing.Point(77, 146);
			this.btnLoadPc.Name = "btnLoadPc";
			this.btnLoadPc.Size = new System.Drawing.Size(277, 23);
			this.btnLoadPc.TabIndex = 20;
			this.btnLoadPc.Text = "Load from " + Globals.ProductName + " internal logs";
			this.btnLoadPc.UseVisualStyleBackColor = true;
			this.btnLoadPc.Click += new System.EventHandler(this.btnLoadPc_Click);
			// 
			// btnActions
			// 
			this.btnActions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnActions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnActions.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnActions.Location = new System.Drawing.Point(384, 12);
			this.btnActions.Name = "btnActions";
			this.btnActions.Size = new System.Drawing.Size(30, 28);
			this.btnActions.TabIndex = 21;
			this.btnActions.UseVisualStyleBackColor = true;
			this.btnActions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnActions_MouseDown);
			// 
			// cmsActions
			// 
			this.cmsActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLoadPc,
            this.tsmiLoadCSV,
            this.tsmiSaveCSV,
            this.tss,
            this.tsmiPredefCharts,
            this.tsmiCustomizeChart});
			this.cmsActions.Name = "cmsActions";
			this.cmsActions.Size = new System.Drawing.Size(294, 120);
			// 
			// tsmiLoadPc
			// 
			this.tsmiLoadPc.Name = "tsmiLoadPc";
			this.tsmiLoadPc.Size = new System.Drawing.Size(293, 22);
			this.tsmiLoadPc.Text = "Load from " + Globals.ProductName + " internal logs";
			this.tsmiLoadPc.Click += new System.EventHandler(this.btnLoadPc_Click);
			// 
			// tsmiLoadCSV
			// 
			this.tsmiLoadCSV.Name = "tsmiLoadCSV";
			this.tsmiLoadCSV.Size = new System.Drawing.Size(293, 22);
			this.tsmiLoadCSV.Text = "Load from CSV...";
			this.tsmiLoadCSV.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// tsmiSaveCSV
			// 
			this.tsmiSaveCSV.Name = "tsmiSaveCSV";
			this.tsmiSaveCSV.Size = new System.Drawing.Size(293, 22);
			this.tsmiSaveCSV.Text = "Save to CSV...";
			this.tsmiSaveCSV.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// tss
			// 
			this.tss.Name = "tss";
			this.tss.Size = new System.Drawing.Size(290, 6);
			// 
			// tsmiPredefCharts
			// 
			this.tsmiPredefCharts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBattVoltCurr,
            this.tsmiLoadVoltCurr});
			this.tsmiPredefCharts.Enabled = false;
			this.tsmiPredefCharts.Name = "tsmiPredefCharts";
			this.tsmiPredefCharts.Size = new System.Drawing.Size(293, 22);
			this.tsmiPredefCharts.Text = "Predefined charts";
			// 
			// tsmiBattVoltCurr
			// 
			this.tsmiBattVoltCurr.Name = "tsmiBattVoltCurr";
			this.tsmiBattVoltCurr.Size = new System.Drawing.Size(196, 22);
			this.tsmiBattVoltCurr.Text = "Battery voltage/current";
			// 
			// tsmiLoadVoltCurr
			// 
			this.tsmiLoadVoltCurr.Name = "tsmiLoadVoltCurr";
			this.tsmiLoadVoltCurr.Size = new System.Drawing.Size(196, 22);
			this.tsmiLoadVoltCurr.Text = "Load voltage/current";
			// 
			// tsmiCustomizeChart
			// 
			this.tsmiCustomizeChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLeft,
            this.tsmiRight,
            this.toolStripSeparator1,
            this.tsmiShowEvents,
            this.tsmiFilterEventsNotInTheScopeOfTheTraces,
            this.tsmiHighlightEventOnHover});
			this.tsmiCustomizeChart.Enabled = false;
			this.tsmiCustomizeChart.Name = "tsmiCustomizeChart";
			this.tsmiCustomizeChart.Size = new System.Drawing.Size(293, 22);
			this.tsmiCustomizeChart.Text = "Customize chart";
			// 
			// tsmiLeft
			// 
			this.tsmiLeft.Name = "tsmiLeft";
			this.tsmiLeft.Size = new System.Drawing.Size(327, 22);
			this.tsmiLeft.Text = "Left Y axis";
			// 
			// tsmiRight
			// 
			this.tsmiRight.Name = "tsmiRight";
			this.tsmiRight.Size = new System.Drawing.Size(327, 22);
			this.tsmiRight.Text = "Right Y axis";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(324, 6);
			// 
			// tsmiShowEvents
			// 
			this.tsmiShowEvents.Checked = true;
			this.tsmiShowEvents.CheckOnClick = true;
			this.tsmiShowEvents.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiShowEvents.Name = "tsmiShowEvents";
			this.tsmiShowEvents.Size = new System.Drawing.Size(327, 22);
			this.tsmiShowEvents.Text = "Show events";
			this.tsmiShowEvents.CheckedChanged += new System.EventHandler(this.tsmiShowEvents_CheckedChanged);
			// 
			// tsmiFilterEventsNotInTheScopeOfTheTraces
			// 
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.Checked = true;
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.CheckState = System.Windows.Forms.CheckState.Checked;
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.Name = "tsmiFilterEventsNotInTheScopeOfTheTraces";
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.Size = new System.Drawing.Size(327, 22);
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.Text = "Filter events not in the scope of the traces";
			this.tsmiFilterEventsNotInTheScopeOfTheTraces.CheckedChanged += new System.EventHandler(this.tsmiFilterEventsNotInTheScopeOfTheTraces_CheckedChanged);
			// 
			// tsmiHighlightEventOnHover
			// 
			this.tsmiHighlightEventOnHover.CheckOnClick = true;
			this.tsmiHighlightEventOnHover.Name = "tsmiHighlightEventOnHover";
			this.tsmiHighlightEventOnHover.Size = new System.Drawing.Size(327, 22);
			this.tsmiHighlightEventOnHover.Text = "Highlight events on cursor hovering in the chart";
			// 
			// pnlActions
			// 
			this.pnlActions.BackColor = System.Drawing.Color.White;
			this.pnlActions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlActions.Controls.Add(this.btnLoadPc);
			this.pnlActions.Controls.Add(this.btnLoad);
			this.pnlActions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlActions.Location = new System.Drawing.Point(0, 0);
			this.pnlActions.Name = "pnlActions";
			this.pnlActions.Size = new System.Drawing.Size(426, 382);
			this.pnlActions.TabIndex = 23;
			// 
			// pnlEmpty
			// 
			this.pnlEmpty.BackColor = System.Drawing.Color.White;
			this.pnlEmpty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlEmpty.Controls.Add(this.btnPredefBattVoltCurr);
			this.pnlEmpty.Controls.Add(this.btnPredefLoadVoltCurr);
			this.pnlEmpty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEmpty.Location = new System.Drawing.Point(0, 0);
			this.pnlEmpty.Name = "pnlEmpty";
			this.pnlEmpty.Size = new System.Drawing.Size(426, 382);
			this.pnlEmpty.TabIndex = 25;
			this.pnlEmpty.Visible = false;
			// 
			// btnPredefBattVoltCurr
			// 
			this.btnPredefBattVoltCurr.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPredefBattVoltCurr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPredefBattVoltCurr.Location = new System.Drawing.Point(77, 146);
			this.btnPredefBattVoltCurr.Name = "btnPredefBattVoltCurr";
			this.btnPredefBattVoltCurr.Size = new System.Drawing.Size(277, 23);
			this.btnPredefBattVoltCurr.TabIndex = 20;
			this.btnPredefBattVoltCurr.Text = "Setup predefined chart battery voltage/current";
			this.btnPredefBattVoltCurr.UseVisualStyleBackColor = true;
			this.btnPredefBattVoltCurr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPredefBattVoltCurr_MouseDown);
			// 
			// btnPredefLoadVoltCurr
			// 
			this.btnPredefLoadVoltCurr.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnPredefLoadVoltCurr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnPredefLoadVoltCurr.Location = new System.Drawing.Point(77, 175);
			this.btnPredefLoadVoltCurr.Name = "btnPredefLoadVoltCurr";
			this.btnPredefLoadVoltCurr.Size = new System.Drawing.Size(277, 23);
			this.btnPredefLoadVoltCurr.TabIndex = 8;
			this.btnPredefLoadVoltCurr.Text = "Setup predefined chart load voltage/current";
			this.btnPredefLoadVoltCurr.UseVisualStyleBackColor = true;
			this.btnPredefLoadVoltCurr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPredefLoadVoltCurr_MouseDown);
			// 
			// pnlWait
			// 
			this.pnlWait.BackColor = System.Drawing.Color.White;
			this.pnlWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlWait.Controls.Add(this.pcbIdler);
			this.pnlWait.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlWait.Location = new System.Drawing.Point(0, 0);
			this.pnlWait.Name = "pnlWait";
			this.pnlWait.Size = new System.Drawing.Size(426, 382);
			this.pnlWait.TabIndex = 26;
			this.pnlWait.Visible = false;
			// 
			// btnEvent
			// 
			this.btnEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEvent.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEvent.Location = new System.Drawing.Point(336, 59);
			this.btnEvent.Name = "btnEvent";
			this.btnEvent.Size = new System.Drawing.Size(90, 23);
			this.btnEvent.TabIndex = 26;
			this.btnEvent.Text = "Events";
			this.btnEvent.UseVisualStyleBackColor = true;
			this.btnEvent.Visible = false;
			this.btnEvent.Click += new System.EventHandler(this.btnEvent_Click);
			// 
			// sc
			// 
			this.sc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.sc.Location = new System.Drawing.Point(0, 59);
			this.sc.Name = "sc";
			// 
			// sc.Panel1
			// 
			this.sc.Panel1.Controls.Add(this.pnlEmpty);
			this.sc.Panel1.Controls.Add(this.pnlActions);
			this.sc.Panel1.Controls.Add(this.btnLeft);
			this.sc.Panel1.Controls.Add(this.btnRight);
			this.sc.Panel1.Controls.Add(this.graph);
			this.sc.Panel1.Controls.Add(this.pnlWait);
			// 
			// sc.Panel2
			// 
			this.sc.Panel2.Controls.Add(this.pnlEventLog);
			this.sc.Panel2Collapsed = true;
			this.sc.Size = new System.Drawing.Size(426, 382);
			this.sc.SplitterDistance = 261;
			this.sc.TabIndex = 27;
			// 
			// pnlEventLog
			// 
			this.pnlEventLog.BackColor = System.Drawing.SystemColors.Control;
			this.pnlEventLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlEventLog.Location = new System.Drawing.Point(0, 0);
			this.pnlEventLog.Name = "pnlEventLog";
			this.pnlEventLog.Size = new System.Drawing.Size(96, 100);
			this.pnlEventLog.TabIndex = 25;
			this.pnlEventLog.Visible = false;
			// 
			// PnlLog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sc);
			this.Controls.Add(this.btnEvent);
			this.Controls.Add(this.btnActions);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.btnClose);
			this.Name = "PnlLog";
			this.Size = new System.Drawing.Size(426, 470);
			((System.ComponentModel.ISupportInitialize)(this.pcbIdler)).EndInit();
			this.cmsActions.ResumeLayout(false);
			this.pnlActions.ResumeLayout(false);
			this.pnlEmpty.ResumeLayout(false);
			this.pnlWait.ResumeLayout(false);
			this.sc.Panel1.ResumeLayout(false);
			this.sc.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sc)).EndInit();
			this.sc.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Selections for one Y axis. unit is null exactly when nothing is plotted on it, with the
		/// exception that ClearData leaves it unchanged.
		/// </summary>
		class ChartAxis
		{
			public string unit;
			public List<Data> data;

			public ChartAxis()
			{
				unit = null;
				data = new List<Data>();
			}

			public string GetTextualUnit()
			{
				// Strips one enclosing pair of square brackets: "[V]" becomes "V", and "V" is
				// returned as is.
				if (unit == null) return null;

				if (unit.StartsWith("[") && unit.EndsWith("]"))
				{
					return unit.Substring(1, unit.Length - 2);
				}

				return unit;
			}

			/// <summary>
			/// Returns false and adds nothing when the same device and variable are already
			/// present. Uniqueness uses Equals on both.
			/// </summary>
			public bool AddData(Device dev, DataLogVar var)
			{
				foreach(Data d in data)
				{
					if (d.dev.Equals(dev) && d.var.Equals(var))
					{
						return false;
					}
				}

				data.Add(new Data(dev, var));
				return true;
			}

			/// <summary>
			/// Removes the first matching pair only. When the list becomes empty the unit is
			/// cleared.
			/// </summary>
			public bool RemoveData(Device dev, DataLogVar var)
			{
				for (int i = 0; i < data.Count; i++)
				{
					if (data[i].dev.Equals(dev) && data[i].var.Equals(var))
					{
						data.RemoveAt(i);
						if (data.Count == 0)
						{
							unit = null;
						}

						return true;
					}
				}

				return false;
			}

			/// <summary>
			/// The unit is kept; callers that reuse the axis set it again.
			/// </summary>
			public void ClearData()
			{
				data.Clear();
			}

			public class Data
			{
				public Device dev;
				public DataLogVar var;
				public Data(Device dev, DataLogVar var)
				{
					this.dev = dev;
					this.var = var;
				}
			}
		}

		/// <summary>
		/// Runs CSV parsing on a BackgroundWorker. The loader passes itself as the worker argument
		/// and receives its results in its own public fields. On success the callback is made from
		/// DoWork, and on a parse exception it is made from RunWorkerCompleted with both logs null.
		/// </summary>
		class LogLoader
		{
			private BackgroundWorker bw;

			public string dataCsv;
			public string eventCsv;
			public DataLog dataLog;
			public EventLog eventLog;

			public ISynchronizeInvoke callcontext = null;
			public Callback_t callback = null;

			public delegate void Callback_t(DataLog dataLog, EventLog eventLog);

			public LogLoader(Callback_t callback = null, ISynchronizeInvoke callcontext = null, string dataCsv = null, string eventCsv = null)
			{
				this.dataCsv = dataCsv;
				this.eventCsv = eventCsv;

				this.callback = callback;
				this.callcontext = callcontext;
			}

			public void Start()
			{
				bw = new BackgroundWorker();

				bw.DoWork += new DoWorkEventHandler(logLoad_DoWork);
				bw.WorkerReportsProgress = false;

				// what to do when worker completes its task
				bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(logLoad_Completed);
				bw.RunWorkerAsync(this);
			}

			private void logLoad_DoWork(object sender, DoWorkEventArgs e)
			{
				if (e.Argument == null)
				{
					return;
				}

				if (e.Argument is LogLoader)
				{
					LogLoader ll = (LogLoader)e.Argument;

					// No CSV at all means both logs are read from the internal logs.
					if (ll.dataCsv == null && ll.eventCsv == null)
					{
						ll.dataCsv = LogData.CreateCsv();
						ll.eventCsv = LogEvent.CreateCsv();
					}

					if (ll.dataCsv != null)
					{
						try
						{
							ll.dataLog = new DataLog(ll.dataCsv, "\n");
						}
						catch (Exception ex2)
						{
							ll.dataLog = null;

							// Rethrowing ends DoWork, so a failed data parse also skips the event
							// parse, and the worker reports the error to logLoad_Completed.
							throw ex2;
						}
					}

					if (ll.eventCsv != null)
					{
						try
						{
							ll.eventLog = new EventLog(ll.eventCsv, "\n");
						}
						catch (Exception ex2)
						{
							ll.eventLog = null;

							throw ex2;
						}
					}

					// Runs on the worker thread. With a callcontext, Invoke blocks here until the
					// UI thread has run the callback.
					InvokeCallback(ll.dataLog, ll.eventLog);
				}
			}

			private void InvokeCallback(DataLog dl, EventLog el)
			{
				if (callback != null)
				{
					if (callcontext == null)
					{
						callback(dl, el);
					}
					else
					{
						try
						{
							callcontext.Invoke(callback, new object[] { dl, el });
						}
						catch (Exception)
						{
							// context gone probably
						}
					}
				}
			}

			/// <summary>
			/// Only the error case is handled here, because success has already been reported from
			/// DoWork.
			/// </summary>
			private void logLoad_Completed(object sender, RunWorkerCompletedEventArgs e)
			{
				if (e.Error != null)
				{
					InvokeCallback(null, null);
				}
			}
		}

		/// <summary>
		/// Untyped triple stored in menu item Tags. Handlers cast by position: (axis, device,
		/// variable) for the add and remove items, and (device, voltage list, current list) for the
		/// predefined charts. A mismatched layout throws InvalidCastException.
		/// </summary>
		class ThreeObjectsAtOnce
		{
			public object a;
			public object b;
			public object c;

			public ThreeObjectsAtOnce(object a, object b, object c)
			{
				this.a = a;
				this.b = b;
				this.c = c;
			}
		}

		public class ToolStripItemComparer : System.Collections.IComparer
		{
			public int Compare(Object x, Object y)
			{
				ToolStripItem dvx = (ToolStripItem)x;
				ToolStripItem dvy = (ToolStripItem)y;

				// Case-insensitive comparison of item text.
				return String.Compare(dvx.Text, dvy.Text, true);
			}
		}

		private void btnPredefBattVoltCurr_MouseDown(object sender, MouseEventArgs e)
		{
			// A new popup is built on each press, so it lists the devices of the current dataLog.
			ContextMenuStrip cms2 = new ContextMenuStrip();

			PopulatePredefinedChartBattVoltCurr(cms2.Items);
			cms2.Show(sender as Control, e.X, e.Y);
		}

		private void btnPredefLoadVoltCurr_MouseDown(object sender, MouseEventArgs e)
		{
			ContextMenuStrip cms2 = new ContextMenuStrip();

			PopulatePredefinedChartLoadVoltCurr(cms2.Items);
			cms2.Show(sender as Control, e.X, e.Y);
		}

		/// <summary>
		/// Opens the event panel and hides its button; pnlEventLog_Close does the reverse.
		/// </summary>
		private void btnEvent_Click(object sender, EventArgs e)
		{
			btnEvent.Visible = false;
			sc.Panel2Collapsed = false;
			pnlEventLog.Visible = true;
		}

		private void pnlEventLog_Close()
		{
			pnlEventLog.Visible = false;
			sc.Panel2Collapsed = true;
			btnEvent.Visible = true;
		}

		/// <summary>
		/// Called by pnlEventLog after its filter changes the items' visible flags, so the markers
		/// are replotted from those flags.
		/// </summary>
		private void pnlEventLog_FilterUpdate()
		{
			CreateEventCurve(graph);
			graph.Refresh();
		}

		private void tsmiShowEvents_CheckedChanged(object sender, EventArgs e)
		{
			// Only the event curve uses YAxisIndex 1; data curves stay on index 0 of their own
			// axis list, so this lookup matches the event curve alone.
			CurveItem ci = graph.GraphPane.CurveList.Find(x => x.YAxisIndex == 1);

			if(ci != null)
			{
				ci.IsVisible = tsmiShowEvents.Checked;
			}

			graph.Refresh();
		}

		private void tsmiFilterEventsNotInTheScopeOfTheTraces_CheckedChanged(object sender, EventArgs e)
		{
			
		}
	}
}
