// Job A10 of the app: local data and event logs recorded from a polled device, exported to CSV
// from the settings page, cleared, and read back by the log viewer (PnlLog, PnlEventLog).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MibeNia;
using Xunit;
using static Tests.Forms;
using ZedGraph;

namespace Tests
{
    public class LogTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // A10: a polled device is recorded in both logs; the settings page exports them to CSV
        // and the viewer reads those files back.
        [Fact]
        public void A10_PolledDeviceIsRecordedExportedAndReadBackByTheViewer()
        {
            string dir = NewLogFolder();
            using (var sim = new Device())
            {
                RecordSession(sim);
            }
            string dataCsv = Path.Combine(dir, "datalog.csv"), eventCsv = Path.Combine(dir, "eventlog.csv");
            Export(dataCsv, true);
            Export(eventCsv, false);

            string[] events = File.ReadAllLines(eventCsv);
            Assert.Equal("Date/Time;UID;Name of the device;Event;Details;Old value;New value;Unit", events[0]);
            Assert.EndsWith(";;;NordeTia stopped;;;;", events[1]);
            Assert.Contains(events, l => l.EndsWith(";00561234;UPS A10;Alarm on;Battery not connected;;;"));
            Assert.Contains(events, l => l.EndsWith(";00561234;UPS A10;Alarm off;Battery not connected;;;"));
            Assert.Contains(events, l => l.Contains(";00561234;UPS A10;Register changed;Battery inhibit persistent configuration;"));
            Assert.Contains(events, l => l.EndsWith(";00561234;UPS A10;Device connected;;;;"));
            Assert.EndsWith(";00561234;UPS A10;Device disconnected;;;;", events[2]);
            Assert.EndsWith(";;;NordeTia started;;;;", events.Last());

            using (new KeepContext())
            using (var form = new Form())
            {
                PnlLog viewer = OpenViewer(form, File.ReadAllText(dataCsv), File.ReadAllText(eventCsv));
                DataLog data = Field<DataLog>(viewer, "dataLog");
                EventLog ev = Field<EventLog>(viewer, "eventLog");

                MibeNia.Device dev = Assert.Single(data.dev);
                Assert.Equal("00561234", dev.uid);
                Assert.Equal("UPS A10", dev.name);
                DataLogVar volt = data.var.Single(v => v.name == "Battery voltage");
                Assert.Equal("[V]", volt.unit);
                // Newest first: the second sample (25 V) comes before the first.
                var npd = new DataLog.NextPointData();
                Assert.Equal(25.0, data.GetNextPoint(ref npd, dev, volt).Y, 2);
                Assert.Equal(26.5, data.GetNextPoint(ref npd, dev, volt).Y, 2);
                Assert.Null(data.GetNextPoint(ref npd, dev, volt));

                Assert.Contains("Register changed", ev.events);
                Assert.Equal(events.Length - 1, ev.items.Count);
                Assert.Contains(ev.items, i => ev.events[i.eventIndex] == "Register changed" && i.additionalData.Length > 0);
            }
        }

        // A10: clearing either log from the settings page empties it; the event log restarts
        // with its start event, the data log with its header only.
        [Fact]
        public void A10_ClearEmptiesEachLog()
        {
            string dir = NewLogFolder();
            using (var sim = new Device())
            {
                RecordSession(sim);
            }
            Assert.True(LogData.CreateCsv().Split('\n').Length > 5);

            LogData.AppLogDataClear();
            LogEvent.AppLogEventClear();

            Assert.Equal(4, LogData.CreateCsv().Split('\n').Length);  // three header lines and the final LF
            string[] events = LogEvent.CreateCsv().TrimEnd('\n').Split('\n');
            Assert.Equal(2, events.Length);
            Assert.EndsWith(";;;NordeTia started;;;;", events[1]);
            Assert.Equal(new[] { "DataLgC_1_00.dat", "EvLog_1_03_A.dat" },
                Directory.GetFiles(dir, "*.dat").Select(Path.GetFileName).OrderBy(n => n).ToArray());
        }

        // A10: the viewer loads the internal logs, draws a predefined chart with the event
        // markers, shows the event under the mouse, and filters the event list.
        [Fact]
        public void A10_ViewerLoadsInternalLogsChartsAndFiltersEvents()
        {
            NewLogFolder();
            using (var sim = new Device())
            {
                RecordSession(sim);
            }
            using (new KeepContext())
            using (var form = new Form())
            {
                PnlLog viewer = OpenViewer(form, null, null);
                var graph = Field<ZedGraphControl>(viewer, "graph");
                var pnlEventLog = Field<PnlEventLog>(viewer, "pnlEventLog");
                var lv = Field<ListView>(pnlEventLog, "lv");
                var clbEvent = Field<CheckedListBox>(pnlEventLog, "clbEvent");

                // Predefined chart "battery voltage/current" for the device.
                var menu = new ContextMenuStrip();
                Call(viewer, "PopulatePredefinedChartBattVoltCurr", menu.Items);
                ((ToolStripMenuItem)Assert.Single(menu.Items.Cast<ToolStripItem>())).PerformClick();
                Assert.True(Pump(() => graph.Visible, 5000), "chart shown");

                var curves = graph.GraphPane.CurveList;
                CurveItem volt = curves.Single(c => c.Label.Text == "UPS A10 (uid: 00561234) - Battery voltage");
                Assert.False(volt.IsY2Axis);
                Assert.Equal(new[] { 25.0, 26.5 }, Enumerable.Range(0, volt.NPts).Select(i => Math.Round(volt[i].Y, 2)));
                Assert.True(curves.Single(c => c.Label.Text.EndsWith("Battery charge current")).IsY2Axis);
                CurveItem markers = curves.Single(c => c.YAxisIndex == 1);
                Assert.Equal(lv.Items.Count, markers.NPts);

                // The Events button opens the list beside the chart; hovering an event marker names the event and selects it in the list.
                Field<Button>(viewer, "btnEvent").PerformClick();
                Assert.True(Pump(() => pnlEventLog.Visible, 2000), "event list shown");
                Field<ToolStripMenuItem>(viewer, "tsmiHighlightEventOnHover").Checked = true;
                int alarm = Enumerable.Range(0, markers.NPts).First(i => Field<EventLog>(viewer, "eventLog").events[((EventLog.EventItem)markers[i].Tag).eventIndex] == "Alarm on");
                string hover = (string)Call(viewer, "graph_PointValueEvent", graph, graph.GraphPane, markers, alarm);
                Assert.Contains("UPS A10 (00561234)", hover);
                Assert.Contains("Alarm on" + Environment.NewLine + "Battery not connected", hover);
                Assert.Equal("Alarm on", Assert.Single(lv.SelectedItems.Cast<ListViewItem>()).SubItems[3].Text);
                Assert.Contains(" V", (string)Call(viewer, "graph_PointValueEvent", graph, graph.GraphPane, volt, 0));

                // Filtering the list on one event type leaves only those rows and markers.
                clbEvent.SetItemChecked(clbEvent.Items.IndexOf("Alarm on"), true);
                Pump(() => false, 200);
                Assert.Equal(new[] { "Alarm on" }, lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text).Distinct());
                Assert.Equal(lv.Items.Count, markers.NPts);
            }
        }

        // A10 rule: records chain by length and previous length with consecutive sequence
        // numbers; each file takes a few records, then the next of the 24 files is started (the
        // oldest, deleted first), and a restart continues in the file holding the newest records.
        [Fact]
        public void A10_RecordsChainAcrossTheCircularFilesAndARestartContinuesTheNewest()
        {
            string dir = NewLogFolder();
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusRTU, "1") { name = "UPS A10", serialNumber = 0x561234 };
            // 200 bytes a file: a file is full once it cannot take another 69-byte record, i.e.
            // after three 52-byte connection records.
            var def = new Logs.TrackingInfo.Definition("Rule_", 24, 24 * 200, 11, 69);
            var trk = new Logs.TrackingInfo(def);
            Logs.InitSingle(ref trk);
            for (int i = 0; i < 80; i++)
                Logs.AppLogAppend(trk, new LogEvent.logEntryEventConnectionIn_t(dev));

            // 80 records in files of 3: 27 files started, so the ring went round once and the
            // current file (27th, index 26 % 24 = 2, "C") holds records 78 and 79.
            Assert.Equal(24, Directory.GetFiles(dir, "Rule_*.dat").Length);
            Assert.Equal(2, trk.fileNumber);
            var restarted = new Logs.TrackingInfo(new Logs.TrackingInfo.Definition(def));
            Logs.InitSingle(ref restarted);
            Assert.Equal(new object[] { trk.fileNumber, trk.entryNumber, trk.filePosition, trk.preLen },
                new object[] { restarted.fileNumber, restarted.entryNumber, restarted.filePosition, restarted.preLen });

            // Walking back from the newest record: every one is whole and in sequence, across
            // file boundaries, down to the oldest file still on disk.
            BinaryReader br = null;
            Logs.logEntryItem_t item = null;
            uint expected = 79;
            int read = 0;
            while (Logs.AppLogGetPreviousItem(restarted, ref br, ref item) == 0)
            {
                Assert.Equal(expected--, item.header.sequenceNumber);
                Assert.Equal(Logs.log_entry_type_e.EVENT_CONNECTION, item.entrytype);
                Assert.Equal(52, item.header.length);
                Assert.Equal(0x561234u, ((LogEvent.logEntryEventConnection_t)item.data).dev.serialNumber);
                Assert.Equal("UPS A10", ((LogEvent.logEntryEventConnection_t)item.data).dev.name);
                read++;
            }
            br?.Close();
            Assert.Equal(2 + 23 * 3, read);
        }

        // A10 rule: the viewer opens only CSV files whose header is the one the export writes
        // (strings from Params.lang), and saves it back as it was; any other header is refused.
        [Theory]
        [InlineData(true, -1, null)]
        [InlineData(true, 1, "Serial")]
        [InlineData(false, -1, null)]
        [InlineData(false, 3, "Events")]
        public void A10_ViewerAcceptsOnlyTheExportedCsvHeader(bool datalog, int column, string replacement)
        {
            NewLogFolder();
            var sb = new System.Text.StringBuilder();
            if (datalog) LogData.AppLogDataCsvHeader(ref sb); else LogEvent.AppLogEventCsvHeader(ref sb);
            string[] lines = sb.ToString().TrimEnd('\n').Split('\n');
            int nameLine = datalog ? 2 : 0;
            if (column >= 0)
            {
                string[] cells = lines[nameLine].Split(';');
                cells[column] = replacement;
                lines[nameLine] = string.Join(";", cells);
            }
            string csv = string.Join("\n", lines) + "\n";
            Func<string> openAndSave = () => datalog ? new DataLog(csv, "\n").GetCsv() : new EventLog(csv, "\n").GetCsv();
            if (column < 0)
                Assert.Equal(csv, openAndSave());
            else
                Assert.ThrowsAny<Exception>(openAndSave);
        }

        // ---- helpers

        /// <summary>A fresh log folder and configuration, with the log workers running (once per run).</summary>
        static string NewLogFolder()
        {
            var context = SynchronizationContext.Current;
            string dir = Path.Combine(Path.GetTempPath(), "a10-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Logs.DataFilePath = dir + Path.DirectorySeparatorChar;
            Globals.cfg = new NordeTiaCfg(Path.Combine(dir, "NordeTia.json"), true);
            Globals.cfg.configuration.dataLog.pollingInterval = 1;
            // Forms shown from the test thread must not take over its context (xunit waits on it).
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Icons.Init();
            StartWorkers(true);
            LogData.Init();
            LogEvent.Init();
            SynchronizationContext.SetSynchronizationContext(context);
            return dir;
        }

        /// <summary>
        /// Two polls one data-log interval apart, as FrmMain's timer makes them: between them the
        /// battery voltage drops, the "battery not connected" alarm goes on and the backup inhibit
        /// register changes; a third poll clears the alarm; the device then stops and four polls
        /// go unanswered; then the app turns off.
        /// </summary>
        static void RecordSession(Device sim)
        {
            var dev = new NordeTiaCfg.Device(NordeTiaCfg.Protocol.ModBusTCP, NordeTiaCfg.Device.GetAddressTCP("127.0.0.1", sim.Port.ToString(), "1"));
            dev.name = "UPS A10";
            Globals.cfg.devices.Add(dev);

            sim.Set(7, 26500);
            Thread.Sleep(300);
            PollAndLog(dev);
            sim.Set(7, 25000);
            sim.Set(31, 2);
            sim.Set(87, 1);
            Thread.Sleep(1100);
            PollAndLog(dev);
            sim.Set(31, 0);
            Thread.Sleep(300);
            Poll(dev);
            sim.Dispose();
            for (int i = 0; i < 4; i++) Forms.Poll(dev);
            Assert.False(dev.device.connected, "device lost");
            LogAct(cb => new Logs.ActionLogTurnOff(cb, null));
        }

        static void Poll(NordeTiaCfg.Device dev)
        {
            Forms.Poll(dev);
            Assert.True(dev.device.connected, "device polled");
        }

        static void PollAndLog(NordeTiaCfg.Device dev)
        {
            Poll(dev);
            LogAct(cb => new Logs.ActionLogData(cb, null));
        }

        static void LogAct(Func<Logs.Action.Callback_t, Logs.Action> make)
        {
            var done = new ManualResetEvent(false);
            Logs.Act(make(a => done.Set()));
            Assert.True(done.WaitOne(10000), "log worker");
        }

        /// <summary>The settings page's export worker, as its Export buttons run it after the save dialog.</summary>
        static void Export(string file, bool datalog)
        {
            Type argType = typeof(PnlSettings).GetNestedType("logDownloaderData", Any);
            object arg = Activator.CreateInstance(argType, file, datalog, null, null);
            typeof(PnlSettings).GetMethod("logExport_DoWork", Any).Invoke(null, new object[] { null, new DoWorkEventArgs(arg) });
            Assert.Null(argType.GetField("ex").GetValue(arg));
        }

        /// <summary>A PnlLog on a shown form, loaded (null CSVs: the internal logs) and waited for.</summary>
        static PnlLog OpenViewer(Form form, string dataCsv, string eventCsv)
        {
            var viewer = new PnlLog(null, form);
            viewer.Dock = DockStyle.Fill;
            form.Size = new System.Drawing.Size(1000, 700);
            form.Controls.Add(viewer);
            form.Show();
            viewer.LoadCsv(dataCsv, eventCsv);
            Assert.True(Pump(() => Field<object>(viewer, "dataLog") != null || Field<object>(viewer, "eventLog") != null, 10000), "viewer loaded");
            return viewer;
        }

        /// <summary>Puts back the test thread's synchronization context that WinForms replaces.</summary>
        sealed class KeepContext : IDisposable
        {
            readonly SynchronizationContext saved = SynchronizationContext.Current;
            public void Dispose() { SynchronizationContext.SetSynchronizationContext(saved); }
        }

    }
}
