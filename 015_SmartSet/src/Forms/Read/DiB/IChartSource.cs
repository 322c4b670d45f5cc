/*
 * Read takes a DLMSOperator and returns success as a bool; PopulateChartSeries fills a
 * caller-supplied list; SetDelegateRecvState registers a DelegateRecvState callback.
 */
using System.Collections.Generic;
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Read.DiB
{
    public interface IChartSource
    {
        bool Read(BLL.DLMSOperator dlmsOper);
        void PopulateChartSeries(List<ChartSeries> chartSeriesList);
        void SetDelegateRecvState(DelegateRecvState delegateRecvState);
    }
}
