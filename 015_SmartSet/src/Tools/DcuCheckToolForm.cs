/*
 * Runs a fixed series of reads against a DCU over a DLMS connection and shows each result as a
 * pass, fail or waiting row in one list view per section. Every row is also copied into the hidden
 * lvExport list, which the Export button writes out. Ticking a section's box builds placeholder
 * rows for it. Pressing Check starts one background thread that clears the log and resets the
 * export list. It then runs the basic information, communication, status word, SFTP server, event
 * log, monthly billing and daily billing checks in that order. All UI updates go to the form
 * thread through Invoke, and the bStop flag set by Stop is tested between reads, so a run ends
 * only after its current read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using FarsiLibrary.Utils;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using System.IO;
using System.Threading;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Tools
{
    public partial class DcuCheckToolForm : BasicForm
    {
        #region 定义全局对象三
        /// <summary>
        /// DLMS connection handed to every read in this form; only the two-argument constructor
        /// assigns it, so the parameterless constructor leaves it null.
        /// </summary>
        DLMSOperator dlmsOper;
        /// <summary>
        /// Device object the checks read through; Check_BasicInformation, Check_StatusWord and
        /// CheckBillingData cast it to DeviceClass to reach the clock, status word, disk space and
        /// meter table members.
        /// </summary>
        MeterClass meterClass;
        /// <summary>
        /// Event-log container taken from the device object. ReadEventLogByType reads its calendar,
        /// and ReadEventLog and ShowEventLog look up each per-type profile in its EventLogList,
        /// keyed by the same strings that pick the event list views.
        /// </summary>
        EventLogsClass eventlogs;

        /// <summary>
        /// Builds only the controls. dlmsOper, meterClass and eventlogs stay null.
        /// </summary>
        public DcuCheckToolForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// meterClass must be non-null here, because eventlogs is read from it straight away. The
        /// event-log checks then share the device's own DcuEventLogClass instance rather than a
        /// copy built by this form.
        /// </summary>
        public DcuCheckToolForm(DLMSOperator _dlmsOper, MeterClass _meterClass)
        {
            InitializeComponent();
            this.dlmsOper = _dlmsOper;
            this.meterClass = _meterClass;
            this.eventlogs = meterClass.DcuEventLogClass;
        }
        #endregion

        /// <summary>
        /// 显示读取内容
        /// </summary>
        /// <param name="msg"></param> 显示内容
        /// <param name="status"></param> 状态
        /// <param name="iType"></param> 显示级别
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            // May be called from the worker thread. It re-enters itself on the UI thread through a
            // blocking Invoke and returns, so the RichTextBox is only touched on the thread that
            // owns it.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }

            // Keeps the memo bounded. Once it holds more than 10000 lines, the first 100 are
            // dropped by copying the rest into a new array. For example, 10001 lines become 9901,
            // starting from old line index 100. The check runs before each append, so the memo can
            // sit just above the limit until the next message.
            int textLimit = 10000;//10000行
            int rowNum = 100;//100行
            if (txtMemo.Lines.Length > textLimit)
            {
                string[] lines = txtMemo.Lines;
                string[] deleteRow = new string[lines.Length - rowNum];
                Array.Copy(lines, rowNum, deleteRow, 0, deleteRow.Length);
                txtMemo.Lines = deleteRow;
            }

            // Foreground colour follows the state: normal is green, warning is dark orange, error
            // is dark red, and any other state is black. It is set as the selection colour just
            // before AppendText, so it applies only to the text being added.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black));
            // Background marks the display level. Check methods pass 0 for failures (light yellow)
            // and 1 for successes (azure). The default 2, used for start, finish and exception
            // lines, gives light grey.
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : ((iType == 1) ? Color.Azure : Color.LightGray);
            // Each entry is prefixed with a millisecond timestamp and two spaces. The CRLF is then
            // appended separately so the next entry starts on its own line.
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            // The same text is also sent to the status strip through the base form's
            // ShowStatusText, so the latest message is visible even when the memo pane is
            // scrolled.
            ShowStatusText(msg, status);
        }

        /// <summary>
        /// 子线程发送消息给主线程
        /// <param name="message"></param>发送的消息
        /// <param name="state"></param>发送的消息的状态
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            // Receiver registered in DcuCheckToolForm_Load for status messages from other code.
            // Off the UI thread it marshals ShowStatusMessage through the status strip and returns
            // early, so Application.DoEvents below runs only on the direct UI-thread path.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }
            else
            {
                ShowStatusMessage(message, state);//这里调用刷新
            }

            // Pumps pending window messages so the new status text paints even when the caller is
            // busy on the UI thread.
            Application.DoEvents();
        }
        /// <summary>
        /// 显示状态
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="state">指定颜色</param>
        public void ShowStatusMessage(string message, en_state state)
        {
            // Errors and warnings get a bold 10-point Arial, in red and blue respectively.
            // Everything else falls to the default branch with regular 9-point black text. A new
            // Font object is created on every call.
            switch (state)
            {
                case en_state.en_error:
                    {
                        this.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        this.sl_text.ForeColor = Color.Red;
                        break;
                    }
                case en_state.en_warning:
                    {
                        this.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        this.sl_text.ForeColor = Color.Blue;
                        break;
                    }
                default:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 9);
                    this.sl_text.ForeColor = Color.Black;
                    break;
            }
            this.sl_text.Text = message;
        }

        /// <summary>
        /// 子线程发送进度条给主线程
        /// <param name="val"></param>发送的进度
        ///</summary>
        public void RecvSubFormProgress(int val)
        {
            // Progress receiver registered in DcuCheckToolForm_Load. The if and else branches are
            // exclusive, so ProgressPos runs exactly once, either marshalled through the status
            // strip or directly.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate
                {
                    ProgressPos(val);
                }));
            }
            else
            {
                ProgressPos(val);
            }
        }
        /// <summary>
        /// 显示进度条位置
        /// </summary>
        /// <param name="val">进度条的值</param>
        public void ProgressPos(int val)
        {
            // Treats val as a step rather than a position. Zero hides the bar and parks it at
            // Maximum. Any other value shows the bar, wraps it to Minimum if it was full, then
            // advances by val. Example: with Minimum 0, Maximum 100 and Value 100, a call with 5
            // resets to 0 and then increments to 5. Increment clamps at Maximum.
            if (sb_rgbar != null)
            {
                if (val == 0)
                {
                    this.sb_rgbar.Visible = false;
                    this.sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    this.sb_rgbar.Visible = true;
                    if (sb_rgbar.Value == sb_rgbar.Maximum)
                    {
                        this.sb_rgbar.Value = sb_rgbar.Minimum;
                    }
                    this.sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Percentage receiver registered for firmware-update progress. It sets Value as an
        /// absolute position, and the bar stays visible only below 100. It has no InvokeRequired
        /// check, so it must be called on the UI thread, and val must lie within the bar's
        /// Minimum..Maximum range.
        /// </summary>
        public void RecvUpdateProcess( int val )
        {
            this.sb_rgbar.Visible = (val<100) ;
            this.sb_rgbar.Value = val;
            // The percentage also goes to the status text, for example 45 becomes "45%", through
            // the marshalling receiver above.
            this.RecvSubFormMessageState( val.ToString()+"%",en_state.en_normal );
            Application.DoEvents();
        }

        /// <summary>
        /// Close receiver registered with the base form so other code can close this window.
        /// </summary>
        public void RecvMessageClose()
        {
            this.Close();
        }
        /// <summary>
        /// 刷新ListView显示
        /// <param name="lv">ListView 实例</param>
        /// <params name="list">Struct_DcuCheckInfo List</params>
        /// <params name="GroupName">组名</params>
        /// <params name="iseRrefresh">是否刷新</params>
        public void RefreshListView(ListView lv, List<Struct_DcuCheckInfo> list, string GroupName = "", bool isRefresh = true, int addHeight = 10)
        {
            // Renders a list of check records into one of the section list views. It then resizes
            // the section's parent group box to fit and copies the same records into the export
            // list, so the view and the export stay in step.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    RefreshListView(lv, list, GroupName, isRefresh, addHeight);
                }));
                return;
            }

            // isRefresh true replaces the whole view. Callers pass false to append an extra group,
            // such as GPRS Dialup Setup or Check Detail, under rows already shown.
            if (isRefresh)
            {
                lv.Groups.Clear();
                lv.Items.Clear();
            }

            // The group key is the header with all spaces removed. AddItemTolvExport uses the same
            // compacted string as the Tag that ties export rows to this group.
            ListViewGroup group = new ListViewGroup();
            group.Header = GroupName;
            group.Name = GroupName.Replace(" ", "");
            group.HeaderAlignment = HorizontalAlignment.Center;

            lv.ShowGroups = true;
            // With an empty GroupName no group is added, and the items below are left without a
            // group even though ShowGroups is on.
            if (GroupName != "")
            {
                lv.Groups.Add(group);
            }
            // Status doubles as the icon index into imageList1, whose keys are fail, pass and wait
            // at indexes 0, 1 and 2. The first column holds only a space so the icon shows there,
            // and Text, Value and Reason fill the next three columns.
            foreach (Struct_DcuCheckInfo record in list)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = record.Status;
                item.Text = " ";
                item.SubItems.Add(record.Text);
                item.SubItems.Add(record.Value);
                item.SubItems.Add(record.Reason);
                if (GroupName != "")
                {
                    item.Group = group;
                }
                // Text colour follows the same status codes: 0 (failed) is red, 1 (passed) is
                // blue, and 2 (not yet read) or anything else is black.
                switch (record.Status)
                {
                    case 0:
                        item.ForeColor = Color.Red;
                        break;
                    case 1:
                        item.ForeColor = Color.Blue;
                        break;
                    default:
                        item.ForeColor = Color.Black;
                        break;
                }
                lv.Items.Add(item);
            }

            // 刷新高度
            int heigth = 25 + addHeight + 30 * lv.Groups.Count + 21 * lv.Items.Count;
            // The parent group box is sized from the view's contents: 25 plus addHeight, 30 per
            // group and 21 per item. Example: seven basic-information rows in one group with
            // addHeight 10 give 25 + 10 + 30 + 147 = 212. Because the count covers all items,
            // appended groups grow the box too.
            lv.Parent.Height = heigth;

            //适应内容
            lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

            // The records just displayed are mirrored into the export list under the same group
            // name.
            AddItemTolvExport(list, GroupName);
        }

        public void AddItemTolvExport(List<Struct_DcuCheckInfo> list, string GroupName = "")
        {
            // Keeps one copy of each group in lvExport. Any rows left from an earlier render of
            // the same group are removed before the new rows are added.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    AddItemTolvExport(list, GroupName);
                }));
                return;
            }

            // Removes old rows whose Tag matches the compacted group name, one per pass. After
            // each removal the foreach is abandoned with isNeedRemove false, because the
            // collection cannot change while it is enumerated, and the do-while starts a fresh
            // pass. A pass that finds no match leaves isNeedRemove true and ends the loop. Rows
            // with a null Tag, such as the event-log rows, are never removed.
            if (lvExport != null && lvExport.Items.Count > 0)
            {
                bool isNeedRemove = false;
                do
                {
                    isNeedRemove = true;
                    foreach (ListViewItem _item in lvExport.Items)
                    {
                        if (_item.Tag == null)
                        {
                            isNeedRemove = true;
                            continue;
                        }
                        if (_item.Tag.ToString() == GroupName.Replace(" ", ""))
                        {
                            lvExport.Items.Remove(_item);
                            isNeedRemove = false;
                            break;
                        }
                        isNeedRemove = true;
                    }
                } while (!isNeedRemove);
            }

            // A named group gets a grey ">>" header row carrying the compacted name as its Tag, so
            // the next render of the group removes it too.
            if (GroupName != "")
            {
                ListViewItem itemgroup = new ListViewItem();
                itemgroup.Tag = GroupName.Replace(" ", "");
                itemgroup.Text = ">>";
                itemgroup.SubItems.Add(GroupName);
                itemgroup.BackColor = Color.LightGray;
                lvExport.Items.Add(itemgroup);
            }
            // Export rows show the status as words instead of an icon: 0 is "False", 1 is "True",
            // and anything else is "NoCheck". Each row is tagged with the group so it can be
            // replaced later.
            foreach (Struct_DcuCheckInfo record in list)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = GroupName.Replace(" ", "");
                item.Text = record.Status == 0 ? "False" : (record.Status == 1 ? "True" : "NoCheck");
                item.SubItems.Add(record.Text);
                item.SubItems.Add(record.Value);
                item.SubItems.Add(record.Reason);
                lvExport.Items.Add(item);
            }
        }

        /// <summary>
        /// 完成一项记录加入（ListView间接显示）
        /// <param name="list">Struct_DcuCheckInfo List</param>
        /// <param name="Status">状态</param>
        /// <param name="Name">记录Name值</param>
        /// <param name="Text">记录Text值</param>
        /// <param name="Value">记录Value值</param>
        /// <param name="Reason">记录Reason值</param>
        /// </summary>
        public void Add_ListStruct_DcuCheckInfo(List<Struct_DcuCheckInfo> list, int Status, string Name, string Text, string Value = " ", string Reason = " ")
        {
            // Builds one record with the given fields and appends it to the caller's list. Value
            // and Reason default to a single space, which matches the blank cells used by the
            // placeholder rows.
            Struct_DcuCheckInfo _LstItem = new Struct_DcuCheckInfo();

            _LstItem.Status = Status;
            _LstItem.Name = Name;
            _LstItem.Text = Text;
            _LstItem.Value = Value;
            _LstItem.Reason = Reason;
            list.Add(_LstItem);
        }

        #region 变量
        /// <summary>
        /// Per-section record lists shared by the Init methods, which fill them with waiting
        /// placeholders, and the Check methods, which clear them and refill them with results. Both
        /// run only on one thread at a time: the UI thread and the worker respectively.
        /// </summary>
        private List<Struct_DcuCheckInfo> listBasicInformation = new List<Struct_DcuCheckInfo>();
        private List<Struct_DcuCheckInfo> listCommunication = new List<Struct_DcuCheckInfo>();
        private List<Struct_DcuCheckInfo> listStatusWord = new List<Struct_DcuCheckInfo>();
        private List<Struct_DcuCheckInfo> listSftpServer = new List<Struct_DcuCheckInfo>();
        #endregion

        #region Check复选按钮值状态更改
        /// <summary>
        /// Ticked: shows the view and fills it with seven waiting rows (status 2) whose Name keys
        /// and Text match the rows Check_BasicInformation later produces. Unticked: hides the view
        /// and shrinks the group box to 30 pixels, leaving just the checkbox visible.
        /// </summary>
        public void InitBasicInformation()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitBasicInformation();
                }));
                return;
            }

            if (ckBasicInformation.Checked)
            {
                this.lvBasicInformation.Visible = true;

                listBasicInformation.Clear();

                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_DateTime", "DCU datetime(" + Global.dateymd + ")", " ", " ");
                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_MeterCalendar", "Meter Calendar", " ", " ");
                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_TimeZone", "Time Zone", " ", " ");
                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_DaylightSavingActive", "Daylight Saving Active", " ", " ");
                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_LogicalDeviceName", "COSEM logical device name", " ", " ");
                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_FirmwareVersion", "Firmware version", " ", " ");
                Add_ListStruct_DcuCheckInfo(listBasicInformation, 2, "BasicInformation_DiskSpace", "Disk space (MB)", " ", " ");

                RefreshListView(this.lvBasicInformation, listBasicInformation, "Basic Information", true, 10);
            }
            else
            {
                this.lvBasicInformation.Visible = false;
                this.lvBasicInformation.Parent.Height = 30;
            }
        }

        /// <summary>
        /// Same pattern as InitBasicInformation for the three communication rows: channel, master
        /// station IP address and master station port.
        /// </summary>
        public void InitCommunicationInformation()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitCommunicationInformation();
                }));
                return;
            }

            if (ckCommunication.Checked)
            {
                this.lvCommunication.Visible = true;

                listCommunication.Clear();

                Add_ListStruct_DcuCheckInfo(listCommunication, 2, "Communication_Channel", "Channel", " ", " ");
                Add_ListStruct_DcuCheckInfo(listCommunication, 2, "Communication_IP", "Master station IP address", " ", " ");
                Add_ListStruct_DcuCheckInfo(listCommunication, 2, "Communication_Port", "Master station port", " ", " ");

                RefreshListView(this.lvCommunication, listCommunication, "Communication Information", true, 10);
            }
            else
            {
                this.lvCommunication.Visible = false;
                this.lvCommunication.Parent.Height = 30;
            }
        }

        /// <summary>
        /// Same pattern, with a single waiting row whose value reads "Not check" until
        /// Check_StatusWord replaces it.
        /// </summary>
        public void InitStatusWord()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitStatusWord();
                }));
                return;
            }

            if (ckStatusWord.Checked)
            {
                this.lvStatusWord.Visible = true;

                listStatusWord.Clear();

                Add_ListStruct_DcuCheckInfo(listStatusWord, 2, "StatusWord_CheckRlt", "Check Result", "Not check", " ");

                RefreshListView(this.lvStatusWord, listStatusWord, "Status Word - Check Result", true, 10);
            }
            else
            {
                this.lvStatusWord.Visible = false;
                this.lvStatusWord.Parent.Height = 30;
            }
        }

        /// <summary>
        /// Same pattern for the six SFTP rows that Check_SftpServer fills with the server address,
        /// port, path, user, password and upload times.
        /// </summary>
        public void InitSftpServer()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitSftpServer();
                }));
                return;
            }

            if (ckSftpServer.Checked)
            {
                this.lvSftpServer.Visible = true;

                listSftpServer.Clear();

                Add_ListStruct_DcuCheckInfo(listSftpServer, 2, "SftpServer_Address", "Server Address", " ", " ");
                Add_ListStruct_DcuCheckInfo(listSftpServer, 2, "SftpServer_Port", "Server Port", " ", " ");
                Add_ListStruct_DcuCheckInfo(listSftpServer, 2, "SftpServer_FilePath", "File Path", " ", " ");
                Add_ListStruct_DcuCheckInfo(listSftpServer, 2, "SftpServer_UserName", "User Name", " ", " ");
                Add_ListStruct_DcuCheckInfo(listSftpServer, 2, "SftpServer_UserPassword", "User Password", " ", " ");
                Add_ListStruct_DcuCheckInfo(listSftpServer, 2, "SftpServer_UploadTime", "Upload Time", " ", " ");

                RefreshListView(this.lvSftpServer, listSftpServer, "Sftp Server", true, 10);
            }
            else
            {
                this.lvSftpServer.Visible = false;
                this.lvSftpServer.Parent.Height = 30;
            }
        }

        /// <summary>
        /// Controls the event-log section as a whole. Ticking it resets all six date pickers to
        /// today and ticks the three event-type boxes. Unticking it clears them. Check_EventLog
        /// tests only the three event-type boxes, so clearing them here is what skips the event
        /// logs when the parent is unticked.
        /// </summary>
        public void InitEventLog()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitEventLog();
                }));
                return;
            }

            if (this.ckEventLog.Checked)
            {
                // Init Form
                Global.SetCalendarTime(fdp_from_Standard, DateTime.Now);
                Global.SetCalendarTime(fdp_to_Standard, DateTime.Now);
                Global.SetCalendarTime(fdp_from_Fraund, DateTime.Now);
                Global.SetCalendarTime(fdp_to_Fraund, DateTime.Now);
                Global.SetCalendarTime(fdp_from_meter, DateTime.Now);
                Global.SetCalendarTime(fdp_to_Meter, DateTime.Now);

                // Setting Checked raises CheckedChanged only when the value actually changes. When
                // it does, each box's handler resizes its own group box before the parent height
                // is recalculated below.
                this.ckEventLog_Standard.Checked = true;
                this.ckEventLog_Fraund.Checked = true;
                this.ckEventLog_Meter.Checked = true;
                
                // Assumes the three event-type boxes are equal height. With each at 150 the parent
                // becomes 150 * 3 + 30 = 480.
                this.ckEventLog.Parent.Height = this.ckEventLog_Standard.Parent.Height * 3 + 30;
            }
            else
            {
                this.ckEventLog_Standard.Checked = false;
                this.ckEventLog_Fraund.Checked = false;
                this.ckEventLog_Meter.Checked = false;
                this.ckEventLog.Parent.Height = 30;
            }
        }
        #endregion

        #region 窗体事件

        /// <summary>
        /// Registers this form's receivers with the base form first, so messages, progress and
        /// close requests can reach it. It then tags the title with the device's serial number and
        /// builds the placeholder rows for every section whose box starts ticked.
        /// </summary>
        private void DcuCheckToolForm_Load(object sender, EventArgs e)
        {
            this.SetDelegateRecState(this.RecvSubFormMessageState);
            this.SetDelegateProgress(this.RecvSubFormProgress);
            this.SetFirmwareUpdateProcessNotify( this.RecvUpdateProcess );
            this.SetDelegateClose(this.RecvMessageClose);
            this.Text += "  (NO.:" + meterClass.serialno + ")";

            InitBasicInformation();
            InitCommunicationInformation();
            InitStatusWord();
            InitSftpServer();
            InitEventLog();
            InitNormal(this.ckMonthlyBillingData, this.lvMonthlyBillingData);
            InitNormal(this.ckDailyBillingData, this.lvDailyBillingData);
        }

        /// <summary>
        /// Setting DialogResult closes a modally shown form and reports OK to the caller.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Global.Start and Global.End wrap the call. Check returns as soon as the worker thread
        /// starts, so the finally block runs while the check is still in progress. The worker's own
        /// setComponentEnable calls manage the buttons for the run.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Check();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Clears the log, then starts a background worker only if none is alive. A second click
        /// during a run therefore does nothing beyond clearing the memo. IsBackground lets the
        /// process exit without waiting for the worker.
        /// </summary>
        private void Check()
        {
            txtMemo.Clear();

            try
            {
                if (thread == null || !thread.IsAlive)
                {
                    thread = new Thread(ThreadStart);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Read all error." + ex.Message.ToString(), en_state.en_error, 2);
            }
        }


        /// <summary>
        /// Worker running ThreadStart. It is kept so Check can tell whether a run is already in
        /// progress.
        /// </summary>
        System.Threading.Thread thread;
        /// <summary>
        /// Stop request shared between the UI and the worker. btnStop_Click sets it, ThreadStart
        /// clears it at the start of a run, and each check returns when it sees it set between
        /// reads.
        /// </summary>
        bool bStop = false;
        /// <summary>
        /// Worker body. It disables the controls, resets the stop flag, rebuilds the export
        /// columns, and runs each section in a fixed order; every section first tests its own
        /// checkbox. Any exception ends the run with an error line. The finally block re-enables
        /// the controls whether the run completed, failed or was stopped.
        /// </summary>
        private void ThreadStart()
        {
            try
            {
                setComponentEnable(false);

                bStop = false;

                showInformation("Starting Check...", en_state.en_normal, 2);

                this.InitExport();

                this.Check_BasicInformation();
                this.Check_Communication();
                this.Check_StatusWord();
                this.Check_SftpServer();
                this.Check_EventLog();
                // 0 selects the monthly billing check and 1 the daily one; CheckBillingData maps
                // these to the matching controls and profile codes.
                this.CheckBillingData(0);
                this.CheckBillingData(1);

                showInformation("Check Finished!", en_state.en_normal, 2);
            }
            catch (Exception ex)
            {
                showInformation("Check Exception:" + ex.Message.ToString(), en_state.en_error, 2);
            }
            finally
            {
                ThreadExit();
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Rebuilds lvExport's columns and empties it so each run's export starts fresh. The two
        /// unnamed trailing columns make room for event rows: FillListView copies a meter event
        /// row's five cells after an empty leading cell, which needs six columns.
        /// </summary>
        private void InitExport()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitExport();
                }));
                return;
            }

            this.lvExport.Columns.Clear();
            this.lvExport.Columns.Add("Check Result", 50);
            this.lvExport.Columns.Add("Check Item", 150);
            this.lvExport.Columns.Add("Check Information", 200);
            this.lvExport.Columns.Add("Failed Reason", 150);
            this.lvExport.Columns.Add("  ", 150);
            this.lvExport.Columns.Add("  ", 150);

            this.lvExport.Items.Clear();
        }

        /// <summary>
        /// Marshals to the UI thread, then enables or disables the run controls together. Stop is
        /// set to the opposite state so only it is usable during a run. Of the section checkboxes,
        /// only ckBasicInformation is toggled here.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }

            ckBasicInformation.Enabled = isEnable;
            btnCheck.Enabled = isEnable;
            btnExport.Enabled = isEnable;
            btn_exit.Enabled = isEnable;

            btnStop.Enabled = !isEnable;
        }

        /// <summary>
        /// Marshals to the UI thread and disables the run controls.
        /// </summary>
        private void ThreadBeginButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ThreadBeginButton();
                }));
                return;
            }

            setComponentEnable(false);
        }

        /// <summary>
        /// Marshals to the UI thread and re-enables the run controls when a run ends.
        /// </summary>
        private void ThreadExit()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ThreadExit();
                }));
                return;
            }

            setComponentEnable(true);
        }

        /// <summary>
        /// After confirmation, re-enables the buttons at once and raises the stop flag. The worker
        /// is not interrupted. It finishes the read in progress and returns at its next bStop test,
        /// then its finally block re-enables the controls again.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to Stop check?", "Yes", "No"))
                return;
            setComponentEnable(true);

            bStop = true;
        }
        #endregion

        #region 各项Check
        /// <summary>
        /// Reads the device clock, daylight flag, calendar, time zone, COSEM logical device name,
        /// firmware version and disk space in that order. Each read gets its own row with pass or
        /// fail status and a reason, and a log line. A stop between reads returns before the final
        /// RefreshListView, so the view keeps its previous rows.
        /// </summary>
        private void Check_BasicInformation()
        {
            if (!ckBasicInformation.Checked)
            {
                return;
            }

            if (meterClass != null)
            {
                DeviceClass device = (DeviceClass)meterClass;
                bool opOk = true;
                listBasicInformation.Clear();

                if (bStop)
                    return;
                #region DateTime
                // isRead is reused by every read below and reassigned in each section, so a
                // failure in one section does not carry into the next.
                bool isRead = true;
                string r_DateTime = string.Empty;
                string r_Daylight = string.Empty;
                string r_DateTime_reason = string.Empty;
                string r_Daylight_reason = string.Empty;
                TimeClock timeClock = device.timeclock;
                try
                {
                    // FillDateTime loads the device clock into timeClock.meterdatetime. The local
                    // time is captured right after it, so the comparison below covers the clock
                    // difference plus the read delay.
                    isRead = timeClock.FillDateTime(dlmsOper);
                    DateTime dt = DateTime.Now;
                    if (isRead)
                    {
                        CustomDateTime cdt = timeClock.meterdatetime;
                        r_DateTime = Global.CustomDateTimeToString(false, cdt, device.calendar);

                        // The daylight row comes from bit 0x80 of the clock status field, parsed
                        // from hexadecimal. It reads "True" when the bit is set and "False" when
                        // it is clear.
                        r_Daylight = (Convert.ToByte(cdt.ClockStatus_Or, 16) & 0x80) == 0x80 ? "True" : "False";
                        // Builds a local DateTime from the device clock fields in the device
                        // calendar; a field that cannot form a valid date throws, and the catch
                        // marks both the clock and the daylight rows as failed.
                        DateTime time_Dcu = new DateTime(Convert.ToInt32(cdt.Year), Convert.ToInt32(cdt.Month), Convert.ToInt32(cdt.Dayofmonth),
                            Convert.ToInt32(cdt.Hour), Convert.ToInt32(cdt.Minute), Convert.ToInt32(cdt.Seconds),
                            device.calendar == 1 ? (Calendar)new PersianCalendar() : new GregorianCalendar());
                        // Fails the clock row when the device clock differs from local time by
                        // more than three whole minutes, in either direction. The cast drops the
                        // fraction. For example, 4.5 minutes ahead becomes 4 and fails, while 3.9
                        // minutes becomes 3 and passes.
                        TimeSpan ts = time_Dcu - dt;
                        if (Math.Abs((int)ts.TotalMinutes) > 3)
                        {
                            opOk = false;
                            r_DateTime_reason = "DCU Time is different from local time";
                        }
                    }
                    else
                    {
                        // When the read reports failure, both the clock row and the daylight row
                        // carry the same reason.
                        r_DateTime_reason = r_Daylight_reason = "Read Failed";
                    }
                }
                catch (Exception ex)
                {
                    // An exception, from the read, a hex parse, or an impossible date, fails both
                    // rows and puts its message in both reasons.
                    isRead = opOk = false;
                    r_DateTime_reason = r_Daylight_reason = ex.Message.ToString();
                }
                // The clock row uses opOk, which also covers the three-minute drift test. The
                // daylight row uses only isRead. So a clock that is read correctly but has drifted
                // shows the clock row failed and the daylight row passed.
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (opOk ? 1 : 0), "BasicInformation_DateTime", "DCU datetime(" + Global.dateymd + ")", r_DateTime, r_DateTime_reason);
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (isRead ? 1 : 0), "BasicInformation_DaylightSavingActive", "Daylight Saving Active", r_Daylight, r_Daylight_reason);
                showInformation("Read DCU datetime " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                if (bStop)
                    return;
                #endregion
                #region Meter calendar
                string r_calendar = string.Empty;
                string r_calendar_reason = string.Empty;
                try
                {
                    // Calendar code 0 is shown as Gregorian and 1 as Persian. Any other code is
                    // shown as its number and still counts as a successful read.
                    isRead = timeClock.FillCalendar(dlmsOper);
                    if (isRead)
                    {
                        switch (timeClock.calendar)
                        {
                            case 0:
                                r_calendar = "Gregorian calendar";//GregorianCalendar
                                break;
                            case 1:
                                r_calendar = "Persian calendar";//PersianCalendar
                                break;
                            default:
                                r_calendar = timeClock.calendar.ToString();
                                break;
                        }
                    }
                    else
                    {
                        r_calendar_reason = "Read failed";
                    }
                }
                catch (Exception ex)
                {
                    isRead = false;
                    r_calendar_reason = ex.Message;
                }
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (isRead ? 1 : 0), "BasicInformation_MeterCalendar", "Meter Calendar", r_calendar, r_calendar_reason);
                showInformation("Read Meter Calendar " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                if (bStop)
                    return;
                #endregion
                #region Time zone
                string r_timezone = string.Empty;
                string r_timezone_reason = string.Empty;
                try
                {
                    isRead = timeClock.FillTimeZone(dlmsOper);
                    if (isRead)
                    {
                        // The stored time zone is negated before display. A negated value of 480
                        // gets a fixed GMT+08:00 label, and any other value is shown as the
                        // negated number. For example, a stored -60 is displayed as 60.
                        if (-1 * timeClock.timezone == 480)
                        {
                            r_timezone = "(GMT+08:00)BeiJing";
                        }
                        else
                        {
                            r_timezone = (-1 * timeClock.timezone).ToString();
                        }
                    }
                    else
                    {
                        r_timezone_reason = "Read failed";
                    }
                }
                catch (Exception ex)
                {
                    isRead = false;
                    r_timezone_reason = ex.Message;
                }
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (isRead ? 1 : 0), "BasicInformation_TimeZone", "Time Zone", r_timezone, r_timezone_reason);
                showInformation("Read Time Zone " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                if (bStop)
                    return;
                #endregion
                #region Logic name
                // isRead starts false here because success is decided by the returned text, not by
                // the read call. A result of "--" or Const.S_ReadNullValue counts as a failure,
                // and any other result is converted from octet-string form before display.
                isRead = false;
                string r_logicalname = string.Empty;
                string r_logicalname_reason = string.Empty;
                try
                {
                    device.meterparam.COSEMLogicalDeviceName.Read(dlmsOper, true);
                    r_logicalname = device.meterparam.COSEMLogicalDeviceName.Result;
                    if (r_logicalname.CompareTo("--") != 0 && r_logicalname.CompareTo(Const.S_ReadNullValue) != 0)
                    {
                        isRead = true;
                        r_logicalname = Global.OctetStringToString(r_logicalname);
                    }
                    else
                    {
                        r_logicalname_reason = "Read failed";
                    }
                }
                catch (Exception ex)
                {
                    r_logicalname_reason = ex.Message;
                }
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (isRead ? 1 : 0), "BasicInformation_LogicalDeviceName", "COSEM logical device name", r_logicalname, r_logicalname_reason);
                showInformation("Read COSEM logical device name " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                if (bStop)
                    return;
                #endregion
                #region Firmware version
                string r_fVersion = string.Empty;
                string r_fVersion_reason = string.Empty;
                try
                {
                    // Success means only that no exception was thrown. Whatever text
                    // ReadFirmwareVersion leaves in FirmwareVersin.Result is shown without
                    // checking it.
                    device.meterparam.ReadFirmwareVersion(dlmsOper);
                    r_fVersion = device.meterparam.FirmwareVersin.Result;
                    isRead = true;
                }
                catch (Exception ex)
                {
                    isRead = false;
                    r_fVersion_reason = ex.Message;
                }
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (isRead ? 1 : 0), "BasicInformation_FirmwareVersion", "Firmware version", r_fVersion, r_fVersion_reason);
                showInformation("Read Firmware version " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                if (bStop)
                    return;
                #endregion
                #region Disk space
                string r_diskSpace = string.Empty;
                string r_diskSpace_reason = string.Empty;
                try
                {
                    // A successful read still fails the row when more than 80% of the disk is
                    // used. The used rate is (Total - Free) / Total, rounded to four places.
                    // Example: Total 4096 and Free 512 give 0.875, which fails and displays Free
                    // 0.5, Total 4 and UsedRate 87.5%. A Total of 0 makes the decimal division
                    // throw, and the catch reports that exception's message.
                    isRead = device.ReadDiskSpace(dlmsOper);
                    if (isRead)
                    {
                        decimal _UsedRate = Math.Round((decimal)((decimal)device.diskSpace.Total - (decimal)device.diskSpace.Free) / (decimal)device.diskSpace.Total, 4);
                        if ((double)_UsedRate > 0.8)
                        {
                            isRead = false;
                            r_diskSpace_reason = "Used rate over than 80%";
                        }
                        else
                        {
                            isRead = true;
                        }
                        r_diskSpace = "Free : " + (Convert.ToSingle(device.diskSpace.Free) / 1024f).ToString() + "   Total : " + (Convert.ToSingle(device.diskSpace.Total) / 1024f).ToString() + "   UsedRate : " + Math.Round(_UsedRate * 100, 2).ToString() + "%";
                    }
                    else
                    {
                        r_diskSpace_reason = "Read failed";
                    }
                }
                catch (Exception ex)
                {
                    isRead = false;
                    r_diskSpace_reason = ex.Message;
                }
                Add_ListStruct_DcuCheckInfo(listBasicInformation, (isRead ? 1 : 0), "BasicInformation_DiskSpace", "Disk space (MB)", r_diskSpace, r_diskSpace_reason);
                showInformation("Read Disk space " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                // All basic-information rows are drawn at once, replacing the placeholders, and
                // the export rows of the same group are replaced.
                RefreshListView(this.lvBasicInformation, listBasicInformation, "Basic Information", true, 10);
                #endregion
            }
        }

        /// <summary>
        /// Runs in two stages. It first reads the GPRS communication parameters to learn the
        /// channel. It then appends a channel-specific group: dial-up settings for the GPRS
        /// channels and the IP address for Ethernet. The second stage runs only when the first
        /// stage produced a channel label.
        /// </summary>
        private void Check_Communication()
        {
            if (!ckCommunication.Checked)
            {
                return;
            }

            listCommunication.Clear();
            if (bStop)
                return;

            bool isRead = false;
            string isRead_reason = string.Empty;
            #region GPRS
            string r_Channel = string.Empty;
            string r_iP = string.Empty;
            string r_port = string.Empty;
            try
            {
                // A fresh parameter object is built for each run on the fixed logical name string,
                // so nothing from a previous run is reused.
                GPRSCommunicationParameterClass gPRSCommunicationParameterClass = new GPRSCommunicationParameterClass("0.0.96.50.8.255");
                isRead = gPRSCommunicationParameterClass.Read(dlmsOper);
                if (isRead)
                {
                    GprsCommunicationParameter gPRSCP = gPRSCommunicationParameterClass.gprsCommunicationParameter;
                    // Each known channel code gets a label that begins with its digit, and unknown
                    // codes are shown as their number. The first character of this label drives
                    // the second-stage switch below.
                    switch (gPRSCP.Chinnal)
                    {
                        case 1:
                            r_Channel = "1: GPRS Online forever";
                            break;
                        case 2:
                            r_Channel = "2: Ethernet";
                            break;
                        case 3:
                            r_Channel = "3: GPRS Wakeup Mode";
                            break;
                        default:
                            r_Channel = gPRSCP.Chinnal.ToString();
                            break;
                    }
                    r_iP = Global.OctetStringToString((gPRSCP.Mast_station_IP_address));
                    r_port = gPRSCP.Mast_station_port.ToString();
                }
                else
                {
                    isRead_reason = "Read failed";
                }
            }
            catch (Exception ex)
            {
                isRead_reason = ex.Message;
            }
            // All three rows share one read, so they pass or fail together and carry the same
            // reason.
            Add_ListStruct_DcuCheckInfo(listCommunication, (isRead ? 1 : 0), "Communication_Channel", "Channel", r_Channel, isRead_reason);
            Add_ListStruct_DcuCheckInfo(listCommunication, (isRead ? 1 : 0), "Communication_IP", "Master station IP address", r_iP, isRead_reason);
            Add_ListStruct_DcuCheckInfo(listCommunication, (isRead ? 1 : 0), "Communication_Port", "Master station port", r_port, isRead_reason);
            showInformation("Read GPRS Communication parameters " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);
            // Draws the three rows with isRefresh true, replacing the placeholders, before any
            // second-stage group is appended.
            this.RefreshListView(this.lvCommunication, listCommunication, "Communication Information", true, 10);
            #endregion
            #region GPRS Dialup
            // An empty channel label means the first read failed or threw, so no follow-up reads
            // are made.
            if (r_Channel != string.Empty)
            {
                string st = string.Empty;
                List<Struct_DcuCheckInfo> _List = new List<Struct_DcuCheckInfo>();
                // Labels starting with "1" or "3" take the GPRS dial-up reads, "2" takes the IPv4
                // read, and any other first character adds nothing.
                switch (r_Channel.Substring(0, 1))
                {
                    case "1":
                    case "3":
                        {
                            _List.Clear();
                            #region APN
                            // Without a connection, break leaves the switch and no dial-up group
                            // is added.
                            if (this.dlmsOper == null)
                                break;
                            if (bStop)
                                return;
                            isRead_reason = string.Empty;
                            st = string.Empty;
                            string secuityPas = string.Empty;
                            isRead = false;
                            try
                            {
                                // Points the shared GPRS modem setup object at its logical name
                                // and attribute 2 before Get. The APN and PIN code both come from
                                // this one read, so their two rows share a status and reason.
                                this.dlmsOper.GetClassDLMS.classGPRSModemSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.4.0.255");
                                this.dlmsOper.GetClassDLMS.classGPRSModemSetup.AttributeID = 2;
                                isRead = this.dlmsOper.GetClassDLMS.classGPRSModemSetup.Get();
                                if (isRead)
                                {
                                    st = this.dlmsOper.GetClassDLMS.classGPRSModemSetup.APNName;
                                    secuityPas = this.dlmsOper.GetClassDLMS.classGPRSModemSetup.PINCode.ToString();
                                }
                                else
                                {
                                    isRead_reason = "Read falied";
                                }
                            }
                            catch (Exception ex)
                            {
                                isRead = false;
                                isRead_reason = ex.Message;
                            }
                            Add_ListStruct_DcuCheckInfo(_List, (isRead ? 1 : 0), "Communication_PPP_GPRS_APN", "PPP_GPRS_APN", st, isRead_reason);
                            showInformation("Read PPP_GPRS_APN " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);
                            Add_ListStruct_DcuCheckInfo(_List, (isRead ? 1 : 0), "Communication_PIN_CODE", "PIN_CODE", secuityPas, isRead_reason);
                            showInformation("Read PIN_CODE " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);
                            #endregion

                            if (bStop)
                                return;
                            #region PPP username && password
                            isRead_reason = string.Empty;
                            st = string.Empty;
                            secuityPas = string.Empty;
                            isRead = false;
                            try
                            {
                                // Points the shared PPP setup object at its logical name and
                                // attribute 5. The user name and PAP password both come from this
                                // one Get and are shown as plain text in the result rows.
                                this.dlmsOper.GetClassDLMS.classPppSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.3.0.255");
                                this.dlmsOper.GetClassDLMS.classPppSetup.AttributeID = 5;
                                if (this.dlmsOper.GetClassDLMS.classPppSetup.Get())
                                {
                                    st = this.dlmsOper.GetClassDLMS.classPppSetup.UserName;
                                    secuityPas = this.dlmsOper.GetClassDLMS.classPppSetup.PapPassword;
                                    isRead = true;
                                }
                                else
                                {
                                    isRead = false;
                                    isRead_reason = "Read failed";
                                }
                            }
                            catch (Exception ex)
                            {
                                isRead = false;
                                isRead_reason = ex.Message;
                            }
                            Add_ListStruct_DcuCheckInfo(_List, (isRead ? 1 : 0), "Communication_username", "PPP Authentication User Name", st, isRead_reason);
                            showInformation("Read PPP Authentication User Name " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);
                            Add_ListStruct_DcuCheckInfo(_List, (isRead ? 1 : 0), "Communication_password", "PPP Authentication Password", secuityPas, isRead_reason);
                            showInformation("Read PPP Authentication Password " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);
                            #endregion

                            if (bStop)
                                return;
                            #region waker
                            isRead_reason = string.Empty;
                            st = string.Empty;
                            isRead = false;
                            try
                            {
                                // Reads the wake-up phone number through the manufacturer-specific
                                // DCU read, keyed by name. The value comes back in octet-string
                                // form and is converted for display.
                                this.dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                                this.dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                                string strValue = "";
                                if (this.dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("wakeup_phone_number", ref strValue))
                                {
                                    st = Global.OctetStringToString((strValue));
                                    isRead = true;
                                }
                                else
                                {
                                    isRead = false;
                                    isRead_reason = "Read failed";
                                }
                            }
                            catch (Exception ex)
                            {
                                isRead = false;
                                isRead_reason = ex.Message;
                            }
                            Add_ListStruct_DcuCheckInfo(_List, (isRead ? 1 : 0), "Communication_wakeup_phone_number", "wakeup_phone_number", st, isRead_reason);
                            showInformation("Read wakeup_phone_number " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);
                            #endregion

                            // isRefresh false appends the dial-up group below the communication
                            // rows already shown, and the parent box grows by the formula in
                            // RefreshListView.
                            this.RefreshListView(this.lvCommunication, _List, "GPRS Dialup Setup", false, 10);
                        }
                        break;
                    // The Ethernet channel reads only the IPv4 address. Without a device object,
                    // the row fails with "Initialize error" instead of attempting the read.
                    case "2":
                        {
                            #region IPv4Address
                            if (bStop)
                                return;
                            st = string.Empty;
                            isRead_reason = string.Empty;
                            try
                            {
                                if (meterClass == null)
                                {
                                    isRead = false;
                                    isRead_reason = "Initialize error";
                                }
                                else
                                {
                                    IPv4SetupClass dcuIPv4SetupClass = (meterClass as DeviceClass).dcuIPv4SetupClass;
                                    isRead = dcuIPv4SetupClass.ReadIPAddress(dlmsOper);
                                    if (isRead)
                                    {
                                        st = dcuIPv4SetupClass.IpAddress;
                                    }
                                    else
                                    {
                                        isRead_reason = "Read failed";
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                isRead = false;
                                isRead_reason = ex.Message;
                            }

                            _List.Clear();
                            Add_ListStruct_DcuCheckInfo(_List, (isRead ? 1 : 0), "Communication_IPv4Address", "IP Address", st, isRead_reason);
                            showInformation("Read IPv4 Address " + (isRead ? Const.S_Succ : Const.S_Fail), isRead ? en_state.en_normal : en_state.en_error, isRead ? 1 : 0);

                            // Appends the IPv4 Setup group under the existing communication rows.
                            this.RefreshListView(this.lvCommunication, _List, "IPv4 Setup", false, 10);
                            #endregion
                        }
                        break;
                }
            }
            #endregion
        }

        /// <summary>
        /// Reads the status word list and produces one summary row, plus a Check Detail group with
        /// one row per status bit when any bits were read. Missing device, connection or
        /// status-word objects each produce a failed summary with "Initialize error".
        /// </summary>
        private void Check_StatusWord()
        {
            if (!ckStatusWord.Checked)
            {
                return;
            }

            if (bStop)
                return;

            bool isOn = false;
            bool opOk = true;
            string isOn_reason = string.Empty;
            string opOk_reason = string.Empty;
            listStatusWord.Clear();
            List<Struct_DcuCheckInfo> tempList = new List<Struct_DcuCheckInfo>();

            if (meterClass != null)
            {
                if (this.dlmsOper != null)
                {
                    DCUStatusWordClass sw = (this.meterClass as DeviceClass).DCUStatusWordClass;
                    if (sw != null)
                    {
                        try
                        {
                            if (sw.ReadStatusWord(this.dlmsOper))
                            {
                                isOn = true;
                                #region 判断是否为真
                                // Every entry becomes a detail row that is red (status 0) when its
                                // value is '1' and blue otherwise. Only entries after the first
                                // can fail the summary, so a '1' in the first entry is listed but
                                // does not change opOk.
                                int index = 0;
                                foreach (var v in sw.statusWordList)
                                {
                                    if (index != 0)
                                    {
                                        if (v.Value == '1')
                                        {
                                            opOk = false;
                                            opOk_reason = "Failed";
                                            isOn_reason = "Exist exceptional status word";
                                        }
                                    }
                                    Add_ListStruct_DcuCheckInfo(tempList, (v.Value == '1' ? 0 : 1), "StatusWord_detail_" + index.ToString(), v.Name, " ", " ");
                                    ++index;
                                }
                                #endregion
                            }
                            else
                            {
                                isOn = false;
                                opOk_reason = "Failed";
                                isOn_reason = "Read Failed";
                            }                            
                        }
                        catch (Exception ex)
                        {
                            isOn = false;
                            opOk_reason = "Failed";
                            isOn_reason = ex.Message;
                        }
                    }
                    else
                    {
                        isOn = false;
                        opOk_reason = "Failed";
                        isOn_reason = "Initialize error";
                    }
                }
                else
                {
                    isOn = false;
                    opOk_reason = "Failed";
                    isOn_reason = "Initialize error";
                }
            }
            else
            {
                isOn = false;
                opOk_reason = "Failed";
                isOn_reason = "Initialize error";
            }
            
            // With no detail rows, the summary status follows isOn, meaning whether the read
            // worked. With detail rows it follows opOk instead. For example, a successful read
            // with a '1' in the third entry shows the summary failed with reason "Exist
            // exceptional status word".
            if (tempList.Count == 0)
            {
                Add_ListStruct_DcuCheckInfo(listStatusWord, (isOn ? 1 : 0), "StatusWord_CheckRlt", "Check Result", opOk_reason, isOn_reason);
                showInformation("Check Status Word " + (isOn ? Const.S_Succ : Const.S_Fail), isOn ? en_state.en_normal : en_state.en_error, isOn ? 1 : 0);
                RefreshListView(this.lvStatusWord, listStatusWord, "Status Word - Check Result", true, 10);
            }
            else
            {
                Add_ListStruct_DcuCheckInfo(listStatusWord, (opOk ? 1 : 0), "StatusWord_CheckRlt", "Check Result", opOk_reason, isOn_reason);
                showInformation("Check Status Word " + (isOn ? Const.S_Succ : Const.S_Fail), isOn ? en_state.en_normal : en_state.en_error, isOn ? 1 : 0);
                RefreshListView(this.lvStatusWord, listStatusWord, "Status Word - Check Result", true, 10);
                // The per-entry rows go into a second group appended under the summary with
                // isRefresh false.
                RefreshListView(this.lvStatusWord, tempList, "Check Detail", false, 10);
            }

        }

        /// <summary>
        /// Issues a raw get on a fixed logical name and attribute 2 and expects a DcuUploadParams
        /// value. A failed request or any other value type is turned into an exception that the
        /// local catch records as the reason. All six rows then fail together.
        /// </summary>
        private void Check_SftpServer()
        {
            if (!ckSftpServer.Checked)
            {
                return;
            }

            if (bStop)
                return;

            bool isOn = false;
            string remark = string.Empty;
            string r_serverAdd = string.Empty;
            string r_serverPort = string.Empty;
            string r_serverPwd = string.Empty;
            string r_serverUser = string.Empty;
            string r_serverPath = string.Empty;
            string r_serverTime = string.Empty;
            string on_reason = string.Empty;
            listSftpServer.Clear();
            if (this.dlmsOper != null)
            {
                try
                {
                    this.dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.50.142.255");
                    this.dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    if (this.dlmsOper.GetClassDLMS._classDLMS.ClassData.GetRequest())
                    {
                        if (this.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value is DcuUploadParams)
                        {
                            isOn = true;
                            DcuUploadParams ftpParas = (DcuUploadParams)this.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value;

                            r_serverAdd = Global.OctetStringToString(ftpParas.ServerAddress);
                            r_serverPort = ftpParas.ServerPort.ToString();
                            r_serverUser = Global.OctetStringToString(ftpParas.UserName);
                            r_serverPwd = Global.OctetStringToString(ftpParas.Password);
                            r_serverPath = Global.OctetStringToString(ftpParas.ServerDir);

                            // Upload times are numbered from 1 and joined with "; ". Example: two
                            // entries at 8:30 and 20:00 produce "1- 8:30; 2- 20:0; ". Hour and
                            // minute are written as plain integers without zero padding.
                            int i = 0;
                            foreach (CustomTime cus in ftpParas.SpontTime)
                            {
                                i++;
                                r_serverTime += String.Format("{2}- {0}:{1}; ", cus.Hour, cus.Minute, i.ToString());
                            }
                        }
                        else
                        {
                            throw new Exception("not DcuUploadParams");
                        }
                    }
                    else
                    {
                        throw new Exception("GetRequest fail");
                    }
                }
                catch (Exception ex)
                {
                    isOn = false;
                    on_reason = ex.Message;
                }
            }
            else
            {
                isOn = false;
                on_reason = "Initialize error";
            }

            // All six rows share one status and reason because they come from a single read.
            Add_ListStruct_DcuCheckInfo(listSftpServer, (isOn ? 1 : 0), "SftpServer_Address", "Server Address", r_serverAdd, on_reason);
            Add_ListStruct_DcuCheckInfo(listSftpServer, (isOn ? 1 : 0), "SftpServer_Port", "Server Port", r_serverPort, on_reason);
            Add_ListStruct_DcuCheckInfo(listSftpServer, (isOn ? 1 : 0), "SftpServer_FilePath", "File Path", r_serverPath, on_reason);
            Add_ListStruct_DcuCheckInfo(listSftpServer, (isOn ? 1 : 0), "SftpServer_UserName", "User Name", r_serverUser, on_reason);
            Add_ListStruct_DcuCheckInfo(listSftpServer, (isOn ? 1 : 0), "SftpServer_UserPassword", "User Password", r_serverPwd, on_reason);
            Add_ListStruct_DcuCheckInfo(listSftpServer, (isOn ? 1 : 0), "SftpServer_UploadTime", "Upload Time", r_serverTime, on_reason);

            RefreshListView(this.lvSftpServer, listSftpServer, "Sftp Server", true, 10);
        }

        /// <summary>
        /// Reads the three event-log types in a fixed order: standard, fraund, then meter. Each is
        /// read only when its box is ticked, with a stop check before each. It does not test
        /// ckEventLog itself, because InitEventLog clears the three type boxes whenever that box is
        /// unticked.
        /// </summary>
        private void Check_EventLog()
        {
            if (bStop)
                return;

            if (this.ckEventLog_Standard.Checked)
            {
                showInformation("Read Standard events......", en_state.en_normal, 1);
                // The key string passed here also selects the pickers, list view, count label and
                // export name in the methods it calls. All of them switch on the same three
                // literals.
                ReadEventLogByType("0000636200FF");
            }
            if (bStop)
                return;
            if (this.ckEventLog_Fraund.Checked)
            {
                showInformation("Read Fraund events......", en_state.en_normal, 1);
                ReadEventLogByType("0000636201FF");
            }
            if (bStop)
                return;
            if (this.ckEventLog_Meter.Checked)
            {
                showInformation("Read Meter events......", en_state.en_normal, 1);
                ReadEventLogByType("0000636232FF");
            }
        }
        #endregion

        #region Check复选按钮值状态更改
        /// <summary>
        /// Checkbox handlers rebuild or collapse their own section immediately, so ticking a box
        /// shows its waiting rows before any check runs.
        /// </summary>
        private void ckBasicInformation_CheckedChanged(object sender, EventArgs e)
        {
            this.InitBasicInformation();
        }

        private void ckCommunication_CheckedChanged(object sender, EventArgs e)
        {
            this.InitCommunicationInformation();
        }

        private void ckStatusWord_CheckedChanged(object sender, EventArgs e)
        {
            this.InitStatusWord();
        }

        private void ckSftpServer_CheckedChanged(object sender, EventArgs e)
        {
            this.InitSftpServer();
        }

        private void ckEventLog_CheckedChanged(object sender, EventArgs e)
        {
            this.InitEventLog();
        }

        /// <summary>
        /// Shared by the three event-type boxes. The box that changed sets its own group box to 150
        /// or 25 pixels. The event-log parent is then set to the sum of the three plus 30. Example:
        /// two ticked and one unticked give 150 + 150 + 25 + 30 = 355.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                (sender as CheckBox).Parent.Height = 150;
                this.ckEventLog.Parent.Height = this.ckEventLog_Standard.Parent.Height + this.ckEventLog_Fraund.Parent.Height + this.ckEventLog_Meter.Parent.Height + 30;
            }
            else
            {
                (sender as CheckBox).Parent.Height = 25;
                this.ckEventLog.Parent.Height = this.ckEventLog_Standard.Parent.Height + this.ckEventLog_Fraund.Parent.Height + this.ckEventLog_Meter.Parent.Height + 30;
            }

            // Status icons and record-count labels are shown only for the event types that are
            // ticked.
            pic_Standard.Visible = this.ckEventLog_Standard.Checked;
            pic_Fraund.Visible = this.ckEventLog_Fraund.Checked;
            pic_Meter.Visible = this.ckEventLog_Meter.Checked;

            this.lab_cnt_Standard.Visible = this.lab_cntval_Standard.Visible = this.ckEventLog_Standard.Checked;
            this.lab_cnt_Fraund.Visible = this.lab_cntval_Fraund.Visible = this.ckEventLog_Fraund.Checked;
            this.lab_cnt_Meter.Visible = this.lab_cntval_Meter.Visible = this.ckEventLog_Meter.Checked;
        }
        #endregion

        #region 事件日志
        /// <summary>
        /// 显示读取记录条数
        /// </summary>
        /// <param name="count">记录条数</param>
        /// <param name="obis">logic_name</param>
        protected void ShowRecordCnt(int count, string obis)
        {
            // Shows the record count for one event type and sizes its group box. The box is 100
            // pixels for 0 records, 200 for up to 10, and 300 for more. A count of -1, which
            // ReadEventLog uses for a failed read, falls into the up-to-10 branch and gets 200.
            // The icon is pass only for zero records and fail for any other count, including -1.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ShowRecordCnt(count, obis);
                }));
                return;
            }

            // An unrecognised key leaves every control untouched, and its export header row gets
            // an empty name.
            string _Name = string.Empty;
            switch (obis)
            {
                case "0000636200FF":
                    this.lab_cntval_Standard.Text = count.ToString();
                    this.pic_Standard.Image = ((count == 0) ? this.imageList1.Images[1] : this.imageList1.Images[0]);
                    if (count == 0)
                    {
                        this.lv_eventStandard.Parent.Height = 100;
                    }
                    else if (count <= 10)
                    {
                        this.lv_eventStandard.Parent.Height = 200;
                    }
                    else
                    {
                        this.lv_eventStandard.Parent.Height = 300;
                    }
                    _Name = "Standard events";
                    break;
                case "0000636201FF":
                    this.lab_cntval_Fraund.Text = count.ToString();
                    this.pic_Fraund.Image = ((count == 0) ? this.imageList1.Images[1] : this.imageList1.Images[0]);
                    if (count == 0)
                    {
                        this.lv_eventFraund.Parent.Height = 100;
                    }
                    else if (count <= 10)
                    {
                        this.lv_eventFraund.Parent.Height = 200;
                    }
                    else
                    {
                        this.lv_eventFraund.Parent.Height = 300;
                    }
                    _Name = "Fraund events";
                    break;
                case "0000636232FF":
                    this.lab_cntval_Meter.Text = count.ToString();
                    this.pic_Meter.Image = ((count == 0) ? this.imageList1.Images[1] : this.imageList1.Images[0]);
                    if (count == 0)
                    {
                        this.lv_eventMeter.Parent.Height = 100;
                    }
                    else if (count <= 10)
                    {
                        this.lv_eventMeter.Parent.Height = 200;
                    }
                    else
                    {
                        this.lv_eventMeter.Parent.Height = 300;
                    }
                    _Name = "Meter events";
                    break;
            }

            // The parent box is recalculated as the sum of the three type boxes plus 30, so a
            // resized type box stays inside it.
            this.ckEventLog.Parent.Height = this.ckEventLog_Standard.Parent.Height + this.ckEventLog_Fraund.Parent.Height + this.ckEventLog_Meter.Parent.Height + 30;

            // Adds a grey header row and a count row to the export. Both have a null Tag, so
            // AddItemTolvExport never removes them. The count row reads "True" only when no
            // records were found.
            ListViewItem item = new ListViewItem();
            item.Text = ">>";
            item.SubItems.Add(_Name);
            item.BackColor = Color.LightGray;
            lvExport.Items.Add(item);

            ListViewItem item2 = new ListViewItem();
            item2.Text = (count == 0) ? "True" : "False";
            item2.SubItems.Add("Record Count:" + count.ToString());
            lvExport.Items.Add(item2);

        }
        /// <summary>
        /// 根据读取条件，填充事件列表
        /// </summary>
        /// <param name="loadProfileClass">loadProfileClass</param>
        /// <param name="obis">logic_name</param>
        protected void FillListView(LoadProfileClass loadProfileClass, string obis)
        {
            // Fills one event-type view from a profile that has already been read. The key must be
            // one of the three literals; otherwise lv_event stays null and Items.Clear throws.
            // When nothing remains after filtering, the count shown is 0.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    FillListView(loadProfileClass, obis);
                }));
                return;
            }

            ListView lv_event = null;

            switch (obis)
            {
                case "0000636200FF":
                    lv_event = this.lv_eventStandard;
                    break;
                case "0000636201FF":
                    lv_event = this.lv_eventFraund;
                    break;
                case "0000636232FF":
                    lv_event = this.lv_eventMeter;
                    break;
            }
            lv_event.Items.Clear();
            if (loadProfileClass != null && this.dlmsOper != null)
            {
                // profilelists is column-major: list2[column][row]. The row count comes from the
                // first column, and every cell is addressed as list2[c][j]. DefCaptureObjects
                // describes the columns and is used only to build the headers.
                List<List<CapturePoint>> list2 = loadProfileClass.profilelists;//事件数据点
                List<DefineCaptureObject> defineCaptureObjects = loadProfileClass.DefCaptureObjects;//事件描述
                this.InitColumns(loadProfileClass.OBIS, defineCaptureObjects, lv_event);
                if (list2.Count > 0)
                {
                    for (int j = 0; j < list2[0].Count; j++)
                    {
                        // For the standard and fraund types, rows whose second column holds "74"
                        // are skipped, and this test needs at least two columns. The meter type
                        // keeps every row. Row numbers below count only the rows that were kept.
                        if ((loadProfileClass.OBIS == "0000636232FF") || !(list2[1][j].Value == "74"))
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = (lv_event.Items.Count + 1).ToString();
                            // InitColumns always adds four or five columns, so after it this test
                            // holds and the data cells are filled.
                            if (lv_event.Columns.Count > 3)
                            {
                                // The meter layout differs from the other two. Its time is in
                                // column 1, its logical name in column 0 and its event code in
                                // column 2. The other types use column 0 for time and column 1 for
                                // the code. Each passes a different second argument when looking
                                // up the code description.
                                if (loadProfileClass.OBIS == "0000636232FF")
                                {
                                    item.SubItems.Add(Global.ParseDate(list2[1][j].Value));
                                    item.SubItems.Add(Global.OctetStringToString(list2[0][j].Value));
                                    item.SubItems.Add(list2[2][j].Value);
                                    item.SubItems.Add(this.dlmsOper.GetDLMSService.GetEventCodeDescription(list2[2][j].Value, "2"));
                                }
                                else
                                {
                                    item.SubItems.Add(Global.ParseDate(list2[0][j].Value));
                                    item.SubItems.Add(list2[1][j].Value);
                                    item.SubItems.Add(this.dlmsOper.GetDLMSService.GetEventCodeDescription(list2[1][j].Value, "4"));
                                }
                            }
                            lv_event.Items.Add(item);
                        }
                    }
                    // A non-empty view shows its count, which also writes the export header and
                    // count rows. It then adds a column-title row and one export row per event
                    // row.
                    if (lv_event.Items.Count > 0)
                    {
                        this.ShowRecordCnt(lv_event.Items.Count, loadProfileClass.OBIS);

                        ListViewItem item2 = new ListViewItem();
                        // item2 starts with its own empty first cell, so the titles and the copied
                        // cells land one column to the right of the Check Result column.
                        for (int intd1 = 0; intd1 < lv_event.Columns.Count; intd1++)
                        {
                            item2.SubItems.Add(lv_event.Columns[intd1].Text);
                        }
                        lvExport.Items.Add(item2);

                        foreach (ListViewItem item22 in lv_event.Items)
                        {
                            ListViewItem item23 = new ListViewItem();
                            for (int intI1 = 0; intI1 < item22.SubItems.Count; intI1++)
                            {
                                // The SubItem objects themselves are added to the new export row
                                // rather than new copies with the same text.
                                item23.SubItems.Add(item22.SubItems[intI1]);
                            }
                            lvExport.Items.Add(item23);
                        }
                    }
                    else
                    {
                        ShowRecordCnt(0, loadProfileClass.OBIS);
                    }
                }
                else
                {
                    ShowRecordCnt(0, loadProfileClass.OBIS);
                }
            }
            // Sizes the columns to their headers after the fill, which also happens when the
            // profile or connection was missing and the view was only cleared.
            lv_event.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        /// <summary>
        /// 根据OBIS组织事件列表的表头
        /// </summary>
        /// <param name="obis">logic_name</param>
        /// <param name="defcapobj">从服务器读出的DefCaptureObject列</param>
        protected void InitColumns(string obis, List<DefineCaptureObject> defcapobj, ListView lv_event)
        {
            // Rebuilds the headers for one event-type view. Meter events get number, time, logical
            // name, code and description; the other types get number, time, code and description.
            // defcapobj is not used in building them.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitColumns(obis, defcapobj, lv_event);
                }));
                return;
            }

            lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time", 135);
            if (obis == "0000636232FF")
            {
                lv_event.Columns.Add("Logical name", 150);
                lv_event.Columns.Add("Meter event code", 80);
                lv_event.Columns.Add("Meter event description", 200);
            }
            else
            {
                lv_event.Columns.Add("Event code", 80);
                lv_event.Columns.Add("Description", 200);
            }
        }

        /// <summary>
        /// Builds the read window for one event type from its date and time pickers and reads it.
        /// Because the method marshals itself onto the UI thread, the whole DLMS read runs there
        /// while the worker waits in Invoke.
        /// </summary>
        private void ReadEventLogByType(string obis)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ReadEventLogByType(obis);
                }));
                return;
            }

            // These defaults are all overwritten below, because the switch gives every known key a
            // set of pickers.
            string year_From = "FFFF";
            string month_From = "FF";
            string day_From = "FF";
            string year_To = "FFFF";
            string month_To = "FF";
            string day_To = "FF";

            string hour_from = "0";
            string minute_from = "0";
            string second_from = "0";
            string hour_to = "23";
            string minute_to = "59";
            string second_to = "59";

            FarsiLibrary.Win.Controls.FADatePicker fdp_from = null;
            FarsiLibrary.Win.Controls.FADatePicker fdp_to = null;
            DateTimePicker dtp_from = null;
            DateTimePicker dtp_to = null;

            switch (obis)
            {
                case "0000636200FF":
                    fdp_from = fdp_from_Standard;
                    fdp_to = fdp_to_Standard;
                    dtp_from = dtp_TimeFrom_Standard;
                    dtp_to = dtp_TimeTo_Standard;
                    break;
                case "0000636201FF":
                    fdp_from = fdp_from_Fraund;
                    fdp_to = fdp_to_Fraund;
                    dtp_from = dtp_TimeFrom_Fraund;
                    dtp_to = dtp_TimeTo_Fraund;
                    break;
                case "0000636232FF":
                    fdp_from = fdp_from_meter;
                    fdp_to = fdp_to_Meter;
                    dtp_from = dtp_TimeFrom_meter;
                    dtp_to = dtp_TimeTo_Meter;
                    break;
            }
            // Only the time of day is taken from the time pickers; their date part is ignored.
            hour_from = dtp_from.Value.Hour.ToString();
            minute_from = dtp_from.Value.Minute.ToString();
            second_from = dtp_from.Value.Second.ToString();
            hour_to = dtp_to.Value.Hour.ToString();
            minute_to = dtp_to.Value.Minute.ToString();
            second_to = dtp_to.Value.Second.ToString();

            // When the event log's calendar code is 1, the Gregorian date picked in each
            // FADatePicker is converted to Persian year, month and day. Otherwise the Gregorian
            // parts are used directly. All parts are passed as decimal strings.
            if (this.eventlogs.calendar == 1)
            {
                PersianDate pDate1 = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                year_From = pDate1.Year.ToString();
                month_From = pDate1.Month.ToString();
                day_From = pDate1.Day.ToString();
                PersianDate pDate2 = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                year_To = pDate2.Year.ToString();
                month_To = pDate2.Month.ToString();
                day_To = pDate2.Day.ToString();
            }
            else
            {
                year_From = fdp_from.SelectedDateTime.Year.ToString();
                month_From = fdp_from.SelectedDateTime.Month.ToString();
                day_From = fdp_from.SelectedDateTime.Day.ToString();
                year_To = fdp_to.SelectedDateTime.Year.ToString();
                month_To = fdp_to.SelectedDateTime.Month.ToString();
                day_To = fdp_to.SelectedDateTime.Day.ToString();
            }

            // The fourth CustomDateTime field is fixed to "FF" for both ends of the window.
            CustomDateTime dtFrom = new CustomDateTime(year_From, month_From, day_From, "FF", hour_from, minute_from, second_from);
            CustomDateTime dtTo = new CustomDateTime(year_To, month_To, day_To, "FF", hour_to, minute_to, second_to);
            try
            {
                // Every caller in this form passes one of three non-empty keys, so this guard only
                // matters for other callers.
                if (obis != "")
                {
                    // The list is filled only after a successful read. A failed read has already
                    // shown -1 through ReadEventLog, and an exception goes to the status strip.
                    if (this.ReadEventLog(dtFrom, dtTo, obis))
                    {
                        this.ShowEventLog(obis);
                    }
                }
            }
            catch (Exception exception)
            {
                this.ShowStatusText(exception.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Looks up the profile for the key and fills its view. If the container, its list or the
        /// entry is missing, nothing happens and the view keeps its earlier rows.
        /// </summary>
        protected void ShowEventLog(string obis)
        {
            if (this.eventlogs != null)
            {
                if (this.eventlogs.EventLogList != null)
                {
                    EventLogProfile eventLogProfile;
                    this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
                    if (eventLogProfile != null)
                    {
                        this.FillListView(eventLogProfile.LogProfile, obis);
                    }
                }
            }
        }

        /// <summary>
        /// Requires the container, its profile list and its event types to be present, and the key
        /// to be in the list; otherwise it returns false without logging. A failed GetProfileList
        /// marks the count as -1 and logs the failure.
        /// </summary>
        private bool ReadEventLog(CustomDateTime dtfrom, CustomDateTime dtto, string obis)
        {
            if (this.eventlogs != null && this.eventlogs.EventLogList != null && this.eventlogs.EventTypes != null)
            {
                EventLogProfile eventLogProfile;
                this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
                if (eventLogProfile != null)
                {
                    if (eventLogProfile.GetProfileList(this.dlmsOper, dtfrom, dtto, obis, 2))
                    {
                        this.showInformation("Read Success.", en_state.en_normal, 1);
                        return true;
                    }

                    // On a failed read the count is shown as -1, which marks the event log as
                    // failed since nothing was read.
                    this.ShowRecordCnt(-1, obis);
                    this.showInformation("Read failed.", en_state.en_error, 0);
                }
            }
            return false;
        }
        #endregion
        #region 表计数据

        /// <summary>
        /// Placeholder builder for the billing sections. It adds one "Meter NO" row with the given
        /// status and a group name chosen by the checkbox's Name. A caller's list is cleared and
        /// refilled; with no list, a new one is made. An unrecognised checkbox name leaves the
        /// group name empty, so the row is drawn without a group.
        /// </summary>
        public void InitNormal(CheckBox ck, ListView lv, List<Struct_DcuCheckInfo> list = null, int Status = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    InitNormal(ck, lv, list, Status);
                }));
                return;
            }

            if (ck.Checked)
            {
                lv.Visible = true;
                if (list == null)
                {
                    list = new List<Struct_DcuCheckInfo>();
                }
                else
                {
                    list.Clear();
                }

                string Name = string.Empty;
                string Text = string.Empty;
                string Value = string.Empty;
                string GroupName = string.Empty;

                switch (ck.Name)
                {
                    case "ckMonthlyBillingData":
                        Name = "MonthlyBillingData_Init";
                        Text = "Meter NO";
                        Value = "Waiting for read...";
                        GroupName = "Monthly Billing Data";
                        break;
                    case "ckDailyBillingData":
                        Name = "DailyBillingData_Init";
                        Text = "Meter NO";
                        Value = "Waiting for read...";
                        GroupName = "Daily Billing Data";
                        break;
                }
                Add_ListStruct_DcuCheckInfo(list, Status, Name, Text, Value);

                RefreshListView(lv, list, GroupName, true, 10);
            }
            else
            {
                lv.Visible = false;
                lv.Parent.Height = 30;
            }
        }

        private void ckMonthlyBillingData_CheckedChanged(object sender, EventArgs e)
        {
            this.InitNormal(this.ckMonthlyBillingData, this.lvMonthlyBillingData);
        }
        
        /// <summary>
        /// 抄读抄表日记录，iType = 0 抄读月冻结 ， = 1，抄读日冻结
        /// </summary>
        /// <param name="iType"></param>
        private void CheckBillingData(int iType)
        {
            // Reads the DCU's meter table, shows one failed row per meter, then reads the billing
            // profile for the period and marks every meter whose logical name appears in it as
            // passed. iType must be 0 or 1; any other value leaves ck null, and ck.Checked throws.
            if (this.meterClass != null)
            {
                CheckBox ck = null;
                ListView lv = null;
                string GroupName = string.Empty;
                switch (iType)
                {
                    case 0:
                        ck = this.ckMonthlyBillingData;
                        lv = this.lvMonthlyBillingData;
                        // The trailing space is removed when compacted, giving the same export tag
                        // as InitNormal's "Monthly Billing Data". AddItemTolvExport therefore
                        // replaces the placeholder's export rows with the meter rows.
                        GroupName = "Monthly Billing Data ";
                        break;
                    case 1:
                        ck = this.ckDailyBillingData;
                        lv = this.lvDailyBillingData;
                        GroupName = "Daily Billing Data ";
                        break;
                }
                if (!ck.Checked) return;

                if (bStop)
                    return;

                // Status 0 shows the waiting placeholder with the fail icon while the meter table
                // is read.
                this.InitNormal(ck, lv, null, 0);

                //第一步读取表计列表
                DeviceClass deviceClass = (DeviceClass)this.meterClass;
                List<Struct_DcuCheckInfo> list = new List<Struct_DcuCheckInfo>();
                List<MeterParamEntry> meterParamList_02 = new List<MeterParamEntry>();
                // Every meter starts as failed with an empty value. The row at index n corresponds
                // to meterParamList entry n, because both come from the same list in the same
                // order. The matching loop below relies on that shared order.
                if (deviceClass.ReadMeterTable(this.dlmsOper))
                {
                    if (deviceClass.meterParamList != null)
                    {
                        meterParamList_02 = deviceClass.meterParamList;
                        foreach (MeterParamEntry mpe in deviceClass.meterParamList)
                        {
                            string _Name = Global.OctetStringToString(mpe.LogicalDevName);
                            Struct_DcuCheckInfo _LstItem = new Struct_DcuCheckInfo();
                            _LstItem.Name = "MonthlyBillingData_" + _Name;
                            _LstItem.Text = _Name;
                            _LstItem.Value = "";
                            _LstItem.Status = 0;
                            _LstItem.Reason = "";
                            list.Add(_LstItem);
                        }
                    }
                    else
                    {
                        // A successful read with no meter list returns without redrawing, so the
                        // placeholder row stays.
                        list = null;
                        return;
                    }
                    this.showInformation(Const.S_GetMeterTableSucc, en_state.en_normal, 1);
                }
                else
                {
                    this.showInformation(Const.S_GetMeterTableFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
                    return;
                }

                RefreshListView(lv, list, GroupName, true, 10);

                if (bStop)
                    return;

                //第二步读取每一个表的冻结数据
                MultiBillingProfileClass multiBillingProfileClass = this.meterClass.MultiMonthlyBillingClass;
                if (multiBillingProfileClass == null)
                    return;
                switch (iType)
                {
                    case 0:
                        multiBillingProfileClass.SetOBIS("0100630110FF", "0100630111FF", "0100630112FF", "0100630113FF", "0100630114FF", "0100630115FF", "0100630116FF", "0100630117FF", "0100630118FF", "0100630119FF", "010063011AFF", "010063011BFF", "010063011CFF", "010063011DFF");
                        break;
                    case 1:
                        multiBillingProfileClass.SetOBIS("0100630210FF", "0100630211FF", "0100630212FF", "0100630213FF", "0100630214FF", "0100630215FF", "0100630216FF", "0100630217FF", "0100630218FF", "0100630219FF", "010063021AFF", "010063021BFF", "010063021CFF", "010063021DFF");
                        break;
                }
                FarsiLibrary.Utils.PersianDate pDate;

                CustomDateTime dtFrom = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime dtTo = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                DateTime dtFrom1;
                DateTime dtTo1;
                switch (iType)
                {
                    case 0:
                        // Monthly covers from the same day of the previous month at 00:00:00 to
                        // today at 23:59:59; daily covers today only. AddMonths clamps the day, so
                        // on the 31st of a month that follows a 30-day month the window starts on
                        // the previous month's 30th.
                        dtFrom1 = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month, DateTime.Now.AddMonths(-1).Day, 0, 0, 0);
                        dtTo1 = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                        break;
                    case 1:
                        dtFrom1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                        dtTo1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                        break;
                    default:
                        dtFrom1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                        dtTo1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59);
                        break;
                }
                // When the profile's calendar code is 1, both window ends are converted to Persian
                // dates. Only year, month and day are replaced; the time fields keep the values
                // set when the two templates were built.
                if (multiBillingProfileClass.calendar == 1)
                {
                    pDate = PersianDateConverter.ToPersianDate(dtFrom1);
                    dtFrom.Year = pDate.Year.ToString();
                    dtFrom.Month = pDate.Month.ToString();
                    dtFrom.Dayofmonth = pDate.Day.ToString();
                    pDate = PersianDateConverter.ToPersianDate(dtTo1);
                    dtTo.Year = pDate.Year.ToString();
                    dtTo.Month = pDate.Month.ToString();
                    dtTo.Dayofmonth = pDate.Day.ToString();
                }
                else
                {
                    dtFrom.Year = dtFrom1.Year.ToString();
                    dtFrom.Month = dtFrom1.Month.ToString();
                    dtFrom.Dayofmonth = dtFrom1.Day.ToString();
                    dtTo.Year = dtTo1.Year.ToString();
                    dtTo.Month = dtTo1.Month.ToString();
                    dtTo.Dayofmonth = dtTo1.Day.ToString();
                }

                if (bStop)
                    return;

                // Reads the profile currently active in the shared instance over the window,
                // passing 2 and false to GetProfileList. A stop request after the read returns
                // before any meter is marked.
                LoadProfileClass loadProfileClass = multiBillingProfileClass.activeProfile;
                if (loadProfileClass.GetProfileList(this.dlmsOper, dtFrom, dtTo, 2, false))
                {
                    if (bStop)
                        return;

                    // Walks every row i and column j while a column description exists. Columns
                    // whose class ID is "7", "8" or anything other than "1" are skipped. A class-1
                    // cell equal to a meter's logical device name marks that meter's row as
                    // passed, using remove and insert at the same index so row order is unchanged.
                    if (loadProfileClass.profilelists != null && loadProfileClass.profilelists.Count > 0)
                    {
                        for (int i = 0; i < loadProfileClass.profilelists[0].Count; i++)
                        {
                            for (int j = 0; j < loadProfileClass.profilelists.Count; j++)
                            {
                                if (loadProfileClass.DefCaptureObjects.Count > j)
                                {
                                    CapturePoint eCapturePoint = loadProfileClass.profilelists[j][i];
                                    string classId = loadProfileClass.DefCaptureObjects[j].ClassID;
                                    switch (classId)
                                    {
                                        case "7":
                                        case "8":
                                            break;
                                        default:
                                            if (classId != "1")
                                            {
                                                break;
                                            }

                                            for (int nIndex = 0; nIndex < meterParamList_02.Count; nIndex++)
                                            {
                                                if (meterParamList_02[nIndex].LogicalDevName == eCapturePoint.Value)
                                                {
                                                    Struct_DcuCheckInfo _LstItem = list[nIndex];
                                                    list.Remove(_LstItem);
                                                    _LstItem.Status = 1;
                                                    list.Insert(nIndex, _LstItem);
                                                    break;
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }

                        // Redraws the meter rows, now showing which meters had billing data in the
                        // window, and logs success even when no meter matched.
                        RefreshListView(lv, list, GroupName, true, 10);

                        this.showInformation("Read " + GroupName + Const.S_Succ, en_state.en_normal, 1);
                    }
                }
                else
                {
                    // A failed profile read logs the connection's error message and leaves the
                    // meter rows showing as failed.
                    this.showInformation("Read " + GroupName + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
                }
            }
        }

        private void ckDailyBillingData_CheckedChanged(object sender, EventArgs e)
        {
            this.InitNormal(this.ckDailyBillingData, this.lvDailyBillingData);
        }

        #endregion

        /// <summary>
        /// Writes the accumulated export rows, not the visible section views, through
        /// ExportExcelClass under the title "DCU Check Result". The base form's progress delegate
        /// is passed for progress during the write.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            this.ShowStatusText("Saving...");

            ExportExcelClass exportClass = new ExportExcelClass(this.onDelegateProgress);
            if (exportClass.ExportListViewToExcelorCSVorTXT(this.lvExport, "DCU Check Result"))
            {
                this.ShowStatusText("Export OK");
            }
            else
            {
                this.ShowStatusText("Export Failed");
            }
        }
    }
}
