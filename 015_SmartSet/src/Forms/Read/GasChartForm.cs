/*
 * Turns captured gas profile data into a line chart, one series per capture channel, with a
 * checkbox strip and a detail list column for each series. InitCaptureChannelList builds the
 * channel list from the capture objects, skipping index 0, whose profile list supplies the
 * timestamps for the x axis. InitChartFromChannelList then creates a series for each shown channel
 * and fills it from the profile list at the channel's index. InitCheckBox and InitColumn build
 * their controls from the channel list and from the chart's series.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BLL;

namespace SmartSet.Forms.Read
{
    public partial class GasChartForm : SmartSet.Forms.Read.ChartForm
    {
      
        /// <summary>
        /// Passes all data to the base ChartForm, then runs the designer setup for this form's
        /// chart settings.
        /// </summary>
        public GasChartForm(string _title, List<List<CapturePoint>> _profileLists, List<DefineCaptureObject> _capobjs,
            DLMSOperator _dlmsoper)
            : base(_title, _profileLists, _capobjs, _dlmsoper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts at 1 because capture object 0 holds the timestamps; each channel keeps i as its
        /// index, so it lines up with profileLists[i].
        /// </summary>
        protected override void InitCaptureChannelList()
        {
            if (this.capchannels != null && this.capobjs != null && this.capobjs.Count > 0)
            {
                for (int i = 1; i < this.capobjs.Count; i++)
                {
                    ChartForm.CaptureChannel captureChannel = new ChartForm.CaptureChannel();
                    captureChannel.bShow = true;
                    captureChannel.capobj = this.capobjs[i];
                    // Color comes from the same index i, so a channel's color is tied to its
                    // capture position.
                    captureChannel.color = Global.GetColor(i);
                    captureChannel.OBISName = Global.GetDescription(
                        this.dlmsoper, 
                        this.capobjs[i].OBISCode, 
                        Convert.ToUInt16(this.capobjs[i].ClassID));
                    captureChannel.index = i;
                    this.capchannels.Add(captureChannel);
                }
            }
        }

        /// <summary>
        /// Builds the columns from chart1.Series, so it lists only the series already in the chart;
        /// with no series there is just the date column.
        /// </summary>
        protected override void InitColumn()
        {
            this.lv_detail.Columns.Clear();
            this.lv_detail.Columns.Add("Date time", 130);
            for (int i = 0; i < this.chart1.Series.Count; i++)
            {
                this.lv_detail.Columns.Add(this.chart1.Series[i].LegendText, 120);
            }
        }

        protected override void InitCheckBox()
        {
            if (this.capchannels != null && this.capchannels.Count > 0)
            {
                for (int i = 0; i < this.capchannels.Count; i++)
                {
                    ChartForm.CaptureChannel captureChannel = this.capchannels[i];
                    CheckBox checkBox = new CheckBox();
                    // Tag stores the channel's position in capchannels, which lets the shared
                    // handler find the channel that a checkbox belongs to.
                    checkBox.Tag = i;
                    checkBox.AutoSize = true;
                    checkBox.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                    // A channel with no OBIS description is shown as "Consumption"; the series
                    // legend below uses the same fallback.
                    checkBox.Text = captureChannel.OBISName == string.Empty ? "Consumption" : captureChannel.OBISName;
                    checkBox.BackColor = captureChannel.color;
                    checkBox.Checked = captureChannel.bShow;
                    checkBox.CheckedChanged += new EventHandler(ckCheckedChanged);
                    this.flowLayoutPanel1.Controls.Add(checkBox);
                }
            }
        }

        protected override void InitChartFromChannelList()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.chart1.Titles[0].Text = this.title;
                // Clears old series first, so each rebuild shows only the channels that are
                // currently shown.
                this.chart1.Series.Clear();
                if (this.profileLists != null && this.capchannels != null && this.profileLists.Count > 0 && this.capchannels.Count > 0)
                {
                    for (int i = 0; i < this.capchannels.Count; i++)
                    {
                        ChartForm.CaptureChannel captureChannel = this.capchannels[i];
                        if (captureChannel.bShow)
                        {
                            Series newSeries = new Series();
                            // The OBIS code is the series name, and the second pass uses it to
                            // find the series again.
                            newSeries.Name = captureChannel.capobj.OBISCode;
                            newSeries.Color = captureChannel.color;
                            newSeries.ChartType = SeriesChartType.Line;
                            newSeries.MarkerStyle = MarkerStyle.Circle;
                            newSeries.Legend = "Default";
                            string text = captureChannel.OBISName;
                            if (text == "")
                            {
                                text = "Consumption";
                            }
                            newSeries.LegendText = text;
                            newSeries.ChartArea = "ChartArea1";
                            this.chart1.Series.Add(newSeries);
                            captureChannel.series = newSeries;
                        }
                        else
                        {
                            // Hidden channels drop their series reference.
                            captureChannel.series = null;
                        }
                        // Writes the changed copy back into the list, so the list keeps the new
                        // series reference.
                        this.capchannels[i] = captureChannel;
                    }
                    for (int j = 0; j < this.capchannels.Count; j++)
                    {
                        ChartForm.CaptureChannel captureChannel = this.capchannels[j];
                        // Skips any channel whose index has no profile list.
                        if (captureChannel.bShow && this.profileLists.Count > captureChannel.index)
                        {
                            Series series = this.chart1.Series.FindByName(captureChannel.capobj.OBISCode);
                            if (series != null)
                            {
                                // Takes the row count from the channel's own list but reads the
                                // time from profileLists[0] at the same row, so the two lists must
                                // line up row by row.
                                for (int k = 0; k < this.profileLists[captureChannel.index].Count; k++)
                                {
                                    DataPoint dataPoint = new DataPoint();
                                    dataPoint.SetValueXY(Global.ParseDate(this.profileLists[0][k].Value), new object[]
                                    {
                                        Convert.ToDouble(this.profileLists[captureChannel.index][k].Value)
                                    });
                                    series.Points.Add(dataPoint);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any parse or chart error stops the build and is logged, so the chart may be left
                // with only some points.
                Utils.LoggingService.Error(ex.Message);
            }
            finally
            {
                // Runs on success and on error, so the wait cursor never stays on.
                this.Cursor = Cursors.Default;
            }
        }
    }
}
