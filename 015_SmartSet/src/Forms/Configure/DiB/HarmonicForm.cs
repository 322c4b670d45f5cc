/*
 * Shows meter harmonic readings as a column chart and THD values as text. The DLMS operator and
 * chart presenter arrive through the constructor, while readListClass is a public field that
 * callers set for THD reading to happen. On load, the chart is drawn from whatever series the
 * presenter already holds. The Read button reads harmonics through the presenter and redraws the
 * chart, then reads the THD list into the label. Each result is shown only if its own read
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DAL;
using BLL;
using SmartSet.Forms;
using SmartSet.Forms.Read;
using System.Windows.Forms.DataVisualization.Charting;
using SmartSet.Forms.Read.DiB;  

namespace SmartSet.Forms.Configure.DiB
{
    public partial class HarmonicForm : TabPageForm
    {
        private SmartSet.Forms.Read.DiB.ChartPresenterClass chartPresenterClass;
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Neither constructor sets this; while it is null, ReadTHDValue returns false and
        /// ShowTHDValue changes nothing.
        /// </summary>
        public SmartSet.Forms.Read.IReadList readListClass;

        public HarmonicForm()
        {
            InitializeComponent();
        }

        public HarmonicForm(BLL.DLMSOperator dlms, SmartSet.Forms.Read.DiB.ChartPresenterClass chartPresenter)
        {

            InitializeComponent();

            dlmsOper = dlms;
            chartPresenterClass = chartPresenter;
        }
        private void HarmonicForm_Load(object sender, EventArgs e)
        {
            ShowHarmonicValue();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End in the finally block runs even when a read throws, so every Start is
            // paired with an End.
            Global.Start((Button)sender, this);
            try
            {
                if (ReadHarmonicValue())
                {
                    ShowHarmonicValue();
                }
                // THD is read even when the harmonic read failed; the two results are independent.
                if (ReadTHDValue())
                {
                    ShowTHDValue();
                }
            }
            catch (Exception ex)
            {
                // An exception from either read is reported as an error status instead of
                // propagating out of the click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        private bool ReadTHDValue()
        {
            if (readListClass != null)
            {
                if (readListClass.Read(dlmsOper))
                {
                    ShowStatusText(SmartSet.Const.S_Read + "harmonic THD " + SmartSet.Const.S_Succ); //提示读取成功
                    return true;
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_Read + "harmonic THD " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error); //提示读取失败
                }
            }
            return false;
        }

        private void ShowTHDValue()
        {
            if (readListClass != null)
            {
                // Clearing first keeps old values from lingering when the new list is null or
                // empty.
                this.lab_THD.Text = "";
                List<SmartSet.Forms.Read.DataItem> dataList = readListClass.GetDataItemList();
                if (dataList != null)
                {
                    foreach (SmartSet.Forms.Read.DataItem dataItem in dataList)
                    {
                        // Each item adds one "Name: Result" line, so three items give three lines.
                        this.lab_THD.Text += dataItem.Name + ": " + dataItem.Result + "\r\n";
                        
                    }
                }
            }
        }

        private bool ReadHarmonicValue()
        {
            if (chartPresenterClass != null)
            {
                ShowStatusText(SmartSet.Const.S_Reading);
                // The form's receive-state callback is handed to the presenter before Read is
                // called.
                chartPresenterClass.SetDelegateRecState(onDelegateRecState);

                if (chartPresenterClass.Read(dlmsOper))
                {
                    // The presenter rebuilds its series from the fresh data; ShowHarmonicValue
                    // then copies them into the chart.
                    chartPresenterClass.PopulateChartSeries();
                    return true;
                }
            }
            return false;
        }


        private void ShowHarmonicValue()
        {
            if (chartPresenterClass != null)
            {
                // Clearing removes the placeholder series from InitializeComponent and any earlier
                // results, so the chart holds only the presenter's current series.
                cht_Harmonic.Series.Clear();

                foreach (SmartSet.Forms.Read.DiB.ChartSeries chartSeries in chartPresenterClass.chartSeriesList)
                {
                    Series dataSeries = new Series();
                    // Each presenter series becomes one column series, with its points added in
                    // list order.
                    dataSeries.ChartType = SeriesChartType.Column;
                    dataSeries.LegendText = chartSeries.legendText;
                    dataSeries.ToolTip = "#VAL";
                    cht_Harmonic.Series.Add(dataSeries);

                    for (int i = 0; i < chartSeries.serialPointList.Count; i++)
                    {
                        SmartSet.Forms.Read.DiB.SeriesPoint seriesPoint = chartSeries.serialPointList[i];
                        DataPoint tempData = new DataPoint();
                        tempData.SetValueXY(seriesPoint.xValue, seriesPoint.yValue);
                        dataSeries.Points.Add(tempData);
                    }
                }
            }
        }

        private void cht_Harmonic_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            // Only data-point hits get custom text, the point's first Y value; for a Y of 12.5 the
            // tooltip reads "12.5". Other chart elements keep their default text.
            ChartElementType type = e.HitTestResult.ChartElementType;
            if (type == ChartElementType.DataPoint)
            {
                e.Text = ((DataPoint)e.HitTestResult.Object).YValues[0].ToString();
            }
        }
    }
}
