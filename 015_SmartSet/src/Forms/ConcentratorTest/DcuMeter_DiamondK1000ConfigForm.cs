/*
 * Reads a concentrator's meter table into a checkable list, lets the user pick sapids, intervals
 * and load-curve options, and passes them with a set of form callbacks to a
 * ConcentratorTestThread_DiamondK1000Config object that performs the batch setting. The thread
 * object reports back only through those delegates: status text, result rows via SetResultInfo,
 * enabling or disabling the inputs via EnableUI, and appending results to an Excel file via
 * ExprotResult. Each callback checks InvokeRequired and re-enters itself on the UI thread, so
 * infoList and both list views are only changed on that thread. The constructor snapshots the
 * global user level, client address and AARQ settings, and FormClosed writes them back. The order
 * is Read to fill the meter list, select rows, then batch setting; StartBatchSet is called only
 * after every field and callback has been assigned.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using System.IO;

#endregion

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// DcuMeterForm
    /// </summary>
    public class DcuMeter_DiamondK1000ConfigForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Created anew on each batch-setting click and kept here. It carries that run's settings
        /// and the form callbacks.
        /// </summary>
        private ConcentratorTestThread_DiamondK1000Config conObject = null;      // 集中器测试线程对象

        /// <summary>
        /// dlmsoper must not be null, because SaveTmpConnectParameters dereferences it at once. A
        /// null concentrator is tolerated later: Read then does nothing.
        /// </summary>
        public DcuMeter_DiamondK1000ConfigForm(DeviceClass concentrator, DLMSOperator dlmsoper)
        {
            InitializeComponent();

            this.conCentrator = concentrator;
            this.dlmsOper = dlmsoper;

            // Binds the status callback to RecvShowStatusInfo, which can be invoked from any
            // thread.
            this.onDelegateRecState = new DelegateRecvState(this.RecvShowStatusInfo);

            // Must run before anything changes the global connection settings, so that FormClosed
            // can put back exactly what was active when the form opened.
            this.SaveTmpConnectParameters();

            // 将全局表项的中存储的小集中器自动上下线FEP and DCU设置加载入库
            Global.GetIsAutoConnDiscFEPandDCU();
        }

        /// <summary>
        /// Wraps stopedEvent, which is created signalled. An AutoResetEvent goes back to
        /// unsignalled after it releases one waiter.
        /// </summary>
        public AutoResetEvent StopedEvent
        {
            get
            {
                return this.stopedEvent;
            }
        }

        /// <summary>
        /// Wraps stopEvent, which is created unsignalled.
        /// </summary>
        public AutoResetEvent StopEvent
        {
            get
            {
                return this.stopEvent;
            }
        }

        #region  事件

        /// <summary>
        /// Off the UI thread, the update is run synchronously through statusStrip1.Invoke. On the
        /// UI thread it is applied directly, and DoEvents pumps messages so the label repaints
        /// before the calling code continues.
        /// </summary>
        private void RecvShowStatusInfo(string message, en_state state)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.ShowStatusInfo(message, state);
                })
                );
            }
            else
            {
                ShowStatusInfo(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Errors are shown in bold red 10pt and warnings in bold blue 10pt. Any other state,
        /// including en_normal, resets the text to regular black 9pt. A new Font is built on every
        /// call.
        /// </summary>
        private void ShowStatusInfo(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_Text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_Text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_Text.Font = new Font(new FontFamily("Arial"), 9);
                    sl_Text.ForeColor = Color.Black;
                    break;
            }
            sl_Text.Text = message;
        }


        /// <summary>
        /// 用于测试开始之前将将要通信的表项状态置为"--"
        /// </summary>
        /// <param name="strSapid"></param>
        /// <param name="strobis"></param>
        /// <param name="timeSeg"></param>
        private void SetInitViewItem(string strSapid, string strobis, string timeSeg)
        {
            // listViewItem
            foreach (ListViewItem item in listTestResultView.Items)
            {
                // 如果是要求测试的一帧
                if ((item.Text.Trim() == strSapid) && (item.SubItems[1].Text == timeSeg)
                    && (item.SubItems[2].Text == strobis))
                {
                    // 将测试结果置为"--"
                    listTestResultView.Items[item.Index].SubItems[7].Text = "--";

                    // Stops at the first row matching sapid, time segment and data item, so
                    // duplicate rows after it keep their old value.
                    return;
                }
            }
        }

        /// <summary>
        /// Linear search with an exact, case-sensitive string comparison. It returns the first
        /// entry with that sapid, or null when none matches.
        /// </summary>
        private DiamondDcuConfigInfo FindInfoInList(string strSapid)
        {
            foreach (DiamondDcuConfigInfo item in infoList)
            {
                if (item.sapid == strSapid) return item;
            }
            return null;
        }

        /// <summary>
        /// Besides searching, this copies the entry's fields into the first row whose trimmed text
        /// equals the sapid. It returns true when a row was updated, and false for a null entry or
        /// when no row has that sapid, in which case the caller adds a new row.
        /// </summary>
        private bool FindInListView(DiamondDcuConfigInfo item)
        {
            if (item != null)
            {
                foreach (ListViewItem listitem in listTestResultView.Items)
                {
                    if (listitem.Text.Trim() == item.sapid)
                    {
                        listitem.SubItems[1].Text = item.Result.ToString();
                        listitem.SubItems[2].Text = item.serialNo;
                        listitem.SubItems[3].Text = item.CommType;
                        listitem.SubItems[4].Text = item.DateTime;
                        listitem.SubItems[5].Text = item.tip;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 修改表项测试结果的
        /// </summary>
        /// <param name="strSapid"></param>
        /// <param name="Result"></param>
        /// <param name="serialNo"></param>
        /// <param name="CommType"></param>
        /// <param name="datetime"></param>
        /// <param name="tip"></param>
        private void SetResultInfo(string strSapid, bool Result, string serialNo, string CommType, string datetime, string tip)
        {
            // The marshalled call re-enters this method on the UI thread and takes the else
            // branch, so infoList is only touched on that thread.
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.SetResultInfo(strSapid, Result, serialNo, CommType, datetime, tip);
                })
                );
            }
            else
            {
                // Each failed result records a failure tag through Global before the lists are
                // updated.
                if (!Result)
                {
                    Global.SaveCommunicationTestFailedTag();
                }
                // Upserts into infoList keyed by sapid. For example, calls for sapid "3" first
                // with false and then with true leave a single entry whose Result is true.
                DiamondDcuConfigInfo info = FindInfoInList(strSapid);
                if (info != null)
                {
                    info.Result = Result;
                    info.serialNo = serialNo;
                    info.CommType = CommType;
                    info.DateTime = datetime;
                    info.tip = tip;
                }
                else
                {
                    info = new DiamondDcuConfigInfo();
                    info.sapid = strSapid;
                    info.Result = Result;
                    info.serialNo = serialNo;
                    info.CommType = CommType;
                    info.DateTime = datetime;
                    info.tip = tip;
                    infoList.Add(info);
                }

                // 遍历所有的表项
                foreach (DiamondDcuConfigInfo item in infoList)
                {
                    ListViewItem viewItem = null;

                    if (FindInListView(item))
                    {
                        continue;
                    }
                    viewItem = new ListViewItem();
                    viewItem.Text = item.sapid;
                    viewItem.SubItems.Add(item.Result.ToString());
                    viewItem.SubItems.Add(item.serialNo);
                    viewItem.SubItems.Add(item.CommType);
                    viewItem.SubItems.Add(item.DateTime);
                    viewItem.SubItems.Add(item.Tip);

                    this.listTestResultView.Items.Add(viewItem);
                }
            }
        }

        private void btnReadMeterTabel_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the button for the duration of the read. The
            // finally block makes sure End runs even if the read throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadConcentratorTable();
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            // Checks every row so that the next batch run includes all meters.
            int Count = 0;
            Count = listMeterTabelView.Items.Count;
            for (int i = 0; i < Count; i++)
            {
                listMeterTabelView.Items[i].Checked = true;
            }
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            // Unchecks every row. Starting a batch afterwards then only shows the "select"
            // message.
            int Count = 0;
            Count = listMeterTabelView.Items.Count;
            for (int i = 0; i < Count; i++)
            {
                listMeterTabelView.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Builds one ConcentratorInfo per checked row: sapid from the row text, meter number from
        /// column 1, comm type from column 2, both trimmed. It returns null, not an empty array,
        /// when nothing is checked, and btnBatchSettingTest_Click tests for exactly that null.
        /// </summary>
        private ConcentratorInfo[] GetSapidList()
        {
            int j = 0;

            int k = 0;

            ConcentratorInfo[] infoArray = null;

            List<ConcentratorInfo> tagInfoList = new List<ConcentratorInfo>();

            foreach (ListViewItem Item in listMeterTabelView.Items)
            {
                if (Item.Checked == true)
                {
                    ConcentratorInfo info = new ConcentratorInfo();
                    info.spid = Item.Text;
                    info.meterno = Item.SubItems[1].Text.ToString().Trim();
                    info.CommType = Item.SubItems[2].Text.ToString().Trim();
                    tagInfoList.Add(info);
                }
            }



            // Copies the selection into an array in the same top-to-bottom order as the view.
            j = tagInfoList.Count;
            if (j > 0)
            {
                infoArray = new ConcentratorInfo[j];
                foreach (ConcentratorInfo item in tagInfoList)
                {
                    infoArray[k++] = item;
                }
            }

            return infoArray;
        }

        private void btnStopTest_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Expects a table named "tb_Staf" with columns spid, time_seg, obis_type, total, success,
        /// rate and datavalue, added in that order as columns 0 to 6. A null DataSet leaves the
        /// view untouched; otherwise the view is cleared and rebuilt.
        /// </summary>
        private void FillListViewByDataSet(DataSet ds)
        {
            // 以下程序对tb_Staf中的数据对ListView组件进行填充
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.FillListViewByDataSet(ds);
                })
                );
            }
            else
            {
                if (ds != null)
                {
                    int RecordCountInDataSet = 0;
                    RecordCountInDataSet = ds.Tables["tb_Staf"].Rows.Count;
                    listTestResultView.Items.Clear();
                    // 在其中每一行上进行添加
                    for (int i = 0; i < RecordCountInDataSet; i++)
                    {
                        ListViewItem item = new ListViewItem();
                        string tempStrEntry = "";

                        /* 填充物理地址 */
                        item.Text = ds.Tables["tb_Staf"].Rows[i]["spid"].ToString();

                        /* 填充时间段 */
                        tempStrEntry = ds.Tables["tb_Staf"].Rows[i]["time_seg"].ToString();
                        item.SubItems.Add(tempStrEntry);

                        /* 填充数据项目 */
                        tempStrEntry = ds.Tables["tb_Staf"].Rows[i]["obis_type"].ToString().Trim();
                        item.SubItems.Add(tempStrEntry);

                        /* 填充总测试次数 */
                        tempStrEntry = ds.Tables["tb_Staf"].Rows[i]["total"].ToString();
                        item.SubItems.Add(tempStrEntry);

                        /* 填充成功测试次数 */
                        tempStrEntry = ds.Tables["tb_Staf"].Rows[i]["success"].ToString();
                        item.SubItems.Add(tempStrEntry);

                        /* 填充成功率 */
                        tempStrEntry = ds.Tables["tb_Staf"].Rows[i]["rate"].ToString();
                        item.SubItems.Add(tempStrEntry);

                        /* 填充数据值 */
                        tempStrEntry = ds.Tables["tb_Staf"].Rows[i]["datavalue"].ToString();
                        item.SubItems.Add(tempStrEntry);

                        listTestResultView.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// SetToolState and DisableToolState are assigned from outside the form. The two wrappers
        /// below skip the call when they are null.
        /// </summary>
        public delegate void MSetToolState();

        public MSetToolState SetToolState;

        public MSetToolState DisableToolState;

        /// <summary>
        /// 激活工具条
        /// </summary>
        private void SetToolStateDelegate()
        {
            if (SetToolState != null)
            {
                SetToolState();
            }
        }

        /// <summary>
        /// 禁用工具条
        /// </summary>
        private void DisableToolStateDelegate()
        {
            if (DisableToolState != null)
            {
                DisableToolState();
            }
        }

        /// <summary>
        /// 将十六进制字符串转换为ASCII字符串
        /// </summary>
        /// <param name="s"></param>
        private string HexStrToASCIIStr(string s)
        {
            // Decodes two hex digits per byte and reads the bytes as ASCII. For example, "414243"
            // gives len 3, the bytes 0x41 0x42 0x43, and "ABC". With an odd length the last digit
            // is dropped ("41424" gives "AB"). Fewer than two characters return "". A non-hex pair
            // makes Convert.ToByte throw FormatException. Bytes above 0x7F decode to '?'.
            int len = 0;
            string temp = "";
            byte[] Bytes;
            string result = "";

            len = s.Length / 2;
            if (len > 0)
            {
                temp = "";
                Bytes = new byte[len];

                for (int i = 0; i < len; i++)
                {
                    temp = s.Substring(i * 2, 2);
                    Bytes[i] = Convert.ToByte(temp, 16);
                }

                result = System.Text.Encoding.ASCII.GetString(Bytes);
            }
            return result;
        }

        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                string tempStrEntry = "";

                string assetNumber = "";

                // Tag must hold a MeterParamEntry, which FillListView sets before calling this.
                // Any other Tag type makes the cast throw.
                MeterParamEntry info = (MeterParamEntry)item.Tag;

                item.SubItems.Clear();
                #region 将表项中的每一项信息填充到表格上的每一列上

                // 第一列物理地址
                item.Text = info.SapId.ToString();

                tempStrEntry = info.LogicalDevName;

                // The logical device name is stored as hex text, so it is decoded before being
                // shown as the asset number in column 1.
                assetNumber = HexStrToASCIIStr(tempStrEntry);

                item.SubItems.Add(assetNumber);

                // Column 2 holds a readable description of the numeric communication type, taken
                // from Global.
                item.SubItems.Add(Global.GetDcuCommTypeDiscription(info.CommunicationType));

                #endregion
            }
        }

        /// <summary>
        /// 填充表格
        /// </summary>
        private void FillListView()
        {
            // Clears first, so repeated reads replace the list instead of appending to it.
            listMeterTabelView.Items.Clear();

            // 由集中器对象的表格恢复成listview
            if ((conCentrator != null) && (conCentrator.meterParamList != null))
            {
                foreach (MeterParamEntry item in conCentrator.meterParamList)
                {
                    ListViewItem viewItem = new ListViewItem();
                    viewItem.Tag = item;
                    // New rows start checked, so a batch run right after Read covers every meter
                    // unless the user unchecks some.
                    viewItem.Checked = true;
                    FillListItem(viewItem);
                    listMeterTabelView.Items.Add(viewItem);
                }
            }
         }

        /// <summary>
        /// 读取集中器的下行表格
        /// </summary>
        private void ReadConcentratorTable()
        {
            // The wait cursor is restored in finally on every path. Exceptions appear in the
            // status bar and are not passed on. A null concentrator leaves the list unchanged and
            // shows nothing.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (conCentrator != null)
                {
                    // 调用读取表格的函数
                    if (conCentrator.ReadMeterTable(dlmsOper))
                    {
                        // Reference assignment: the form's field and the concentrator now share
                        // one List object.
                        meterParamList = conCentrator.meterParamList;
                        // 将表格信息读入控件表中
                        FillListView();

                        ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_GetMeterTableFail, en_state.en_error);
                    }
                }
            }
            catch (Exception e)
            {
                ShowStatusText(e.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// 是否可以读
        /// </summary>
        /// <param name="b"></param>
        private void EnbaleRead(bool b)
        {
            // Same marshalling pattern as the other Enable helpers: off the UI thread, re-enter
            // through Invoke; on it, set Enabled directly.
            if (btnReadMeterTabel.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnbaleRead(b);
                })
                );
            }
            else
            {
                this.btnReadMeterTabel.Enabled = b;
            }
        }
        /// <summary>
        /// 是否全选
        /// </summary>
        /// <param name="b"></param>
        private void EnableSel(bool b)
        {
            if (btnSelectAll.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnableSel(b);
                })
                );
            }
            else
            {
                this.btnSelectAll.Enabled = b;
            }
        }

        private void EnableUnsel(bool b)
        {
            if (btnSelectNone.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnableUnsel(b);
                })
                );
            }
            else
            {
                this.btnSelectNone.Enabled = b;
            }
        }

        private void EnableListTable(bool b)
        {
            if (listMeterTabelView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnableListTable(b);
                })
                );

            }
            else
            {
                this.listMeterTabelView.Enabled = b;
            }
        }

        private void EnableNum1(bool b)
        {
            if (numGroupTime.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnableNum1(b);
                })
                );
            }
            else
            {
                this.numGroupTime.Enabled = b;
            }
        }
        private void EnableNum2(bool b)
        {
            if (numCommandTime.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnableNum2(b);
                })
                );
            }
            else
            {
                this.numCommandTime.Enabled = b;
            }
        }

        private void EnableBatch(bool b)
        {
            if (btnBatchSettingTest.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.EnableBatch(b);
                })
                );
            }
            else
            {
                this.btnBatchSettingTest.Enabled = b;
            }
        }

        /// <summary>
        /// 控制UI状态
        /// </summary>
        /// <param name="control_status">控制状态的标记</param>
        private void EnableUI(bool control_status)
        {            
            // Passed to the thread object as EnableDCUI. It switches all seven inputs together,
            // including the hidden group-interval box, and each helper marshals itself, so this
            // can be called from any thread.
            EnbaleRead(control_status);
            EnableSel(control_status);
            EnableUnsel(control_status);
            EnableListTable(control_status);
            EnableNum1(control_status);
            EnableNum2(control_status);
            EnableBatch(control_status);
        }

        private void DcuMeterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Writes back the values captured in the constructor, undoing any changes made to the
            // global user level, client address and AARQ settings while this form was open.
            SaveNormalConnectParameters();
        }

        /// <summary>
        /// 导出结果
        /// </summary>
        private void ExprotResult()
        {
            // Appends to BatchSettingResult.xls in the application base directory. An existing
            // file is read first, so earlier runs are kept: a file with 3 rows plus 2 result rows
            // is written back with 5. Only the first five columns are exported, so Tip is left
            // out.
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.ExprotResult();
                })
                );
            }
            else
            {
                DataTable tb = new DataTable();

                string reportPath = AppDomain.CurrentDomain.BaseDirectory + "BatchSettingResult.xls";
                if (File.Exists(reportPath))
                {
                    try
                    {
                        // If the existing file cannot be read the message is shown and the export
                        // is skipped.
                        tb = NPOIExportExcel.ReadExcel(reportPath);
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show("Export Result File,maybe the file is opened:" + reportPath);
                        return;
                    }
                    
                }
                else
                {
                    // These five headers fix the column order that dr[0] to dr[4] fill below.
                    tb.Columns.Add("Sapid");
                    tb.Columns.Add("Result");
                    tb.Columns.Add("MeterNo");
                    tb.Columns.Add("Comm Type");
                    tb.Columns.Add("Meter Time");
                }

                foreach (ListViewItem item in listTestResultView.Items)
                {
                    DataRow dr = tb.NewRow();
                    dr[0] = item.Text;
                    dr[1] = item.SubItems[1].Text;
                    dr[2] = item.SubItems[2].Text;
                    dr[3] = item.SubItems[3].Text;
                    dr[4] = item.SubItems[4].Text;
                    tb.Rows.Add(dr);

                }
                // Rewrites the whole table, old rows plus new, to "sheet1" of the same path that
                // was read.
                NPOIExportExcel.WriteToExcel(tb, AppDomain.CurrentDomain.BaseDirectory + "BatchSettingResult.xls", "sheet1");
            }
        }

        private void DcuMeterForm_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        /// <summary>
        /// Set by the constructor. The trailing "///" is an ordinary comment, not XML
        /// documentation.
        /// </summary>
        public DeviceClass conCentrator;            /// 要操作的集中器对象

        public DLMSOperator dlmsOper;

        private void SaveTmpConnectParameters()
        {
            // Copies the four settings that SaveNormalConnectParameters later writes back, field
            // for field.
            tmpUserLevel = Global.userman.UserLevel;
            tmpclientMacAddr = Global.userman.clientMacAddr;
            tmpApplicationContextName = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName;
            tmpAlgorithmType = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType;
        }

        private void SaveNormalConnectParameters()
        {
            // Must mirror SaveTmpConnectParameters: any setting added to one has to be added to
            // the other, or it will not be restored on close.
            Global.userman.UserLevel = tmpUserLevel;
            Global.userman.clientMacAddr = tmpclientMacAddr;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = tmpApplicationContextName;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = tmpAlgorithmType;
        }

        /// <summary>
        /// Holds the same list object as conCentrator.meterParamList after a successful read.
        /// </summary>
        private List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();                     // 集中器内表格
        /* 线程控制对象 */
        private AutoResetEvent stopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Per-sapid results of the current run. It is cleared when a batch starts and filled by
        /// SetResultInfo, always on the UI thread.
        /// </summary>
        private List<DiamondDcuConfigInfo> infoList = new List<DiamondDcuConfigInfo>();
        /// <summary>
        /// Starts signalled, while stopEvent starts unsignalled.
        /// </summary>
        private AutoResetEvent stopedEvent = new AutoResetEvent(true);

        /// <summary>
        /// Read once, on Load, by LoadItemFromFile.
        /// </summary>
        private string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Configure\DcuTestConfig.txt";

        #region 设置的地方

        /// <summary>
        /// 将文件内容读到表格
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            // A missing file is silently ignored.
            if (!File.Exists(filePath))
            {
                return;
            }
            StreamReader reader = new StreamReader(filePath);
            if (reader != null)
            {
                List<DataItem> tmpList = new List<DataItem>();
                try
                {
                    DataItem d = null;
                    // Reading stops at end of file (ReadLine returns null) or at the first empty
                    // line, so a blank line in the middle ends the parse.
                    while (true)
                    {
                        // 循环处理每行的命令参数
                        string line = null;
                        try
                        {
                            line = reader.ReadLine();
                            if (String.IsNullOrEmpty(line))
                            {
                                break;
                            }
                            // 解析文件中的每一行，组装成命令结构
                            else if (line.StartsWith("Classid", StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            else if (line.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                            {
                                continue;
                            }
                            else
                            {
                                // Leading and trailing commas are trimmed, then the line is split
                                // on commas; lines with fewer than five fields are skipped. For
                                // example, "1,3,A,2,B" yields DataItem("B", "A", 3, 2,
                                // RegisterType.Undefined, "").
                                string[] linstr = line.Trim(',').Split(',');
                                if (linstr.Length >= 5)
                                {
                                    tmpList.Add(new DataItem(linstr[4].Trim(),
                                        linstr[2].Trim(), Convert.ToInt32(linstr[1].Trim()), Convert.ToInt32(linstr[3].Trim()), RegisterType.Undefined, ""));
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // 捕捉异常
                            ShowStatusText(e.Message, en_state.en_error);
                            // One bad line, such as a non-numeric field 1 or 3, shows the error
                            // and stops the whole read. The finally block still closes the reader.
                            return;
                        }
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
        }

        private void DcuMeter_SelfConfigForm_Load(object sender, EventArgs e)
        {
            // The guard keeps the Visual Studio designer from reading the configuration file while
            // the form is being designed.
            if (!DesignMode)
            {
                LoadItemFromFile(filePath);
            }
        }


        /// <summary>
        /// 清除之前的数据
        /// </summary>
        private void ClearViewValueData()
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                {
                    this.ClearViewValueData();
                })
                );
            }
            else
            {
                // Resets only the Result column (subitem 1) of every row to "--" before a new run.
                int count = 0;
                count = listTestResultView.Items.Count;
                for (int i = 0; i < count; i++)
                {
                    listTestResultView.Items[i].SubItems[1].Text = "--";
                }
            }
        }

        /// <summary>
        /// 对所选表项启动批量设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBatchSettingTest_Click(object sender, EventArgs e)
        {
            // The current DLMS session is disconnected before the batch starts, so the thread
            // object begins from a closed connection.
            if (dlmsOper != null)
            {
                Global.Disconnect(dlmsOper);
            }

            // Returns null when no row is checked, which aborts here with a message and before any
            // earlier results are cleared.
            ConcentratorInfo[] spidArray = GetSapidList();
            if (spidArray == null)
            {
                DialogForm.Msg("Please select a parameter sapid");
                return;
            }
            // Old results are cleared from both the view and infoList, so SetResultInfo starts
            // from empty for this run.
            ClearViewValueData();
            infoList.Clear();

            DataSet tmpKey = Global.userman.GetMeterKeyTable();
            conObject = new ConcentratorTestThread_DiamondK1000Config();
            conObject.ds_key = tmpKey;
            conObject._conCentrator = conCentrator;                     // 提供集中器一级抄表主类的引用
            conObject._dlmsOper = dlmsOper;
            // Decimal to int conversion truncates any fraction. The controls allow 0 to 1000000.
            // The group interval is hidden but is still passed, with its default of 5.
            conObject.intervalCmdTime = (int)numCommandTime.Value;
            conObject.intervalGroupTime = (int)numGroupTime.Value;
            conObject.spid = spidArray;
            // Each delegate lets the thread object call back into this form, and each target
            // marshals itself to the UI thread.
            conObject.ShowStatusTextAA = new ConcentratorTestThread_DiamondK1000Config.DShowStatusTextA(this.ShowStatusText);
            conObject.FillData = new ConcentratorTestThread_DiamondK1000Config.DFillListViewByDataSet(this.FillListViewByDataSet);
            conObject.SetResultInfo = new ConcentratorTestThread_DiamondK1000Config.DSetResultInfo(this.SetResultInfo);            
            conObject.EnableDCUI = new ConcentratorTestThread_DiamondK1000Config.DEnableUI(this.EnableUI);
            conObject.Exportresult = new ConcentratorTestThread_DiamondK1000Config.ExprotResult(this.ExprotResult);
            // The energy option is unchecked by default. Non-numeric or negative text makes
            // Convert.ToUInt32 throw here, before StartBatchSet runs.
            if (cb_energy.Checked)
            {
                conObject.SetloadCurveProfileofEnergy = true;
                conObject.SetloadCurveProfileofEnergyValue = Convert.ToUInt32(this.tb_energy.Text.Trim());
            }
            else { conObject.SetloadCurveProfileofEnergy = false; }

            // Power quality is checked by default. Both options stay disabled until
            // bt_enable_Click enables them, and both minute boxes default to 1440.
            if(cb_powerquality.Checked)
            {
                conObject.SetloadCurveProfileofPowerQuality = true;
                conObject.SetloadCurveProfileofPowerQualityValue = Convert.ToUInt32(this.tb_powerquality.Text.Trim());
            }
            else { conObject.SetloadCurveProfileofPowerQuality = false; }

            // Called last, so the thread object sees every field and callback already set.
            conObject.StartBatchSet();

         
        }
        #endregion

        private string tmpclientMacAddr = "";
        private string tmpApplicationContextName = "";
        /// <summary>
        /// Placeholder values that the constructor overwrites with the live settings.
        /// </summary>
        private byte tmpUserLevel = 0x00;
        private AlgorithmTypeInHighSecurity tmpAlgorithmType = 0x00;

        private void bt_enable_Click(object sender, EventArgs e)
        {
            // Enables the two load-curve checkboxes and their minute boxes only when the trimmed
            // text equals a fixed literal. On a mismatch nothing changes and no message appears,
            // and nothing on this form disables them again.
            if (tb_psw.Text.Trim() == "DiamondK1000")
            {
                cb_energy.Enabled = true;
                cb_powerquality.Enabled = true;
                tb_energy.Enabled = true;
                tb_powerquality.Enabled = true;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on explicit disposal, then defers to the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The meter list has checkboxes and three columns (Sap id, Logical dev,
        /// Comm Type). The result list has six columns in the order SetResultInfo fills subitems:
        /// Sapid, Result, MeterNo, Comm Type, Meter Time, Tip. The group-interval box and its label
        /// are hidden. Load, FormClosing and FormClosed are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bt_enable = new System.Windows.Forms.Button();
            this.tb_psw = new System.Windows.Forms.TextBox();
            this.cb_energy = new System.Windows.Forms.CheckBox();
            this.cb_powerquality = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numCommandTime = new System.Windows.Forms.NumericUpDown();
            this.numGroupTime = new System.Windows.Forms.NumericUpDown();
            this.btnBatchSettingTest = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listTestResultView = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.Clock = new System.Windows.Forms.ColumnHeader();
            this.Tip = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listMeterTabelView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnReadMeterTabel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sl_Middle = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_Text = new System.Windows.Forms.ToolStripStatusLabel();
            this.tb_powerquality = new System.Windows.Forms.TextBox();
            this.tb_energy = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommandTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGroupTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(982, 674);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.splitter2);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.splitter1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(974, 645);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DCU Test";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(356, 302);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(615, 340);
            this.panel3.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox4);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(611, 336);
            this.panel5.TabIndex = 1;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.tb_energy);
            this.groupBox4.Controls.Add(this.tb_powerquality);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.bt_enable);
            this.groupBox4.Controls.Add(this.tb_psw);
            this.groupBox4.Controls.Add(this.cb_energy);
            this.groupBox4.Controls.Add(this.cb_powerquality);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.numCommandTime);
            this.groupBox4.Controls.Add(this.numGroupTime);
            this.groupBox4.Controls.Add(this.btnBatchSettingTest);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(611, 336);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Config operation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 141);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "password:";
            // 
            // bt_enable
            // 
            this.bt_enable.Location = new System.Drawing.Point(219, 135);
            this.bt_enable.Name = "bt_enable";
            this.bt_enable.Size = new System.Drawing.Size(91, 29);
            this.bt_enable.TabIndex = 10;
            this.bt_enable.Text = "enable";
            this.bt_enable.UseVisualStyleBackColor = true;
            this.bt_enable.Click += new System.EventHandler(this.bt_enable_Click);
            // 
            // tb_psw
            // 
            this.tb_psw.Location = new System.Drawing.Point(92, 138);
            this.tb_psw.Name = "tb_psw";
            this.tb_psw.Size = new System.Drawing.Size(100, 22);
            this.tb_psw.TabIndex = 9;
            // 
            // cb_energy
            // 
            this.cb_energy.AutoSize = true;
            this.cb_energy.Enabled = false;
            this.cb_energy.Location = new System.Drawing.Point(20, 89);
            this.cb_energy.Name = "cb_energy";
            this.cb_energy.Size = new System.Drawing.Size(204, 20);
            this.cb_energy.TabIndex = 8;
            this.cb_energy.Text = "Set load curve profile of energy";
            this.cb_energy.UseVisualStyleBackColor = true;
            // 
            // cb_powerquality
            // 
            this.cb_powerquality.AutoSize = true;
            this.cb_powerquality.Checked = true;
            this.cb_powerquality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_powerquality.Enabled = false;
            this.cb_powerquality.Location = new System.Drawing.Point(20, 61);
            this.cb_powerquality.Name = "cb_powerquality";
            this.cb_powerquality.Size = new System.Drawing.Size(241, 20);
            this.cb_powerquality.TabIndex = 7;
            this.cb_powerquality.Text = "Set load curve profile of power quality";
            this.cb_powerquality.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Interval time of each meter";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(344, 303);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Interval time of each group ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(280, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "s";
            // 
            // numCommandTime
            // 
            this.numCommandTime.Location = new System.Drawing.Point(207, 24);
            this.numCommandTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCommandTime.Name = "numCommandTime";
            this.numCommandTime.Size = new System.Drawing.Size(67, 22);
            this.numCommandTime.TabIndex = 4;
            this.numCommandTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCommandTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numGroupTime
            // 
            this.numGroupTime.Location = new System.Drawing.Point(530, 301);
            this.numGroupTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numGroupTime.Name = "numGroupTime";
            this.numGroupTime.Size = new System.Drawing.Size(67, 22);
            this.numGroupTime.TabIndex = 4;
            this.numGroupTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGroupTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numGroupTime.Visible = false;
            // 
            // btnBatchSettingTest
            // 
            this.btnBatchSettingTest.Location = new System.Drawing.Point(414, 130);
            this.btnBatchSettingTest.Name = "btnBatchSettingTest";
            this.btnBatchSettingTest.Size = new System.Drawing.Size(106, 38);
            this.btnBatchSettingTest.TabIndex = 1;
            this.btnBatchSettingTest.Text = "batch setting";
            this.btnBatchSettingTest.UseVisualStyleBackColor = true;
            this.btnBatchSettingTest.Click += new System.EventHandler(this.btnBatchSettingTest_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(356, 299);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(615, 3);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(356, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(615, 296);
            this.panel2.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listTestResultView);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(611, 292);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Success percent";
            // 
            // listTestResultView
            // 
            this.listTestResultView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader12,
            this.columnHeader14,
            this.columnHeader8,
            this.Clock,
            this.Tip});
            this.listTestResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTestResultView.Location = new System.Drawing.Point(3, 18);
            this.listTestResultView.Name = "listTestResultView";
            this.listTestResultView.Size = new System.Drawing.Size(605, 271);
            this.listTestResultView.TabIndex = 0;
            this.listTestResultView.UseCompatibleStateImageBehavior = false;
            this.listTestResultView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Sapid";
            this.columnHeader7.Width = 45;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Result";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "MeterNo";
            this.columnHeader14.Width = 140;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Comm Type";
            this.columnHeader8.Width = 149;
            // 
            // Clock
            // 
            this.Clock.Text = "Meter Time";
            this.Clock.Width = 95;
            // 
            // Tip
            // 
            this.Tip.Text = "Tip";
            this.Tip.Width = 120;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(346, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(10, 639);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(343, 639);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listMeterTabelView);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(339, 635);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Concentror meter list";
            // 
            // listMeterTabelView
            // 
            this.listMeterTabelView.CheckBoxes = true;
            this.listMeterTabelView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader9});
            this.listMeterTabelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMeterTabelView.GridLines = true;
            this.listMeterTabelView.Location = new System.Drawing.Point(3, 18);
            this.listMeterTabelView.Name = "listMeterTabelView";
            this.listMeterTabelView.Size = new System.Drawing.Size(333, 584);
            this.listMeterTabelView.TabIndex = 1;
            this.listMeterTabelView.UseCompatibleStateImageBehavior = false;
            this.listMeterTabelView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 49;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Comm Type";
            this.columnHeader9.Width = 128;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectNone);
            this.panel4.Controls.Add(this.btnSelectAll);
            this.panel4.Controls.Add(this.btnReadMeterTabel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 602);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(333, 30);
            this.panel4.TabIndex = 0;
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Location = new System.Drawing.Point(121, 3);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(62, 23);
            this.btnSelectNone.TabIndex = 0;
            this.btnSelectNone.Text = "Un-Sel";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(61, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(54, 23);
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.Text = "Select";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnReadMeterTabel
            // 
            this.btnReadMeterTabel.Location = new System.Drawing.Point(3, 3);
            this.btnReadMeterTabel.Name = "btnReadMeterTabel";
            this.btnReadMeterTabel.Size = new System.Drawing.Size(52, 23);
            this.btnReadMeterTabel.TabIndex = 0;
            this.btnReadMeterTabel.Text = "Read";
            this.btnReadMeterTabel.UseVisualStyleBackColor = true;
            this.btnReadMeterTabel.Click += new System.EventHandler(this.btnReadMeterTabel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_Middle,
            this.sl_Text});
            this.statusStrip1.Location = new System.Drawing.Point(0, 674);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(982, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sl_Middle
            // 
            this.sl_Middle.Name = "sl_Middle";
            this.sl_Middle.Size = new System.Drawing.Size(967, 17);
            this.sl_Middle.Spring = true;
            // 
            // sl_Text
            // 
            this.sl_Text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_Text.Name = "sl_Text";
            this.sl_Text.Size = new System.Drawing.Size(0, 17);
            // 
            // tb_powerquality
            // 
            this.tb_powerquality.Enabled = false;
            this.tb_powerquality.Location = new System.Drawing.Point(305, 60);
            this.tb_powerquality.Name = "tb_powerquality";
            this.tb_powerquality.Size = new System.Drawing.Size(100, 22);
            this.tb_powerquality.TabIndex = 12;
            this.tb_powerquality.Text = "1440";
            // 
            // tb_energy
            // 
            this.tb_energy.Enabled = false;
            this.tb_energy.Location = new System.Drawing.Point(305, 88);
            this.tb_energy.Name = "tb_energy";
            this.tb_energy.Size = new System.Drawing.Size(100, 22);
            this.tb_energy.TabIndex = 13;
            this.tb_energy.Text = "1440";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(411, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 16);
            this.label5.TabIndex = 14;
            this.label5.Text = "min";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(411, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 16);
            this.label6.TabIndex = 15;
            this.label6.Text = "min";
            // 
            // DcuMeter_DiamondK1000ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 696);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "DcuMeter_DiamondK1000ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Test";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DcuMeterForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DcuMeterForm_FormClosed);
            this.Load += new System.EventHandler(this.DcuMeter_SelfConfigForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommandTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGroupTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Shows per-sapid results, rebuilt from infoList by SetResultInfo and exported by
        /// ExprotResult.
        /// </summary>
        private System.Windows.Forms.ListView listTestResultView;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panel4;
        /// <summary>
        /// Holds one checked row per meter table entry, with the MeterParamEntry kept in each row's
        /// Tag.
        /// </summary>
        private System.Windows.Forms.ListView listMeterTabelView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnReadMeterTabel;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sl_Middle;
        private System.Windows.Forms.ToolStripStatusLabel sl_Text;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ColumnHeader Clock;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Interval per meter in seconds, copied to intervalCmdTime when a batch starts.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCommandTime;
        private System.Windows.Forms.NumericUpDown numGroupTime;
        private System.Windows.Forms.Button btnBatchSettingTest;
        private System.Windows.Forms.CheckBox cb_energy;
        private System.Windows.Forms.CheckBox cb_powerquality;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_enable;
        /// <summary>
        /// Text compared by bt_enable_Click before the load-curve options are enabled.
        /// </summary>
        private System.Windows.Forms.TextBox tb_psw;
        private System.Windows.Forms.ColumnHeader Tip;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_energy;
        private System.Windows.Forms.TextBox tb_powerquality;

        #endregion
    }
}
