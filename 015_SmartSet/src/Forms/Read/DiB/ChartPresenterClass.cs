/*
 * Holds the series a chart will draw and passes reading and filling to an attached IChartSource.
 * The caller sets chartSource, calls Read with a meter operator, then calls PopulateChartSeries,
 * which hands the same chartSeriesList object to the source to fill. Each series is a legend text
 * plus points whose x and y are untyped objects.
 */
using System.Collections.Generic;
using Melsazo.DLMS;
using Melsazo;
using System.Windows.Forms;

namespace SmartSet.Forms.Read.DiB
{    
    public class ChartPresenterClass : BaseClass
    {
        /// <summary>
        /// The source gets this exact list object, so whatever it adds, clears or replaces is what
        /// the chart sees afterwards.
        /// </summary>
        public  List<ChartSeries> chartSeriesList = new System.Collections.Generic.List<ChartSeries>();
        private string title;        
        public  IChartSource chartSource;

        public void AddChartSeries(ChartSeries chartSeries)
        {
            chartSeriesList.Add(chartSeries);
        }

        /// <summary>
        /// Returns false when either the operator or the source is missing; otherwise it returns
        /// the source's own result.
        /// </summary>
        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                if (chartSource != null)
                {
                    return chartSource.Read(dlmsOper);
                }
            }

            return false;
        }

        /// <summary>
        /// Does nothing until chartSource is set; the series hold data only after a successful
        /// Read.
        /// </summary>
        public void PopulateChartSeries()
        {
            if (chartSource != null)
            {
                chartSource.PopulateChartSeries(chartSeriesList);   
            }
        }

        /// <summary>
        /// The delegate reaches the source only if chartSource is already assigned; a source
        /// attached later keeps no delegate.
        /// </summary>
        public override void SetDelegateRecState(SmartSet. Common.Forms.DelegateRecvState delegateRecvState)
        {
            base.SetDelegateRecState(delegateRecvState);
            if (chartSource != null)
            {
                chartSource.SetDelegateRecvState(delegateRecvState);
            }
        }
    }

    public class ChartSeries
    {
        public string legendText;

        public List<SeriesPoint> serialPointList = new List<SeriesPoint>();

        public void AddSeriesPoint(SeriesPoint seriesPoint)
        {
            serialPointList.Add(seriesPoint);
        }
    }

    public class SeriesPoint
    {
        /// <summary>
        /// Kept as object so any value can be plotted; the harmonic source passes an int position
        /// and the meter value.
        /// </summary>
        public object xValue;
        public object yValue;

        public SeriesPoint(object x, object y)
        {
            xValue = x;
            yValue = y;
        }
    }
}
