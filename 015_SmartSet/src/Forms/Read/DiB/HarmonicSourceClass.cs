/*
 * Reads groups of DLMS objects from a meter, one group per harmonic series, fetches each group's
 * scale and unit, and turns the groups into chart series. textList runs parallel to harmonicList
 * and gives each group its status text and legend; it may be shorter, and groups past its end just
 * get no label. Read must succeed before PopulateChartSeries so the objects carry values. Progress
 * and errors are reported through ShowStateText.
 */
using System.Collections.Generic;
using SmartSet. Common.Forms;
using Melsazo;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read.DiB
{
    public class HarmonicSourceClass : BaseClass, IChartSource
    {
        public  List<string> textList = new List<string>();
        /// <summary>
        /// Each inner list is one series; its order fixes the x positions used when plotting.
        /// </summary>
        public  List<List<DlmsObjectInstantce>> harmonicList = new List<List<DlmsObjectInstantce>>();

        /// <summary>
        /// Groups are read in order and the first failed read of values or scales returns false,
        /// leaving later groups unread. With three groups and a scale failure on the second, the
        /// first gets a success message, the second an error, and the third is never read. An empty
        /// harmonicList returns true.
        /// </summary>
        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                for (int i = 0; i < harmonicList.Count; i++)
                {
                    List<DlmsObjectInstantce> resultList = harmonicList[i];
                    // A return of 0 means the read succeeded; any other value is handled as a
                    // failure.
                    int ret = dlmsOper.GetDLMSService.ReadValueWithList(resultList);
                    if (ret == 0)
                    {// 读取成功；读取单位和伸缩度;
                        // A second request fetches the scale and unit objects built from this
                        // group, and both lists then go to ParseScaleUnit.
                        List<DlmsObjectInstantce> scaleResult = Global.GetScaleDlmsObjectList(resultList);
                        int ret2 = dlmsOper.GetDLMSService.ReadValueWithList(scaleResult);
                        if (ret2 == 0)
                        {
                            Global.ParseScaleUnit(resultList, scaleResult);

                            if (textList.Count > i)//防止数组越界错误
                                ShowStateText(Const.S_Read + textList[i] + " " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            if (textList.Count > i)//防止数组越界错误
                                this.ShowStateText(Const.S_Read + textList[i] + " " + Const.S_Fail+":"+dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                            return false;
                        }
                    }
                    else
                    {
                        if (textList.Count > i)//防止数组越界错误
                            ShowStateText(Const.S_Read + textList[i] + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

                        return false;
                    }
    
                }

                return true;
            }

            return false;
        }

        public void PopulateChartSeries(List<ChartSeries> chartSeriesList)
        {
            if (chartSeriesList != null)
            {
                // Clearing first means the list ends up holding only the harmonic series, and any
                // series added earlier are dropped.
                chartSeriesList.Clear();

                for (int i = 0; i < harmonicList.Count; i++)
                {
                    List<DlmsObjectInstantce> resultList = harmonicList[i];

                    ChartSeries chartSeries = new ChartSeries();
                    if(textList.Count > i)
                    {
                        chartSeries.legendText = textList[i];
                    }

                    for (int j = 0; j < resultList.Count; j++)
                    {
                        DlmsObjectInstantce obj = resultList[j];
                        // x is the 1-based position in the group, so element 0 plots at x = 1 and
                        // element 4 at x = 5; y is the object's Value as read.
                        SeriesPoint seriesPoint = new SeriesPoint(j + 1, obj.Value);
                        chartSeries.AddSeriesPoint(seriesPoint);
                    }

                    chartSeriesList.Add(chartSeries);
                }
            }
        }

        public void SetDelegateRecvState(DelegateRecvState delegateRecvState)
        {
            // Stores the delegate in the inherited field, so this source reports through the
            // delegate the presenter forwards.
            this.onDelegateRecState = delegateRecvState;
        }
    }
}
