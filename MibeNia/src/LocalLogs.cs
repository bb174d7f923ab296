/*
 * The "Logs stored on the device" tab of an RTU device: reads from the device the log of every
 * parameter the device keeps one for (device_entry_t.LocalLogParameters, the parameters whose
 * table row has a dump function) and draws them as curves, sample by sample. Each log is read by
 * its row's dump function (the tables use PropTable.PWD_Logged250from41007, 250 values from
 * register 41007), which waits on the Comm queue, so the reads run on a worker thread.
 * The logs are read when the tab is first shown and again from the device menu's internal-logs item.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace MibeNia
{
    public partial class LocalLogs : UserControl
    {
        private const ushort LOG_LENGTH = 250;  // the longest log a dump function returns

        private NordeTiaCfg.Device dev;
        private List<Params.par_supercatalog_indexes_e> parameters;
        private PropTable.devlog_t[] logs;

        public LocalLogs(NordeTiaCfg.Device dev)
        {
            InitializeComponent();
            this.dev = dev;
            graph.GraphPane.Title.Text = "Logs stored on the device";
            graph.GraphPane.XAxis.Title.Text = "Sample";
            graph.GraphPane.YAxis.Title.Text = "";
            graph.GraphPane.Legend.IsVisible = true;
        }

        private void LocalLogs_Load(object sender, EventArgs e)
        {
            ReadLogs();
        }

        /// <summary>
        /// Starts reading every log from the device; the chart is redrawn once all have arrived.
        /// </summary>
        public void ReadLogs()
        {
            lblStatus.Text = "Reading the logs from the device...";
            NordeTiaCfg.AppDevListOpen();
            parameters = dev.device.LocalLogParameters;
            List<PropTable.ptrDumpParameterLog_t> dumps = new List<PropTable.ptrDumpParameterLog_t>();
            foreach (Params.par_supercatalog_indexes_e scat in parameters)
                dumps.Add(dev.device.propTable.Items[Params.ParamCatalog2ParamTable(scat, dev.device)].ptrParamManagement.ptrDumpParameterLog);
            NordeTiaCfg.AppDevListClose();
            logs = new PropTable.devlog_t[parameters.Count];
            Thread reader = new Thread(delegate ()
            {
                string error = null;
                try
                {
                    for (int i = 0; i < dumps.Count; i++)
                    {
                        logs[i] = new PropTable.devlog_t(LOG_LENGTH);
                        dumps[i](dev.device, logs[i]);
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
                try
                {
                    BeginInvoke(new Action<string>(ReadCompleted), error);
                }
                catch (Exception) { }   // the tab was closed meanwhile
            });
            reader.IsBackground = true;
            reader.Start();
        }

        private void ReadCompleted(string error)
        {
            if (error != null)
            {
                lblStatus.Text = "Could not read the logs from the device";
                return;
            }
            ShowLogs();
            lblStatus.Text = "Read on " + DateTime.Now.ToString();
        }

        /// <summary>
        /// One curve per parameter, in the parameter's unit ((raw - Offset) / Divider).
        /// </summary>
        private void ShowLogs()
        {
            GraphPane pane = graph.GraphPane;
            pane.CurveList.Clear();
            for (int i = 0; i < parameters.Count; i++)
            {
                paramscatalog_entry_t scat = Params.ParametersSuperCatalogTable[(int)parameters[i]];
                PointPairList points = new PointPairList();
                for (int k = 0; k < logs[i].MaxLength; k++)
                {
                    double v = logs[i].Values[k] - scat.Offset;
                    if (scat.Divider > 1)
                        v /= scat.Divider;
                    points.Add(k + 1, v);
                }
                pane.AddCurve(Params.PUBLISHEDDATA_NAMEL_GET((UInt16)parameters[i]), points, i == 0 ? System.Drawing.Color.Red : System.Drawing.Color.Blue, SymbolType.None);
                if (i == 0)
                    pane.YAxis.Title.Text = scat.Unit;
            }
            graph.AxisChange();
            graph.Invalidate();
        }
    }
}
