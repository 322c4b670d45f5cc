/*
 * Runs concentrator (DCU) tests from a Windows form. The operator reads the concentrator's meter
 * table into a checklist, picks OBIS items in lvItems (loaded from DcuTestConfig.txt on Load and
 * written back before each run), and starts a ConcentratorTestThread_CamelTest worker. The worker
 * reports back through delegates bound to this form's methods, each of which marshals itself onto
 * the UI thread. Per-sapid results build up in infoList and are mirrored into listTestResultView;
 * when the worker re-enables the Start button, the results are written to one .xls and two .pdf
 * files. A one-minute timer can start runs at listed hour:minute times, and the connection
 * parameters captured in the constructor are restored when the form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data.OleDb;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet;
using System.Data;
using System.Net.Mail;
using RestSharp;
using NPOI;

namespace SmartSet.Forms.ConcentratorTest
{
	public partial class DcuMeter_ZirconTestForm : Common.Forms.BasicForm
	{
        /// <summary>
        /// Parameterless callback type used for SetToolState and DisableToolState; the two
        /// *Delegate wrappers call these only when they are assigned.
        /// </summary>
        public delegate void MSetToolState();
		/// <summary>
		/// Supplied by the constructor. It provides ReadMeterTable, meterParamList and serialno,
		/// and serialno is the prefix of every export file name.
		/// </summary>
		public Configure.DeviceClass conCentrator;
		/// <summary>
		/// DLMS session passed to the concentrator read and to every worker. Each run first calls
		/// Global.Disconnect on it, and its AARQ parameters are snapshotted and restored around the
		/// form's lifetime.
		/// </summary>
		public BLL.DLMSOperator dlmsOper;
		public MSetToolState SetToolState, DisableToolState;
        /// <summary>
        /// Replaced by conCentrator.meterParamList after a successful table read. FillListView
        /// reads the concentrator's list directly, not this field.
        /// </summary>
        private List<Melsazo.DLMS.MeterParamEntry> meterParamList = new List<Melsazo.DLMS.MeterParamEntry>();

        /// <summary>
        /// Starts unsignaled. As an AutoResetEvent, each Set releases one waiter and the event then
        /// resets itself.
        /// </summary>
        private AutoResetEvent stopEvent = new AutoResetEvent(false);

        public AutoResetEvent StopEvent
        {
            get { return stopEvent; }
        }
        /// <summary>
        /// One CamelDcuTestInfo per sapid, found by FindInfoInList. Each run clears it before
        /// starting, so results from an earlier run never merge into a new one.
        /// </summary>
        private List<CamelDcuTestInfo> infoList = new List<CamelDcuTestInfo>();
        /// <summary>
        /// Starts signaled, unlike stopEvent.
        /// </summary>
        private AutoResetEvent stopedEvent = new AutoResetEvent(true);
        /// <summary>
        /// OBIS item list in comma-separated form. LoadItemFromFile reads it on Load and
        /// ExportListViewToCSVorTXT rewrites it at every run start, so items added or deleted in
        /// lvItems are saved only when a run begins.
        /// </summary>
        string filePath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Configure\\DcuTestConfig.txt";
        public AutoResetEvent StopedEvent
        {
            get { return stopedEvent; }
        }

		/// <summary>
		/// Handed to each worker as segTime.
		/// </summary>
		private int[] _timeSelectIndex = null;
		/// <summary>
		/// Filled by InitDateTime with 24 one-hour labels, where index i covers hour i.
		/// </summary>
		private string[] _timeSeg = null;
		private ConcentratorTestThread_CamelTest conObject;
		/// <summary>
		/// Parsed by bt_timetriggerstart_Click. timer1_Tick compares only Hour and Minute, so the
		/// date part plays no role in triggering.
		/// </summary>
		private DateTime[] StartClickTime = null;
        /// <summary>
        /// Must equal one of the StartClickTime entries, which bt_timetriggerstart_Click enforces
        /// before saving it.
        /// </summary>
        private DateTime CustomerTimeTrigger;
        private DateTime CustomerSendTime;
        /// <summary>
        /// Set by timer1_Tick when the start time that just fired is also the customer time, and
        /// cleared on any other fired start time.
        /// </summary>
        private bool IsCustomerTimeTrigger=false;
        private bool IsSendMail=false;
        /// <summary>
        /// The subject and body are overwritten from the ini file each time one of the send methods
        /// runs; these initial values apply only until then.
        /// </summary>
        string Mailsubject="KEMA Test";
        string Mailbody="See attachment for test results";
        string  Mailerrormessage="";
        /// <summary>
        /// The constructor overwrites the server address and port from the ini file.
        /// </summary>
        string MailSeverAddress="mail.example";
        int MailSeverport = 587;
        /// <summary>
        /// Set by SetResultInfo when any reported rate is not exactly "100%" and reset at each run
        /// start. It chooses the ":Fail" or ":100%" subject suffix.
        /// </summary>
        private bool Isanyfailed=false;
        string nowCustomerFileName = "";
		/// <summary>
		/// Controls must exist before InitDateTime and the ini reads touch them.
		/// SaveTmpConnectParameters dereferences dlmsOper, so it must run after the assignment
		/// below, and a null DLMSOperator makes construction throw.
		/// </summary>
		public DcuMeter_ZirconTestForm( Configure.DeviceClass concentrator,BLL.DLMSOperator dlmsoper )
		{
			InitializeComponent();
		    InitDateTime();
			conCentrator = concentrator;
			dlmsOper = dlmsoper;
			// Routes status messages sent through onDelegateRecState to RecvShowStatusInfo, which
			// hops to the UI thread when needed.
			onDelegateRecState = new Common.Forms.DelegateRecvState(RecvShowStatusInfo);
			
            SaveTmpConnectParameters();
            Global.GetIsAutoConnDiscFEPandDCU();
            // Restores the ZirconDCUTest ini values that bt_timetriggerstart_Click saves, so the
            // schedule, addresses and passwords survive a restart.
            tb_timeTrigger.Text= Global.GetStringFromIni("ZirconDCUTest", "StartClickTime", "");
            tb_CustomerSendTime.Text = Global.GetStringFromIni("ZirconDCUTest", "CustomerSendTime", "");
            tb_CustomerTimeTrigger.Text = Global.GetStringFromIni("ZirconDCUTest", "CustomerTimeTrigger", "");
            tb_userEmailAddress.Text = Global.GetStringFromIni("ZirconDCUTest", "userEmailAddress", "");
            tb_SendToAddress.Text = Global.GetStringFromIni("ZirconDCUTest", "SendToAddress", "");
            tb_SendtoCustomerAddress.Text = Global.GetStringFromIni("ZirconDCUTest", "SendtoCustomerAddress", "");
            // The mail password is stored encrypted. If decryption throws, for example on a value
            // saved as plain text, the raw stored string is shown instead.
            string storedMailPassword = Global.GetStringFromIni("ZirconDCUTest", "password", "");
            try
            {
                tb_password.Text = EncryDecryLib.EncryDecry.AES128Decrypt(storedMailPassword);
            }
            catch
            {
                tb_password.Text = storedMailPassword;
            }
            IsSendMail = Global.GetBoolValueFromConfigIniFile("ZirconDCUTest", "IsSendMail", false);
            try
            {
                // If decryption throws here, the exception is swallowed and the PDF password box
                // stays empty.
                tb_pdfpassword.Text = EncryDecryLib.EncryDecry.AES128Decrypt(Global.GetStringFromIni("ZirconDCUTest", "pdfpassword", "987"));
            }
            catch { }
            MailSeverAddress = Global.GetStringFromIni("ZirconDCUTest", "MailSeverAddress", "mail.example");
            // Convert.ToInt32 throws FormatException on a non-numeric ini value, so construction
            // fails.
            MailSeverport = Convert.ToInt32(Global.GetStringFromIni("ZirconDCUTest", "MailSeverport", "587"));
            // Disabling the panel also disables the Add and Delete buttons and the text boxes
            // inside it.
            pnlItemInfo.Enabled = false;
		}

        /// <summary>
        /// Worker threads reach this method through onDelegateRecState. Off the UI thread it calls
        /// Invoke, which blocks the caller until the update is done. On the UI thread it updates
        /// the status text directly and then pumps messages with DoEvents, so the text repaints
        /// during long synchronous work.
        /// </summary>
        private void RecvShowStatusInfo(string message, en_state state)
        {
            if (statusStrip1.InvokeRequired)
            {
                statusStrip1.Invoke(new MethodInvoker(
                    delegate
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
        /// Only sl_Text's style and text change. Errors show in red bold 10 pt, warnings in blue
        /// bold 10 pt, and every other state in black regular 9 pt. A new Font is created on each
        /// call.
        /// </summary>
        private void ShowStatusInfo(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
                    sl_Text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
                    sl_Text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    sl_Text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9f);
                    sl_Text.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            sl_Text.Text = message;


        }



        /// <summary>
        /// Linear search that returns the first entry whose sapid matches exactly, which is
        /// case-sensitive and untrimmed. It returns null when no entry matches, and SetResultInfo
        /// then adds a new entry.
        /// </summary>
        private CamelDcuTestInfo FindInfoInList(string strSapid)
        {
            foreach (var item in infoList)
            {
                if (item.sapid == strSapid)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Finds the first row whose trimmed sapid, column 1 and column 2 all match, sets column 7
        /// to "--", and stops. It returns silently when no row matches.
        /// </summary>
        private void SetInitViewItem(string strSapid,string strobis,string timeSeg)
        {
            foreach (ListViewItem item in listTestResultView.Items)
            {
                if (item.Text.Trim() == strSapid && item.SubItems[1].Text == timeSeg && item.SubItems[2].Text == strobis )
                {
                    listTestResultView.Items[item.Index].SubItems[7].Text = "--";
                    break;
                }
            }
        }
        /// <summary>
        /// Overwrites columns 1–10 of the first row whose trimmed text equals item.sapid and
        /// returns true. The row must have at least 11 cells, as rows built by SetResultInfo do. It
        /// returns false for a null item or when no row matches, and the caller then appends a row.
        /// </summary>
        private bool FindInListView(CamelDcuTestInfo item)
        {
            if (item!=null)
            {
                foreach (ListViewItem item2 in listTestResultView.Items)
                {
                    if (item2.Text.Trim() == item.sapid )
                    {
                        item2.SubItems[1].Text = item.successrate;
                        item2.SubItems[2].Text = item.serialNo;
                        item2.SubItems[3].Text = item.nowclock;
                        item2.SubItems[4].Text = item.dcClock;
                        item2.SubItems[5].Text = item.datetime;
                        item2.SubItems[6].Text = item.activeQIQIV;
                        item2.SubItems[7].Text = item.activeQIIQIII;
                        item2.SubItems[8].Text = item.reactiveQIQII;
                        item2.SubItems[9].Text = item.reactiveQIIIQIV;
                        item2.SubItems[10].Text = item.tip;

                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Called by the worker through its SetResultInfo delegate. Off the UI thread it re-invokes
        /// itself with Invoke, so the worker waits until the view is updated. It then adds or
        /// updates the sapid's entry in infoList and syncs every entry into the list view.
        /// </summary>
        private void SetResultInfo(string strSapid, string successrate, string serialNo, string nowclock, string dcClock, string datetime, string activeQIQIV, string activeQIIQIII, string reactiveQIQII, string reactiveQIIIQIV,string tip)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                    { SetResultInfo(strSapid, successrate, serialNo, nowclock, dcClock, datetime, activeQIQIV, activeQIIQIII, reactiveQIQII, reactiveQIIIQIV, tip); }));
                return;
            }

            // The rate is compared as a string, so "100.0%", an empty string or any other text
            // counts as a failure. A failure records the failed tag and sets Isanyfailed, which
            // stays true until the next run resets it.
            if (successrate!="100%")
            {
                Global.SaveCommunicationTestFailedTag();
                Isanyfailed=true;
            }
            // An existing entry is updated field by field, which keeps its place in infoList and
            // therefore its row order in the view.
            CamelDcuTestInfo tmpInfo = FindInfoInList(strSapid);
            if (tmpInfo != null)
            {
                tmpInfo.successrate = successrate;
                tmpInfo.serialNo = serialNo;
                tmpInfo.nowclock = nowclock;
                tmpInfo.dcClock = dcClock;
                tmpInfo.datetime = datetime;
                tmpInfo.activeQIQIV = activeQIQIV;
                tmpInfo.activeQIIQIII = activeQIIQIII;
                tmpInfo.reactiveQIQII = reactiveQIQII;
                tmpInfo.reactiveQIIIQIV = reactiveQIIIQIV;
                tmpInfo.tip = tip;
            }
            else
            {
                CamelDcuTestInfo newinfo = new CamelDcuTestInfo();
                newinfo.sapid = strSapid;
                newinfo.successrate = successrate;
                newinfo.serialNo = serialNo;
                newinfo.nowclock = nowclock;
                newinfo.dcClock = dcClock;
                newinfo.datetime = datetime;
                newinfo.activeQIQIV = activeQIQIV;
                newinfo.activeQIIQIII = activeQIIQIII;
                newinfo.reactiveQIQII = reactiveQIQII;
                newinfo.reactiveQIIIQIV = reactiveQIIIQIV;
                newinfo.tip = tip;
                infoList.Add(newinfo);
            }
            // The whole of infoList is walked on every call. Each entry refreshes its row, or gets
            // a new row of 11 cells in column order when FindInListView finds none, for example
            // after FillListViewByDataSet has cleared the view.
            foreach (var item in infoList)
            {
                if (!FindInListView(item))
                {
                    ListViewItem resultItem = new ListViewItem();
                    resultItem.Text = item.sapid;
                    resultItem.SubItems.Add(item.successrate);
                    resultItem.SubItems.Add(item.serialNo);
                    resultItem.SubItems.Add(item.nowclock);
                    resultItem.SubItems.Add(item.dcClock);
                    resultItem.SubItems.Add(item.datetime);
                    resultItem.SubItems.Add(item.activeQIQIV);
                    resultItem.SubItems.Add(item.activeQIIQIII);
                    resultItem.SubItems.Add(item.reactiveQIQII);
                    resultItem.SubItems.Add(item.reactiveQIIIQIV);
                    resultItem.SubItems.Add(item.tip);
                    listTestResultView.Items.Add(resultItem);
                }
            }
        }
		/// <summary>
		/// Global.End sits in finally, so it runs even if the table read throws.
		/// </summary>
		private void btnReadMeterTabel_Click( object sender, EventArgs e )
		{
			Global.Start((Button)sender,this);
            try
            {
                ReadConcentratorTable();
            }
            finally
            {
                Global.End((Button)sender,this);
            }
		}

		/// <summary>
		/// Checks every row of the meter list. Checked rows are exactly what GetSapidList hands to
		/// the next run.
		/// </summary>
		private void btnSelectAll_Click( object sender, EventArgs e )
		{
			int ncount=0;
			ncount=listMeterTabelView.Items.Count;
			for (int i=0;i<ncount;i++)
			{
				listMeterTabelView.Items[i].Checked=true;
			}
		}

		/// <summary>
		/// Unchecks every meter row. A run started with none checked stops at the "Please select a
		/// parameter sapid" message.
		/// </summary>
		private void btnSelectNone_Click( object sender, EventArgs e )
		{
			int ncount=0;
			ncount=listMeterTabelView.Items.Count;
			for (int i=0;i<ncount;i++)
			{
				listMeterTabelView.Items[i].Checked=false;
			}
		}

        /// <summary>
        /// Returns the Tag of each checked lvItems row in display order. FillListItem(DataItem)
        /// always sets that Tag, so the cast holds for rows added by this form.
        /// </summary>
        private List<DataItem> GetOBISList()
        {
            List<DataItem> listReadItem = new List<DataItem>();
            foreach (ListViewItem item in this.lvItems.Items)
            {
                if (item.Checked)
                {
                    listReadItem.Add((DataItem)item.Tag);
                }
            }
            return listReadItem;
        }
		/// <summary>
		/// Builds one ConcentratorInfo per checked meter row. spid comes from the row text and
		/// meterno from the trimmed decoded logical-device column. It returns null rather than an
		/// empty array when nothing is checked, and the run methods test for null to refuse to
		/// start.
		/// </summary>
		private ConcentratorInfo[] GetSapidList()
		{
			int ncount=0;
			int i=0;
			ConcentratorInfo[] sapList=null;
            List<ConcentratorInfo> tmpList = new List<ConcentratorInfo>();

            foreach (ListViewItem item in listMeterTabelView.Items)
            {
                if (item.Checked)
                {
                    ConcentratorInfo infoitem = new ConcentratorInfo();
                    infoitem.spid = item.Text;
                    infoitem.meterno = item.SubItems[1].Text.ToString().Trim();
                    tmpList.Add(infoitem);
                }
            }
			ncount=tmpList.Count;
			if (ncount>0)
			{
				sapList=new ConcentratorInfo[ncount];
                foreach (var item2 in tmpList)
                {
                    sapList[i++] = item2;
                }
			}
			return sapList;
		}

        /// <summary>
        /// Shared by the Start button and timer1_Tick. Its order is: disconnect the session, save
        /// the OBIS list, collect the selections, and stop with a message if no meter is checked.
        /// Otherwise it resets the failure flag, the view and infoList, loads the key table, builds
        /// a fresh worker and starts it. An empty OBIS selection is not rejected here.
        /// </summary>
        private void starttest()
        {
            if (dlmsOper != null)
            {
                Global.Disconnect(dlmsOper);
            }
            // The OBIS list is saved before the sapid check, so it is written even when the run is
            // refused.
            Global.ExportListViewToCSVorTXT(lvItems, filePath);
            ConcentratorInfo[] sapList = GetSapidList();
            List<DataItem> lstReadItem = GetOBISList();
            if (sapList == null)
            {
                DialogForm.Msg("Please select a parameter sapid");
                return;
            }
            Isanyfailed = false;
            // Only column 1 of the existing rows is reset, to "--". infoList is cleared separately
            // on the next line, and SetResultInfo later refreshes or appends rows from it.
            ClearViewValueData();
            infoList.Clear();
            System.Data.DataSet dskey = Global.userman.GetMeterKeyTable();
            conObject = new ConcentratorTestThread_CamelTest();
            conObject.ds_key = dskey;
            conObject._conCentrator = conCentrator;
            conObject._dlmsOper = dlmsOper;
            conObject.IsClearOldData = checkClear.Checked;
            // Both NumericUpDown values lie in 0..1000000 according to the designer and are
            // truncated to int. The command interval comes from the box labelled per meter and the
            // group interval from the box labelled per group.
            conObject.intervalCmdTime = (int)numCommandTime.Value;
            conObject.intervalGroupTime = (int)numGroupTime.Value;
            conObject.obis_item = lstReadItem;
            conObject.spid = sapList;
            conObject.stopWhenError = false;
            conObject.segTime = _timeSelectIndex;

            // Each bound method marshals itself onto the UI thread, so the worker may call these
            // delegates directly from its own thread.
            conObject.ShowStatusTextAA = new ConcentratorTestThread_CamelTest.DShowStatusTextA(ShowStatusText);
            conObject.FillData = new ConcentratorTestThread_CamelTest.DFillListViewByDataSet(FillListViewByDataSet);
            conObject.ClearViewData = new ConcentratorTestThread_CamelTest.DClearViewValueData(ClearViewValueData);
            conObject.SetStartButtonState = new ConcentratorTestThread_CamelTest.DSetButtonState(SetStartButtonState);
            conObject.SetResultInfo = new ConcentratorTestThread_CamelTest.DSetResultInfo(SetResultInfo);
            conObject.EnableDCUI = new ConcentratorTestThread_CamelTest.DEnableUI(EnableUI);

            // Only the time of day from the pickers is used; their date part is ignored. The parts
            // are unpadded, so 22:59:00 becomes "22", "59", "0", and the fourth argument is left
            // empty.
            conObject.fromtime = new Melsazo.DLMS.CustomTime(dtp_TimeFrom.Value.Hour.ToString(), dtp_TimeFrom.Value.Minute.ToString(), dtp_TimeFrom.Value.Second.ToString(), "");
            conObject.totime = new Melsazo.DLMS.CustomTime(dtp_TimeTo.Value.Hour.ToString(), dtp_TimeTo.Value.Minute.ToString(), dtp_TimeTo.Value.Second.ToString(), "");
            // Start launches the worker and returns; completion is signalled later through
            // SetStartButtonState.
            conObject.Start();
        }
        /// <summary>
        /// Handler of the Start button; it only calls starttest.
        /// </summary>
        private void btnStartTest_Click( object sender, EventArgs e )
		{

            starttest();
		}

        /// <summary>
        /// Handler of the "batch setting" button. After the password gate it repeats starttest's
        /// setup, status text "Start" included, but launches the worker with StartClear instead of
        /// Start.
        /// </summary>
        private void btnStopTest_Click(object sender, EventArgs e)
        {
            // An empty field only shows a message. The operation runs only when the text is
            // exactly the DcuMeterTestPassword setting, and any other text does nothing.
            if (string.IsNullOrEmpty(tb_ClearPsw.Text.Trim()))
            {
                MessageBox.Show("Please fill in psw");
            }
            // The password comes from the DcuMeterTestPassword appSettings entry and is compared
            // untrimmed. A trailing space therefore fails here, even though the empty check above
            // trims.
            if (tb_ClearPsw.Text == System.Configuration.ConfigurationManager.AppSettings["DcuMeterTestPassword"])
            {
                ShowStatusText("Start");
                if (dlmsOper != null)
                {
                    Global.Disconnect(dlmsOper);
                }
                Global.ExportListViewToCSVorTXT(lvItems, filePath);
                ConcentratorInfo[] sapList = GetSapidList();
                List<DataItem> lstReadItem = GetOBISList();
                if (sapList == null)
                {
                    DialogForm.Msg("Please select a parameter sapid");
                    return;
                }

                Isanyfailed = false;
                ClearViewValueData();
                infoList.Clear();
                System.Data.DataSet dskey = Global.userman.GetMeterKeyTable();
                conObject = new ConcentratorTestThread_CamelTest();
                conObject.ds_key = dskey;
                conObject._conCentrator = conCentrator;
                conObject._dlmsOper = dlmsOper;
                conObject.IsClearOldData = checkClear.Checked;
                conObject.intervalCmdTime = (int)numCommandTime.Value;
                conObject.intervalGroupTime = (int)numGroupTime.Value;
                conObject.obis_item = lstReadItem;
                conObject.spid = sapList;
                conObject.stopWhenError = false;
                conObject.segTime = _timeSelectIndex;

                conObject.ShowStatusTextAA = new ConcentratorTestThread_CamelTest.DShowStatusTextA(ShowStatusText);
                conObject.FillData = new ConcentratorTestThread_CamelTest.DFillListViewByDataSet(FillListViewByDataSet);
                conObject.ClearViewData = new ConcentratorTestThread_CamelTest.DClearViewValueData(ClearViewValueData);
                conObject.SetStartButtonState = new ConcentratorTestThread_CamelTest.DSetButtonState(SetStartButtonState);
                conObject.SetResultInfo = new ConcentratorTestThread_CamelTest.DSetResultInfo(SetResultInfo);
                conObject.EnableDCUI = new ConcentratorTestThread_CamelTest.DEnableUI(EnableUI);
                conObject.fromtime = new Melsazo.DLMS.CustomTime(dtp_TimeFrom.Value.Hour.ToString(), dtp_TimeFrom.Value.Minute.ToString(), dtp_TimeFrom.Value.Second.ToString(), "");
                conObject.totime = new Melsazo.DLMS.CustomTime(dtp_TimeTo.Value.Hour.ToString(), dtp_TimeTo.Value.Minute.ToString(), dtp_TimeTo.Value.Second.ToString(), "");

                // Same worker configuration as a normal run, including the time window, but it
                // takes the StartClear entry point.
                conObject.StartClear();
            }
        }
		/// <summary>
		/// Searches every lvItems row, checked or not, for an exact OBIS match and returns that
		/// item's Name. It returns an empty string when no row matches.
		/// </summary>
		private string GetOperationNameByObis( string strObis )
		{
			List<DataItem> listItem=this.GetListDataItem();
			foreach (DataItem dItem in listItem)
			{
                if (dItem.OBIS == strObis)
				{
					return dItem.Name;
				}
			}
			return "";
		}

        /// <summary>
        /// Marshals itself onto the UI thread with Invoke. It then sets column 1 of every row to
        /// "--" and leaves the other cells and the row count unchanged.
        /// </summary>
        private void ClearViewValueData()
		{
			if (listTestResultView.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(()=>{ClearViewValueData();}));
				return;
			}
			int ncount=0;
			ncount=listTestResultView.Items.Count;
			for (int i=0;i<ncount;i++)
			{
				listTestResultView.Items[i].SubItems[1].Text = "--";
			}

		}
		/// <summary>
		/// Replaces every result row with one row per record in the "tb_Staf" table of the worker's
		/// DataSet. A null DataSet leaves the view untouched. If the table is missing, the name
		/// indexer returns null and the row count access throws.
		/// </summary>
		private void FillListViewByDataSet( System.Data.DataSet ds )
		{
			if (listTestResultView.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(()=>{FillListViewByDataSet(ds);}));
				return;
			}
			if (ds!=null)
			{
				int ndatacount=0;
				string strObis="";
				ndatacount=ds.Tables["tb_Staf"].Rows.Count;
				// The view is cleared only after the row count has been read, so a failing DataSet
				// leaves the old rows in place.
				listTestResultView.Items.Clear ();
				for (int i=0;i<ndatacount;i++)
				{
					ListViewItem item=new ListViewItem ();
					string strValue="";
					item.Text=ds.Tables["tb_Staf"].Rows[i]["spid"].ToString ();
					
					strValue=ds.Tables["tb_Staf"].Rows[i]["time_seg"].ToString ();
					item.SubItems.Add(strValue);

					strObis=ds.Tables["tb_Staf"].Rows[i]["obis_type"].ToString ().Trim();
					// Shows the OBIS code followed by its item name in brackets: an OBIS whose
					// lvItems item is named "Energy" displays as "<obis>(Energy)", and an OBIS
					// that no item has shows empty brackets.
					strValue=strObis+"("+GetOperationNameByObis(strObis)+")";
					item.SubItems.Add(strValue);
					strValue=ds.Tables["tb_Staf"].Rows[i]["total"].ToString ();
					item.SubItems.Add(strValue);
					strValue=ds.Tables["tb_Staf"].Rows[i]["success"].ToString ();
					item.SubItems.Add(strValue);
					strValue=ds.Tables["tb_Staf"].Rows[i]["rate"].ToString ();
					item.SubItems.Add(strValue);
					strValue=ds.Tables["tb_Staf"].Rows[i]["datavalue"].ToString ();
					item.SubItems.Add(strValue);

					// Each row gets 7 cells (spid, time_seg, OBIS label, total, success, rate,
					// datavalue), fewer than the 11 that FindInListView writes.
					listTestResultView.Items.Add(item);
				}
			}
		}

		/// <summary>
		/// Calls the external callback only when one is assigned; no thread marshalling happens
		/// here.
		/// </summary>
		private void SetToolStateDelegate()
		{
			if (SetToolState !=null)
			{
				SetToolState();
			}
		}

		private void  DisableToolStateDelegate()
		{
			if (DisableToolState != null)
			{
				DisableToolState();
			}
		}

		/// <summary>
		/// Turns each pair of hex digits into one byte and decodes the bytes as ASCII. n = Length/2
		/// drops an odd trailing digit, so a 7-digit string yields 3 bytes. A non-hex pair throws
		/// FormatException, and bytes above 0x7F decode as '?'.
		/// </summary>
		private string HexStrToASCIIStr(string s)
		{
			string strRet="";
			int n = s.Length/2;
			if (n>0)
			{
				string strTmp="";
				byte[] btArr=new byte[n];
				for (int i=0;i<n;i++)
				{
					strTmp=s.Substring(i*2,2);
					btArr[i]=Convert.ToByte(strTmp,16);
				}
				strRet=Encoding.ASCII.GetString(btArr);
			}
			return strRet;
		}
		
		/// <summary>
		/// Rebuilds a meter-list row from the MeterParamEntry in its Tag. SubItems.Clear removes
		/// the text cell too, so Text is set again straight after. The logical device name is
		/// stored as hex and decoded inline, pair by pair, the same way HexStrToASCIIStr does it.
		/// </summary>
		private void FillListItem(ListViewItem item)
		{
			if (item!=null)
			{
				string tmp_str="";
				string strLogicalDev="";
                Melsazo.DLMS.MeterParamEntry meterParam = (Melsazo.DLMS.MeterParamEntry)item.Tag;
				item.SubItems.Clear();
				item.Text=meterParam.SapId.ToString();

				tmp_str=meterParam.LogicalDevName;
				// An empty or one-character name gives n = 0, so the second column is added as an
				// empty string.
				int n = tmp_str.Length/2;
				if (n>0)
				{
					string strTmp="";
					byte[] btArr=new byte[n];
					for (int i=0;i<n;i++)
					{
						strTmp=tmp_str.Substring(i*2,2);
						btArr[i]=Convert.ToByte(strTmp,16);
					}
					strLogicalDev=System.Text.Encoding.ASCII.GetString(btArr);
					
				}
				item.SubItems.Add(strLogicalDev);

			}
		}
		/// <summary>
		/// Repopulates the meter list and checks every row. When Configure\SapID.txt has lines,
		/// only meters whose SapId text equals a line are listed, in file order, and a sapid listed
		/// twice appears twice. An empty file lists all meters. A missing file makes ReadAllLines
		/// throw, and ReadConcentratorTable's catch reports that in the status bar.
		/// </summary>
		private void FillListView()
		{
			listMeterTabelView.Items.Clear();
			if (conCentrator!=null&&conCentrator.meterParamList!=null)
			{
                string[] fileinf=System.IO.File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "Configure\\SapID.txt");
                if (fileinf.Length>0)
                {
                    foreach (string s in fileinf)
                    {
                        foreach (var item in conCentrator.meterParamList)
                        {
                            if (s == item.SapId.ToString())
                            {
                                ListViewItem listitem = new ListViewItem();
                                listitem.Tag = item;
                                listitem.Checked = true;
                                FillListItem(listitem);
                                listMeterTabelView.Items.Add(listitem);
                            }
                        }
                    }
                }
                else
                {
                    foreach (Melsazo.DLMS.MeterParamEntry item in conCentrator.meterParamList)
                    {
                        ListViewItem listitem = new ListViewItem();
                        listitem.Tag = item;
                        listitem.Checked = true;
                        FillListItem(listitem);
                        listMeterTabelView.Items.Add(listitem);
                    }
                }
			}
		}

		/// <summary>
		/// Reads the meter table through dlmsOper and, on success, refreshes meterParamList and the
		/// checklist. A false result and any exception are both shown as status errors. The wait
		/// cursor is restored in finally, and a null conCentrator does nothing.
		/// </summary>
		private void ReadConcentratorTable()
		{
			this.Cursor=Cursors.WaitCursor;
			try
			{
				if (conCentrator !=null)
				{
					if (conCentrator.ReadMeterTable(dlmsOper))
					{
						meterParamList =conCentrator.meterParamList;
						FillListView();
						ShowStatusText(Const.S_GetMeterTableSucc,SmartSet.en_state.en_normal);
					}
					else
					{
                        ShowStatusText(Const.S_GetMeterTableFail, SmartSet.en_state.en_error);
					}
				}
			}
			catch(Exception e)
			{
				ShowStatusText(e.Message,SmartSet.en_state.en_error);
			}
			finally
			{
				this.Cursor=Cursors.Default;
			}
		}

        /// <summary>
        /// Keeps a success counter per sapid, matched on column 1 rather than the row text. Columns
        /// 2 and 3 hold the total and success counts and column 4 the rate. The rate uses integer
        /// division, so 2 successes out of 3 give 200/3 = 66 and show "66%". The count cells must
        /// hold integers, or Convert.ToInt32 throws.
        /// </summary>
        public void SetTestResult(string strMeterNo, string strMerterSapid,bool isTestSuccess)
        {
            if (listTestResultView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { SetTestResult(strMeterNo, strMerterSapid, isTestSuccess); }));
                return;
            }
            int ncount = 0;
            bool bFind = false;
            int nTotal = 0;
            int nSuccess = 0;
            float fRate = 0f;
            ncount = listTestResultView.Items.Count;
            for (int i = 0; i < ncount; i++)
            {
                if (listTestResultView.Items[i].SubItems[1].Text == strMerterSapid)
                {
                    nTotal = Convert.ToInt32(listTestResultView.Items[i].SubItems[2].Text);
                    nSuccess = Convert.ToInt32(listTestResultView.Items[i].SubItems[3].Text);
                    if (isTestSuccess)
                    {
                        nSuccess++;
                    }
                    nTotal++;
                    fRate = nSuccess * 100 / nTotal;
                    // A matched row with an empty first column takes the meter number; a non-empty
                    // one keeps its existing text.
                    if (listTestResultView.Items[i].Text == "")
                    {
                        listTestResultView.Items[i].Text = strMeterNo;
                    }

                    listTestResultView.Items[i].SubItems[2].Text = nTotal.ToString();
                    listTestResultView.Items[i].SubItems[3].Text = nSuccess.ToString();
                    listTestResultView.Items[i].SubItems[4].Text = fRate.ToString() + "%";
                    bFind = true;
                    break;
                }
            }
            // A first result adds a row with counts 1/1 and "100%", or 0/1 and "0%".
            if (!bFind)
            {
                ListViewItem item = new ListViewItem();
                if (isTestSuccess)
                {
                    nSuccess++;
                }
                nTotal++;
                item.Text = strMeterNo;
                item.SubItems.Add(strMerterSapid);
                item.SubItems.Add(nTotal.ToString());
                item.SubItems.Add(nSuccess.ToString());
                fRate = nSuccess * 100 / nTotal;
                item.SubItems.Add(fRate.ToString() + "%");
                listTestResultView.Items.Add(item);
            }
        }
       
        /// <summary>
        /// Like the other Enable* helpers below, it calls itself again through Invoke when off the
        /// UI thread, and the else branch sets Enabled on the UI thread.
        /// </summary>
        private  void EnbaleRead(bool  b)
        {
            if (btnReadMeterTabel.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { EnbaleRead(b); }));
            }
            else
            {
                btnReadMeterTabel.Enabled = b;
            }
        }

        private void EnableSel(bool b)
        {
          if(btnSelectAll.InvokeRequired)
          {
              this.Invoke(new MethodInvoker(() => { EnableSel(b); }));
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
                this.Invoke(new MethodInvoker(() => { EnableUnsel(b); }));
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
                this.Invoke(new MethodInvoker(() => { EnableListTable(b); }));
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
                this.Invoke(new MethodInvoker(() => { EnableListView(b); }));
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
                this.Invoke(new MethodInvoker(() => { EnableNum1(b); }));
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
                this.Invoke(new MethodInvoker(() => { EnableNum2(b); }));
            }
            else
            {
                numCommandTime.Enabled = b;
            }
        }
        /// <summary>
        /// Given to the worker as EnableDCUI. It switches the read and selection buttons, both
        /// lists, both interval boxes and checkClear together. The Start button is handled
        /// separately by SetStartButtonState, and btnExport is not included.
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
            EnablecheckClear(control_status);
        }
        private void EnablecheckClear(bool bEnable)
        {
            if (checkClear.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { EnablecheckClear(bEnable); }));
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
                this.Invoke(new MethodInvoker(() => { EnablebtnExport(bEnable); }));
            }
            else
            {
                btnExport.Enabled = bEnable;
            }
        }
		/// <summary>
		/// Given to the worker as SetStartButtonState. A call from a worker thread sets Enabled
		/// through Invoke, and when enabling it also runs exportandsendmail synchronously on the UI
		/// thread, so each end-of-run signal produces the export files. A call already on the UI
		/// thread only sets Enabled.
		/// </summary>
		private void SetStartButtonState( bool bEnable )
		{
			if (btnStartTest.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(()=>{SetStartButtonState(bEnable);}));
                if(bEnable)
                {
                    this.Invoke(new Action(() => { exportandsendmail(); }));
                }
				return;
			}
			btnStartTest.Enabled=bEnable;
			
		}
		/// <summary>
		/// Returns the hour slot of the current local time. For example, 13:30:00 is 48600 s, which
		/// falls in 46800..50399, so the result is 13. Convert.ToInt32 rounds TotalSeconds, so the
		/// last half-second of the day becomes 86400, matches no slot, and returns -1.
		/// </summary>
		private int LocalTimeToSegTimeIndex()
		{
			int nTimeValue=0,nIndex= -1;
			int nTimeStart=0;
			int nTimeEnd = 3600-1;
			TimeSpan ts = System.DateTime.Now.TimeOfDay;
			nTimeValue = Convert.ToInt32(ts.TotalSeconds);
			for (int i = 0; i < 24; i++)
			{
				if (nTimeValue >= nTimeStart && nTimeValue <= nTimeEnd)
				{
					nIndex=i;
					break;
				}
				nTimeStart += 3600;
				nTimeEnd   += 3600;
			}
			return nIndex;
		}
		/// <summary>
		/// Fills _timeSeg with 24 labels. Index i spans i:00:00 to i:59:59, the same slots that
		/// LocalTimeToSegTimeIndex computes.
		/// </summary>
		private void InitDateTime()
		{

            _timeSeg = new String[]{	"00:00:00-00:59:59",	"01:00:00-01:59:59",
										"02:00:00-02:59:59",	"03:00:00-03:59:59",
										"04:00:00-04:59:59",	"05:00:00-05:59:59",
										"06:00:00-06:59:59",	"07:00:00-07:59:59",
										"08:00:00-08:59:59",	"09:00:00-09:59:59",
										"10:00:00-10:59:59",	"11:00:00-11:59:59",
										"12:00:00-12:59:59",	"13:00:00-13:59:59",
										"14:00:00-14:59:59",	"15:00:00-15:59:59",
										"16:00:00-16:59:59",	"17:00:00-17:59:59",
										"18:00:00-18:59:59",	"19:00:00-19:59:59",
										"20:00:00-20:59:59",	"21:00:00-21:59:59",
										"22:00:00-22:59:59",	"23:00:00-23:59:59"};
		}

		/// <summary>
		/// Writes back the user level, client address and AARQ settings captured by
		/// SaveTmpConnectParameters in the constructor.
		/// </summary>
		private void DcuMeterForm_FormClosed( object sender, FormClosedEventArgs e )
		{
			SaveNormalConnectParameters();
		}

		private void timerOfDcu_Tick( object sender, EventArgs e )
		{

		}

		/// <summary>
		/// Keeps the "Modem SW Version" row exclusive. Checking it unchecks every other row, and
		/// checking any other row unchecks the first "Modem SW Version" row found. The unchecks it
		/// causes raise this event again but take no branch, because only checked items act.
		/// </summary>
		private void listParamterView_ItemChecked( object sender, ItemCheckedEventArgs e )
		{
            if (e.Item.SubItems[1].Text == "Modem SW Version")
            {
                if (e.Item.Checked)
                {
                    foreach (ListViewItem item in ((ListView)sender).Items)
                    {
                        if (item.SubItems[1].Text != "Modem SW Version")
                        {
                            item.Checked = false;
                        }
                    }
                }
            }
            else
            {
                if (e.Item.Checked)
                {
                    foreach (ListViewItem item in ((ListView)sender).Items)
                    {
                        if (item != null && item.SubItems[1].Text == "Modem SW Version")
                        {
                            item.Checked = false;
                            break;
                        }
                    }
                }
            }
			
		}

		private void DcuMeterForm_FormClosing( object sender, FormClosingEventArgs e )
		{
		}

        /// <summary>
        /// Copies the result view into a DataTable using only columns with positive width. It
        /// writes &lt;serialno&gt;ReadResult_yyyyMMdd_HHmm.xls, then two PDFs with the same stamp:
        /// the Decrypt_ file with an empty password and the Encrypt_ file protected by the PDF
        /// password box. "Export OK" shows once for each PDF that succeeds.
        /// </summary>
        private void exportandsendmail()
        {
            // File names carry the time only down to the minute, so two exports in the same minute
            // produce the same names. The send methods rebuild these names from a DateTime passed
            // to them.
            DateTime nowsend = System.DateTime.Now;

            DataTable dt1 = new DataTable();
            for (int i =0; i < listTestResultView.Columns.Count; i++)
            {
                if(listTestResultView.Columns[i].Width>0)
                {
                    dt1.Columns.Add(listTestResultView.Columns[i].Text);
                }
            }
            for (int i = 0; i < listTestResultView.Items.Count; i++)
            {
                DataRow dr = dt1.NewRow();
                // k advances only for visible columns, so row cells stay aligned with the
                // DataTable columns. A row with fewer cells than columns leaves its remaining
                // fields DBNull.
                int k = 0;
                for (int j = 0; j < listTestResultView.Columns.Count; j++)
                {
                    if (listTestResultView.Columns[j].Width > 0&& listTestResultView.Items[i].SubItems.Count>j)
                    {
                        dr[k] =  listTestResultView.Items[i].SubItems[j].Text;
                    }
                    if (listTestResultView.Columns[j].Width > 0)
                    {
                        k++;
                    }
                }
                dt1.Rows.Add(dr);
            }
            NPOIExportExcel.WriteToExcel(dt1, AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "ReadResult_" + nowsend.ToString("yyyyMMdd_HHmm") + ".xls", "sheet1");
            SmartSet.Forms.Read.ExportExcelClass exporter = new Read.ExportExcelClass();
            if (exporter.ExportListViewToPDF(listTestResultView, AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "Decrypt_ReadResult_" + nowsend.ToString("yyyyMMdd_HHmm") + ".pdf", ""))
            {
                ShowStatusText("Export OK");
            }
            if (exporter.ExportListViewToPDF(listTestResultView, AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "Encrypt_ReadResult_" + nowsend.ToString("yyyyMMdd_HHmm") + ".pdf", tb_pdfpassword.Text.Trim()))
            {
                ShowStatusText("Export OK");
            }
        }
        private void btnExport_Click(object sender, EventArgs e)
        {
            exportandsendmail();
        }

        /// <summary>
        /// Sends the Decrypt_ PDF, plus the .xls when it exists, to the test address list. The
        /// argument must convert to a DateTime in the same minute as the export, or the rebuilt
        /// file names will not match. Attachments are joined with ';', since the PDF path already
        /// ends with one. The PDF's existence is not checked. The log line shows "******" in place
        /// of the password.
        /// </summary>
        private void SendMessageOnTest(object dt1)
        {
            DateTime nowtime = Convert.ToDateTime(dt1);
            string errormesage = "";
            Mailsubject = Global.GetStringFromIni("ZirconDCUTest", "Mailsubject","Camel Read Result");
            Mailbody = Global.GetStringFromIni("ZirconDCUTest", "Mailbody", "See attachment for test results      Best regards");
            // Appends ":Fail" when any meter of the last run reported something other than "100%",
            // and ":100%" otherwise.
            if(Isanyfailed)
            {
                Mailsubject +=":Fail";
            }
            else
            {
                Mailsubject += ":100%";
            }
            string strSendFilePath = AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "Decrypt_ReadResult_" + nowtime.ToString("yyyyMMdd_HHmm") + ".pdf;";
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "ReadResult_" + nowtime.ToString("yyyyMMdd_HHmm") + ".xls"))
            {
                strSendFilePath += AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "ReadResult_" + nowtime.ToString("yyyyMMdd_HHmm") + ".xls";
            }
            string strLog = tb_userEmailAddress.Text.Trim() + "    " + "******" + "   " + MailSeverAddress + "  " +
                 MailSeverport + "   " + tb_SendToAddress.Text.Trim() + "   " + strSendFilePath + "\r\n";

            if (!string.IsNullOrEmpty(Global.PduLogPathFileName))
            {
                Global.SaveLog(strLog, Global.PduLogPathFileName, false);
            }

            SmartSet.Forms.Export.SendMailClass.SendMessage(tb_userEmailAddress.Text.Trim(), null, tb_password.Text.Trim(), MailSeverAddress, MailSeverport, tb_SendToAddress.Text.Trim(), Mailsubject, Mailbody, out errormesage, null,strSendFilePath);
            // A non-empty error text shows a message box and appends a line to
            // logs\CamelTestClearEnergyFailList.txt.
            if (!string.IsNullOrEmpty(errormesage))
            {
                MessageBox.Show("Send Email Fail" + DateTime.Now.ToString("yyyyMMddHHmm") + ":  " + errormesage);
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\logs\\CamelTestClearEnergyFailList.txt", DateTime.Now.ToString("yyyyMMdd HHmmss") + "Send Email Fail:  " + errormesage + "\r\n");
            }
        }
        /// <summary>
        /// Sends the password-protected Encrypt_ PDF, plus the .xls when it exists, to the customer
        /// address list. It stops with a message if that PDF is missing. The error text is kept in
        /// the Mailerrormessage field rather than a local.
        /// </summary>
        private void SendMessageToCustomer(object dt1)
        {
            DateTime nowtime = Convert.ToDateTime(dt1);
            Mailerrormessage = "";
            Mailsubject = Global.GetStringFromIni("ZirconDCUTest", "Mailsubject", "Camel Read Result");
            Mailbody = Global.GetStringFromIni("ZirconDCUTest", "Mailbody", "See attachment for test results      Best regards");
            if (Isanyfailed)
            {
                Mailsubject += ":Fail";
            }
            else
            {
                Mailsubject += ":100%";
            }
            string strSendFilePath = AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "Encrypt_ReadResult_" + nowtime.ToString("yyyyMMdd_HHmm") + ".pdf";
            string strLog = tb_userEmailAddress.Text.Trim() + "    " + "******" + "   " +MailSeverAddress +"  "+
                MailSeverport+"   " +tb_SendtoCustomerAddress.Text.Trim() + "   " + strSendFilePath + "\r\n";
            if (!string.IsNullOrEmpty(Global.PduLogPathFileName))
            {
                Global.SaveLog(strLog, Global.PduLogPathFileName, false);
            }

            if (! System.IO.File.Exists(strSendFilePath))
            {
                MessageBox.Show("Send Email Fail" + DateTime.Now.ToString("yyyyMMddHHmm") + "File Lost:" + strSendFilePath);
                return;
            }
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "ReadResult_" + nowtime.ToString("yyyyMMdd_HHmm") + ".xls"))
            {
                // Unlike SendMessageOnTest, this PDF path has no trailing ';', so the separator is
                // added here.
                strSendFilePath += ";" + AppDomain.CurrentDomain.BaseDirectory + "SmartSet Data\\" + conCentrator.serialno + "ReadResult_" + nowtime.ToString("yyyyMMdd_HHmm") + ".xls";
            }

           

            SmartSet.Forms.Export.SendMailClass.SendMessage(tb_userEmailAddress.Text.Trim(), null, tb_password.Text.Trim(), MailSeverAddress, MailSeverport, tb_SendtoCustomerAddress.Text.Trim(), Mailsubject, Mailbody, out Mailerrormessage, null, strSendFilePath);
            if (!string.IsNullOrEmpty(Mailerrormessage))
            {
                MessageBox.Show("Send Email Fail" + DateTime.Now.ToString("yyyyMMddHHmm") + "Filepath:" + strSendFilePath);
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\logs\\CamelTestExceptionLog.txt", DateTime.Now.ToString("yyyyMMdd HHmmss") + "Send Email Fail:  " + Mailerrormessage + "\r\n");
            }
        }
        /// <summary>
        /// Snapshot of the connection settings, taken in the constructor and written back when the
        /// form closes.
        /// </summary>
        byte tmpUserLevel;
        string tmpclientMacAddr = "";
        private Melsazo.DLMS.AlgorithmTypeInHighSecurity tmpAlgorithmType;
        string tmpApplicationContextName="";
		/// <summary>
		/// Captures the user level, client address, application context name and high-security
		/// algorithm. SaveNormalConnectParameters writes them back, so changes a test run makes to
		/// these shared settings do not outlive the form.
		/// </summary>
		private void SaveTmpConnectParameters()
		{
			tmpUserLevel= Global.userman.UserLevel;
			tmpclientMacAddr=Global.userman.clientMacAddr;
            tmpApplicationContextName = this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName;
            tmpAlgorithmType=this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType;
		}

        private void SaveNormalConnectParameters()
        {
            Global.userman.UserLevel = tmpUserLevel;
            Global.userman.clientMacAddr = tmpclientMacAddr;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = tmpApplicationContextName;
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = tmpAlgorithmType;
        }




        /// <summary>
        /// Validates in this order: ClassID, OBIS, AttrID and Description must be non-empty;
        /// OBISCode2Hex must accept the OBIS; and the trimmed OBIS must not already be listed. On
        /// failure the offending field gets focus. The new item is appended, checked, with the next
        /// row number, and the description is stored untrimmed.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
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
            try
            {
                // Only used as a format check; the converted value is discarded, and any exception
                // it throws rejects the entry.
                Common.Common.OBISCode2Hex(txObis.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("OBIS is error:" + ex.Message, "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txObis.Focus();
                return;
            }
            if (IsExistsListReadItem(txObis.Text.Trim()))
            {
                MessageBox.Show("OBIS is exists", "Add", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txObis.Focus();
                return;
            }
            Read.DataItem tmpItem = new Read.DataItem(txDesc.Text, txObis.Text.Trim(), Convert.ToInt32(txClassID.Text.Trim()), Convert.ToInt32(txAttrID.Text.Trim()), Melsazo.DLMS.RegisterType.Undefined, "");
            FillListItem(tmpItem);
        }
        /// <summary>
        /// Exact, case-sensitive comparison against the OBIS of every row, checked or not. The
        /// first match stops the scan.
        /// </summary>
        public bool IsExistsListReadItem(string obis)
        {
            bool ret = false;
            foreach (ListViewItem item in this.lvItems.Items)
            {
                DataItem tmpItem = (DataItem)item.Tag;
                if (tmpItem.OBIS == obis)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
		/// <summary>
		/// Appends a checked row whose "No." is the current row count plus one, so a third item
		/// shows "3". Off the UI thread it re-invokes itself first.
		/// </summary>
		private void FillListItem(DataItem dataItem)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(()=>{FillListItem(dataItem);}));
				return;
			}
			ListViewItem item = new ListViewItem();
			item.Tag = dataItem;
            item.Text = (lvItems.Items.Count + 1).ToString();
            item.SubItems.Add(dataItem.ClassID.ToString());
            item.SubItems.Add(dataItem.OBIS.ToString());
            item.SubItems.Add(dataItem.Attribute.ToString());
            item.SubItems.Add(dataItem.Name.ToString());
            item.Checked = true;
            lvItems.Items.Add( item );
		}

        /// <summary>
        /// Removes the selected rows and then rebuilds the whole list from the remaining items.
        /// This renumbers them 1..n, so after deleting row 2 of 3 the old row 3 shows "2". Because
        /// FillListItem checks every new row, the rebuild also re-checks items that were unchecked.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvItems.SelectedItems)
                {
                    lvItems.Items.Remove(item);
                }
            }
            FillListView( GetListDataItem () );
        }
        /// <summary>
        /// Returns the DataItem Tag of every row in display order, whether checked or not.
        /// </summary>
        private List<DataItem> GetListDataItem()
        {
            System.Collections.Generic.List<DataItem> listReadItem = new System.Collections.Generic.List<DataItem>();
            if (lvItems.Items.Count > 0)
            {
                foreach (ListViewItem item in lvItems.Items)
                {
                    listReadItem.Add((DataItem)item.Tag);
                }
            }
            return listReadItem;
        }

        /// <summary>
        /// Clears lvItems, then re-adds the given items in order through FillListItem. A null or
        /// empty list leaves lvItems empty.
        /// </summary>
        private void FillListView(System.Collections.Generic.List<DataItem> lstReadItem)
        {
            if (lvItems.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { FillListView(lstReadItem); }));
                return;
            }
            lvItems.Items.Clear();
            if (lstReadItem != null && lstReadItem.Count > 0)
            {
                foreach (DataItem readItem in lstReadItem)
                {
                    FillListItem(readItem);
                }
            }
        }
        /// <summary>
        /// Reads comma-separated lines in lvItems column order: No, ClassID, OBIS, AttrID,
        /// Description. For example "1,3,&lt;obis&gt;,2,Energy" gives class 3, attribute 2 and name
        /// Energy. Header lines starting with "Classid" or "No" are skipped, and reading stops at
        /// the first empty line. A line with fewer than five fields is ignored. A parse error shows
        /// a status message and stops reading, but the items read so far are still loaded.
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }
            System.IO.StreamReader sr = new StreamReader(filePath);
            try
            {
                System.Collections.Generic.List<DataItem> lstReadItem = new System.Collections.Generic.List<DataItem>();
                while (true)
                {
                    try
                    {
                        string readLine = sr.ReadLine();
                        if (string.IsNullOrEmpty(readLine))
                        {
                            break;
                        }
                        if (readLine.StartsWith("Classid", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (readLine.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // Leading and trailing commas are trimmed before splitting, so a trailing
                        // comma from the export does not create an extra empty field.
                        string[] strValues = readLine.Trim(new char[] { ',' }).Split(new char[] { ',' });
                        if (strValues.Length >= 5)
                        {
                            lstReadItem.Add(new DataItem(strValues[4].Trim(), strValues[2].Trim(), Convert.ToInt32(strValues[1].Trim()), Convert.ToInt32(strValues[3].Trim()), Melsazo.DLMS.RegisterType.Undefined, ""));
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                        break;
                    }
                }
                FillListView(lstReadItem);
            }
            finally
            {
                // The reader is closed in finally, so the file is released even if FillListView
                // throws.
                sr.Close();
            }
        }

       

        /// <summary>
        /// The OBIS list is loaded at runtime only, not in the designer.
        /// </summary>
        private void DcuMeter_SelfConfigForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                LoadItemFromFile (filePath);
            }
        }

        /// <summary>
        /// Runs every 60000 ms once bt_timetriggerstart_Click starts timer1. Only hour and minute
        /// are compared, so each listed time normally fires once a day, but a tick landing twice in
        /// one minute or skipping it changes that. Only the first matching entry is handled. A run
        /// is refused with a message and a log line while the Start button is disabled, which means
        /// a run is still active.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            DateTime dt_nowtime = System.DateTime.Now;
            if (StartClickTime != null&& StartClickTime.Length > 0)
            {
                foreach (var item in StartClickTime)
                {
                    if (dt_nowtime.Hour == item.Hour && dt_nowtime.Minute == item.Minute)
                    {
                        if (btnStartTest.Enabled)
                        {
                            starttest();
                        }
                        else
                        {
                            MessageBox.Show("Software has been start,can't repeat start");
                            System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "\\logs\\CamelTestExceptionLog.txt", DateTime.Now.ToString("yyyyMMdd HHmmss") + ":Software has been start, can't repeat start\r\n");
                        }
                        // Evaluated only after a start time has fired, and after starttest has
                        // launched the worker and returned.
                        if (dt_nowtime.Hour == CustomerTimeTrigger.Hour && dt_nowtime.Minute == CustomerTimeTrigger.Minute)
                        {
                            IsCustomerTimeTrigger = true;
                        }
                        else
                        {
                            IsCustomerTimeTrigger = false;
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses a comma-separated list of "HH:mm" times into today's date with seconds set to 0.
        /// For "08:30,20:00" it builds two entries. An entry without ':' stays DateTime's default,
        /// whose hour and minute are 00:00. Each field is saved to the ini only after its own
        /// parsing succeeds, so the start times are saved even if a later check fails.
        /// </summary>
        private void bt_timetriggerstart_Click(object sender, EventArgs e)
        {
            if(!string.IsNullOrEmpty(tb_timeTrigger.Text.Trim()))
            {
                try
                {
                    string[] tmpstrlist = tb_timeTrigger.Text.Trim().Split(new char[] {','},StringSplitOptions.RemoveEmptyEntries);
                    StartClickTime = new DateTime[tmpstrlist.Length];
                    for (int i = 0; i < tmpstrlist.Length; i++)
                    {
                        if (tmpstrlist[i].Contains(':'))
                        {
                            string[] tmpstr=tmpstrlist[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                            StartClickTime[i]=new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(tmpstr[0]),Convert.ToInt32(tmpstr[1]),0);
                        }
                    }
                    Global.SaveStringToConfigIni("ZirconDCUTest", "StartClickTime", tb_timeTrigger.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("Convert timetrigger error");
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please fill in timetrigger");
                return;
            }
                // This box is hidden by the designer yet must be non-empty; the constructor fills
                // it from the ini file.
                if (string.IsNullOrEmpty(tb_CustomerSendTime.Text.Trim()))
                {
                    MessageBox.Show("Please fill in CustomerSendTime");
                    return;
                }
                try
                {
                    string[] tmpstr = tb_CustomerSendTime.Text.Trim().Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    CustomerSendTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(tmpstr[0]), Convert.ToInt32(tmpstr[1]), 0);
                    Global.SaveStringToConfigIni("ZirconDCUTest", "CustomerSendTime", tb_CustomerSendTime.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("Convert CustomerSendTime Error");
                    return;
                }

                if (string.IsNullOrEmpty(tb_CustomerTimeTrigger.Text.Trim()))
                {
                    MessageBox.Show("Please fill in CustomerTimeTrigger");
                    return;
                }
                try
                {
                    string[] tmpstr = tb_CustomerTimeTrigger.Text.Trim().Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    CustomerTimeTrigger = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, Convert.ToInt32(tmpstr[0]), Convert.ToInt32(tmpstr[1]), 0);
                    bool finded = false;
                    // Both sides are built from today's date with seconds 0, so equality reduces
                    // to matching hour and minute. "20:00" passes against the list above, while
                    // "21:00" is rejected.
                    foreach (var item in StartClickTime)
                    {
                        if (item == CustomerTimeTrigger)
                        {
                            finded = true;
                            break;
                        }
                    }
                    if (!finded)
                    {
                        MessageBox.Show("Time Trigger must contain CustomerTimeTrigger");
                        return;
                    }
                    Global.SaveStringToConfigIni("ZirconDCUTest", "CustomerTimeTrigger", tb_CustomerTimeTrigger.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("Convert CustomerTimeTrigger Error");
                    return;
                }
            Global.SaveStringToConfigIni("ZirconDCUTest", "userEmailAddress", tb_userEmailAddress.Text.Trim());
            Global.SaveStringToConfigIni("ZirconDCUTest", "SendToAddress", tb_SendToAddress.Text.Trim());
            Global.SaveStringToConfigIni("ZirconDCUTest", "SendtoCustomerAddress", tb_SendtoCustomerAddress.Text.Trim());
            // Both passwords are stored AES-encrypted; the constructor decrypts them on the next
            // start.
            Global.SaveStringToConfigIni("ZirconDCUTest", "password", EncryDecryLib.EncryDecry.AES128Encrypt(tb_password.Text.Trim()));
            Global.SaveStringToConfigIni("ZirconDCUTest", "pdfpassword", EncryDecryLib.EncryDecry.AES128Encrypt(tb_pdfpassword.Text.Trim()));
            // While the schedule is armed, the inputs are locked so the values in use match what
            // was saved. Stop unlocks them.
            tb_timeTrigger.Enabled =false;
            tb_CustomerSendTime.Enabled = false;
            tb_CustomerTimeTrigger.Enabled = false;
            tb_userEmailAddress.Enabled = false;
            tb_password.Enabled = false;
            tb_pdfpassword.Enabled = false;
            tb_SendToAddress.Enabled = false;
            tb_SendtoCustomerAddress.Enabled = false;
            bt_timetriggerstart.Enabled = false;
            timer1.Start();
        }

        /// <summary>
        /// Stops only the schedule timer and unlocks the inputs. A worker that is already running
        /// is not affected.
        /// </summary>
        private void bt_timetriggerstop_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            bt_timetriggerstart.Enabled = true;
            tb_timeTrigger.Enabled = true;
            tb_CustomerSendTime.Enabled = true;
            tb_CustomerTimeTrigger.Enabled = true;
            tb_userEmailAddress.Enabled = true;
            tb_password.Enabled = true;
            tb_pdfpassword.Enabled = true;
            tb_SendToAddress.Enabled = true;
            tb_SendtoCustomerAddress.Enabled = true;

        }

        /// <summary>
        /// Handler of "Main Relay Execute". It uses the same password gate and worker setup as a
        /// normal run, then sets isconnect from the radio buttons: Connect gives true and
        /// Disconnect gives false. It launches the worker through StartExecute.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_ClearPsw.Text.Trim()))
            {
                MessageBox.Show("Please fill in psw");
            }
            if (tb_ClearPsw.Text == System.Configuration.ConfigurationManager.AppSettings["DcuMeterTestPassword"])
            {
                ShowStatusText("Start");
                if (dlmsOper != null)
                {
                    Global.Disconnect(dlmsOper);
                }
                Global.ExportListViewToCSVorTXT(lvItems, filePath);
                ConcentratorInfo[] sapList = GetSapidList();
                List<DataItem> lstReadItem = GetOBISList();
                if (sapList == null)
                {
                    DialogForm.Msg("Please select a parameter sapid");
                    return;
                }

                Isanyfailed = false;
                ClearViewValueData();
                infoList.Clear();
                System.Data.DataSet dskey = Global.userman.GetMeterKeyTable();
                conObject = new ConcentratorTestThread_CamelTest();
                conObject.ds_key = dskey;
                conObject._conCentrator = conCentrator;
                conObject._dlmsOper = dlmsOper;
                conObject.IsClearOldData = checkClear.Checked;
                conObject.intervalCmdTime = (int)numCommandTime.Value;
                conObject.intervalGroupTime = (int)numGroupTime.Value;
                conObject.obis_item = lstReadItem;
                conObject.spid = sapList;
                conObject.stopWhenError = false;
                conObject.segTime = _timeSelectIndex;

                conObject.ShowStatusTextAA = new ConcentratorTestThread_CamelTest.DShowStatusTextA(ShowStatusText);
                conObject.FillData = new ConcentratorTestThread_CamelTest.DFillListViewByDataSet(FillListViewByDataSet);
                conObject.ClearViewData = new ConcentratorTestThread_CamelTest.DClearViewValueData(ClearViewValueData);
                conObject.SetStartButtonState = new ConcentratorTestThread_CamelTest.DSetButtonState(SetStartButtonState);
                conObject.SetResultInfo = new ConcentratorTestThread_CamelTest.DSetResultInfo(SetResultInfo);
                conObject.EnableDCUI = new ConcentratorTestThread_CamelTest.DEnableUI(EnableUI);
                if (radioButton1.Checked)
                {
                    conObject.isconnect = true;
                }
                else
                {
                    conObject.isconnect = false;
                }
                conObject.fromtime = new Melsazo.DLMS.CustomTime(dtp_TimeFrom.Value.Hour.ToString(), dtp_TimeFrom.Value.Minute.ToString(), dtp_TimeFrom.Value.Second.ToString(), "");
                conObject.totime = new Melsazo.DLMS.CustomTime(dtp_TimeTo.Value.Hour.ToString(), dtp_TimeTo.Value.Minute.ToString(), dtp_TimeTo.Value.Second.ToString(), "");
                conObject.StartExecute();
            }
        }

        /// <summary>
        /// Handler of "MeterPower". It uses the same password gate and setup, but sets neither the
        /// time window nor isconnect, and launches the worker through StartMeterPower.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_ClearPsw.Text.Trim()))
            {
                MessageBox.Show("Please fill in psw");
            }
            if (tb_ClearPsw.Text == System.Configuration.ConfigurationManager.AppSettings["DcuMeterTestPassword"])
            {
                ShowStatusText("Start");
                if (dlmsOper != null)
                {
                    Global.Disconnect(dlmsOper);
                }
                Global.ExportListViewToCSVorTXT(lvItems, filePath);
                ConcentratorInfo[] sapList = GetSapidList();
                List<DataItem> lstReadItem = GetOBISList();
                if (sapList == null)
                {
                    DialogForm.Msg("Please select a parameter sapid");
                    return;
                }

                Isanyfailed = false;
                ClearViewValueData();
                infoList.Clear();
                System.Data.DataSet dskey = Global.userman.GetMeterKeyTable();
                conObject = new ConcentratorTestThread_CamelTest();
                conObject.ds_key = dskey;
                conObject._conCentrator = conCentrator;
                conObject._dlmsOper = dlmsOper;
                conObject.IsClearOldData = checkClear.Checked;
                conObject.intervalCmdTime = (int)numCommandTime.Value;
                conObject.intervalGroupTime = (int)numGroupTime.Value;
                conObject.obis_item = lstReadItem;
                conObject.spid = sapList;
                conObject.stopWhenError = false;
                conObject.segTime = _timeSelectIndex;

                conObject.ShowStatusTextAA = new ConcentratorTestThread_CamelTest.DShowStatusTextA(ShowStatusText);
                conObject.FillData = new ConcentratorTestThread_CamelTest.DFillListViewByDataSet(FillListViewByDataSet);
                conObject.ClearViewData = new ConcentratorTestThread_CamelTest.DClearViewValueData(ClearViewValueData);
                conObject.SetStartButtonState = new ConcentratorTestThread_CamelTest.DSetButtonState(SetStartButtonState);
                conObject.SetResultInfo = new ConcentratorTestThread_CamelTest.DSetResultInfo(SetResultInfo);
                conObject.EnableDCUI = new ConcentratorTestThread_CamelTest.DEnableUI(EnableUI);

                conObject.StartMeterPower();
            }
        }
	}
}
