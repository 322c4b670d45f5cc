/*
 * Runs and records repeated RF parameter reads against meters behind a concentrator, and shows how
 * often each read succeeds. The user loads the concentrator's meter table, checks meters, RF
 * parameters and hourly windows, and starts a ConcentratorTestThread_RF. That worker drives the
 * form only through the delegates handed to it in btnStartTest_Click. Each read result comes back
 * through SetResultInfo. SetResultInfo logs the read to tb_Record, updates the per-meter,
 * per-parameter counters in infoList, and mirrors them into the result view and tb_Staf.
 * Connection settings are copied when the form is built and written back when it closes, so
 * changes made while testing do not outlive the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using OleDbSqlite;
using DAL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ConcentratorTest
{
    public partial class DcuMeter_RFForm : BasicForm
    {
        /// <summary>
        /// Concentrator whose meter table is read and whose meters are tested; the constructor sets
        /// it, and it is handed to the worker on start.
        /// </summary>
        public DeviceClass conCentrator;
        /// <summary>
        /// DLMS operator used for the meter-table read and by the worker. SaveTmpConnectParameters
        /// and SaveNormalConnectParameters read and restore its AARQ settings.
        /// </summary>
        public BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// Parameterless callback type for the two tool-state hooks below. SetToolStateDelegate and
        /// DisableToolStateDelegate call a hook only when one is assigned.
        /// </summary>
        public delegate void MSetToolState();
        public MSetToolState SetToolState;
        public MSetToolState DisableToolState;

        /// <summary>
        /// Indexes into _timeSeg of the hourly windows picked in the time dialog. It stays null
        /// until the dialog returns a selection, and it is passed to the worker as its window list.
        /// </summary>
        int[] _timeSelectIndex;
        /// <summary>
        /// Labels for the 24 hourly windows. Index i covers hour i, which is the same index used by
        /// _timeSelectIndex and by LocalTimeToSegTimeIndex.
        /// </summary>
        string[] _timeSeg;
        /// <summary>
        /// Worker for the current or last run; it is replaced on each start. The Stop button acts
        /// on it only once a run has been created.
        /// </summary>
        private ConcentratorTestThread_RF conObject = null;

        /// <summary>
        /// Snapshot of connection settings taken in the constructor. SaveNormalConnectParameters
        /// writes these values back when the form closes.
        /// </summary>
        private byte tmpUserLevel = 0;
        private string tmpclientMacAddr = "";
        private string tmpApplicationContextName = "";
        private Melsazo.DLMS.AlgorithmTypeInHighSecurity tmpAlgorithmType = AlgorithmTypeInHighSecurity.AT_GMAC;

        /// <summary>
        /// One counter entry per meter and parameter. Each entry holds the current window's counts
        /// plus counts for the whole run; the list is emptied at each start.
        /// </summary>
        private List<CountInfo> infoList = new List<CountInfo>();
        private DBAccessEx dbAccessObj = new DBAccessEx();
        /// <summary>
        /// Exposed as StopedEvent. It is created signaled, so the first wait on it passes before
        /// any run has reset it.
        /// </summary>
        private System.Threading.AutoResetEvent stopedEvent = new System.Threading.AutoResetEvent(true);

        #region methods for test infomation
        /// <summary>
        /// Returns the entry for this meter and parameter, or null if none exists yet. The window
        /// is not part of the key: one entry per meter and parameter is reused across windows.
        /// </summary>
        private CountInfo FindInfoInList(string strSapid, string strobis, string timeSeg)
        {
            CountInfo temp = null;

            foreach (CountInfo tmp in infoList)
            {
                // The sapid and parameter match. If the window also matches, the entry is returned
                // as is.
                if (tmp.strObis == strobis && tmp.sapid == strSapid)
                {
                    if (tmp.segTime == timeSeg)
                    {
                        temp = tmp;
                    }
                    else
                    {
                        tmp.suc = 0;
                        tmp.total = 0;
                        tmp.segTime = timeSeg;
                        temp = tmp;
                    }
                    break;
                }
            }

            return temp;
        }
        /// <summary>
        /// from group test to init top listview
        /// </summary>
        /// <param name="strSapid"></param>
        /// <param name="strobis"></param>
        /// <param name="timeSeg"></param>
        private void SetInitViewItem(string strSapid, string strobis, string timeSeg)
        {
            string tmpStr;

            foreach (ListViewItem tmp in listTestResultView.Items)
            {
                tmpStr = tmp.Text.Trim();
                // Only the first row matching sapid, window and parameter exactly gets its Value
                // column (index 7) reset to "--". If no row matches, nothing changes.
                if (tmpStr == strSapid && tmp.SubItems[1].Text == timeSeg && tmp.SubItems[2].Text == strobis)
                {
                    listTestResultView.Items[tmp.Index].SubItems[7].Text = "--";

                    return;
                }
            }
        }

        /// <summary>
        /// Writes an entry's counters into its existing result row and returns true. It returns
        /// false when no row matches, or when item is null, which tells SetResultInfo to add a new
        /// row.
        /// </summary>
        private bool FindInListView(CountInfo item)
        {
            string tmpStr;
            double rate;
            double rate2;

            if (item != null)
            {
                foreach (ListViewItem tmp in listTestResultView.Items)
                {
                    tmpStr = tmp.Text.Trim();
                    // The parameter column is matched by prefix, while sapid and window must match
                    // exactly. Columns follow the designer order: 3 Seg-Test, 4 Seg-Success, 5
                    // Seg-Rate, 6 Total, 7 Value.
                    if (tmpStr == item.sapid
                        && tmp.SubItems[1].Text == item.segTime
                        && tmp.SubItems[2].Text.StartsWith(item.strObis))
                    {
                        tmp.SubItems[3].Text = item.total.ToString();
                        tmp.SubItems[4].Text = item.suc.ToString();

                        // Rates are computed in double. P2 shows them as percentages with two
                        // decimals, so 3 successes of 4 tries shows as 75.00 percent. Column 6
                        // gets the whole-run counts as one text.
                        rate = ((double)item.suc) / ((double)item.total);
                        rate2 = ((double)item.suc_all) / ((double)item.total_all);
                        tmp.SubItems[5].Text = rate.ToString("P2");
                        tmp.SubItems[6].Text = "Test=" + item.total_all.ToString() + ",Success=" + item.suc_all.ToString() + ",Rate=" + rate2.ToString("P2"); ;
                        tmp.SubItems[7].Text = (item.strValue);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. Example:
        /// O'Neil becomes O''Neil. A null value stays null, which string.Format writes as empty
        /// text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes every entry's window counters to tb_Staf, keyed by spid, time_seg and obis_type.
        /// An existing row is updated; otherwise a row is inserted. Nothing is written when Open
        /// returns false.
        /// </summary>
        private void SaveToDB2(List<CountInfo> listData)
        {
            string strSQL = "";
            double dbRate;

            if (dbAccessObj.Open())
            {
                foreach (CountInfo tmp in listData)
                {
                    // All values are put into the SQL text itself, so every string goes through
                    // SqlText first.
                    strSQL = string.Format("Select * from tb_Staf where spid='{0}' AND time_seg='{1}' AND obis_type='{2}'",
                        SqlText(tmp.sapid), SqlText(tmp.segTime), SqlText(tmp.strObis));

                    // If the lookup returns null, that entry is skipped without being written.
                    DataSet ds = dbAccessObj.GetDataSetBySQL(strSQL, "tb_Staf");
                    if (ds != null)
                    {
                        // Multiplying by 1.0 forces floating division. Example: 3 of 4 gives 0.75,
                        // which is stored as its P2 text in the rate column.
                        dbRate = 1.0 * tmp.suc / tmp.total;
                        if (ds.Tables["tb_Staf"].Rows.Count > 0)
                        {
                            strSQL = string.Format("update  tb_Staf set total='{0}',success='{1}',rate='{2}',datavalue='{6}' where spid='{3}' AND time_seg='{4}' AND obis_type='{5}'",
                                tmp.total.ToString(), tmp.suc.ToString(), dbRate.ToString("P2"),
                                SqlText(tmp.sapid), SqlText(tmp.segTime), SqlText(tmp.strObis), SqlText(tmp.strValue));

                            dbAccessObj.ExecuteSQL(strSQL);
                        }
                        else
                        {
                            strSQL = string.Format("Insert into  tb_Staf(spid,time_seg,obis_type,total,success,rate,datavalue) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                                SqlText(tmp.sapid), SqlText(tmp.segTime), SqlText(tmp.strObis), tmp.total.ToString(), tmp.suc.ToString(), dbRate.ToString("P2"), SqlText(tmp.strValue));
                            dbAccessObj.ExecuteSQL(strSQL);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row to tb_Record for a single read: time, window, parameter, sapid, and the
        /// outcome as "True" or "False". strValue is not stored. Close is called whether or not
        /// Open succeeded.
        /// </summary>
        private void SaveToDB1(string strSapid, string strobis, string timeSeg, string strValue, bool bSucc)
        {
            if (dbAccessObj.Open())
            {
                // The ? placeholders are positional, so the dbParam array must stay in the same
                // order as the column list.
                string strSql = "Insert into  tb_Record(time_operation,time_seg,type_obis,type_sapid,result_operation) values(?,?,?,?,?)";

                DateTime d = DateTime.Now;
                // The timestamp is rebuilt without milliseconds, so the stored time is exact to
                // the second.
                DateTime dd = new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);

                OleDbParameter[] dbParam = new OleDbParameter[5];
                dbParam[0] = new OleDbParameter("time_operation", OleDbType.Date);
                dbParam[0].Value = dd;

                dbParam[1] = new OleDbParameter("time_seg", OleDbType.VarChar);
                dbParam[1].Value = timeSeg;

                dbParam[2] = new OleDbParameter("type_obis", OleDbType.VarChar);
                dbParam[2].Value = strobis;

                dbParam[3] = new OleDbParameter("type_sapid", OleDbType.VarChar);
                dbParam[3].Value = strSapid;

                dbParam[4] = new OleDbParameter("result_operation", OleDbType.VarChar);
                dbParam[4].Value = bSucc.ToString();

                dbAccessObj.ExecuteSQL(strSql, dbParam);

                dbParam = null;
            }
            dbAccessObj.Close();
        }

        /// <summary>
        /// Called by the worker for every read result. It runs on the UI thread because every view
        /// and list access below depends on that.
        /// </summary>
        private void SetResultInfo(string strSapid, string strobis, string timeSeg, string strValue, bool bSucc, bool bClr)
        {
            // Invoke is synchronous, so the worker waits until the UI thread has finished this
            // whole method, including both database writes.
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                    () => SetResultInfo(strSapid, strobis, timeSeg, strValue, bSucc, bClr)
                    ));
                return;
            }

            // A clear request only resets the matching row's Value cell. It logs nothing and
            // counts nothing.
            if (bClr)
            {
                SetInitViewItem(strSapid, strobis, timeSeg);
                return;
            }

            // The order is: log the read, flag a failure, update counters, refresh the view, save
            // the totals. So tb_Record gets a row even when later steps fail.
            SaveToDB1(strSapid, strobis, timeSeg, strValue, bSucc);

            if (!bSucc)
            {
                Global.SaveCommunicationTestFailedTag();
            }

            // An existing entry counts this read. Its window counters may first be reset by
            // FindInfoInList if the window changed.
            CountInfo info = FindInfoInList(strSapid, strobis, timeSeg);
            if (info != null)
            {
                if (bSucc)
                {
                    info.suc++;
                    info.suc_all++;
                }
                info.total++;
                info.total_all++;
                info.strValue = strValue;
            }

            else
            {
                // First result for this meter and parameter: a new entry starts at 1 try, and at 1
                // success when this read succeeded.
                CountInfo info2 = new CountInfo();
                info2.sapid = strSapid;
                info2.segTime = timeSeg;
                info2.strObis = strobis;
                info2.strValue = strValue;
                if (bSucc)
                {
                    info2.suc++;
                    info2.suc_all++;
                }
                info2.total++;
                info2.total_all++;
                infoList.Add(info2);
            }

            // Every entry is pushed to the view, not only the one just changed. Entries with no
            // matching row get a new row with all eight columns.
            foreach (CountInfo ii in infoList)
            {
                if (!FindInListView(ii))
                {
                    double rate;
                    double rate2;
                    ListViewItem item = new ListViewItem();
                    item.Text = ii.sapid;
                    item.SubItems.Add(ii.segTime);
                    item.SubItems.Add(ii.strObis);
                    item.SubItems.Add(ii.total.ToString());
                    item.SubItems.Add(ii.suc.ToString());
                    rate = ((double)ii.suc) / ((double)ii.total);
                    rate2 = ((double)ii.suc_all) / ((double)ii.total_all);
                    item.SubItems.Add(rate.ToString("P2"));
                    item.SubItems.Add("Test=" + ii.total_all.ToString() + ",Success=" + ii.suc_all.ToString() + ",Rate=" + rate2.ToString("P2"));
                    item.SubItems.Add((ii.strValue));
                    listTestResultView.Items.Add(item);
                }
            }

            // All entries are saved again after each result, so tb_Staf holds the latest counts
            // for each meter, parameter and window.
            SaveToDB2(infoList);
        }
        #endregion

        private void btnReadMeterTabel_Click(object sender, EventArgs e)
        {
            // End runs in finally, so the button and form are released even if the read throws.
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

        /// <summary>
        /// Checks every meter row. Only checked rows are sent to the worker by GetSapidList.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            int iRowNum = 0;

            iRowNum = listMeterTabelView.Items.Count;
            for (int i = 0; i < iRowNum; i++)
            {
                listMeterTabelView.Items[i].Checked = true;
            }
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            int iRowNum = 0;

            iRowNum = listMeterTabelView.Items.Count;
            for (int i = 0; i < iRowNum; i++)
            {
                listMeterTabelView.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Collects the checked RF parameters as id plus description. The description is kept
        /// because several list entries share the same id.
        /// </summary>
        private List<RF_ITEM> GetRFList()
        {
            List<RF_ITEM> res = new List<RF_ITEM>();

            foreach (ListViewItem item in lv_rfparameter.Items)
            {
                if (item.Checked)
                {
                    RF_ITEM par = new RF_ITEM();
                    par._id = item.Text;
                    par._desc = item.SubItems[1].Text;
                    res.Add(par);
                }
            }
            return res;
        }

        /// <summary>
        /// Returns the checked meters as an array with sapid and trimmed logical device name, or
        /// null when none are checked. btnStartTest_Click relies on that null.
        /// </summary>
        private ConcentratorInfo[] GetSapidList()
        {
            int iCount = 0;
            int iIndex = 0;
            ConcentratorInfo[] concentratorInfo = null;
            List<ConcentratorInfo> listOfConcentrator = new List<ConcentratorInfo>();

            foreach (ListViewItem item in listMeterTabelView.Items)
            {
                if (item.Checked)
                {
                    ConcentratorInfo concentrator = new ConcentratorInfo();
                    concentrator.spid = item.Text;
                    concentrator.meterno = item.SubItems[1].Text.ToString().Trim();
                    listOfConcentrator.Add(concentrator);
                }
            }

            iCount = listOfConcentrator.Count;
            if (iCount > 0)
            {
                concentratorInfo = new ConcentratorInfo[iCount];
                foreach (ConcentratorInfo concentrator in listOfConcentrator)
                {
                    concentratorInfo[iIndex++] = concentrator;
                }
            }

            return concentratorInfo;
        }

        /// <summary>
        /// Builds and starts a worker from the current selections. The worker then reports back
        /// through the delegates wired below.
        /// </summary>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            ConcentratorInfo[] sapidArr = GetSapidList();
            List<RF_ITEM> rfList = GetRFList();
            // Only the meter selection is checked here. An empty parameter list or a null time
            // selection is passed to the worker as is.
            if (sapidArr == null)
            {
                DialogForm.Msg("Please select a parameter sapid");
                return;
            }

            // Blanks the whole-run column of existing rows and empties the counters. The rows
            // stay, so new results update them in place.
            ClearViewValueData();
            infoList.Clear();

            // The meter key table is read once per start and handed to the worker.
            DataSet dsKey = Global.userman.GetMeterKeyTable();

            conObject = new ConcentratorTestThread_RF();
            conObject.ds_key = dsKey;
            conObject._conCentrator = conCentrator;
            conObject._dlmsOper = dlmsOper;
            conObject.IsClearOldData = checkClear.Checked;
            // Both intervals are whole seconds, as labelled, cut from the NumericUpDown decimals.
            // The range is 0 to 1000000, with defaults of 5 for groups and 2 for commands.
            conObject.intervalCmdTime = (int)(numCommandTime.Value);
            conObject.intervalGroupTime = (int)(numGroupTime.Value);
            conObject.rf_item = rfList;
            conObject.spid = sapidArr;
            conObject.stopWhenError = false;
            conObject.segTime = _timeSelectIndex;
            // Each callback below marshals itself onto the UI thread, so the worker may call any
            // of them directly.
            conObject.ShowStatusTextAA = new ConcentratorTestThread_RF.DShowStatusTextA(ShowStatusText);
            conObject.FillData = new ConcentratorTestThread_RF.DFillListViewByDataSet(FillListViewByDataSet);
            conObject.ClearViewData = new ConcentratorTestThread_RF.DClearViewValueData(ClearViewValueData);
            conObject.SetStartButtonState = new ConcentratorTestThread_RF.DSetButtonState(SetStartButtonState);
            conObject.SetStopButtonState = new ConcentratorTestThread_RF.DSetButtonState(SetStopButtonState);
            conObject.SetResultInfo = new ConcentratorTestThread_RF.DSetResultInfo(SetResultInfo);
            conObject.EnableDCUI = new ConcentratorTestThread_RF.DEnableUI(EnableUI);
            conObject.runOneTime = chkRunOneTime.Checked;
            conObject.Start();
        }

        private void btnStopTest_Click(object sender, EventArgs e)
        {
            // Asks the running worker to stop. Nothing happens if no run has been started since
            // the form opened.
            if (conObject != null)
            {
                conObject.Stop();
            }
        }

        #region delegate for thread

        /// <summary>
        /// Sets the whole-run column (index 6) of every result row to "--". It is called at start
        /// and may be called again by the worker.
        /// </summary>
        private void ClearViewValueData()
        {
            int iCount = 0;

            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => ClearViewValueData()
                ));
                return;
            }

            iCount = listTestResultView.Items.Count;
            for (int i = 0; i < iCount; i++)
            {
                listTestResultView.Items[i].SubItems[6].Text = "--";
            }
        }

        /// <summary>
        /// Rebuilds the result view from a tb_Staf result set. The column order here must match the
        /// view: sapid, window, parameter, total, success, rate, whole run ("--"), value. A null set
        /// leaves the view unchanged.
        /// </summary>
        private void FillListViewByDataSet(DataSet ds)
        {
            int iRowCount = 0;

            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => FillListViewByDataSet(ds)
                ));
                return;
            }

            if (ds != null)
            {
                iRowCount = ds.Tables["tb_Staf"].Rows.Count;
                listTestResultView.Items.Clear();
                for (int i = 0; i < iRowCount; i++)
                {
                    ListViewItem item = new ListViewItem();
                    string temp = "";

                    item.Text = ds.Tables["tb_Staf"].Rows[i]["spid"].ToString();  //Sapid

                    temp = ds.Tables["tb_Staf"].Rows[i]["time_seg"].ToString();
                    item.SubItems.Add(temp);

                    temp = ds.Tables["tb_Staf"].Rows[i]["obis_type"].ToString().Trim();
                    item.SubItems.Add(temp);  //Obis

                    temp = ds.Tables["tb_Staf"].Rows[i]["total"].ToString();
                    item.SubItems.Add(temp); //total

                    temp = ds.Tables["tb_Staf"].Rows[i]["success"].ToString();
                    item.SubItems.Add(temp);  //success

                    temp = ds.Tables["tb_Staf"].Rows[i]["rate"].ToString();
                    item.SubItems.Add(temp);  //rate

                    item.SubItems.Add("--");

                    temp = ds.Tables["tb_Staf"].Rows[i]["datavalue"].ToString();
                    item.SubItems.Add(temp);  //value

                    listTestResultView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Calls the host's tool-state hook only when one is assigned, so an unset hook is ignored.
        /// </summary>
        private void SetToolStateDelegate()
        {
            if (SetToolState != null)
            {
                SetToolState();
            }
        }

        private void DisableToolStateDelegate()
        {
            if (DisableToolState != null)
            {
                DisableToolState();
            }
        }

        /// <summary>
        /// Turns hex text into ASCII, two digits per byte. Example: "4142" gives "AB". An odd last
        /// digit is ignored, text shorter than two digits gives "", and a non-hex pair makes
        /// Convert.ToByte throw.
        /// </summary>
        private string HexStrToASCIIStr(string s)
        {
            string res = "";
            int count = s.Length / 2;

            if (count > 0)
            {
                string tmpStr = "";
                byte[] tmpByte = new byte[count];

                for (int i = 0; i < count; i++)
                {
                    tmpStr = s.Substring(i * 2, 2);
                    tmpByte[i] = Convert.ToByte(tmpStr, 16);
                }
                res = Encoding.ASCII.GetString(tmpByte);
            }

            return res;
        }

        /// <summary>
        /// Fills one meter-table row from the MeterParamEntry stored in its Tag, so the Tag must be
        /// set before this call.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                string ss = "";
                string tmpModel = "";
                MeterParamEntry obj = (MeterParamEntry)item.Tag;

                // Old columns are cleared first, so calling this again on the same item does not
                // append more columns.
                item.SubItems.Clear();

                item.Text = obj.SapId.ToString();

                ss = obj.LogicalDevName;
                // The logical device name arrives as hex text and is shown as ASCII, in the same
                // way as HexStrToASCIIStr.
                int count = ss.Length / 2;
                if (count > 0)
                {
                    string tmpStr = "";
                    byte[] tmpByte = new byte[count];

                    for (int i = 0; i < count; i++)
                    {
                        tmpStr = ss.Substring(i * 2, 2);
                        tmpByte[i] = Convert.ToByte(tmpStr, 16);
                    }
                    tmpModel = Encoding.ASCII.GetString(tmpByte);
                }
                item.SubItems.Add(tmpModel);
                // A third value, the communication type, is added, although the designer defines
                // only two columns for this view.
                item.SubItems.Add(Global.GetDcuCommTypeDiscription(obj.CommunicationType));
            }
        }

        /// <summary>
        /// Rebuilds the meter list from the concentrator's current meter table, with each row
        /// tagged with its entry. If there is no concentrator or no table, the list stays empty.
        /// </summary>
        private void FillListView()
        {
            listMeterTabelView.Items.Clear();
            if (conCentrator != null)
            {
                if (conCentrator.meterParamList != null)
                {
                    foreach (MeterParamEntry curEntry in conCentrator.meterParamList)
                    {
                        ListViewItem listItem = new ListViewItem();
                        listItem.Tag = curEntry;
                        FillListItem(listItem);
                        listMeterTabelView.Items.Add(listItem);
                    }
                }
            }
        }

        /// <summary>
        /// Reads the meter table from the concentrator and shows the outcome in the status bar.
        /// Exceptions are shown there too and not rethrown, and the wait cursor is always restored.
        /// </summary>
        private void ReadConcentratorTable()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (conCentrator != null)
                {
                    if (conCentrator.ReadMeterTable(dlmsOper))
                    {
                        // The field now refers to the concentrator's own list object rather than a
                        // separate copy.
                        meterParamList = conCentrator.meterParamList;
                        FillListView();
                        ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_GetMeterTableFail, en_state.en_error);
                    }
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Counts a pass or fail in a four-column layout matched on column 1, unlike the
        /// eight-column rows used by SetResultInfo. It can be called from any thread.
        /// </summary>
        public void SetTestResult(string strMeterNo, string strMerterSapid,
            bool isTestSuccess)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                ()=>SetTestResult(strMeterNo, strMerterSapid, isTestSuccess)
                ));
                return;
            }

            int iRowCount = 0;
            bool isFound = false;
            int iCallNum = 0;
            int iSuccCount = 0;
            float fSuccRate;

            iRowCount = listTestResultView.Items.Count;
            for (int i = 0; i < iRowCount; i++)
            {
                // On the first matching row, the current count texts are parsed, so a non-numeric
                // cell makes Convert.ToInt32 throw.
                if (listTestResultView.Items[i].SubItems[1].Text
                    == strMerterSapid)
                {
                    iCallNum = Convert.ToInt32(listTestResultView.Items[i].SubItems[2].Text);
                    iSuccCount = Convert.ToInt32(listTestResultView.Items[i].SubItems[3].Text);
                    if (isTestSuccess)
                    {
                        iSuccCount++;
                    }
                    iCallNum++;
                    // The rate is computed in integer math before it is stored as a float.
                    // Example: 2 of 3 gives 200 / 3 = 66, shown as "66%".
                    fSuccRate = iSuccCount * 100 / iCallNum;
                    if (listTestResultView.Items[i].Text == "")
                    {
                        listTestResultView.Items[i].Text = strMeterNo;
                    }
                    listTestResultView.Items[i].SubItems[2].Text = iCallNum.ToString();
                    listTestResultView.Items[i].SubItems[3].Text = iSuccCount.ToString();
                    listTestResultView.Items[i].SubItems[4].Text = fSuccRate.ToString() + "%";
                    isFound = true;
                    break;
                }
            }
            // With no matching row, a new row starts from zero: 1 call, and 1 or 0 successes, so
            // the rate is 100% or 0%.
            if (!isFound)  //not found
            {
                ListViewItem tmpItem = new ListViewItem();
                if (isTestSuccess)
                {
                    iSuccCount++;
                }
                iCallNum++;
                tmpItem.Text = strMeterNo;
                tmpItem.SubItems.Add(strMerterSapid);
                tmpItem.SubItems.Add(iCallNum.ToString());
                tmpItem.SubItems.Add(iSuccCount.ToString());
                fSuccRate = iSuccCount * 100 / iCallNum;
                tmpItem.SubItems.Add(fSuccRate.ToString() + "%");
                listTestResultView.Items.Add(tmpItem);
            }
        }

        /// <summary>
        /// Each of these helpers marshals to the UI thread when needed, then sets one control's
        /// Enabled flag.
        /// </summary>
        private void EnbaleRead(bool b)
        {
            if (btnReadMeterTabel.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                ()=>EnbaleRead(b)
                ));
                return;
            }

            btnReadMeterTabel.Enabled = b;
        }

        private void EnableSel(bool b)
        {
            if (btnSelectAll.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnableSel(b)
                ));
                return;
            }

            btnSelectAll.Enabled = b;
        }

        private void EnableUnsel(bool b)
        {
            if (btnSelectNone.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnableUnsel(b)
                ));
                return;
            }
            btnSelectNone.Enabled = b;
        }

        private void EnableListTable(bool b)
        {
            if (listMeterTabelView.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnableListTable(b)
                ));
                return;
            }
            listMeterTabelView.Enabled = b;
        }

        private void EnableListView(bool b)
        {
            if (lv_rfparameter.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnableListView(b)
                ));
                return;
            }
            lv_rfparameter.Enabled = b;
        }

        private void EnableNum1(bool b)
        {
            if (numGroupTime.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnableNum1(b)
                ));
                return;
            }
            numGroupTime.Enabled = b;
        }

        private void EnableNum2(bool b)
        {
            if (numCommandTime.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnableNum2(b)
                ));
                return;
            }
            numCommandTime.Enabled = b;
        }

        /// <summary>
        /// Turns all setup controls on or off together while a run is active. Start and Stop are
        /// handled separately by SetStartButtonState and SetStopButtonState.
        /// </summary>
        private void EnableUI(bool control_status)
        {
            //SAPID READ btn
            EnbaleRead(control_status);
            EnableSel(control_status);
            EnableUnsel(control_status);
            EnableListTable(control_status);
            EnableListView(control_status);
            EnableNum1(control_status);
            EnableNum2(control_status);

            EnablebtnTimeSetDlg(control_status);
            EnablebtnClear(control_status);
            EnablebtnOption(control_status);
            EnablecheckStopError(control_status);
            EnablechkRunOneTime(control_status);
            EnablecheckClear(control_status);
            EnablebtnExport(control_status);
        }

        private void EnablebtnTimeSetDlg(bool bEnable)
        {
            if (btnTimeSetDlg.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablebtnTimeSetDlg(bEnable)
                ));
                return;
            }

            btnTimeSetDlg.Enabled = bEnable;
        }

        private void EnablebtnOption(bool bEnable)
        {
            if (btnOption.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablebtnOption(bEnable)
                ));
                return;
            }

            btnOption.Enabled = bEnable;
        }

        private void EnablebtnClear(bool bEnable)
        {
            if (btnClear.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablebtnClear(bEnable)
                ));
                return;
            }

            btnClear.Enabled = bEnable;
        }

        private void EnablecheckStopError(bool bEnable)
        {
            if (checkStopError.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablecheckStopError(bEnable)
                ));
                return;
            }

            checkStopError.Enabled = bEnable;
        }

        private void EnablechkRunOneTime(bool bEnable)
        {
            if (chkRunOneTime.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablechkRunOneTime(bEnable)
                ));
                return;
            }

            chkRunOneTime.Enabled = bEnable;
        }

        private void EnablecheckClear(bool bEnable)
        {
            if (checkClear.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablecheckClear(bEnable)
                ));
                return;
            }

            checkClear.Enabled = bEnable;
        }

        private void EnablebtnExport(bool bEnable)
        {
            if (btnExport.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => EnablebtnExport(bEnable)
                ));
                return;
            }

            btnExport.Enabled = bEnable;
        }

        /// <summary>
        /// The worker disables Start while a run is active. DcuMeterForm_FormClosing reads this
        /// button's Enabled flag to block closing.
        /// </summary>
        private void SetStartButtonState(bool bEnable)
        {
            if (btnStartTest.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => SetStartButtonState(bEnable)
                ));
                return;
            }

            btnStartTest.Enabled = bEnable;
        }

        /// <summary>
        /// Also puts the caption back to "Stop" each time the state changes.
        /// </summary>
        private void SetStopButtonState(bool bEnable)
        {
            if (btnStopTest.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(
                () => SetStopButtonState(bEnable)
                ));
                return;
            }
            btnStopTest.Enabled = bEnable;
            btnStopTest.Text = "Stop";
        }
        #endregion

        /// <summary>
        /// Maps the current local time to its hourly window index, 0 to 23, matching _timeSeg.
        /// </summary>
        private int LocalTimeToSegTimeIndex()
        {
            int tmpI = 0;
            int res = -1;
            int t1;
            int t2;

            t1 = 0;
            t2 = 3599;

            TimeSpan time = DateTime.Now.TimeOfDay;
            // The seconds are rounded, not truncated. Example: 13:30:00 is 48600 seconds, which
            // falls in 46800 to 50399, so the result is 13. A time after 23:59:59.5 rounds to
            // 86400, matches no window, and returns -1.
            tmpI = Convert.ToInt32(time.TotalSeconds);
            for (int i = 0; i < 24; i++)
            {
                if (tmpI >= t1 && tmpI <= t2)
                {
                    res = i;
                    break;
                }
                t1 += 3600;
                t2 += 3600;
            }
            return res;
        }

        /// <summary>
        /// Must run before the time dialog is used, because btnTimeSetDlg_Click looks up these
        /// labels by index.
        /// </summary>
        private void InitDateTime()
        {

            _timeSeg = new string[]{"00:00:00-00:59:59",
                                    "01:00:00-01:59:59",
                                    "02:00:00-02:59:59",
                                    "03:00:00-03:59:59",
                                    "04:00:00-04:59:59",
                                    "05:00:00-05:59:59",
                                    "06:00:00-06:59:59",
                                    "07:00:00-07:59:59",
                                    "08:00:00-08:59:59",
                                    "09:00:00-09:59:59",
                                    "10:00:00-10:59:59",
                                    "11:00:00-11:59:59",
                                    "12:00:00-12:59:59",
                                    "13:00:00-13:59:59",
                                    "14:00:00-14:59:59",
                                    "15:00:00-15:59:59",
                                    "16:00:00-16:59:59",
                                    "17:00:00-17:59:59",
                                    "18:00:00-18:59:59",
                                    "19:00:00-19:59:59",
                                    "20:00:00-20:59:59",
                                    "21:00:00-21:59:59",
                                    "22:00:00-22:59:59",
                                    "23:00:00-23:59:59"};
        }

        /// <summary>
        /// Puts the connection settings saved at construction back once the form has closed.
        /// </summary>
        private void DcuMeterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveNormalConnectParameters();
        }

        /// <summary>
        /// On OK, the returned indexes replace the current selection and the list box is refilled
        /// with their labels. Cancel leaves both unchanged.
        /// </summary>
        private void btnTimeSetDlg_Click(object sender, EventArgs e)
        {
            int iCount = 0;
            TimeSelectForm dlg = new TimeSelectForm();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _timeSelectIndex = dlg.GetCheckedIndex();
                if (_timeSelectIndex != null)
                {
                    iCount = _timeSelectIndex.Length;
                    listBoxTimeSel.Items.Clear();
                    for (int i = 0; i < iCount; i++)
                    {
                        // Each index must lie between 0 and 23, or the _timeSeg lookup throws.
                        listBoxTimeSel.Items.Add(_timeSeg[_timeSelectIndex[i]]);
                    }
                }
                else
                {
                    listBoxTimeSel.Items.Clear();
                }
            }
        }

        private void timerOfDcu_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears only the displayed window list. _timeSelectIndex keeps its value and is still
        /// passed to the next run.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBoxTimeSel.Items.Clear();
        }

        /// <summary>
        /// Keeps an entry described as "Modem SW Version" exclusive of every other parameter.
        /// Setting Checked here raises this event again, and unchecking goes to the else branch,
        /// where it changes nothing.
        /// </summary>
        private void listParamterView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Checking the exclusive entry unchecks every other entry.
            if (e.Item.SubItems[1].Text == "Modem SW Version" && e.Item.Checked)
            {
                foreach (ListViewItem tmpItem in ((ListView)sender).Items)
                {
                    if (tmpItem.SubItems[1].Text != "Modem SW Version")
                    {
                        tmpItem.Checked = false;
                    }
                }
            }
            else
            {
                // Checking any other entry unchecks the first exclusive entry found.
                if (e.Item.Checked &&
                   e.Item.SubItems[1].Text != "Modem SW Version")
                {
                    foreach (ListViewItem tmpItem in ((ListView)sender).Items)
                    {
                        if (tmpItem != null)
                        {
                            if (tmpItem.SubItems[1].Text == "Modem SW Version")
                            {
                                tmpItem.Checked = false;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Start is disabled only while a run is active, so closing is refused until that run has
        /// been stopped.
        /// </summary>
        private void DcuMeterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (btnStartTest.Enabled == false)
            {
                e.Cancel = true;
                MessageBox.Show("Please Stop Test First");
                return;
            }
        }

        /// <summary>
        /// Exports the result view under the name "DcuTestResult" and reports the outcome in the
        /// status bar.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            ShowStatusText("Saving...");
            ExportExcelClass obj = new ExportExcelClass(onDelegateProgress);
            if (obj.ExportListViewToExcelorCSVorTXT(this.listTestResultView, "DcuTestResult"))
            {
                ShowStatusText("Export OK");
            }
            else
            {
                ShowStatusText("Export Failed");
            }
        }

        /// <summary>
        /// Opens the connection-parameter editor for dlmsOper. The changes made there are undone
        /// when the form closes.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            Global.ShowModifyParametersByENCSForm(dlmsOper);
        }

        /// <summary>
        /// Copies the user level, client MAC and the AARQ context and algorithm. It must run before
        /// anything changes them, which is why the constructor calls it.
        /// </summary>
        private void SaveTmpConnectParameters()
        {
            tmpUserLevel = Global.userman.UserLevel;
            tmpclientMacAddr = Global.userman.clientMacAddr;
            tmpApplicationContextName = this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName;
            tmpAlgorithmType = this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType;
        }

        /// <summary>
        /// Writes the constructor-time snapshot back into the user manager and the DLMS operator.
        /// </summary>
        private void SaveNormalConnectParameters()
        {
            Global.userman.UserLevel = tmpUserLevel;
            Global.userman.clientMacAddr = tmpclientMacAddr;
            this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = tmpApplicationContextName;
            this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = tmpAlgorithmType;
        }

        /// <summary>
        /// Builds the controls and the window labels first, then stores the devices. The connection
        /// snapshot is taken before anything else can change the settings.
        /// </summary>
        public DcuMeter_RFForm(DeviceClass concentrator, BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();
            InitDateTime();
            btnStopTest.Enabled = false;
            this.conCentrator = concentrator;
            this.dlmsOper = dlmsoper;
            btnStopTest.Enabled = false;
            // Status messages received through onDelegateRecState are shown by RecvShowStatusInfo,
            // which is safe to call from any thread.
            onDelegateRecState = new Common.Forms.DelegateRecvState(RecvShowStatusInfo);

            SaveTmpConnectParameters();
            Global.GetIsAutoConnDiscFEPandDCU();
        }

        /// <summary>
        /// Shows a status message on the UI thread. Only a direct call pumps messages afterwards so
        /// that the bar repaints; the marshalled path returns first.
        /// </summary>
        private void RecvShowStatusInfo(string message, en_state state)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new MethodInvoker(() =>
                {
                    ShowStatusInfo(message, state);
                }));
                return;
            }
            else
            {
                ShowStatusInfo(message, state);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Errors show in bold red and warnings in bold blue, both Arial 10. Any other state shows
        /// in regular black Arial 9.
        /// </summary>
        private void ShowStatusInfo(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9);
                    sl_Text.ForeColor = Color.Black;
                    break;
            }

            sl_Text.Text = message;
        }

        /// <summary>
        /// The parameter list is built only at run time, so the designer does not fill it.
        /// </summary>
        private void DcuMeter_RFForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                InitRFParameterListView();
            }
        }

        private void InitRFParameterListView()
        {
            // Clear also removes the designer's columns. Two columns are added again, with the
            // description at index 1, where GetRFList and listParamterView_ItemChecked read it.
            lv_rfparameter.Clear();
            lv_rfparameter.Columns.Add("ID", 200);
            lv_rfparameter.Columns.Add("Parameter", 300);

            ListViewItem tmp = new ListViewItem();
            tmp.Text = "0x0001";
            tmp.SubItems.Add("MeterRF Hardware Version");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0002";
            tmp.SubItems.Add("LoraRF Hardware Version");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0003";
            tmp.SubItems.Add("MeterRF Software Version");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0004";
            tmp.SubItems.Add("MeterRF Protocol Version");
            lv_rfparameter.Items.Add(tmp);
            
            tmp = new ListViewItem();
            tmp.Text = "0x0005";
            tmp.SubItems.Add("MeterRF Running State");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0006";
            tmp.SubItems.Add("MeterRF Date");
            lv_rfparameter.Items.Add(tmp);

            // This entry shares its id with the previous one, as several later pairs do. The
            // description in column 1 is what tells such entries apart.
            tmp = new ListViewItem();
            tmp.Text = "0x0006";
            tmp.SubItems.Add("MeterRF Time");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0101";
            tmp.SubItems.Add("MeterRF Dcu Address");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0102";
            tmp.SubItems.Add("MeterRF Link State");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0103";
            tmp.SubItems.Add("MeterRF Route Address");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0201";
            tmp.SubItems.Add("MeterRF Send To Dcu Power");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0201";
            tmp.SubItems.Add("MeterRF Send To Vehicle Power");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0202";
            tmp.SubItems.Add("MeterRF Preamble Len");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0203";
            tmp.SubItems.Add("MeterRF Join Node Rssi Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0203";
            tmp.SubItems.Add("MeterRF Join Node Snr Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0204";
            tmp.SubItems.Add("MeterRF OutLine Rssi Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0204";
            tmp.SubItems.Add("MeterRF OutLine Snr Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0205";
            tmp.SubItems.Add("MeterRF Save Route Rssi Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0205";
            tmp.SubItems.Add("MeterRF Save Route Snr Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0206";
            tmp.SubItems.Add("MeterRF No Communication Minute Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0207";
            tmp.SubItems.Add("MeterRF No Communication Minute Total");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0208";
            tmp.SubItems.Add("MeterRF No Communication Number Threshold");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0209";
            tmp.SubItems.Add("MeterRF No Communication Number Total");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x020a";
            tmp.SubItems.Add("MeterRF Fix Frequency Time");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x020b";
            tmp.SubItems.Add("MeterRF Command Login Cycle");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x020b";
            tmp.SubItems.Add("MeterRF PowerOn Login Cycle");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x020c";
            tmp.SubItems.Add("MeterRF Fast Auto Login Cycle");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x020d";
            tmp.SubItems.Add("MeterRF Fast Auto Login Availability");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x020e";
            tmp.SubItems.Add("MeterRF Total Number");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0301";
            tmp.SubItems.Add("MeterRF Channel State");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0302";
            tmp.SubItems.Add("MeterRF Last Communication Rssi");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0302";
            tmp.SubItems.Add("MeterRF Last Communication Snr");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0303";
            tmp.SubItems.Add("MeterRF Average Communication Rssi");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0303";
            tmp.SubItems.Add("MeterRF Average Communication Snr");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0304";
            tmp.SubItems.Add("MeterRF Max Communication Rssi");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0304";
            tmp.SubItems.Add("MeterRF Max Communication Snr");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0305";
            tmp.SubItems.Add("MeterRF Min Communication Rssi");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0305";
            tmp.SubItems.Add("MeterRF Min Communication Snr");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0306";
            tmp.SubItems.Add("MeterRF Last Login Date");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0306";
            tmp.SubItems.Add("MeterRF Last Login Time");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0307";
            tmp.SubItems.Add("MeterRF Last OutLine Date");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0307";
            tmp.SubItems.Add("MeterRF Last OutLine Time");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0308";
            tmp.SubItems.Add("MeterRF Last Communication Date");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0308";
            tmp.SubItems.Add("MeterRF Last Communication Time");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0401";
            tmp.SubItems.Add("MeterRF Node Informaction");
            lv_rfparameter.Items.Add(tmp);

            tmp = new ListViewItem();
            tmp.Text = "0x0501";
            tmp.SubItems.Add("MeterRF Command Login");
            lv_rfparameter.Items.Add(tmp);
        }
   
    }
}
