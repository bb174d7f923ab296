/*
 * The "Logs stored on the device" tab of an RTU device: reads from the device the log of every
 * parameter the device keeps one for (device_entry_t.LocalLogParameters, the parameters whose
 * table row has a dump function) and draws them as curves, sample by sample. The only dump
 * function the tables use, PropTable.PWD_Logged250from41007, keeps 250 values from register 41007.
 * The logs are read when the tab is first shown and again on Refresh; reads go through the Comm
 * queue, 125 registers at a time (the most one Modbus read returns).
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZedGraph;

namespace MibeNia
{
    public partial class LocalLogs : UserControl
    {
        private const ushort LOG_FIRST_REGISTER = 1006;   // 41007
        private const ushort LOG_LENGTH = 250;
        private const ushort READ_CHUNK = 125;

        private NordeTiaCfg.Device dev;
        private List<Params.par_supercatalog_indexes_e> parameters;
        private ushort[][] values;
        private int reading;
        private int readOffset;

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

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ReadLogs();
        }

        /// <summary>
        /// Starts reading every log from the device; the chart is redrawn once all have arrived.
        /// </summary>
        public void ReadLogs()
        {
            btnRefresh.Enabled = false;
            lblStatus.Text = "Reading the logs from the device...";
            NordeTiaCfg.AppDevListOpen();
            parameters = dev.device.LocalLogParameters;
            NordeTiaCfg.AppDevListClose();
            values = new ushort[parameters.Count][];
            for (int i = 0; i < values.Length; i++)
                values[i] = new ushort[LOG_LENGTH];
            reading = 0;
            readOffset = 0;
            ReadNext();
        }

        private void ReadNext()
        {
            if (reading >= parameters.Count)
            {
                ShowLogs();
                lblStatus.Text = "Read on " + DateTime.Now.ToString();
                btnRefresh.Enabled = true;
                return;
            }
            ushort count = (ushort)Math.Min(READ_CHUNK, LOG_LENGTH - readOffset);
            Comm.Do(new Comm.ActionRead(dev, (ushort)(LOG_FIRST_REGISTER + readOffset), count, ReadCompleted, this), true);
        }

        private void ReadCompleted(Comm.Action action)
        {
            Comm.ActionRead read = (Comm.ActionRead)action;
            if (read.result != IxrilorResult.SUCCESS || read.values == null)
            {
                lblStatus.Text = "Could not read the logs from the device";
                btnRefresh.Enabled = true;
                return;
            }
            Array.Copy(read.values, 0, values[reading], readOffset, Math.Min(read.values.Length, read.count));
            readOffset += read.count;
            if (readOffset >= LOG_LENGTH)
            {
                reading++;
                readOffset = 0;
            }
            ReadNext();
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
                for (int k = 0; k < LOG_LENGTH; k++)
                {
                    double v = values[i][k] - scat.Offset;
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
