/*
 * Runs a repeated read test against meters behind a data concentrator and keeps success statistics
 * for it. The user reads the concentrator's meter table into the left list, picks meters, keeps a
 * list of class/OBIS/attribute items (loaded from and saved to a text file), and picks hour
 * segments. Start hands all of these, plus a set of UI callbacks, to a
 * ConcentratorTestThread_SelfConfig. That worker reports each read back through SetResultInfo,
 * which logs it to tb_Record, updates per-meter, per-OBIS counters in infoList, refreshes the
 * result list and upserts tb_Staf. The constructor snapshots four connection settings, and
 * FormClosed writes them back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using OleDbSqlite;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using SmartSet.Forms.Configure;
using BLL;
using DAL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ConcentratorTest
{
    public partial class DcuMeter_SelfConfigForm : BasicForm
    {
        /// <summary>
        /// Parameterless callback type used for the SetToolState and DisableToolState hooks that an
        /// owner can attach.
        /// </summary>
        public delegate void MSetToolState();

        /// <summary>
        /// Filled from conCentrator.meterParamList after a successful meter-table read. The rows of
        /// listMeterTabelView are built from the concentrator's own list, not from this copy.
        /// </summary>
        private List<Melsazo.DLMS.MeterParamEntry> meterParamList = new List<Melsazo.DLMS.MeterParamEntry>();
        public SmartSet.Forms.Configure.DeviceClass conCentrator;
        public BLL.DLMSOperator dlmsOper = null;
        /// <summary>
        /// Created unsignalled, while stopedEvent below is created signalled. Both are exposed so
        /// callers can wait on or set them.
        /// </summary>
        private System.Threading.AutoResetEvent stopEvent = new System.Threading.AutoResetEvent(false);
        public System.Threading.AutoResetEvent StopedEvent
        { get { return stopedEvent; } }
        public System.Threading.AutoResetEvent StopEvent
        { get { return stopEvent; } }

        /// <summary>
        /// One counter record per (sapid, OBIS) pair. FindInfoInList matches without the segment
        /// and re-targets an entry when the segment changes, so a pair never gets a second entry.
        /// </summary>
        List<CountInfo> infoList = new List<CountInfo>();

        public MSetToolState SetToolState;
        public MSetToolState DisableToolState;
        /// <summary>
        /// Hour indexes 0–23 chosen in TimeSelectForm. The value stays null until the dialog
        /// returns a selection, and it is handed unchanged to the worker as segTime.
        /// </summary>
        private int[] _timeSelectIndex = null;
        /// <summary>
        /// Display labels indexed by hour, filled once by InitDateTime in the constructor.
        /// </summary>
        private string[] _timeSeg = null;

        /// <summary>
        /// The worker from the most recent Start. It stays null until Start is first pressed, so
        /// Stop does nothing before then.
        /// </summary>
        private ConcentratorTestThread_SelfConfig conObject = null;
        private DBAccessEx dbAccessObj = new DBAccessEx();

        /// <summary>
        /// Created signalled, in contrast to stopEvent above.
        /// </summary>
        System.Threading.AutoResetEvent stopedEvent = new System.Threading.AutoResetEvent(true);
        /// <summary>
        /// Written on every Start with the current item list, and read back on Load. This is how
        /// the item list survives between sessions.
        /// </summary>
        string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Configure\\DcuTestConfig.txt";

        /// <summary>
        /// These four fields hold the connection settings captured by SaveTmpConnectParameters and
        /// written back by SaveNormalConnectParameters when the form closes.
        /// </summary>
        private byte tmpUserLevel;
        private string tmpclientMacAddr = "";
        private string tmpApplicationContextName = "";
        private AlgorithmTypeInHighSecurity tmpAlgorithmType;
        /// <summary>
        /// 
        ///    综合测试机
        /// </summary>
        /// <param name="concentrator">集中器</param>
        /// <param name="dlmsoper">DLMS Operator</param>
        public DcuMeter_SelfConfigForm(SmartSet.Forms.Configure.DeviceClass concentrator, BLL.DLMSOperator dlmsoper)
        {
            // InitDateTime must run before any use of _timeSeg, which btnTimeSetDlg_Click indexes.
            // SaveTmpConnectParameters reads through dlmsoper, so a null operator fails here.
            InitializeComponent();
            InitDateTime();
            this.btnStopTest.Enabled = false;
            this.conCentrator = concentrator;
            dlmsOper = dlmsoper;
            // The Stop button starts disabled, and the worker enables it later through
            // SetStopButtonState.
            this.btnStopTest.Enabled = false;
            // Routes status messages raised through onDelegateRecState to RecvShowStatusInfo,
            // which can be called from any thread.
            onDelegateRecState = RecvShowStatusInfo;
            SaveTmpConnectParameters();
            // Must come after dlmsOper is assigned, because it reads the user level, client
            // address, application context name and algorithm type through it.
            Global.GetIsAutoConnDiscFEPandDCU();
        }

        /// <summary>
        /// Status sink that accepts calls from any thread. From a worker it marshals to the status
        /// strip's thread with a blocking Invoke.
        /// </summary>
        private void RecvShowStatusInfo(string message, en_state state)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke((MethodInvoker)(() =>
                {
                    ShowStatusInfo(message, state);
                }));
            }
            else
            {
                ShowStatusInfo(message, state);
                // On the UI thread it pumps pending messages so the new text paints even while a
                // long operation keeps that thread busy.
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Styles the right-hand status label by severity: errors are bold red, warnings bold blue,
        /// and anything else is regular black at a smaller size. It then sets the text.
        /// </summary>
        private void ShowStatusInfo(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, FontStyle.Bold);
                    sl_Text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, FontStyle.Bold);
                    sl_Text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9f);
                    sl_Text.ForeColor = Color.Black;
                    break;
            }
            sl_Text.Text = message;
        }

        /// <summary>
        /// Returns the counter entry for a sapid and OBIS, or null when none exists. If the entry
        /// last counted a different segment, its per-segment counts suc and total are zeroed and
        /// the segment replaced. The lifetime counts suc_all and total_all are kept. For example,
        /// an entry at 5/5 in 08:00 asked for 09:00 comes back as 0/0 in 09:00 and still 5/5
        /// overall.
        /// </summary>
        private CountInfo FindInfoInList(string strSapid, string strobis, string timeSeg)
        {
            CountInfo tmpInfo = null;
            foreach (CountInfo item in infoList)
            {
                if (item.strObis == strobis && item.sapid == strSapid)
                {
                    if (item.segTime == timeSeg)
                    {
                        tmpInfo = item;
                    }
                    else
                    {
                        item.suc = 0;
                        item.total = 0;
                        item.segTime = timeSeg;
                        tmpInfo = item;
                    }
                    // Stops at the first match. Keys are unique by construction, so no other entry
                    // could match.
                    break;
                }
            }

            return tmpInfo;
        }

        /// <summary>
        /// Puts "--" in the Value column (subitem 7) of the row whose sapid, segment and OBIS cell
        /// equal the arguments exactly. Nothing else on that row changes.
        /// </summary>
        private void SetInitViewItem(string strSapid, string strobis, string timeSeg)
        {
            for (int i = 0; i < listTestResultView.Items.Count; i++)
            {
                if (listTestResultView.Items[i].Text.Trim() == strSapid &&
                   listTestResultView.Items[i].SubItems[1].Text == timeSeg &&
                   listTestResultView.Items[i].SubItems[2].Text == strobis)
                {
                    //find item
                    listTestResultView.Items[i].SubItems[7].Text = "--";
                    break;
                }
            }
        }
        /// <summary>
        /// Refreshes the row for a counter entry and returns true when it finds one. It returns
        /// false for null or when no row matches, and the caller then appends a new row.
        /// </summary>
        private bool FindInListView(CountInfo item)
        {
            if (item != null)
            {
                for (int i = 0; i < listTestResultView.Items.Count; i++)
                {
                    // The OBIS cell holds "obis(name)" as written by SetResultInfo and
                    // FillListViewByDataSet, so a prefix match is used. For example,
                    // "1.0.1.8.0.255(Energy)" matches the entry "1.0.1.8.0.255".
                    if (listTestResultView.Items[i].Text.Trim() == item.sapid
                       && listTestResultView.Items[i].SubItems[1].Text == item.segTime
                       && listTestResultView.Items[i].SubItems[2].Text.StartsWith(item.strObis)
                        )
                    {
                        //find item
                        double rate = 0.0;
                        double rateAll = 0.0;
                        listTestResultView.Items[i].SubItems[3].Text = item.total.ToString();
                        listTestResultView.Items[i].SubItems[4].Text = item.suc.ToString();

                        // total is at least 1 here, because SetResultInfo increments it before any
                        // refresh. Three successes in four tests give 0.75, shown by "P2" as 75.00
                        // % (the exact spacing depends on culture).
                        rate = 1.0 * item.suc / item.total;
                        rateAll = 1.0 * item.suc_all / item.total_all;
                        listTestResultView.Items[i].SubItems[5].Text = rate.ToString("P2");
                        // The Total column mixes all three lifetime figures into one string, for
                        // example "Test=10,Success=9,Rate=90.00 %".
                        listTestResultView.Items[i].SubItems[6].Text = "Test=" + item.total_all.ToString() + ",Success=" + item.suc_all.ToString()
                                                                       + ",Rate=" + rateAll.ToString("P2");
                        listTestResultView.Items[i].SubItems[7].Text = item.strValue;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each apostrophe, so
        /// "a'b" becomes "a''b". Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Upserts each counter entry into tb_Staf, keyed by spid, time_seg and obis_type. It first
        /// selects on the key, then updates if a row exists and inserts otherwise. The stored rate
        /// is the per-segment rate formatted as a percentage string. Nothing is written when Open
        /// returns false or the select returns null.
        /// </summary>
        private void SaveToDB2(List<CountInfo> listData)
        {
            string sql = "";
            if (dbAccessObj.Open())
            {
                foreach (CountInfo item in listData)
                {
                    sql = string.Format("Select * from tb_Staf where spid='{0}' AND time_seg='{1}' AND obis_type='{2}'", SqlText(item.sapid), SqlText(item.segTime), SqlText(item.strObis));
                    DataSet ds = dbAccessObj.GetDataSetBySQL(sql, "tb_Staf");
                    if (ds != null)
                    {
                        double rate = 1.0 * item.suc / item.total;
                        if (ds.Tables["tb_Staf"].Rows.Count > 0)
                        {
                            // Placeholders are numbered out of argument order: {0}–{2} are the
                            // counts and the rate, {3}–{5} the key, and {6} the value.
                            sql = string.Format("update  tb_Staf set total='{0}',success='{1}',rate='{2}',datavalue='{6}' where spid='{3}' AND time_seg='{4}' AND obis_type='{5}'",
                                                item.total.ToString(), item.suc.ToString(), rate.ToString("P2"), SqlText(item.sapid), SqlText(item.segTime), SqlText(item.strObis), SqlText(item.strValue));
                            dbAccessObj.ExecuteSQL(sql);
                        }
                        else
                        {
                            sql = string.Format("Insert into  tb_Staf(spid,time_seg,obis_type,total,success,rate,datavalue) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}')",
                                                SqlText(item.sapid), SqlText(item.segTime), SqlText(item.strObis), item.total.ToString(), item.suc.ToString(), rate.ToString("P2"), SqlText(item.strValue));
                            dbAccessObj.ExecuteSQL(sql);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one tb_Record row per reading, holding the timestamp, segment, OBIS, sapid and
        /// result. It uses positional "?" parameters instead of formatted text. strValue is not
        /// stored in this table.
        /// </summary>
        private void SaveToDB1(string strSapid, string strobis, string timeSeg, string strValue,bool bSucc)
        {
            if (dbAccessObj.Open())
            {
                string strSql = "Insert into  tb_Record(time_operation,time_seg,type_obis,type_sapid,result_operation) values(?,?,?,?,?)";
                DateTime dt = DateTime.Now;
                // Rebuilds the current time without its sub-second part, so 10:15:30.742 is stored
                // as 10:15:30.
                DateTime datetime = new DateTime(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
                OleDbParameter[] oleParameter = new OleDbParameter[5];
                oleParameter[0] = new OleDbParameter("time_operation", OleDbType.Date);
                oleParameter[0].Value = datetime;
                oleParameter[1] = new OleDbParameter("time_seg", OleDbType.VarChar);
                oleParameter[1].Value = timeSeg;
                oleParameter[2] = new OleDbParameter("type_obis", OleDbType.VarChar);
                oleParameter[2].Value = strobis;
                oleParameter[3] = new OleDbParameter("type_sapid", OleDbType.VarChar);
                oleParameter[3].Value = strSapid;
                oleParameter[4] = new OleDbParameter("result_operation", OleDbType.VarChar);
                // The result is stored as the text "True" or "False".
                oleParameter[4].Value = bSucc.ToString();

                dbAccessObj.ExecuteSQL(strSql,oleParameter);
                oleParameter = null;

            }
            // Close runs even when Open failed.
            dbAccessObj.Close();
        }

        /// <summary>
        /// Entry point for every result the worker reports, callable from any thread. From a worker
        /// it marshals with a blocking Invoke and returns, and the re-entered call does the work.
        /// With bClr set, only the row's Value cell is reset to "--". Otherwise the call logs to
        /// tb_Record, updates the counters, refreshes or adds result rows and upserts tb_Staf, in
        /// that order.
        /// </summary>
        private void SetResultInfo(string strSapid, string strobis, string timeSeg, string strValue, bool bSucc , bool bClr)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    SetResultInfo(strSapid, strobis, timeSeg, strValue, bSucc, bClr);
                }));
                return;
            }

            if (bClr == true)
            {
                SetInitViewItem(strSapid, strobis, timeSeg);
                return;
            }


            //将结果保存到数据库中
            SaveToDB1(strSapid,strobis,timeSeg,strValue,bSucc);
            //统计总次数
            if (bSucc == false)
            {
                // Only failed readings raise this global tag. Successes leave it untouched.
                Global.SaveCommunicationTestFailedTag();
            }
            // An existing entry may come back with its segment counts zeroed if the segment
            // changed, so the increments below start a fresh segment at 1.
            CountInfo item = FindInfoInList(strSapid, strobis, timeSeg);
            if (item != null)
            {
                if (bSucc == true)
                {
                    item.suc++;
                    item.suc_all++;
                }
                ++item.total;
                ++item.total_all;
                item.strValue = strValue;
            }
            else
            {
                // First result for this sapid and OBIS: the segment and lifetime counts both start
                // from this single reading.
                CountInfo itemNew = new CountInfo();
                itemNew.sapid = strSapid;
                itemNew.segTime = timeSeg;
                itemNew.strObis = strobis;
                itemNew.strValue = strValue;
                if (bSucc == true)
                {
                    itemNew.suc++;
                    itemNew.suc_all++;
                }
                itemNew.total++;
                itemNew.total_all++;
                infoList.Add(itemNew);
            }


            //显示数据
            foreach (CountInfo itemsub in infoList)
            {
                // Walks every entry, not only the changed one, so any entry without a row gets one
                // here. An entry whose row exists is refreshed in place by FindInListView.
                if (!FindInListView(itemsub))
                {
                    ListViewItem tmeListItem = new ListViewItem();
                    double rate = 0.0;
                    double rateAll = 0.0;
                    tmeListItem.Text = itemsub.sapid;
                    tmeListItem.SubItems.Add(itemsub.segTime);
                    // Appends the item's display name from the parameter list. If the OBIS is no
                    // longer in lvItems the cell reads "obis()".
                    tmeListItem.SubItems.Add(itemsub.strObis + "(" + GetOperationNameByObis(itemsub.strObis) + ")");
                    tmeListItem.SubItems.Add(itemsub.total.ToString());
                    tmeListItem.SubItems.Add(itemsub.suc.ToString());
                    rate = 1.0 * itemsub.suc / itemsub.total;
                    rateAll = 1.0 * itemsub.suc_all / itemsub.total_all;
                    tmeListItem.SubItems.Add(rate.ToString("P2"));
                    tmeListItem.SubItems.Add("Test=" + itemsub.total_all.ToString() + ",Success=" + itemsub.suc_all.ToString()
                                             + ",Rate=" + rateAll.ToString("P2"));
                    tmeListItem.SubItems.Add(itemsub.strValue);
                    listTestResultView.Items.Add(tmeListItem);
                }
            }

            //保存结果到数据库中
            SaveToDB2(infoList);
        }

        /// <summary>
        /// Wraps the meter-table read between Global.Start and Global.End on the clicked button.
        /// The finally block runs End even if the read throws past its own handler.
        /// </summary>
        private void btnReadMeterTabel_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this); try
            {
                ReadConcentratorTable();
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Ticks every meter row, which GetSapidList turns into the set of meters to test.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            int listCount = 0;
            listCount = listMeterTabelView.Items.Count;
            for (int i = 0; i < listCount; i++)
            {
                (listMeterTabelView.Items[i] as ListViewItem).Checked = true;
            }
        }

        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            int listCount = 0;
            listCount = listMeterTabelView.Items.Count;
            for (int i = 0; i < listCount; i++)
            {
                (listMeterTabelView.Items[i] as ListViewItem).Checked = false;
            }
        }

        /// <summary>
        /// Returns the DataItem stored in the Tag of each ticked row of lvItems, in list order.
        /// When nothing is ticked the list is empty, not null.
        /// </summary>
        private List<SmartSet.Forms.Read.DataItem> GetOBISList()
        {
            List<SmartSet.Forms.Read.DataItem> item_in = new List<SmartSet.Forms.Read.DataItem>();
            foreach (ListViewItem item in lvItems.Items)
            {
                if (item.Checked == true)
                {
                    item_in.Add((SmartSet.Forms.Read.DataItem)item.Tag);
                }
            }
            return item_in;
        }

        /// <summary>
        /// Builds one ConcentratorInfo per ticked meter row from the sapid cell and the trimmed
        /// logical-device cell. It returns null, not an empty array, when no row is ticked, and
        /// btnStartTest_Click relies on that to stop.
        /// </summary>
        private SmartSet.Common.ConcentratorInfo[] GetSapidList()
        {
            int listCount = 0;
            int itemCount = 0;
            SmartSet.Common.ConcentratorInfo[] sapid_array = null;

            List<SmartSet.Common.ConcentratorInfo> list_in = new List<SmartSet.Common.ConcentratorInfo>();

            foreach (ListViewItem item in listMeterTabelView.Items)
            {
                if (item.Checked)
                {
                    //选中
                    SmartSet.Common.ConcentratorInfo conItem = new SmartSet.Common.ConcentratorInfo();
                    conItem.spid = item.Text;
                    conItem.meterno = item.SubItems[1].Text.ToString().Trim();
                    list_in.Add(conItem);
                }
            }

            itemCount = list_in.Count;
            if (itemCount > 0)
            {
                sapid_array = new SmartSet.Common.ConcentratorInfo[itemCount];
                foreach (SmartSet.Common.ConcentratorInfo item in list_in)
                {
                    sapid_array[listCount++] = item;
                }
            }
            return sapid_array;
        }

        /// <summary>
        /// Disconnects the shared operator and saves the item list to filePath before anything is
        /// checked. That happens even when the start is then refused for lack of a selected meter.
        /// </summary>
        private void btnStartTest_Click(object sender, EventArgs e)
        {
            //导出目标
            if (dlmsOper != null)
            {
                Global.Disconnect(dlmsOper);
            }
            Global.ExportListViewToCSVorTXT(lvItems, filePath);

            SmartSet.Common.ConcentratorInfo[] spidList = GetSapidList();
            List<SmartSet.Forms.Read.DataItem> OBISList = GetOBISList();

            //调用前选设定
            if (spidList == null)
            {
                DialogForm.Msg("Please select a parameter sapid");
                return;
            }
            // Only the Total cells are blanked. Rows stay, and infoList is emptied so every
            // counter, including the lifetime ones, restarts from zero.
            ClearViewValueData();
            infoList.Clear();

            DataSet ds_key = Global.userman.GetMeterKeyTable();

            // A new worker is built on every Start and receives copies of the current control
            // values. Changing the numeric boxes afterwards does not affect a running test;
            // EnableUI lets the worker disable them.
            conObject = new ConcentratorTestThread_SelfConfig();
            conObject.ds_key = ds_key;
            conObject._conCentrator = this.conCentrator;
            conObject._dlmsOper = dlmsOper;
            conObject.IsClearOldData = checkClear.Checked;
            // The numeric values are cast to int, dropping any fraction. The boxes allow 0 up to
            // 1,000,000 and default to 2 s per command, 5 s per group and 100 profile entries.
            conObject.intervalCmdTime = (int)numCommandTime.Value;
            conObject.intervalGroupTime = (int)numGroupTime.Value;
            conObject.ProfileTotalEntry = (int)numTotalEntry.Value;
            conObject.obis_item = OBISList;
            conObject.spid = spidList;
            // Fixed to false here. The "Stop test when occur error" checkbox is not read when
            // starting.
            conObject.stopWhenError = false;
            // May be null if the time dialog was never confirmed with a selection.
            conObject.segTime = _timeSelectIndex;
            conObject.ShowStatusTextAA = ShowStatusText;
            conObject.FillData = FillListViewByDataSet;
            conObject.ClearViewData = ClearViewValueData;
            conObject.SetStartButtonState = SetStartButtonState;
            conObject.SetStopButtonState = SetStopButtonState;
            conObject.SetResultInfo = SetResultInfo;
            conObject.EnableDCUI = EnableUI;
            conObject.runOneTime = chkRunOneTime.Checked;
            conObject.Start();
        }

        /// <summary>
        /// Asks the current worker to stop. Button states are restored by the worker through
        /// SetStartButtonState and SetStopButtonState.
        /// </summary>
        private void btnStopTest_Click(object sender, EventArgs e)
        {
            if (conObject != null)
            {
                conObject.Stop();
            }
        }

        /// <summary>
        /// Linear search of lvItems for the first item whose OBIS equals the argument exactly. It
        /// returns that item's Name, or "" when there is none. It reads the current list, so names
        /// follow later edits to the item list.
        /// </summary>
        private string GetOperationNameByObis(string strObis)
        {
            List<SmartSet.Forms.Read.DataItem> listDataItem = this.GetListDataItem();
            foreach (SmartSet.Forms.Read.DataItem item in listDataItem)
            {
                if (item.OBIS == strObis)
                {
                    return item.Name;
                }
            }

            return "";
        }

        //清除数据
        private void ClearViewValueData()
        {
            // Safe to call from the worker: it re-enters itself on the list's thread.
            if (listTestResultView.InvokeRequired)
            {
                listTestResultView.Invoke((MethodInvoker)(() =>
                {
                    ClearViewValueData();
                }));
            }
            else
            {

                int listCount = this.listTestResultView.Items.Count;


                for (int i = 0; i < listCount; i++)
                {
                    // Blanks subitem 6, the Total column, on every row. Counts, rates and values
                    // stay until the next result refreshes the row.
                    listTestResultView.Items[i].SubItems[6].Text = "--";
                }
            }
        }

        /// <summary>
        /// Rebuilds the result view from tb_Staf rows. The totals cell shows "--" and datavalue goes
        /// to the value column, so the rows have the eight subitems that FindInListView and
        /// SetInitViewItem touch.
        /// </summary>
        private void FillListViewByDataSet(DataSet ds)
        {
            if (listTestResultView.InvokeRequired)
            {
                listTestResultView.Invoke((MethodInvoker)(() =>
                {
                    FillListViewByDataSet(ds);
                }));
            }
            else
            {
                int rowsCount = 0;
                string obis = "";
                if (ds != null)
                {
                    // The table name is required. A data set without a "tb_Staf" table throws
                    // here.
                    rowsCount = ds.Tables["tb_Staf"].Rows.Count;
                    // The view is cleared only when a data set is given. A null data set leaves
                    // the existing rows untouched.
                    this.listTestResultView.Items.Clear();
                    for (int i = 0; i < rowsCount; ++i)
                    {
                        ListViewItem item = new ListViewItem();
                        string strValue = "";
                        item.Text = ds.Tables["tb_Staf"].Rows[i]["spid"].ToString();

                        strValue = ds.Tables["tb_Staf"].Rows[i]["time_seg"].ToString();
                        item.SubItems.Add(strValue);

                        obis = ds.Tables["tb_Staf"].Rows[i]["obis_type"].ToString().Trim();
                        strValue = obis + "(" + GetOperationNameByObis(obis) + ")";
                        item.SubItems.Add(strValue);

                        strValue = ds.Tables["tb_Staf"].Rows[i]["total"].ToString();
                        item.SubItems.Add(strValue);

                        strValue = ds.Tables["tb_Staf"].Rows[i]["success"].ToString();
                        item.SubItems.Add(strValue);

                        strValue = ds.Tables["tb_Staf"].Rows[i]["rate"].ToString();
                        item.SubItems.Add(strValue);

                        item.SubItems.Add("--");

                        strValue = ds.Tables["tb_Staf"].Rows[i]["datavalue"].ToString();
                        item.SubItems.Add(strValue);

                        this.listTestResultView.Items.Add(item);

                    }
                }
            }
        }

        /// <summary>
        /// Raises the optional SetToolState hook and does nothing when nothing is attached.
        /// </summary>
        private void SetToolStateDelegate()
        {
            if (SetToolState != null)
            {
                SetToolState();
            }
        }

        /// <summary>
        /// Same pattern for the DisableToolState hook.
        /// </summary>
        private void DisableToolStateDelegate()
        {
            if (DisableToolState != null)
            {
                DisableToolState();
            }
        }
        /// <summary>
        /// Turns a string of hex digit pairs into ASCII text. For example, "4142" gives "AB". A
        /// trailing odd digit is ignored, and input shorter than two characters returns "". A pair
        /// that is not hex makes Convert.ToByte throw.
        /// </summary>
        private string HexStrToASCIIStr(string s)
        {
            string retStr = "";
            int teststrLen = s.Length / 2;

            if (teststrLen > 0)
            {
                string testHash = "";
                byte[] testHex = new byte[teststrLen];

                for (int i = 0; i < teststrLen; i++)
                {
                    testHash = s.Substring(i * 2, 2);
                    testHex[i] = Convert.ToByte(testHash, 16);
                }

                retStr = Encoding.ASCII.GetString(testHex);

            }
            return retStr;
        }


        /// <summary>
        /// Rebuilds a meter-table row from the MeterParamEntry in its Tag. The row text is the
        /// SapId, and a second cell holds LogicalDevName decoded pair by pair from hex to ASCII, as
        /// in HexStrToASCIIStr. SubItems.Clear leaves the item's own text cell, so the row ends
        /// with exactly two cells.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                string str = "";
                string temp = "";
                Melsazo.DLMS.MeterParamEntry param = (Melsazo.DLMS.MeterParamEntry)item.Tag;
                item.SubItems.Clear();
                item.Text = param.SapId.ToString();
                temp = param.LogicalDevName;
                int testLen = temp.Length / 2;
                if (testLen > 0)
                {
                    string testHash = "";
                    byte[] testHex = new byte[testLen];

                    for (int i = 0; i < testLen; ++i)
                    {
                        testHash = temp.Substring(i * 2, 2);
                        testHex[i] = Convert.ToByte(testHash, 16);
                    }

                    str = Encoding.ASCII.GetString(testHex);
                }
                item.SubItems.Add(str);
            }

        }
        /// <summary>
        /// Repopulates the meter list from the concentrator's current meterParamList, one row per
        /// entry. Previous rows and their ticks are discarded.
        /// </summary>
        private void FillListView()
        {
            this.listMeterTabelView.Items.Clear();
            if (conCentrator != null)
            {

                if (conCentrator.meterParamList != null)
                {
                    foreach (Melsazo.DLMS.MeterParamEntry param in conCentrator.meterParamList)
                    {
                        ListViewItem tmpListItem = new ListViewItem();
                        tmpListItem.Tag = param;

                        FillListItem(tmpListItem);

                        this.listMeterTabelView.Items.Add(tmpListItem);
                    }
                }
            }
        }

        //读取集中器表格数据
        private void ReadConcentratorTable()
        {
            // The wait cursor is put back in the finally block, whatever the read's outcome.
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (conCentrator != null)
                {
                    // ReadMeterTable is expected to refresh conCentrator.meterParamList, which is
                    // read right after. A false return leaves the list view unchanged and reports
                    // failure.
                    if (conCentrator.ReadMeterTable(dlmsOper))
                    {
                        this.meterParamList = conCentrator.meterParamList;
                        FillListView();
                        this.ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        this.ShowStatusText(Const.S_GetMeterTableFail, en_state.en_error);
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
        /// 设置测试结果
        /// </summary>
        public void SetTestResult(string strMeterNo, string strMerterSapid, bool isTestSuccess)
        {
            // Counts one test for a meter in a five-cell layout: meter number, sapid, tests,
            // successes and an integer percent. The row is found by sapid in subitem 1, then both
            // counts are parsed, incremented and rewritten. A missing row is added with counts of
            // 1 or 0/1.
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    SetTestResult(strMeterNo, strMerterSapid, isTestSuccess);
                }));
                return;
            }
            int itemCount = 0;
            bool bItem = false;
            int testCount = 0;
            int successCount = 0;
            int percent = 0;
            itemCount = listTestResultView.Items.Count;
            for (int i = 0; i < itemCount; i++)
            {
                if (listTestResultView.Items[i].SubItems[1].Text == strMerterSapid)
                {
                    testCount = Convert.ToInt32(listTestResultView.Items[i].SubItems[2].Text);
                    successCount = Convert.ToInt32(listTestResultView.Items[i].SubItems[3].Text);

                    if (isTestSuccess)
                    {
                        successCount++;
                    }
                    testCount++;
                    // Integer percent truncates. For example, 2 successes out of 3 tests gives 200
                    // / 3 = 66, shown as "66%". testCount is at least 1, so there is no division
                    // by zero.
                    percent = successCount * 100 / testCount;

                    // An empty meter-number cell is filled in on the first update that supplies
                    // one.
                    if (listTestResultView.Items[i].Text == "")
                    {
                        listTestResultView.Items[i].Text = strMeterNo;

                    }
                    listTestResultView.Items[i].SubItems[2].Text = testCount.ToString();
                    listTestResultView.Items[i].SubItems[3].Text = successCount.ToString();
                    listTestResultView.Items[i].SubItems[4].Text = percent.ToString() + "%";
                    bItem = true;
                    break;
                }
            }

            if (bItem == false)
            {
                ListViewItem item = new ListViewItem();
                if (isTestSuccess)
                {
                    successCount++;
                }
                testCount++;
                item.Text = strMeterNo;
                item.SubItems.Add(strMerterSapid);
                item.SubItems.Add(testCount.ToString());
                item.SubItems.Add(successCount.ToString());
                percent = successCount * 100 / testCount;
                item.SubItems.Add(percent.ToString() + "%");
                listTestResultView.Items.Add(item);
            }
        }

        /// <summary>
        /// This and the Enable helpers below each set one control's Enabled state from any thread.
        /// Off the UI thread they re-enter themselves through a blocking Invoke.
        /// </summary>
        private void EnbaleRead(bool b)
        {
            if (btnReadMeterTabel.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnbaleRead(b);
                }));
            }
            else
            {
                btnReadMeterTabel.Enabled = b;
            }
        }

        private void EnableSel(bool b)
        {
            if (btnSelectAll.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnableSel(b);
                }));
            }
            else
            {
                btnSelectAll.Enabled = b;
            }
        }

        private void EnableUnsel(bool b)
        {
            if (btnSelectNone.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnableUnsel(b);
                }));
            }
            else
            {
                btnSelectNone.Enabled = b;
            }
        }

        private void EnableListTable(bool b)
        {
            if (listMeterTabelView.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnableListTable(b);
                }));
            }
            else
            {
                listMeterTabelView.Enabled = b;
            }
        }

        private void EnableListView(bool b)
        {
            if (lvItems.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnableListView(b);
                }));
            }
            else
            {
                lvItems.Enabled = b;
            }
        }

        private void EnableNum1(bool b)
        {
            if (numGroupTime.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnableNum1(b);
                }));
            }
            else
            {
                numGroupTime.Enabled = b;
            }
        }

        private void EnableNum2(bool b)
        {
            if (numCommandTime.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnableNum2(b);
                }));
            }
            else
            {
                numCommandTime.Enabled = b;
            }
        }

        /// <summary>
        /// Locks or unlocks every input the worker's settings came from: 15 controls, each
        /// marshalled separately. Start and Stop are not touched here; they have their own
        /// SetStartButtonState and SetStopButtonState callbacks.
        /// </summary>
        private void EnableUI(bool control_status)
        {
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
            EnablenumTotalEntry(control_status);
        }

        private void EnablebtnTimeSetDlg(bool bEnable)
        {
            if (btnTimeSetDlg.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablebtnTimeSetDlg(bEnable);
                }));
            }
            else
            {
                btnTimeSetDlg.Enabled = bEnable;
            }
        }
        private void EnablebtnOption(bool bEnable)
        {
            if (btnOption.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablebtnOption(bEnable);
                }));
            }
            else
            {
                btnOption.Enabled = bEnable;
            }
        }
        private void EnablebtnClear(bool bEnable)
        {
            if (btnClear.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablebtnClear(bEnable);
                }));
            }
            else
            {
                btnClear.Enabled = bEnable;
            }
        }

        private void EnablecheckStopError(bool bEnable)
        {
            if (checkStopError.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablecheckStopError(bEnable);
                }));
            }
            else
            {
                checkStopError.Enabled = bEnable;
            }
        }
        private void EnablechkRunOneTime(bool bEnable)
        {
            if (chkRunOneTime.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablechkRunOneTime(bEnable);
                }));
            }
            else
            {
                chkRunOneTime.Enabled = bEnable;
            }
        }
        private void EnablecheckClear(bool bEnable)
        {
            if (checkClear.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablecheckClear(bEnable);
                }));
            }
            else
            {
                checkClear.Enabled = bEnable;
            }
        }
        private void EnablebtnExport(bool bEnable)
        {
            if (btnExport.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablebtnExport(bEnable);
                }));
            }
            else
            {
                btnExport.Enabled = bEnable;
            }
        }
        private void EnablenumTotalEntry(bool b)
        {
            if (numTotalEntry.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    EnablenumTotalEntry(b);
                }));
            }
            else
            {
                numTotalEntry.Enabled = b;
            }
        }
        /// <summary>
        /// The worker's handle on the Start button. While it is disabled, FormClosing refuses to
        /// close the form.
        /// </summary>
        private void SetStartButtonState(bool bEnable)
        {
            if (btnStartTest.InvokeRequired)
            {
                btnStartTest.Invoke((MethodInvoker)(() =>
                {
                    SetStartButtonState(bEnable);
                }));
            }
            else
            {
                btnStartTest.Enabled = bEnable;
            }
        }

        private void SetStopButtonState(bool bEnable)
        {
            if (btnStopTest.InvokeRequired)
            {
                btnStopTest.Invoke((MethodInvoker)(() =>
                {
                    SetStopButtonState(bEnable);
                }));
            }
            else
            {
                btnStopTest.Enabled = bEnable;
                // The caption is reset to "Stop" every time the state is set, so any other caption
                // set elsewhere does not survive.
                btnStopTest.Text = "Stop";
            }
        }
        /// <summary>
        /// Maps the current time of day to an hour index 0–23 by testing consecutive 3600-second
        /// windows. For example, 13:25:10 is 48310 s, which lies in 46800–50399, giving 13.
        /// Convert.ToInt32 rounds to the nearest second, so from about 23:59:59.5 the value reaches
        /// 86400 and the method returns -1.
        /// </summary>
        private int LocalTimeToSegTimeIndex()
        {
            int seg = 0;
            int nullIndex = -1;
            int left = 0;
            int right = 60 * 60 - 1;
            TimeSpan ts = DateTime.Now.TimeOfDay;
            seg = Convert.ToInt32(ts.TotalSeconds);
            for (int i = 0; i < 24; i++)
            {
                if (seg >= left && seg <= right)
                {
                    nullIndex = i;
                    break;
                }
                left += 3600;
                right += 3600;
            }
            return nullIndex;
        }
        private void InitDateTime()
        {
            // Exactly 24 labels, where index i covers hour i, so hour indexes from TimeSelectForm
            // can be used directly as positions here.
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
                                    "23:00:00-23:59:59"
            };
        }

        /// <summary>
        /// Writes back the connection settings captured in the constructor. Closing only gets this
        /// far when FormClosing did not cancel.
        /// </summary>
        private void DcuMeterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            SaveNormalConnectParameters();
        }

        /// <summary>
        /// Replaces the hour selection only when the dialog returns OK. A null from GetCheckedIndex
        /// clears both the list and _timeSelectIndex. Each label is looked up in _timeSeg by the
        /// returned index, so indexes must lie in 0–23.
        /// </summary>
        private void btnTimeSetDlg_Click(object sender, EventArgs e)
        {
            int listCount = 0;
            TimeSelectForm tsF = new TimeSelectForm();
            if (DialogResult.OK == tsF.ShowDialog())
            {
                _timeSelectIndex = tsF.GetCheckedIndex();
                if (_timeSelectIndex != null)
                {
                    listCount = _timeSelectIndex.Length;
                    listBoxTimeSel.Items.Clear();
                    for (int i = 0; i < listCount; i++)
                    {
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
        /// The "Clear" button. Only the displayed list is emptied; _timeSelectIndex keeps its last
        /// value and is still passed to the worker on Start.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBoxTimeSel.Items.Clear();
        }

        /// <summary>
        /// Makes a "Modem SW Version" row exclusive by its second cell. Ticking it unticks every
        /// other row, and ticking any other row unticks the first "Modem SW Version" row found.
        /// Unticking changes nothing.
        /// </summary>
        private void listParamterView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if ((e.Item.SubItems[1].Text == "Modem SW Version") && e.Item.Checked)
            {
                foreach (ListViewItem item in (sender as ListView).Items)
                {
                    if (item.SubItems[1].Text != "Modem SW Version")
                    {
                        item.Checked = false;
                    }
                }
            }
            else if (e.Item.Checked && (e.Item.SubItems[1].Text != "Modem SW Version"))
            {
                foreach (ListViewItem item in (sender as ListView).Items)
                {
                    if (item != null)
                    {
                        if (item.SubItems[1].Text == "Modem SW Version")
                        {
                            item.Checked = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A disabled Start button is taken to mean a test is running. Closing is then cancelled,
        /// so FormClosed and the settings restore do not run until the test stops.
        /// </summary>
        private void DcuMeterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.btnStartTest.Enabled == false)
            {
                e.Cancel = true;
                MessageBox.Show("Please Stop Test First");
            }
        }

        /// <summary>
        /// Exports the result list under the base name "DcuTestResult" and reports progress through
        /// the form's progress delegate. The status text then shows whether
        /// ExportListViewToExcelorCSVorTXT returned true.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.ShowStatusText("Saving...");
            ExportExcelClass export = new ExportExcelClass(this.onDelegateProgress);
            if (export.ExportListViewToExcelorCSVorTXT(this.listTestResultView, "DcuTestResult"))

            {
                this.ShowStatusText("Export OK");
            }
            else
            {
                this.ShowStatusText("Export Failed");
            }
        }

        /// <summary>
        /// Passes the shared operator to a global dialog. Any changes it makes to the connection
        /// settings are reverted when this form closes.
        /// </summary>
        private void btnOption_Click(object sender, EventArgs e)
        {
            //算法 应用上下文选择器
            Global.ShowModifyParametersByENCSForm(dlmsOper);
        }

        /// <summary>
        /// Snapshot of the user level, client address and the AARQ application context and
        /// algorithm, taken in the constructor before anything here can change them.
        /// </summary>
        private void SaveTmpConnectParameters()
        {
            tmpUserLevel = Global.userman.UserLevel;
            tmpclientMacAddr = Global.userman.clientMacAddr;
            tmpApplicationContextName = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName;
            tmpAlgorithmType = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType;
        }
        /// <summary>
        /// Counterpart of SaveTmpConnectParameters, called from FormClosed. It writes all four
        /// values back onto Global.userman and the operator's AARQ parameters.
        /// </summary>
        private void SaveNormalConnectParameters()
        {
            Global.userman.UserLevel = tmpUserLevel;
            Global.userman.clientMacAddr = tmpclientMacAddr;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = tmpApplicationContextName;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = tmpAlgorithmType;
        }


        /// <summary>
        /// 添加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The checks run in field order and stop at the first problem, focusing that field.
            // Blank or whitespace-only input counts as missing.
            if (string.IsNullOrEmpty(txClassID.Text.Trim()))
            {
                MessageBox.Show("ClassID is null.", "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txClassID.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txObis.Text.Trim()))
            {
                MessageBox.Show("OBIS is null.", "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txObis.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txAttrID.Text.Trim()))
            {
                MessageBox.Show("AttrID is null.", "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txAttrID.Focus();
                return;
            }
            if (string.IsNullOrEmpty(txDesc.Text.Trim()))
            {
                MessageBox.Show("Description is null.", "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txDesc.Focus();
                return;
            }
            SmartSet.Forms.Read.DataItem di;
            try
            {
                // Called only to validate: the result is discarded, and an exception rejects the
                // OBIS text with its message.
                SmartSet.Common.Common.OBISCode2Hex(txObis.Text);

            }
            catch (Exception ex)
            {
                MessageBox.Show("OBIS is error:" + ex.Message, "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txObis.Focus();
                return;
            }
            // Duplicates are found by exact OBIS text after trimming, so one OBIS can appear only
            // once in the item list.
            if (this.IsExistsListReadItem(txObis.Text.Trim()))
            {
                MessageBox.Show("OBIS is exists", "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txObis.Focus();
                return;
            }

            try
            {
                // Non-numeric ClassID or AttrID text makes Convert.ToInt32 throw, which is
                // reported here. The description is stored untrimmed and the OBIS trimmed.
                di = new DataItem(txDesc.Text, txObis.Text.Trim(), Convert.ToInt32(txClassID.Text.Trim()), Convert.ToInt32(txAttrID.Text.Trim()), RegisterType.Undefined, "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("ClassID or AttrID is error:" + ex.Message, "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Adds the item at the end of the list with the next row number. The list is saved to
            // the file on the next Start.
            this.FillListItem(di);

        }

        /// <summary>
        /// Exact, case-sensitive match against the OBIS of each row's DataItem. It returns false
        /// for an empty list.
        /// </summary>
        public bool IsExistsListReadItem(string obis)
        {
            bool isExists = false;
            foreach (ListViewItem item in lvItems.Items)
            {
                if (((DataItem)item.Tag).OBIS == obis)
                {
                    isExists = true;
                    break;

                }
            }
            return isExists;
        }

        /// <summary>
        /// Appends one lvItems row for a DataItem. The row number is the current row count plus
        /// one, and the remaining cells follow the columns ClassID, Obis, AttrID and Description.
        /// It marshals with Invoke when called off the UI thread.
        /// </summary>
        private void FillListItem(DataItem dataItem)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                 {
                     FillListItem(dataItem);

                 }));
                return;

            }

            ListViewItem tempItem = new ListViewItem();
            tempItem.Tag = dataItem;
            tempItem.Text = (this.lvItems.Items.Count + 1).ToString();
            tempItem.SubItems.Add(dataItem.ClassID.ToString());
            tempItem.SubItems.Add(dataItem.OBIS.ToString());
            tempItem.SubItems.Add(dataItem.Attribute.ToString());
            tempItem.SubItems.Add(dataItem.Name.ToString());
            lvItems.Items.Add(tempItem);
        }
        /// <summary>
        /// 删除
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // The removal loops over SelectedItems while removing from the list view. The rebuild
            // below then renumbers what remains.
            if (lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvItems.SelectedItems)
                {
                    lvItems.Items.Remove(item);
                }
            }
            //重排序号

            this.FillListView(GetListDataItem());

        }

        /// <summary>
        /// Collects the DataItem from every row's Tag in display order. The list is empty, not
        /// null, when lvItems has no rows.
        /// </summary>
        private List<SmartSet.Forms.Read.DataItem> GetListDataItem()
        {
            List<SmartSet.Forms.Read.DataItem> lstReadItem = new List<SmartSet.Forms.Read.DataItem>();
            if (lvItems.Items.Count > 0)
            {
                foreach (ListViewItem item in lvItems.Items)
                {
                    lstReadItem.Add(((SmartSet.Forms.Read.DataItem)item.Tag));
                }
            }
            return lstReadItem;
        }

        /// <summary>
        /// Clears lvItems and re-adds each item through FillListItem, which numbers the rows from
        /// 1. A null or empty list just leaves it empty.
        /// </summary>
        private void FillListView(List<SmartSet.Forms.Read.DataItem> lstReadItem)
        {
            if (lvItems.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    FillListView(lstReadItem);
                }));
            }
            else
            {
                lvItems.Items.Clear();
                if (lstReadItem != null && lstReadItem.Count > 0)
                {
                    foreach (SmartSet.Forms.Read.DataItem ri in lstReadItem)
                    {
                        this.FillListItem(ri);

                    }
                }
            }
        }

        /// <summary>
        /// Reads items saved in the CSV or text form written on Start. Each data row is No,
        /// ClassID, Obis, AttrID, Description. For example, "1,3,1.0.1.8.0.255,2,Energy" becomes an
        /// item named "Energy" with class 3 and attribute 2. A missing file leaves the list as
        /// designed.
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }
            StreamReader aryLine = new StreamReader(filePath);
            try
            {
                List<SmartSet.Forms.Read.DataItem> tempList = new List<SmartSet.Forms.Read.DataItem>();
                while (true)
                {
                    try
                    {

                        string lineString = aryLine.ReadLine();
                        // ReadLine returns null at end of file. Both that and a blank line end the
                        // read, so rows after a blank line are never loaded.
                        if (string.IsNullOrEmpty(lineString))
                        {
                            break;
                        }
                        // Header lines starting with "Classid" or "No", in any case, are skipped.
                        if (lineString.StartsWith("Classid", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (lineString.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // Outer commas are trimmed before splitting, so a trailing separator does
                        // not add an empty field. Rows with fewer than five fields are ignored
                        // without a message.
                        string[] strArray = lineString.Trim(',').Split(',');
                        if (strArray.Length >= 5)
                        {
                            tempList.Add(new DataItem(strArray[4].Trim(), strArray[2].Trim(), Convert.ToInt32(strArray[1].Trim()), Convert.ToInt32(strArray[3].Trim()), RegisterType.Undefined, ""));
                        }


                    }
                    catch (Exception ex)
                    {
                        // A malformed number stops reading at that line. The items parsed before
                        // it are still shown, because FillListView runs after the loop.
                        this.ShowStatusText(ex.Message, en_state.en_error);
                        break;

                    }
                }
                this.FillListView(tempList);
            }
            finally
            {
                // The reader is closed even if showing the items throws.
                aryLine.Close();
            }
        }

        private void DcuMeter_SelfConfigForm_Load(object sender, EventArgs e)
        {


            // Skipped in the designer, so the form can be opened there without touching the
            // application directory.
            if (this.DesignMode == false)
            {
                LoadItemFromFile(filePath);

            }
        }
    }
}
