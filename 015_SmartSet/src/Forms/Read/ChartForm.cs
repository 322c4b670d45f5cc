using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Draws a profile read as a line chart: the first capture object (the clock) gives the X dates,
    /// every other one a series that a check box shows or hides; the list below holds the same
    /// values.
    /// </summary>
    public partial class ChartForm : Form
    {
        public struct CaptureChannel
        {
            public bool bShow;
            public DefineCaptureObject capobj;
            public Color color;
            public string OBISName;
            public int index;
            public Series series;
        }

        protected string title = string.Empty;
        protected List<List<CapturePoint>> profileLists;
        protected List<DefineCaptureObject> capobjs;
        protected List<CaptureChannel> capchannels = new List<CaptureChannel>();
        protected DLMSOperator dlmsoper;
        private List<CaptureInf> capinfs;

        protected Chart chart1;
        protected ListView lv_detail;
        protected FlowLayoutPanel flowLayoutPanel1;

        public ChartForm()
        {
            InitializeChart();
        }

        public ChartForm(string _title, List<List<CapturePoint>> _profileLists, List<DefineCaptureObject> _capobjs, DLMSOperator _dlmsoper)
            : this()
        {
            title = _title;
            profileLists = _profileLists;
            capobjs = _capobjs;
            dlmsoper = _dlmsoper;
        }

        public ChartForm(string _title, List<List<CapturePoint>> _profileLists, List<CaptureInf> _capinfs)
            : this()
        {
            title = _title;
            profileLists = _profileLists;
            capinfs = _capinfs;
            capobjs = new List<DefineCaptureObject>();
            if (_capinfs != null)
            {
                foreach (CaptureInf inf in _capinfs)
                {
                    DefineCaptureObject obj = new DefineCaptureObject();
                    obj.OBISCode = inf.obis;
                    capobjs.Add(obj);
                }
            }
        }

        private void InitializeChart()
        {
            chart1 = new Chart();
            lv_detail = new ListView();
            flowLayoutPanel1 = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)chart1).BeginInit();
            SuspendLayout();
            chart1.ChartAreas.Add(new ChartArea("ChartArea1"));
            chart1.Legends.Add(new Legend("Default"));
            chart1.Titles.Add(new Title());
            chart1.Dock = DockStyle.Fill;
            flowLayoutPanel1.Dock = DockStyle.Top;
            flowLayoutPanel1.AutoSize = true;
            lv_detail.Dock = DockStyle.Bottom;
            lv_detail.Height = 160;
            lv_detail.View = View.Details;
            lv_detail.FullRowSelect = true;
            lv_detail.GridLines = true;
            Controls.Add(chart1);
            Controls.Add(flowLayoutPanel1);
            Controls.Add(lv_detail);
            ClientSize = new Size(741, 556);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Chart";
            Load += ChartForm_Load;
            ((System.ComponentModel.ISupportInitialize)chart1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void ChartForm_Load(object sender, EventArgs e)
        {
            Text = title;
            capchannels.Clear();
            InitCaptureChannelList();
            InitCheckBox();
            RefreshChart();
        }

        private void RefreshChart()
        {
            InitChartFromChannelList();
            InitColumn();
            FillDetail();
        }

        protected virtual void InitCaptureChannelList()
        {
            if (capobjs == null)
                return;
            for (int i = 1; i < capobjs.Count; i++)
            {
                CaptureChannel channel = new CaptureChannel();
                channel.bShow = true;
                channel.capobj = capobjs[i];
                channel.color = Global.GetColor(i);
                channel.OBISName = capinfs != null
                    ? capinfs[i].name
                    : Global.GetDescription(dlmsoper, capobjs[i].OBISCode, Convert.ToUInt16(capobjs[i].ClassID));
                channel.index = capinfs != null ? capinfs[i].index : i;
                capchannels.Add(channel);
            }
        }

        protected virtual void InitCheckBox()
        {
            flowLayoutPanel1.Controls.Clear();
            for (int i = 0; i < capchannels.Count; i++)
            {
                CheckBox checkBox = new CheckBox();
                checkBox.Tag = i;
                checkBox.AutoSize = true;
                checkBox.Text = capchannels[i].OBISName;
                checkBox.BackColor = capchannels[i].color;
                checkBox.Checked = capchannels[i].bShow;
                checkBox.CheckedChanged += new EventHandler(ckCheckedChanged);
                flowLayoutPanel1.Controls.Add(checkBox);
            }
        }

        protected void ckCheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox == null || !(checkBox.Tag is int))
                return;
            int i = (int)checkBox.Tag;
            CaptureChannel channel = capchannels[i];
            channel.bShow = checkBox.Checked;
            capchannels[i] = channel;
            RefreshChart();
        }

        /// <summary>
        /// The value as it is plotted; kept raw here, meter families scale it.
        /// </summary>
        protected virtual string ParseScalueValue(string value, DefineCaptureObject defineCaptureObject)
        {
            return value;
        }

        protected virtual void InitChartFromChannelList()
        {
            chart1.Titles[0].Text = title;
            chart1.Series.Clear();
            if (profileLists == null || profileLists.Count == 0)
                return;
            for (int i = 0; i < capchannels.Count; i++)
            {
                CaptureChannel channel = capchannels[i];
                channel.series = null;
                if (channel.bShow && channel.index < profileLists.Count)
                {
                    Series series = new Series();
                    series.Name = "S" + i;
                    series.Color = channel.color;
                    series.ChartType = SeriesChartType.Line;
                    series.MarkerStyle = MarkerStyle.Circle;
                    series.Legend = "Default";
                    series.LegendText = channel.OBISName;
                    series.ChartArea = "ChartArea1";
                    List<CapturePoint> points = profileLists[channel.index];
                    for (int k = 0; k < points.Count && k < profileLists[0].Count; k++)
                    {
                        try
                        {
                            double y = Convert.ToDouble(ParseScalueValue(points[k].Value, channel.capobj));
                            series.Points.AddXY(Global.ParseDate(profileLists[0][k].Value), y);
                        }
                        catch (Exception ex)
                        {
                            Utils.LoggingService.Error(ex.Message);
                        }
                    }
                    chart1.Series.Add(series);
                    channel.series = series;
                }
                capchannels[i] = channel;
            }
        }

        protected virtual void InitColumn()
        {
            lv_detail.Columns.Clear();
            lv_detail.Columns.Add("Date time", 130);
            foreach (CaptureChannel channel in capchannels)
            {
                if (channel.series != null)
                    lv_detail.Columns.Add(channel.OBISName, 120);
            }
        }

        private void FillDetail()
        {
            lv_detail.Items.Clear();
            if (profileLists == null || profileLists.Count == 0)
                return;
            for (int k = 0; k < profileLists[0].Count; k++)
            {
                ListViewItem item = new ListViewItem(Global.ParseDate(profileLists[0][k].Value));
                foreach (CaptureChannel channel in capchannels)
                {
                    if (channel.series == null)
                        continue;
                    List<CapturePoint> points = channel.index < profileLists.Count ? profileLists[channel.index] : new List<CapturePoint>();
                    string text = string.Empty;
                    if (k < points.Count)
                    {
                        try
                        {
                            text = ParseScalueValue(points[k].Value, channel.capobj);
                        }
                        catch (Exception)
                        {
                            // A value the family's scaling cannot parse is listed as read.
                            text = points[k].Value;
                        }
                    }
                    item.SubItems.Add(text);
                }
                lv_detail.Items.Add(item);
            }
        }
    }
}
