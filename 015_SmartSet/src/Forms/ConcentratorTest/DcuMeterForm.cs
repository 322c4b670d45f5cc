/*
 * Runs a meter-communication test through a data concentrator and shows per-meter, per-hour
 * success statistics. The user reads the concentrator's meter table into the left list, checks
 * meters and OBIS parameters, and picks hour segments. Start then configures a ConcentratorThread
 * with these choices and with callbacks into this form. The thread reports each read through
 * SetResultInfo, which moves to the UI thread, logs a tb_Record row, updates the in-memory tallies
 * in infoList, refreshes the result list and rewrites the tb_Staf summary rows. The constructor
 * saves the connection settings and FormClosed puts them back, and closing is refused while the
 * Start button is disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using OleDbSqlite;
using DAL;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ConcentratorTest
{
    public partial class DcuMeterForm : BasicForm
    {
        #region New Param define
        /// <summary>
        /// Set to the concentrator's meter list after a successful table read; FillListView itself
        /// reads conCentrator.meterParamList directly.
        /// </summary>
        private List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();
        #endregion

        #region Old Param define
        /// <summary>
        /// Concentrator and DLMS operator passed in by the constructor; both are handed to every
        /// ConcentratorThread created by Start.
        /// </summary>
        public Configure.DeviceClass conCentrator = null;
        public BLL.DLMSOperator dlmsOper = null;

        /// <summary>
        /// Worker created anew on each Start; stays null until the first Start, which is why the
        /// Stop handler checks it.
        /// </summary>
        private ConcentratorThread conObject;
        /// <summary>
        /// Created unsignalled, while stopedEvent below is created signalled; both are only exposed
        /// through the properties further down.
        /// </summary>
        private AutoResetEvent stopEvent = new AutoResetEvent(false);
        /// <summary>
        /// Running tallies keyed by sapid and OBIS pair: SetResultInfo adds an entry only when
        /// FindInfoInList finds none for that pair, so each pair has at most one entry. Cleared on
        /// each Start.
        /// </summary>
        private List<CountInfo> infoList = new List<CountInfo>();
        /// <summary>
        /// Shared by SaveToDB1 and SaveToDB2; SaveToDB1 closes it after every insert, and the next
        /// save opens it again.
        /// </summary>
        private DBAccessEx dbAccessObj = new DBAccessEx();
        private AutoResetEvent stopedEvent = new AutoResetEvent(true);

        /// <summary>
        /// Client address saved at construction and written back to Global.userman when the form
        /// closes.
        /// </summary>
        private String tmpclientMacAddr = "";

        /// <summary>
        /// Application context name saved from the AARQ parameters so SaveNormalConnectParameters
        /// can restore it.
        /// </summary>
        private string tmpApplicationContextName = "";


        /// <summary>
        /// Exposes the event that was created in the signalled state.
        /// </summary>
        public AutoResetEvent StopedEvent
        {
            get { return stopedEvent; }
        }

        /// <summary>
        /// Exposes the event that was created in the unsignalled state.
        /// </summary>
        public AutoResetEvent StopEvent
        {
            get { return stopEvent; }
        }

        /// <summary>
        /// These four variants are tags of connect classes
        /// </summary>
        private byte tmpUserLevel;
        /// <summary>
        /// Saved AARQ algorithm type, restored together with tmpUserLevel on close.
        /// </summary>
        private AlgorithmTypeInHighSecurity tmpAlgorithmType;

        #endregion

        #region New Method define
        /// <summary>
        /// The order matters: InitializeComponent creates the controls used below, InitDateTime
        /// fills _timeSeg for the time dialog, and SaveTmpConnectParameters dereferences dlmsoper,
        /// so a null operator throws here.
        /// </summary>
        public DcuMeterForm(Configure.DeviceClass concentrator, BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();
            InitDateTime();
            btnStopTest.Enabled = false;

            conCentrator = concentrator;
            dlmsOper = dlmsoper;
            btnStopTest.Enabled = false;
            // Routes status messages raised through the base form's receive-state delegate to the
            // status bar of this form.
            this.onDelegateRecState = new SmartSet.Common.Forms.DelegateRecvState(RecvShowStatusInfo);

            // Saves the connection settings now, so FormClosed can put them back whatever the test
            // changed meanwhile.
            SaveTmpConnectParameters();
        }

        /// <summary>
        /// Delegate event of receive data
        /// </summary>
        /// <param name="message"></param>
        private void RecvShowStatusInfo(string message, en_state state)
        {
            // From a worker thread the update is marshalled with a blocking Invoke. On the UI
            // thread it runs directly and then pumps messages, so the label repaints even while
            // the UI thread is busy.
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new MethodInvoker(() =>
                {
                    ShowStatusInfo(message, state);
                }));
            }
            else
            {
                ShowStatusInfo(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Errors are shown in bold red 10pt Arial and warnings in bold blue 10pt. Any other state
        /// gets regular black 9pt. A new Font object is built on every call.
        /// </summary>
        private void ShowStatusInfo(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    this.sl_Text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                    this.sl_Text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    this.sl_Text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                    this.sl_Text.ForeColor = Color.Blue;
                    break;
                default:
                    this.sl_Text.Font = new Font(new FontFamily("Arial"), 9f);
                    this.sl_Text.ForeColor = Color.Black;
                    break;
            }
            this.sl_Text.Text = message;
        }

        /// <summary>
        /// Matches an entry on sapid and OBIS only. If the hour segment differs, the segment
        /// counters suc and total are zeroed and the entry adopts the new segment, while suc_all
        /// and total_all carry on. Example: an entry for segment 08 with total 5 and total_all 5
        /// that receives a result for segment 09 becomes total 0, and the caller then raises it to
        /// total 1 and total_all 6. Returns null when the pair is unknown.
        /// </summary>
        private CountInfo FindInfoInList(String strSapid, String strobis, String timeSeg)
        {
            foreach (CountInfo item in infoList)
            {
                if (item.strObis == strobis && item.sapid == strSapid)
                {
                    if (item.segTime == timeSeg)
                    {
                        return item;
                    }
                    else
                    {
                        item.suc = 0;
                        item.total = 0;
                        item.segTime = timeSeg;
                        return item;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 每次点击开始将已读取出的结果清除
        /// </summary>
        private void SetInitViewItem(string strSapid, string strobis, string timeSeg)
        {
            // Needs an exact match on all three columns, the trimmed sapid in column 0, the
            // segment in column 1 and the OBIS text in column 2, and stops at the first such row.
            foreach (ListViewItem item in this.listTestResultView.Items)
            {
                if (item.Text.Trim() == strSapid && item.SubItems[1].Text == timeSeg && item.SubItems[2].Text == strobis)
                {
                    // Index 7 is the Value column; only that cell is reset, and the counters stay
                    // as they are.
                    this.listTestResultView.Items[item.Index].SubItems[7].Text = "--";//结果值不知
                    return;
                }
            }
        }

        /// <summary>
        /// Column 2 displays "obis(name)", so the OBIS code is matched with StartsWith rather than
        /// equality. Returns false when item is null or no row matches, and the caller then adds a
        /// new row.
        /// </summary>
        private Boolean FindInListView(CountInfo item)
        {
            double rate = 0.0;
            double rate_all = 0.0;
            if (item != null)
            {
                foreach (ListViewItem i in this.listTestResultView.Items)
                {
                    if (i.Text.Trim() == item.sapid && i.SubItems[1].Text == item.segTime && i.SubItems[2].Text.StartsWith(item.strObis))
                    {
                        i.SubItems[3].Text = item.total.ToString();
                        i.SubItems[4].Text = item.suc.ToString();
                        // The segment rate and the overall rate are shown in P2 format, for
                        // example suc 3 of total 4 gives 75.00%. Entries only exist after at least
                        // one increment, so total is at least 1 here.
                        rate = (1.0 * item.suc) / item.total;
                        rate_all = (1.0 * item.suc_all) / item.total_all;
                        i.SubItems[5].Text = rate.ToString("P2");
                        i.SubItems[6].Text = "Test=" + item.total_all.ToString() + ",Success=" + item.suc_all.ToString() + ",Rate=" + rate_all.ToString("P2");
                        i.SubItems[7].Text = item.strValue;

                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region New Method Access DB define

        /// <summary>
        /// Doubles single quotes so that values can sit inside the quoted SQL literals built by
        /// SaveToDB2; null becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Upserts one tb_Staf row per tally entry. It selects on sapid, segment and OBIS, then
        /// updates the row if one exists or inserts a new one. The stored total and success are the
        /// segment counters, not the cumulative ones. An entry is skipped when the query returns no
        /// DataSet.
        /// </summary>
        private void SaveToDB2(List<CountInfo> listData)
        {
            String SQLString = "";
            if (dbAccessObj.Open())
            {
                foreach (CountInfo item in listData)
                {
                    SQLString = string.Format("Select * from tb_Staf where spid='{0}' AND time_seg='{1}' AND obis_type='{2}'",
                                                EscapeSql(item.sapid)
                                                , EscapeSql(item.segTime)
                                                , EscapeSql(item.strObis));

                    DataSet ds = dbAccessObj.GetDataSetBySQL(SQLString, "tb_Staf");
                    if (ds != null)
                    {
                        // Stored as a formatted percentage string, the same text shown in the
                        // Seg-Rate column.
                        double rate = (1.0 * item.suc) / item.total;
                        if (ds.Tables["tb_Staf"].Rows.Count > 0)
                        {
                            SQLString = string.Format(@"update  tb_Staf set total='{0}',success='{1}',rate='{2}',datavalue='{6}' where spid='{3}' AND time_seg='{4}' AND obis_type='{5}'"
                                                        , item.total.ToString()
                                                        , item.suc.ToString()
                                                        , rate.ToString("P2")
                                                        , EscapeSql(item.sapid)
                                                        , EscapeSql(item.segTime)
                                                        , EscapeSql(item.strObis)
                                                        , EscapeSql(item.strValue));

                            dbAccessObj.ExecuteSQL(SQLString);
                        }
                        else
                        {
                            SQLString = string.Format(@"Insert into  tb_Staf(spid,time_seg,obis_type,total,success,rate,datavalue) values('{0}','{1}','{2}','{3}','{4}','{5}','{6}')"
                                                        , EscapeSql(item.sapid)
                                                        , EscapeSql(item.segTime)
                                                        , EscapeSql(item.strObis)
                                                        , item.total.ToString()
                                                        , item.suc.ToString()
                                                        , rate.ToString("P2")
                                                        , EscapeSql(item.strValue));
                            dbAccessObj.ExecuteSQL(SQLString);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row per individual read to tb_Record with positional "?" placeholders, so
        /// the order of the para array must match the column list. strValue is not written to the
        /// table.
        /// </summary>
        private void SaveToDB1(String strSapid, String strobis, String timeSeg, String strValue, bool bSucc)
        {
            if (dbAccessObj.Open())
            {
                String Sqlstring = "Insert into  tb_Record(time_operation,time_seg,type_obis,type_sapid,result_operation) values(?,?,?,?,?)";
                DateTime dtime = DateTime.Now;
                // Rebuilt from its parts to drop the sub-second part, so the stored time is in
                // whole seconds.
                DateTime newDate = new DateTime(dtime.Year, dtime.Month, dtime.Day, dtime.Hour, dtime.Minute, dtime.Second);
                OleDbParameter[] para = new OleDbParameter[5];

                para[0] = new OleDbParameter("time_operation", OleDbType.Date);
                para[0].Value = newDate;
                para[1] = new OleDbParameter("time_seg", OleDbType.VarChar);
                para[1].Value = timeSeg;
                para[2] = new OleDbParameter("type_obis", OleDbType.VarChar);
                para[2].Value = strobis;
                para[3] = new OleDbParameter("type_sapid", OleDbType.VarChar);
                para[3].Value = strSapid;
                para[4] = new OleDbParameter("result_operation", OleDbType.VarChar);
                // Stored as the text "True" or "False".
                para[4].Value = bSucc.ToString();

                dbAccessObj.ExecuteSQL(Sqlstring, para);
                para = null;
            }
            // Runs even when Open failed, so the connection is closed after every call.
            dbAccessObj.Close();
        }

        /// <summary>
        /// Callback handed to the worker thread. It re-enters itself on the UI thread through a
        /// blocking Invoke, so the worker waits until the list and the database are updated.
        /// </summary>
        private void SetResultInfo(String strSapid, String strobis, String timeSeg, String strValue, bool bSucc, bool bClr)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetResultInfo(strSapid, strobis, timeSeg, strValue, bSucc, bClr);
                }));
                return;
            }
            // A clear request only blanks the Value cell of the matching row; nothing is counted
            // or saved.
            if (bClr)
            {
                SetInitViewItem(strSapid, strobis, timeSeg);
                return;
            }

            SaveToDB1(strSapid, strobis, timeSeg, strValue, bSucc);

            // Each failed read also calls the global failure-tag routine, in addition to being
            // counted below.
            if (!bSucc)
            {
                Global.SaveCommunicationTestFailedTag();
            }
            

            // Both the segment counters and the cumulative counters are increased, and the latest
            // value replaces strValue.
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
                CountInfo tmpInfo = new CountInfo();
                tmpInfo.sapid = strSapid;
                tmpInfo.segTime = timeSeg;
                tmpInfo.strObis = strobis;
                tmpInfo.strValue = strValue;
                if (bSucc)
                {
                    tmpInfo.suc++;
                    tmpInfo.suc_all++;
                }
                tmpInfo.total++;
                tmpInfo.total_all++;
                infoList.Add(tmpInfo);
            }

            // Each result refreshes every entry, not only the changed one. Rows that are missing
            // are added with the eight-column layout: sapid, segment, "obis(name)", segment total,
            // segment success, segment rate, overall summary, value.
            foreach (CountInfo item in infoList)
            {
                if (!FindInListView(item))
                {
                    double rate = 0.0;
                    double rate_all = 0.0;
                    ListViewItem tmp = new ListViewItem();
                    tmp.Text = item.sapid;
                    tmp.SubItems.Add(item.segTime);
                    tmp.SubItems.Add(item.strObis + "(" + GetOperationNameByObis(item.strObis) + ")");
                    tmp.SubItems.Add(item.total.ToString());
                    tmp.SubItems.Add(item.suc.ToString());
                    rate = (1.0 * item.suc) / item.total;
                    rate_all = (1.0 * item.suc_all) / item.total_all;
                    tmp.SubItems.Add(rate.ToString("P2"));
                    tmp.SubItems.Add("Test=" + item.total_all.ToString() + ",Success=" + item.suc_all.ToString() + ",Rate=" + rate_all.ToString("P2"));
                    tmp.SubItems.Add(item.strValue);
                    listTestResultView.Items.Add(tmp);
                }
            }

            // The whole tally list is written back to tb_Staf after each result, so the database
            // work grows with the number of entries.
            SaveToDB2(infoList);
        }
        #endregion

        #region Old Method define
        private void btnReadMeterTabel_Click(object sender, EventArgs e)
        {

            // Global.Start and Global.End wrap the read on the clicked button; the finally block
            // makes sure End runs even if the read throws.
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
        /// Checks every meter row; GetSapidList later collects the checked rows.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            int listItemCount = 0;

            listItemCount = listMeterTabelView.Items.Count;
            for (int i = 0; i < listItemCount; i++)
            {
                listMeterTabelView.Items[i].Checked = true;
            }
        }

        /// <summary>
        /// Unchecks every meter row, which makes GetSapidList return null.
        /// </summary>
        private void btnSelectNone_Click(object sender, EventArgs e)
        {
            int listItemCount = 0;

            listItemCount = listMeterTabelView.Items.Count;
            for (int i = 0; i < listItemCount; i++)
            {
                listMeterTabelView.Items[i].Checked = false;
            }
        }

        /// <summary>
        /// Builds the parameter list from the checked rows in display order, taking the OBIS code
        /// from column 0 and the description from column 1. It returns an empty list when nothing
        /// is checked, and Start does not test for that.
        /// </summary>
        private List<OBIS_ITEM> GetOBISList()
        {
            List<OBIS_ITEM> listobisItem = new List<OBIS_ITEM>();
            foreach (ListViewItem info in listParamterView.Items)
            {
                if (info.Checked)
                {
                    OBIS_ITEM obisItem = new OBIS_ITEM();
                    obisItem._obis = info.Text;
                    obisItem._item = info.SubItems[1].Text;
                    listobisItem.Add(obisItem);
                }
            }
            return listobisItem;
        }

        /// <summary>
        /// Returns null, not an empty array, when no meter is checked; Start relies on that null to
        /// refuse to run. meterno is taken from the decoded logical-device column.
        /// </summary>
        private ConcentratorInfo[] GetSapidList()
        {
            int count = 0;
            int j = 0;
            ConcentratorInfo[] conInfoArr = null;
            List<ConcentratorInfo> listSapid = new List<ConcentratorInfo>();
            foreach (ListViewItem info in listMeterTabelView.Items)
            {
                if (info.Checked)
                {
                    ConcentratorInfo conInfo = new ConcentratorInfo();
                    conInfo.spid = info.Text;
                    conInfo.meterno = info.SubItems[1].Text.ToString().Trim();
                    listSapid.Add(conInfo);
                }
            }
            count = listSapid.Count;
            if (count > 0)
            {
                conInfoArr = new ConcentratorInfo[count];
                foreach (ConcentratorInfo conInfo in listSapid)
                {
                    conInfoArr[j++] = conInfo;
                }
            }
            return conInfoArr;
        }

        private void btnStartTest_Click(object sender, EventArgs e)
        {
            // Drops any open DLMS session before the worker takes over the operator.
            if (dlmsOper != null)
            {
                Global.Disconnect(dlmsOper);
            }

            ConcentratorInfo[] arrayInfos = GetSapidList();
            List<OBIS_ITEM> _obisItem = GetOBISList();

            if (arrayInfos == null)
            {
                DialogForm.Msg("Please select a parameter sapid");
                return;
            }

            #region Clear history data
            // Blanks column 6 of the existing rows and restarts all tallies. The old rows stay in
            // place, and FindInListView overwrites them as new results arrive.
            ClearViewValueData();

            infoList.Clear();
            #endregion

            #region Start a dcu test thead
            DataSet key_ds = Global.userman.GetMeterKeyTable();
            conObject = new ConcentratorThread();
            conObject.ds_key = key_ds;
            conObject._conCentrator = conCentrator;
            conObject._dlmsOper = dlmsOper;
            conObject.IsClearOldData = checkClear.Checked;
            conObject.intervalCmdTime = (int)numCommandTime.Value;
            conObject.intervalGroupTime = (int)numGroupTime.Value;
            conObject.ProfileTotalEntry = (int)numTotalEntry.Value;
            conObject.obis_item = _obisItem;
            conObject.spid = arrayInfos;
            // Set to false here whatever the state of the checkStopError box.
            conObject.stopWhenError = false;
            // Holds the hour indexes from the time dialog, or null if no selection was ever made.
            conObject.segTime = _timeSelectIndex;
            // All UI callbacks given to the thread marshal themselves onto the UI thread, so the
            // worker can call them directly.
            conObject.ShowStatusTextAA = ShowStatusText;
            conObject.FillData = FillListViewByDataSet;
            conObject.ClearViewData = ClearViewValueData;
            conObject.SetStartButtonState = SetStartButtonState;
            conObject.SetStopButtonState = SetStopButtonState;
            conObject.SetResultInfo = SetResultInfo;
            conObject.EnableDCUI = EnableUI;
            conObject.runOneTime = chkRunOneTime.Checked;

            // This handler does not change the Start or Stop buttons; their state is left to the
            // SetStartButtonState and SetStopButtonState callbacks given to the thread.
            conObject.Start();
            #endregion



        }

        private void btnStopTest_Click(object sender, EventArgs e)
        {
            // Does nothing if Start was never pressed.
            if (conObject != null)
            {
                conObject.Stop();
            }
        }

        /// <summary>
        /// Maps five OBIS codes to readable names and returns an empty string for any other code,
        /// which is then displayed as "obis()".
        /// </summary>
        private string GetOperationNameByObis(string strObis)
        {
            string name = "";
            if (strObis == "0.0.96.1.0.255")
            {
                name = "Meter Serial Number";
            }
            if (strObis == "1.0.0.2.0.255")
            {
                name = "FirmWare Version";
            }
            if (strObis == "0.2.0.2.1.255")
            {
                name = "Module FirmWare Version";
            }
            if (strObis == "1.0.1.8.0.255")
            {
                name = "Energy +A";
            }
            if (strObis == "1.0.2.8.0.255")
            {
                name = "Energy -A";
            }
            return name;
        }

        /// <summary>
        /// Resets column index 6, the Total summary column, to "--" on every row, and leaves the
        /// Value column untouched. Start calls it, and so can the worker through ClearViewData.
        /// </summary>
        private void ClearViewValueData()
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ClearViewValueData();
                }));
                return;
            }
            int nRes = 0;
            nRes = listTestResultView.Items.Count;
            for (int i = 0; i < nRes; i++)
            {
                listTestResultView.Items[i].SubItems[6].Text = "--";
            }
        }

        /// <summary>
        /// Replaces every result row with the rows of the DataSet's "tb_Staf" table, in the same
        /// eight-column layout; the summary column is filled with "--". A null DataSet leaves the
        /// view unchanged, and a DataSet without that table throws.
        /// </summary>
        private void FillListViewByDataSet(DataSet ds)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    FillListViewByDataSet(ds);
                }));
                return;
            }

            if (ds != null)
            {
                int count = 0;
                string obisitemStr = "";

                ListViewItem info;

                count = ds.Tables["tb_Staf"].Rows.Count;
                listTestResultView.Items.Clear();
                for (int i = 0; i < count; i++)
                {
                    info = new ListViewItem();
                    string sapId;
                    sapId = ds.Tables["tb_Staf"].Rows[i]["spid"].ToString();
                    info.Text = sapId;//sapid

                    string _timeSeg;
                    _timeSeg = ds.Tables["tb_Staf"].Rows[i]["time_seg"].ToString();
                    info.SubItems.Add(_timeSeg);//时间段

                    obisitemStr = ds.Tables["tb_Staf"].Rows[i]["obis_type"].ToString().Trim();
                    _timeSeg = obisitemStr + "(" + GetOperationNameByObis(obisitemStr) + ")";
                    info.SubItems.Add(_timeSeg);

                    _timeSeg = ds.Tables["tb_Staf"].Rows[i]["total"].ToString();
                    info.SubItems.Add(_timeSeg);

                    _timeSeg = ds.Tables["tb_Staf"].Rows[i]["success"].ToString();
                    info.SubItems.Add(_timeSeg);

                    _timeSeg = ds.Tables["tb_Staf"].Rows[i]["rate"].ToString();
                    info.SubItems.Add(_timeSeg);

                    info.SubItems.Add("--");

                    _timeSeg = ds.Tables["tb_Staf"].Rows[i]["datavalue"].ToString();
                    info.SubItems.Add(_timeSeg);

                    this.listTestResultView.Items.Add(info);
                }
            }
        }

        private void SetToolStateDelegate()
        {
            // Invokes the public SetToolState delegate only if a caller has assigned one.
            if (this.SetToolState != null)
            {
                this.SetToolState();
            }
        }

        private void DisableToolStateDelegate()
        {
            // Invokes DisableToolState if one is assigned; otherwise the call does nothing.
            if (this.DisableToolState != null)
            {
                this.DisableToolState();
            }
        }

        /// <summary>
        /// 针对于单字节字符
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string HexStrToASCIIStr(string s)
        {
            // Decodes each pair of hex digits into a byte and reads the bytes as ASCII, for
            // example "4142" gives "AB". A trailing odd character is ignored, input shorter than
            // two characters gives "", and a non-hex pair makes Convert.ToByte throw.
            string ret = "";
            int len = s.Length / 2;
            if (len > 0)
            {
                string strTmp = "";
                byte[] bytes = new byte[len];
                for (int i = 0; i < len; i++)
                {
                    strTmp = s.Substring(i * 2, 2);
                    bytes[i] = Convert.ToByte(strTmp, 16);
                }

                ret = System.Text.Encoding.ASCII.GetString(bytes);
            }
            return ret;
        }

        /// <summary>
        /// Expects item.Tag to hold a MeterParamEntry. It clears the sub-items, then writes the
        /// SapId and the logical device name decoded from hex with the same pairing as
        /// HexStrToASCIIStr.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                string devStr = "";
                string resStr = "";
                MeterParamEntry paramEntry = (MeterParamEntry)item.Tag;

                item.SubItems.Clear();

                item.Text = paramEntry.SapId.ToString();

                devStr = paramEntry.LogicalDevName;

                int len = devStr.Length / 2;
                if (len > 0)
                {
                    string strTmp = "";
                    byte[] bytes = new byte[len];
                    for (int i = 0; i < len; i++)
                    {
                        strTmp = devStr.Substring(i * 2, 2);
                        bytes[i] = Convert.ToByte(strTmp, 16);
                    }

                    resStr = System.Text.Encoding.ASCII.GetString(bytes);
                }

                item.SubItems.Add(resStr);
            }
        }

        private void FillListView()
        {
            // The view is cleared first, so it is left empty when the concentrator or its list is
            // null.
            this.listMeterTabelView.Items.Clear();
            if ((this.conCentrator != null) && (this.conCentrator.meterParamList != null))
            {
                ListViewItem tmp;
                foreach (MeterParamEntry item in conCentrator.meterParamList)
                {
                    tmp = new ListViewItem();
                    tmp.Tag = item;
                    FillListItem(tmp);
                    this.listMeterTabelView.Items.Add(tmp);
                }
            }
        }

        /// <summary>
        /// 读取集中器电表表记
        /// </summary>
        private void ReadConcentratorTable()
        {
            // Shows a wait cursor for the read and restores it in the finally block. Nothing
            // happens without a concentrator, and exceptions end up on the status bar instead of
            // propagating.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (conCentrator != null)
                {
                    if (conCentrator.ReadMeterTable(dlmsOper))
                    {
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
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Public entry that uses a different column layout from SetResultInfo: sapid in column 1,
        /// total in 2, success in 3 and rate in 4. Only the first matching row is updated, and
        /// Convert.ToInt32 throws if those cells are not numeric.
        /// </summary>
        public void SetTestResult(string strMeterNo, string strMerterSapid, bool isTestSuccess)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetTestResult(strMeterNo, strMerterSapid, isTestSuccess);
                }));
                return;
            }

            int count = 0;
            bool found = false;
            int totalCount = 0;
            int successCount = 0;
            Single rate = 0;
            count = listTestResultView.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (listTestResultView.Items[i].SubItems[1].Text == strMerterSapid)
                {
                    totalCount = Convert.ToInt32(listTestResultView.Items[i].SubItems[2].Text);
                    successCount = Convert.ToInt32(listTestResultView.Items[i].SubItems[3].Text);
                    if (isTestSuccess)
                    {
                        successCount++;
                    }
                    totalCount++;
                    // The rate uses integer division before it becomes a Single, so it is
                    // truncated: 2 successes of 3 give 66, shown as "66%".
                    rate = successCount * 100 / totalCount;
                    if (listTestResultView.Items[i].Text == "")
                    {
                        listTestResultView.Items[i].Text = strMeterNo;
                    }
                    listTestResultView.Items[i].SubItems[2].Text = totalCount.ToString();
                    listTestResultView.Items[i].SubItems[3].Text = successCount.ToString();
                    listTestResultView.Items[i].SubItems[4].Text = rate.ToString() + "%";
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                ListViewItem tmp = new ListViewItem();
                if (isTestSuccess)
                {
                    successCount++;
                }
                totalCount++;
                tmp.Text = strMeterNo;
                tmp.SubItems.Add(strMerterSapid);
                tmp.SubItems.Add(totalCount.ToString());
                tmp.SubItems.Add(successCount.ToString());
                rate = successCount * 100 / totalCount;
                tmp.SubItems.Add(rate.ToString() + "%");
                listTestResultView.Items.Add(tmp);
            }
        }


        #region Enable UI and Set Button Text

        #region 

        /// <summary>
        /// Each Enable helper below follows one pattern: it re-invokes itself on the UI thread when
        /// needed, then sets Enabled on one control.
        /// </summary>
        private void EnbaleRead(bool b)
        {
            if (btnReadMeterTabel.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnbaleRead(b);
                }));
                return;
            }
            btnReadMeterTabel.Enabled = b;
        }

        private void EnableSel(bool b)
        {
            if (btnSelectAll.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableSel(b);
                }));
                return;
            }
            btnSelectAll.Enabled = b;
        }

        private void EnableUnsel(bool b)
        {
            if (btnSelectNone.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableUnsel(b);
                }));
                return;
            }
            btnSelectNone.Enabled = b;
        }

        private void EnableListTable(bool b)
        {
            if (listMeterTabelView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableListTable(b);
                }));
                return;
            }
            listMeterTabelView.Enabled = b;
        }

        private void EnableListView(bool b)
        {
            if (listParamterView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableListView(b);
                }));
                return;
            }
            listParamterView.Enabled = b;
        }

        private void EnableNum1(bool b)
        {
            if (numGroupTime.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableNum1(b);
                }));
                return;
            }
            numGroupTime.Enabled = b;
        }

        private void EnableNum2(bool b)
        {
            if (numCommandTime.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnableNum2(b);
                }));
                return;
            }
            numCommandTime.Enabled = b;
        }

        /// <summary>
        /// Locks or unlocks every setup control during a test; the worker receives this method as
        /// EnableDCUI. The Start and Stop buttons are left out and have their own setters.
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
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablebtnTimeSetDlg(bEnable);
                }));
                return;
            }
            btnTimeSetDlg.Enabled = bEnable;
        }

        private void EnablebtnOption(bool bEnable)
        {
            if (btnOption.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablebtnOption(bEnable);
                }));
                return;
            }
            btnOption.Enabled = bEnable;
        }

        private void EnablebtnClear(bool bEnable)
        {
            if (btnClear.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablebtnClear(bEnable);
                }));
                return;
            }
            btnClear.Enabled = bEnable;
        }

        private void EnablecheckStopError(bool bEnable)
        {
            if (checkStopError.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablecheckStopError(bEnable);
                }));
                return;
            }
            checkStopError.Enabled = bEnable;
        }

        private void EnablechkRunOneTime(bool bEnable)
        {
            if (chkRunOneTime.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablechkRunOneTime(bEnable);
                }));
                return;
            }
            chkRunOneTime.Enabled = bEnable;
        }

        private void EnablecheckClear(bool bEnable)
        {
            if (checkClear.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablecheckClear(bEnable);
                }));
                return;
            }
            checkClear.Enabled = bEnable;
        }

        private void EnablebtnExport(bool bEnable)
        {
            if (btnExport.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablebtnExport(bEnable);
                }));
                return;
            }
            btnExport.Enabled = bEnable;
        }

        private void EnablenumTotalEntry(bool b)
        {
            if (numTotalEntry.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    EnablenumTotalEntry(b);
                }));
                return;
            }
            numTotalEntry.Enabled = b;
        }
        #endregion

        #region Set Start and Stop Button Text
        private void SetStartButtonState(bool bEnable)
        {
            if (btnStartTest.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetStartButtonState(bEnable);
                }));
                return;
            }
            btnStartTest.Enabled = bEnable;
        }

        /// <summary>
        /// Also sets the caption back to "Stop" whenever the button state changes.
        /// </summary>
        private void SetStopButtonState(bool bEnable)
        {
            if (btnStopTest.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetStopButtonState(bEnable);
                }));
                return;
            }
            btnStopTest.Enabled = bEnable;
            btnStopTest.Text = "Stop";
        }
        #endregion

        #endregion

        /// <summary>
        /// Maps the current time of day to an hour index from 0 to 23. For example, 08:30:00 is
        /// 30600 seconds, which falls in the ninth 3600-second window, so the result is 8.
        /// Convert.ToInt32 rounds to the nearest second, so a time after 23:59:59.5 becomes 86400,
        /// matches no window and returns -1.
        /// </summary>
        private int LocalTimeToSegTimeIndex()
        {
            int curr = 0;
            int ret = -1;
            int seg_start = 0;
            int seg_end = 59 * 60 + 59;

            TimeSpan tmpTime = DateTime.Now.TimeOfDay;
            curr = Convert.ToInt32(tmpTime.TotalSeconds);

            for (int i = 0; i < 24; i++)//总共24项
            {
                if ((curr >= seg_start) && (curr <= seg_end))
                {
                    ret = i;
                    break;
                }
                else
                {
                    seg_start = seg_start + 3600;
                    seg_end = seg_end + 3600;
                }
            }
            return ret;
        }

        /// <summary>
        /// Hour indexes chosen in TimeSelectForm; each one is used as an index into _timeSeg, so
        /// values must lie in 0..23.
        /// </summary>
        private int[] _timeSelectIndex;
        private string[] _timeSeg;
        private void InitDateTime()
        {
            // Twenty-four labels, index i covering hour i, displayed in listBoxTimeSel for the
            // chosen indexes.
            _timeSeg = new String[] { "00:00:00-00:59:59",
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
                                       "23:00:00-23:59:59" };
        }

        /// <summary>
        /// Puts back the user level, client address and AARQ settings saved by the constructor.
        /// </summary>
        private void DcuMeterForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // 恢复正常操作
            SaveNormalConnectParameters();
        }

        private void btnTimeSetDlg_Click(object sender, EventArgs e)
        {
            int i = 0;
            TimeSelectForm frmSel = new TimeSelectForm();
            // Only an OK result changes anything. A null selection clears the list box and also
            // sets _timeSelectIndex to null, so the next Start passes no segments.
            if (frmSel.ShowDialog() == DialogResult.OK)
            {
                _timeSelectIndex = frmSel.GetCheckedIndex();
                if (_timeSelectIndex != null)
                {
                    int count = _timeSelectIndex.Length;
                    listBoxTimeSel.Items.Clear();
                    for (i = 0; i < count; i++)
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
        /// Wired to the Clear button. It only empties the list box; _timeSelectIndex keeps the
        /// previous selection, so Start still passes it on.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBoxTimeSel.Items.Clear();
        }

        /// <summary>
        /// Keeps the "Modem SW Version" row exclusive, matching rows by their description text.
        /// Checking it unchecks every other row, and checking any other row unchecks the first
        /// modem row found. The unchecks raise this event again, but with Checked false, so no
        /// further changes follow.
        /// </summary>
        private void listParamterView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if ((e.Item.SubItems[1].Text == "Modem SW Version") && (e.Item.Checked == true))
            {
                foreach (ListViewItem item in ((ListView)sender).Items)
                {
                    if (item.SubItems[1].Text != "Modem SW Version")
                    {
                        item.Checked = false;
                    }
                }
            }
            else
            {
                if (e.Item.Checked == true)
                {
                    if (e.Item.SubItems[1].Text != "Modem SW Version")
                    {
                        foreach (ListViewItem item in ((ListView)sender).Items)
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
            }
        }

        private void DcuMeterForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A disabled Start button is taken as a test in progress, and the close is cancelled
            // until Stop re-enables it.
            if (!btnStartTest.Enabled)
            {
                e.Cancel = true;
                MessageBox.Show("Please Stop Test First");
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ShowStatusText("Saving...");
            // Passes the base form's progress delegate to the exporter, and writes the result list
            // under the name "DcuTestResult", reporting the outcome on the status bar.
            ExportExcelClass exportFile = new ExportExcelClass(this.onDelegateProgress);
            if (exportFile.ExportListViewToExcelorCSVorTXT(this.listTestResultView, "DcuTestResult"))
            {
                ShowStatusText("Export OK");
            }
            else
            {
                ShowStatusText("Export Failed");
            }
        }

        private void btnOption_Click(object sender, EventArgs e)
        {
            // Opens the global parameter-editing form for the current DLMS operator.
            Global.ShowModifyParametersByENCSForm(dlmsOper);
        }
        #endregion

        #region Connect parameters
        private void SaveTmpConnectParameters()
        {
            // Reads from Global.userman and the operator's AARQ parameters; dlmsOper must be
            // non-null here.
            tmpUserLevel = Global.userman.UserLevel;
            tmpclientMacAddr = Global.userman.clientMacAddr;
            tmpApplicationContextName = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName;
            tmpAlgorithmType = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType;
        }

        private void SaveNormalConnectParameters()
        {
            // Writes the four saved values back in the same places they were read from, undoing
            // anything changed during testing.
            Global.userman.UserLevel = tmpUserLevel;
            Global.userman.clientMacAddr = tmpclientMacAddr;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = tmpApplicationContextName;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = tmpAlgorithmType;
        }
        #endregion
    }
}
