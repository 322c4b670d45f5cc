/*
 * Shows a meter's basic parameters in a read-only Name/Value grid and reads them again from the
 * meter over the supplied DLMSOperator when Read is pressed. The grid is filled only through the
 * MeterClass constructor. On load and after each read, LoadParamNew copies
 * meter.meterparam.meterParamList into a DataTable whose column names match the grid columns'
 * DataPropertyName values. The Read handler wraps its work in Global.Start and Global.End and
 * reports errors in the status bar instead of throwing them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using BLL;
using SmartSet.Util;
using SmartSet.Forms.Configure;
using System.Collections.Generic;

namespace SmartSet.Forms
{
    /// <summary>
    /// 表固件版本 系统信息 客户端 设备号 表身信息
    /// </summary>

    public partial class MeterNewParamForm : BasicForm
    {
        MeterParam meterparam;

        DLMSOperator dlmsoper;

        MeterClass meter;

        /// <summary>
        /// Keeps only the MeterParam, so meter stays null. For a form built this way, LoadParamNew
        /// and the Read button do nothing.
        /// </summary>
        public MeterNewParamForm(DLMSOperator _dlmsoper, MeterParam _meterparam)
        {
            InitializeComponent();

            meterparam = _meterparam;

            dlmsoper = _dlmsoper;
        }
        public MeterNewParamForm(DLMSOperator _dlmsoper, MeterClass _meter)
        {
            InitializeComponent();

            meter = _meter;

            dlmsoper = _dlmsoper;
        }
        private void MeterParamForm_Load(object sender, EventArgs e)
        {
            LoadParamNew(2);

            //按钮控制
            btn_read.Visible = (showType != EN_ShowType.ST_View);
        }
        /// <summary>
        /// Builds a new data source on every call. Any exception, such as a non-numeric result for
        /// the two period codes, stops the load and is shown as a status error, and the grid keeps
        /// its previous data source.
        /// </summary>
        private void LoadParamNew(int iFlag)
        {

            try
            {

                if (meter != null)
                {
                    DataTable datasource = new DataTable();
                    // These two column names must stay "Name" and "Value" so they bind to colName
                    // and colValue.
                    datasource.Columns.Add(new DataColumn("Name", typeof(System.String)));
                    datasource.Columns.Add(new DataColumn("Value", typeof(System.String)));
                    string param = "";
                    List<DataItem> tmplist = meter.meterparam.meterParamList;
                    for (int i = 0; i < tmplist.Count;i++ )
                    {
                        if (tmplist[i].OBIS.Trim().Equals("0.0.42.0.0.255"))
                        {
                            // The result for this code goes through Global.OctetStringToString. A
                            // null result or "--" is shown as "--".
                            param = (tmplist[i].Result == null || tmplist[i].Result.Trim() == "--") ? "--" : Global.OctetStringToString(tmplist[i].Result);
                        }
                        else if (tmplist[i].OBIS.Trim().Equals("1.0.99.1.1.255") || tmplist[i].OBIS.Trim().Equals("1.0.99.1.2.255"))
                        {
                            // Uses integer division and then adds "m", so a result of "900" shows
                            // as "15m" and "90" shows as "1m".
                            param = (tmplist[i].Result == null || tmplist[i].Result.Trim() == "--") ? "--" : (int.Parse(tmplist[i].Result) / 60).ToString() + "m";
                        }
                        else
                        {
                            param = tmplist[i].Result;
                        }
                        datasource.Rows.Add(new object[] { tmplist[i].Name, param });
                    }

                    dgvParameter.DataSource = datasource;

                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Needs both the meter and the operator; if either is null, the click is ignored.
            if (meter != null && dlmsoper != null)
            {
                meter.onDelegateProgress = onDelegateProgress;
                Global.Start((Button)sender, this);//开始操作
                ShowStatusText(Const.S_Reading + tabNewParameter.Text.ToLower());
                try
                {
                    // Replaces the meter's parameter list with the fixed set from ReadParamsConst
                    // before reading. The grid then shows exactly that set with the new results.
                    string[] meterParams = ReadParamsConst.TutaBasicParams;
                    meter.meterparam.LoadMeterParamList(meterParams);
                    meter.meterparam.readMeterParamList(dlmsoper);
                    LoadParamNew(1);
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    // Runs after success and after error alike: Global.End restores the button,
                    // the finish text is set and the progress bar goes back to zero.
                    Global.End((Button)sender, this);//操作完成
                    ShowStatusText(Const.S_Finish);
                    UpdateProgress(0);
                }
            }
        }

        //读取曲线的采集周期
        private void ReadProfilePeriod(LoadProfileExtend loadProfileExtend)
        {
            if (loadProfileExtend != null)
            {
                loadProfileExtend.ReadCapturePeriod(dlmsoper);
            }
        }
        
        private void ReadBillingDay(SingleActionSchedule demandrest)
        {
            if (demandrest != null)
            {
                demandrest.GetScheduleTime(dlmsoper);
            }
        }

        //读取PNT参数
        private void ReadMeterParam(MeterParam meterParam)
        {
            // Does nothing for null. The progress delegate is attached before Read so the form's
            // progress bar follows the read.
            if (meterParam != null)
            {
                meterParam.onDelegateProgress = onDelegateProgress;
                meterParam.Read(dlmsoper);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // If no close delegate is set, the button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

    }
}
