/*
 * Reads a configured list of meter items over a DLMS connection, shows the results, and saves each
 * load-profile reply as an XML file, with an optional CSV export of the shown tables. At
 * construction, the read items from MultiReadClass fill a checkable list. Each load-profile item
 * also gets its own group box and list view, kept in lstControl, and an entry in the INI section
 * ImportEispFtpDataType. The Read button starts a background thread that disables the controls,
 * reads the meter serial number into DeviceNo, and then runs MultiRead, which marshals onto the
 * form thread and walks the checked items by type. For each load profile read by time range,
 * ShowProfileList fills that item's list view and writes the raw block PDU to XML, while bStop,
 * set by the Stop button, cuts the sequence short between steps.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Struct_LoadProfile_Control = SmartSet.Forms.ClassTemplate.MultiReadForm.Struct_LoadProfile_Control;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiRead_ExportPDUForm : BasicForm
    {
        /// <summary>
        /// Source of the read items; null when the parameterless constructor is used, in which case
        /// MultiRead logs the initialization error instead of reading anything.
        /// </summary>
        private MultiReadClass multiReadClass;
        /// <summary>
        /// Connection passed to every DataItem, TimeClock and LoadProfileExtend read in this form;
        /// its ErrorMessage is logged when a block profile read fails.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Stop flag: set by btnStop_Click on the form thread, cleared at the start of each
        /// ThreadStart, and tested between read steps in MultiRead.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Worker thread of the current read; Read starts a new one only when this is null or the
        /// previous one is no longer alive.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// One group box and list view per load-profile item, in read-list order;
        /// GetLoadProfileControl matches entries back to items by iIndex, and InitBeforeRead and
        /// Export walk the whole list.
        /// </summary>
        List<Struct_LoadProfile_Control> lstControl = new List<Struct_LoadProfile_Control>();

        /// <summary>
        /// Meter serial number from the last ReadMeterNo; it prefixes the CSV and XML file names
        /// and is the first value written into each XML file.
        /// </summary>
        public string DeviceNo = "";


        /// <summary>
        /// Builds only the designer layout; the read list stays empty because no MultiReadClass is
        /// given.
        /// </summary>
        public MultiRead_ExportPDUForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The read list is built after InitializeComponent because InitShowReadItemList fills the
        /// designer's list views and tab pages.
        /// </summary>
        public MultiRead_ExportPDUForm(MultiReadClass _multiReadClass, DLMSOperator DlmsOper)
        {
            InitializeComponent();

            multiReadClass = _multiReadClass;

            dlmsOper = DlmsOper;

            InitShowReadItemList();
        }
        #region 方法

        /// <summary>
        /// 窗体显示过程描述信息，同时控制滚动条滚到最后
        /// </summary>
        /// <param name="msg">显示信息</param>
        /// <param name="status">信息状态</param>
        /// <param name="iType">显示格式（0-重要信息 1-次要信息2-普通信息）</param>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            // Also called from the worker thread; Invoke re-enters this method on the form thread
            // and blocks the caller until the line is written.
            if (this.InvokeRequired)//如果调用控件的线程和创建创建控件的线程不是同一个则为True 
            {
                this.Invoke((MethodInvoker)(() => showInformation(msg, status, iType)));
            }
            else
            {
                // Trim example: when txtMemo holds 10001 lines the check passes, the first 100 are
                // dropped and 9901 remain; only one block of 100 is removed per call.
                int iMax = 10000; //如果超过最大行数，清除最早的行数
                int iDel = 100; //当超过最大行数是，开始删除前面的行数

                if (this.txtMemo.Lines.Length > iMax)
                {
                    string[] arrtemp = this.txtMemo.Lines;
                    string[] arrNew = new string[arrtemp.Length - iDel];
                    Array.Copy(arrtemp, iDel, arrNew, 0, arrNew.Length);

                    this.txtMemo.Lines = arrNew;
                }

                // The colors are set before AppendText so that the appended text is drawn with
                // them: normal is green, warning dark orange, error dark red, any other state
                // black; iType 0 gets a light yellow background, 1 azure, and anything else light
                // gray.
                this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
                this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;

                // Each line starts with a timestamp in the format yyyy-MM-dd HH:mm:ss.fff followed
                // by two spaces, and ends with its own CRLF.
                this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                this.txtMemo.AppendText("\r\n");
                //文本框显示或追加信息，同时控制滚动条滚到最后
                this.txtMemo.ScrollToCaret();

                // The same message also goes to ShowStatusText with its state.
                ShowStatusText(msg, status);
            }
        }

        /// <summary>
        /// 显示读取结果信息
        /// </summary>
        /// <param name="rlt"></param>
        /// <param name="title"></param>
        /// <param name="detail"></param>
        private void ShowReadResultInfo(bool rlt, string title, string detail)
        {
            // Example: title "Profile A" and detail "ReadStatus" give Const.S_Read + "Profile
            // A:ReadStatus --- ", followed by Const.S_Succ or Const.S_Fail.
            string sRlt = Const.S_Read + title + ":{0} --- {1}";
            // Success logs as a normal line with iType 1; failure logs as a warning with iType 0,
            // so failures get the light yellow background.
            if (rlt)
            {
                showInformation(string.Format(sRlt, detail, Const.S_Succ), status: en_state.en_normal, iType: 1);
            }
            else
            {
                showInformation(string.Format(sRlt, detail, Const.S_Fail), status: en_state.en_warning, iType: 0);
            }
        }

        /// <summary>
        /// 初始化待读列表
        /// </summary>
        private void InitShowReadItemList()
        {
            // Removing tab_ByEntry leaves only the selector's other access tabs; MultiRead reads a
            // profile only when tab_ByTime is the selected tab.
            acsSelectorCtrl.tc_SelectAccess.TabPages.Remove(acsSelectorCtrl.tab_ByEntry);

            lvMultiInfo.Columns.Clear();
            // Four columns: check box, one-based number, item name, and a column for exception
            // text.
            lvMultiInfo.Columns.Add("  ", 35);
            lvMultiInfo.Columns.Add("No.", 35);
            lvMultiInfo.Columns.Add("ReadItem", 300);
            lvMultiInfo.Columns.Add("  ", 260);

            this.lvMultiInfo.Items.Clear();

            // Both lists are cleared so that a rebuild does not duplicate rows or group boxes.
            this.lstControl.Clear();

            // Every item gets a checked row, but only load-profile types get a group box and an
            // INI entry.
            if (multiReadClass != null &&
                multiReadClass.lstReadItem != null
                && multiReadClass.lstReadItem.Count > 0)
            {
                // Counts load-profile items only; it is pre-incremented, so the first such item is
                // written as Type_1.
                int itemIndex = 0;
                foreach (Struct_ReadItemInfo item in multiReadClass.lstReadItem)
                {
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Tag = item;
                    lvItem.Text = "";
                    // iIndex is zero-based, so the No. column shows iIndex + 1.
                    lvItem.SubItems.Add((item.iIndex + 1).ToString());
                    lvItem.SubItems.Add(item.sName);
                    // Rows without exception text carry one subitem fewer, which leaves the last
                    // column empty.
                    if (!string.IsNullOrEmpty(item.sException))
                    {
                        lvItem.SubItems.Add(item.sException);
                    }
                    lvItem.Checked = true;

                    lvMultiInfo.Items.Add(lvItem);

                    // Lower-casing makes the type match case-insensitive. Time clock and common
                    // list types need nothing here; their results are written into lvReadMeter
                    // during MultiRead.
                    switch (item.sType.ToLower())
                    {
                        case "timeclock":
                            {
                                break;
                            }
                        case "commonlist":
                        case "readcommonlistwithunit":
                            {
                                break;
                            }
                        case "loadprofileextend":
                        case "loadprofilewithdescription":
                        case "readloadprofilewithoutresetform":
                        case "readloadprofilewithdescription":
                        case "readloadprofile":
                        case "loadprofilewithdescriptionnoresetnocapture":
                        case "loadprofilewithdescriptionnoresetshowcapture":
                        case "loadprofilewithdescriptionshowresetnocapture":
                        case "loadprofilewithdescriptioncombox":
                        case "readloadprofilewithdescriptionnoresetnocapture":
                        case "readloadprofilewithdescriptionnoresetshowcapture":
                        case "readloadprofilewithdescriptionshowresetnocapture":
                        case "readloadprofilewithdescriptionwithoutreset":
                            {
                                this.AddLoadProfileControl(item);

                                // Example: with three load-profile items, keys Type_1 to Type_3
                                // are written, each holding the item's OBIS, two underscores and
                                // its name.
                                SaveImportFtpEispParameters(++itemIndex, item.sName, item.LoadProfileEx.oBis);
                                break;
                            }
                        default:
                            break;
                    }
                }

                // Written after the loop, so Type_Count equals the number of Type_n keys written
                // in this pass; it is zero when the list has no load-profile items.
                SaveImportFtpEispParameters_Count(itemIndex);

                // gbReadMeter is taken out and re-added last, and the group boxes are added in
                // reverse order. With Dock Top the control added last is docked first at the top,
                // so the page shows gbReadMeter first and then the load-profile boxes in read-list
                // order.
                this.pagData.Controls.Remove(this.gbReadMeter);
                for (int i = this.lstControl.Count - 1; i >= 0; i--)
                {
                    this.pagData.Controls.Add(this.lstControl[i].gbLoadProfile);
                }
                this.pagData.Controls.Add(this.gbReadMeter);
            }
            else
            {
                // Reached when there is no MultiReadClass, or when its item list is null or empty.
                showInformation(Const.S_InitializedErrorwithXMLFunctionLists, en_state.en_error);
            }
        }

        /// <summary>
        /// Writes one item under the ImportEispFtpDataType section of the config INI; the value is
        /// the OBIS and the name joined by "__".
        /// </summary>
        private void SaveImportFtpEispParameters(int iIndex, string sName, string obis)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteString("ImportEispFtpDataType", "Type_" + iIndex.ToString(), obis + "__" + sName);
            }
            finally
            {
                ini = null;
            }
        }
        /// <summary>
        /// Records how many Type_n entries the last list build wrote.
        /// </summary>
        private void SaveImportFtpEispParameters_Count(int iIndex)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteInteger("ImportEispFtpDataType", "Type_Count", iIndex);
            }
            finally
            {
                ini = null;
            }
        }




        #endregion

        #region 事件


        /// <summary>
        /// The confirmation guards the whole read-and-export run; answering No changes nothing.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to start read and export?", "Yes", "No"))
            {
                return;
            }

            //开始进度
            Global.Start((Button)sender, this);
            // Read returns as soon as the worker thread has started, so Global.End in finally runs
            // right away, not when reading finishes; the thread itself toggles the controls
            // through setComponentEnable.
            try
            {
                Read();
            }
            catch (Exception error)
            {
                // Read catches its own thread-start errors, so this handles anything else thrown
                // before the thread starts, such as while clearing the log or switching tabs.
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                //结束进度
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// 点击按钮启动线程读取
        /// </summary>
        private void Read()
        {
            // The log is cleared and the data tab is shown on the form thread before the worker
            // starts.
            this.txtMemo.Clear();
            string msg = string.Empty;
            this.tabpag1.SelectedTab = pagData;
            // A new thread starts only when none exists or the previous one has ended; while one
            // is alive, the click starts nothing.
            try
            {
                //建立单独一个线程读取
                if (this.thread == null || this.thread.ThreadState == ThreadState.Stopped || this.thread.ThreadState == ThreadState.Aborted || !this.thread.IsAlive)
                {
                    this.thread = new Thread(new ThreadStart(ThreadStart));
                    // As a background thread, it does not keep the process alive after the forms
                    // close.
                    this.thread.IsBackground = true;
                    this.thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Read Error:" + ex.Message.ToString(), status: en_state.en_error);
            }
        }

        /// <summary>
        /// 读取之前初始化
        /// </summary>
        private void InitBeforeRead()
        {
            // Runs on the form thread because it clears and resizes controls.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => InitBeforeRead()));
            }
            else
            {
                // Clears the last run's results: the read-meter rows, and each profile's columns
                // and rows. Each profile box shrinks to 50 pixels until FillListView sizes it
                // again.
                lvReadMeter.Items.Clear();
                foreach (Struct_LoadProfile_Control item in lstControl)
                {
                    item.lvLoadProfile.Columns.Clear();
                    item.lvLoadProfile.Items.Clear();
                    item.gbLoadProfile.Height = 50;
                }
            }

        }

        /// <summary>
        /// Runs before MultiRead so that DeviceNo is set before ShowProfileList uses it in XML file
        /// names. The result line is logged with rlt true and the decoded number in brackets.
        /// </summary>
        private void ReadMeterNo()
        {
            DataItem dataItem = new DataItem();
            dataItem.Name = "E-meter Serial Number";
            dataItem.OBIS = "0.0.96.1.0.255";
            dataItem.Attribute = 2;
            dataItem.ClassID = 1;
            dataItem.RegisterType = RegisterType.Undefined;
            dataItem.Read(dlmsOper, false);

            DeviceNo = Global.OctetStringToString(dataItem.Result);

            ShowReadResultInfo(true, "Read Meter NO", dataItem.Name + "(" + DeviceNo + ")");
        }

        /// <summary>
        /// 线程读取并导出
        /// </summary>
        private void ThreadStart()
        {
            // Order matters: controls are disabled and bStop cleared before any read, DeviceNo is
            // read before the profile reads that name the XML files, and export follows the reads
            // so the list views hold this run's data.
            try
            {
                setComponentEnable(false);

                bStop = false;

                InitBeforeRead(); // 读取之前初始化

                showInformation("Read start......", status: en_state.en_normal, iType: 2);

                ReadMeterNo();

                MultiRead();

                showInformation("Read Finished!", status: en_state.en_normal, iType: 2);

                AutoExport();

                // Shown even when Stop was pressed, because bStop only shortens MultiRead; an
                // exception skips it and is logged instead.
                MessageBox.Show("Read and Export finished.You should transfer to FTP Server manual before import to EISP!", "Export Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                // An exception from any step ends the run here, and the later steps such as
                // AutoExport are skipped.
                showInformation("Read Exception:" + ex.Message.ToString(), status: en_state.en_error);
            }
            finally
            {
                // Controls are re-enabled whether the run ended normally, by Stop, or by an
                // exception.
                ThreadExit();

                setComponentEnable(true);
            }
        }
        /// <summary>
        /// isEnable true enables the settings, Read and Exit and disables Stop; false is the
        /// reverse, so only Stop is usable during a read.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => setComponentEnable(isEnable)));
            }
            else
            {
                ckExport.Enabled = isEnable;
                acsSelectorCtrl.Enabled = isEnable;
                btn_read.Enabled = isEnable;
                btn_exit.Enabled = isEnable;
                btnStop.Enabled = !isEnable;
            }

        }

        /// <summary>
        /// Marshals setComponentEnable(false) onto the form thread.
        /// </summary>
        private void ThreadBeginButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => ThreadBeginButton()));
            }
            else
            {
                this.setComponentEnable(false);
            }
        }
        /// <summary>
        /// 线程结束
        /// </summary>
        private void ThreadExit()
        {
            // Restores the controls from the worker thread by re-entering on the form thread.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => ThreadExit()));
            }
            else
            {
                this.setComponentEnable(true);
            }
        }

        /// <summary>
        /// 停止读取
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            // Controls are re-enabled at once, before the read loop sees bStop; the read then
            // winds down at its next bStop check.
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to Stop read?", "Yes", "No"))
            {
                return;
            }

            //恢复界面
            this.setComponentEnable(true);

            bStop = true;
            return;
        }

        /// <summary>
        /// 增加一条标题检测项目信息
        /// </summary>
        private static void ListViewAddTitle(string ReadItem, ListView lst)
        {
            // Title rows show ">>" in the first column and the item name in the second, bold on
            // light gray, to separate the detail rows of each read item.
            ListViewItem lstviewitem = new ListViewItem();
            lstviewitem.SubItems.Clear();
            lstviewitem.Text = ">>";
            lstviewitem.SubItems.Add(ReadItem);
            lstviewitem.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lstviewitem.BackColor = Color.LightGray;
            lst.Items.Add(lstviewitem);
        }

        /// <summary>
        /// 增加一行检测项目详细结果信息
        /// </summary>
        private static void ListViewAddDetail(string DetailTitle, string Detail, ListView lst)
        {
            // Detail rows leave the first column blank and put the label and value in the second
            // and third columns, matching the three columns of lvReadMeter.
            ListViewItem lstviewitem = new ListViewItem();
            lstviewitem.SubItems.Clear();
            lstviewitem.Text = "  ";
            lstviewitem.SubItems.Add(DetailTitle);
            lstviewitem.SubItems.Add(Detail);
            lst.Items.Add(lstviewitem);
        }


        /// <summary>
        /// Invoke keeps the new controls on the form thread. They are not placed on a page here;
        /// InitShowReadItemList adds them to pagData.
        /// </summary>
        private void AddLoadProfileControl(Struct_ReadItemInfo info)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => AddLoadProfileControl(info)));
            }
            else
            {
                Struct_LoadProfile_Control control = new Struct_LoadProfile_Control();

                control.gbLoadProfile = new System.Windows.Forms.GroupBox();
                control.lvLoadProfile = new System.Windows.Forms.ListView();
                control.info = info;
                // The group box and list view are assigned before the add, so the settings below
                // reach the same objects that lstControl holds.
                lstControl.Add(control);

                control.gbLoadProfile.Controls.Add(control.lvLoadProfile);
                control.gbLoadProfile.Dock = System.Windows.Forms.DockStyle.Top;
                // Name and TabIndex are derived from iIndex; for iIndex 2 the box is named
                // gbLoadProfile2 and has TabIndex 102.
                control.gbLoadProfile.Name = "gbLoadProfile" + info.iIndex.ToString();
                // Starts 80 pixels high; InitBeforeRead and FillListView change the height later.
                control.gbLoadProfile.Size = new System.Drawing.Size(628, 80);
                control.gbLoadProfile.TabIndex = 100 + info.iIndex;
                control.gbLoadProfile.Text = info.sName;

                control.lvLoadProfile.Dock = System.Windows.Forms.DockStyle.Fill;
                control.lvLoadProfile.FullRowSelect = true;
                control.lvLoadProfile.GridLines = true;
                control.lvLoadProfile.HideSelection = false;
                control.lvLoadProfile.Name = "lvReadMeter";
                control.lvLoadProfile.TabIndex = 141;
                control.lvLoadProfile.UseCompatibleStateImageBehavior = false;
                control.lvLoadProfile.View = System.Windows.Forms.View.Details;
            }
        }

        /// <summary>
        /// 多类实时读取
        /// </summary>
        private void MultiRead()
        {
            // Invoked from the worker thread, so the whole method runs on the form thread and
            // touches controls directly.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => MultiRead()));
            }
            else
            {
                if (this.multiReadClass != null &&
                    this.multiReadClass.lstReadItem != null
                    && this.multiReadClass.lstReadItem.Count > 0)
                {
                    bool rlt = true;

                    // The body runs on the form's own thread through Invoke, so the worker thread
                    // waits here until every item is read, and the bStop checks only take effect
                    // between steps. Each item first lets the form handle its waiting messages, so
                    // a Stop pressed during the read sets bStop.
                    foreach (Struct_ReadItemInfo info in this.multiReadClass.lstReadItem)
                    {
                        // Resets each group box title, clearing suffixes such as the count or
                        // "(Not Checked)" left by the previous run. Items without a group box get
                        // an empty control, which the null check skips.
                        Struct_LoadProfile_Control control = GetLoadProfileControl(info);
                        if (control.gbLoadProfile != null)
                            control.gbLoadProfile.Text = info.sName;
                    }

                    foreach (ListViewItem lvitem in this.lvMultiInfo.Items)
                    {
                        Application.DoEvents();
                        Struct_ReadItemInfo info =
                        new Struct_ReadItemInfo();
                        // Rows without a Tag fall back to a new Struct_ReadItemInfo.
                        if (lvitem.Tag != null)
                        {
                            info = (Struct_ReadItemInfo)lvitem.Tag;
                        }

                        // Only checked rows are read; unchecked rows only mark their profile box
                        // as not checked.
                        if (lvitem.Checked)
                        {
                            LoadProfileExtend loadprofileex = null;

                            // A break on bStop leaves the switch, not the loop, so the remaining
                            // items are still visited: each case breaks again at once, and
                            // unchecked items still get their "(Not Checked)" title.
                            switch (info.sType.ToLower())
                            {
                                // Both clock type names are read the same way; neither gets a
                                // group box.
                                case "clock":
                                case "timeclock":
                                    {
                                        if (bStop) break;

                                        ListViewAddTitle(info.sName, lvReadMeter);

                                        // The four reads run in order, each logged with its own
                                        // result. A bStop between them leaves the switch and also
                                        // skips the column resize at the end of this case.
                                        TimeClock timeclock = info.timeClock;
                                        if (timeclock != null)
                                        {
                                            if (bStop) break;
                                            rlt = timeclock.ReadDayLightSaving(dlmsOper);
                                            ShowReadResultInfo(rlt, info.sName, "ReadDayLightSaving");
                                            if (bStop) break;
                                            rlt = timeclock.ReadStatus(dlmsOper);
                                            ShowReadResultInfo(rlt, info.sName, "ReadStatus");
                                            if (bStop) break;
                                            rlt = timeclock.ReadTimeClock(dlmsOper);
                                            ShowReadResultInfo(rlt, info.sName, "ReadTimeClock");
                                            if (bStop) break;

                                            rlt = timeclock.FillTimeZone(dlmsOper);
                                            ShowReadResultInfo(rlt, info.sName, "FillTimeZone");

                                            // The detail rows are filled from the timeclock fields
                                            // once the reads have run, whatever their rlt values
                                            // were.
                                            ListViewAddDetail("Date Time", Global.CustomDateTimeToDateTimeFormatString(timeclock.meterdatetime), lvReadMeter);
                                            ListViewAddDetail("Week", timeclock.meterdatetime.Dayofweek, lvReadMeter);
                                            ListViewAddDetail("Time Zone", timeclock.timezone.ToString(), lvReadMeter);

                                            // ClockStatus_Or is a hex string. For example, "81"
                                            // parses to 0x81, which sets both the invalid-value
                                            // and daylight-saving bits and gives both texts, while
                                            // "00" gives Normal.
                                            string bits = timeclock.meterdatetime.ClockStatus_Or;
                                            string status = string.Empty;
                                            if (bits != null)
                                            {
                                                try
                                                {
                                                    // A non-hex string, or a value above FF, throws
                                                    // here; the catch then logs a parse error and no
                                                    // Status rows are added.
                                                    byte bit = Convert.ToByte(bits, 16);
                                                    if ((bit & 0x01) == 0x01) //Invalid value 
                                                    {
                                                        status += Const.S_InvalidValue + "  ";
                                                    }
                                                    if ((bit & 0x02) == 0x02) //doubtful value
                                                    {
                                                        status += Const.S_DoubtValue + "  ";
                                                    }
                                                    if ((bit & 0x20) == 0x20) // hard rtc invalid 
                                                    {
                                                        status += Const.S_HardRTCInvalid + "  ";
                                                    }
                                                    bool IsDayLightActive = (bit & 0x80) == 0x80; // daylight  saving active
                                                    if (IsDayLightActive)
                                                    {
                                                        status += Const.S_Daylightactiv + "  ";
                                                    }
                                                    if (string.IsNullOrEmpty(status))
                                                    {
                                                        status = "Normal";
                                                    }

                                                    ListViewAddDetail("Status", status, lvReadMeter);
                                                    ListViewAddDetail("Is Day Light Active", IsDayLightActive ? "True" : "False", lvReadMeter);
                                                }
                                                catch (Exception error)
                                                {
                                                    showInformation("Parse Error.(Read Item:" + info.sName + "):" + error.Message, status: en_state.en_error);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            showInformation("Initialized Error.(Read Item Name:" + info.sName + ",Type:" + info.sType + ")", status: en_state.en_error);
                                        }
                                        // Resized to content after each item so that the title and
                                        // detail rows fit.
                                        lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                                        break;
                                    }
                                case "commonlist":
                                    {
                                        if (bStop) break;
                                        ListViewAddTitle(info.sName, lvReadMeter);

                                        CommonListClass commonlistClass = info.commonListClass;
                                        if (commonlistClass != null)
                                        {
                                            // Each data item is read without its unit and logged
                                            // as a success. A bStop leaves only this inner loop,
                                            // after which the columns are still resized.
                                            foreach (DataItem item in commonlistClass.dataItemList)
                                            {
                                                if (bStop) break;

                                                item.Read(dlmsOper, false);
                                                ShowReadResultInfo(true, info.sName, item.Name + "(" + item.OBIS + ")");

                                                // The unit-less result is shown as is, except for
                                                // four OBIS codes whose raw results go through
                                                // Global layout helpers. If a helper throws a
                                                // SystemException, its message is shown in place of
                                                // the value.
                                                string para_Value = item.ResultNoUnit;
                                                if (item.OBIS == "0.0.97.98.10.255" ||
                                                    item.OBIS == "0.0.97.98.0.255" ||
                                                    item.OBIS == "0.0.97.97.0.255")
                                                {
                                                    try
                                                    {
                                                        para_Value = Global.LayOutParseError(item.ResultNoUnit);
                                                    }
                                                    catch (SystemException e)
                                                    {
                                                        para_Value = e.Message;
                                                    }
                                                }
                                                else if (item.OBIS == "0.0.97.97.1.255")
                                                {
                                                    try
                                                    {
                                                        para_Value = Global.LayoutParasRunning(item.ResultNoUnit);
                                                    }
                                                    catch (SystemException e)
                                                    {
                                                        para_Value = e.Message;
                                                    }
                                                }

                                                ListViewAddDetail(item.Name + "(" + item.OBIS + ")", para_Value, lvReadMeter);
                                            }
                                        }
                                        else
                                        {
                                            showInformation("Initialized Error.(Read Item Name:" + info.sName + ",Type:" + info.sType + ")", status: en_state.en_error);
                                        }
                                        lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                                        break;
                                    }

                                // Works like commonlist, but reads with the unit flag set and
                                // shows item.Result without any layout helper.
                                case "readcommonlistwithunit":
                                    {
                                        if (bStop) break;
                                        ListViewAddTitle(info.sName, lvReadMeter);

                                        CommonListClass commonlistClass = info.commonListClass;
                                        if (commonlistClass != null)
                                        {
                                            foreach (DataItem item in commonlistClass.dataItemList)
                                            {
                                                if (bStop) break;

                                                item.Read(dlmsOper, true);
                                                ShowReadResultInfo(true, info.sName, item.Name + "(" + item.OBIS + ")");

                                                ListViewAddDetail(item.Name + "(" + item.OBIS + ")", item.Result, lvReadMeter);
                                            }
                                        }
                                        else
                                        {
                                            showInformation("Initialized Error.(Read Item Name:" + info.sName + ",Type:" + info.sType + ")", status: en_state.en_error);
                                        }
                                        lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                                        break;
                                    }
                                // These type names are the ones that got a group box in
                                // InitShowReadItemList, so GetLoadProfileControl finds a control
                                // for each of them.
                                case "loadprofileextend":
                                case "loadprofilewithdescription":
                                case "readloadprofilewithoutresetform":
                                case "readloadprofilewithdescription":
                                case "readloadprofile":
                                case "loadprofilewithdescriptionnoresetnocapture":
                                case "loadprofilewithdescriptionnoresetshowcapture":
                                case "loadprofilewithdescriptionshowresetnocapture":
                                case "loadprofilewithdescriptioncombox":
                                case "readloadprofilewithdescriptionnoresetnocapture":
                                case "readloadprofilewithdescriptionnoresetshowcapture":
                                case "readloadprofilewithdescriptionshowresetnocapture":
                                case "readloadprofilewithdescriptionwithoutreset":
                                    {
                                        if (bStop) break;

                                        loadprofileex = info.LoadProfileEx;
                                        if (loadprofileex != null)
                                        {
                                            // Capture objects are filled before the entry count
                                            // and the profile read, since ShowProfileList builds
                                            // its columns from DefCaptureObjects.
                                            if (bStop) break;
                                            rlt = loadprofileex.FillCaptureObject(dlmsOper, false);
                                            ShowReadResultInfo(rlt, info.sName, "ReadCaptureObj");
                                            if (bStop) break;
                                            // In the code here, TotalEntry appears only in the log
                                            // text.
                                            rlt = Global.ReadTotalEntry(loadprofileex.LoadProfile, dlmsOper);
                                            ShowReadResultInfo(rlt, info.sName, "ReadTotalEntry(Count:" + loadprofileex.TotalEntry + ")");

                                            if (bStop) break;
                                            // rltProfile stays false unless GetProfileList runs
                                            // and succeeds, so any access tab other than
                                            // tab_ByTime logs a failed block read with dlmsOper's
                                            // error message.
                                            bool rltProfile = false;
                                            showInformation("Read " + info.sName + "......");

                                            try
                                            {
                                                // Global.IsReadProfile is true only for the duration
                                                // of the profile read; the finally clears it and
                                                // resets progress, even after an exception or the
                                                // continue below.
                                                Global.IsReadProfile = true;
                                                if (acsSelectorCtrl.tc_SelectAccess.SelectedTab == acsSelectorCtrl.tab_ByTime)
                                                {
                                                    // An invalid range skips to the next list item
                                                    // through continue, with no result line for this
                                                    // item; the dialog from CheckTimeValid appears once
                                                    // for each load-profile item.
                                                    if (CheckTimeValid())
                                                    {
                                                        // These values are used unchanged when rb_total is
                                                        // checked; otherwise the date and time parts come
                                                        // from the selector controls.
                                                        string fromyear = "FFFF";
                                                        string frommonth = "FF";
                                                        string fromdayofmonth = "FF";
                                                        string toyear = "FFFF";
                                                        string tomonth = "FF";
                                                        string todayofmonth = "FF";
                                                        string fromhour = "0";
                                                        string fromminute = "0";
                                                        string fromsecond = "0";
                                                        string tohour = "23";
                                                        string tominute = "59";
                                                        string tosecond = "59";
                                                        if (!acsSelectorCtrl.rb_total.Checked)
                                                        {
                                                            // A calendar value of 1 converts the picked dates to
                                                            // Persian dates, whose year, month and day replace
                                                            // the Gregorian parts; the time of day comes from
                                                            // the time pickers either way.
                                                            if (loadprofileex.calendar == 1)
                                                            {
                                                                FarsiLibrary.Utils.PersianDate date = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(acsSelectorCtrl.fdp_from.SelectedDateTime);
                                                                fromyear = date.Year.ToString();
                                                                frommonth = date.Month.ToString();
                                                                fromdayofmonth = date.Day.ToString();

                                                                date = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(acsSelectorCtrl.fdp_to.SelectedDateTime);
                                                                toyear = date.Year.ToString();
                                                                tomonth = date.Month.ToString();
                                                                todayofmonth = date.Day.ToString();
                                                            }
                                                            else
                                                            {
                                                                fromyear = acsSelectorCtrl.fdp_from.SelectedDateTime.Year.ToString();
                                                                frommonth = acsSelectorCtrl.fdp_from.SelectedDateTime.Month.ToString();
                                                                fromdayofmonth = acsSelectorCtrl.fdp_from.SelectedDateTime.Day.ToString();

                                                                toyear = acsSelectorCtrl.fdp_to.SelectedDateTime.Year.ToString();
                                                                tomonth = acsSelectorCtrl.fdp_to.SelectedDateTime.Month.ToString();
                                                                todayofmonth = acsSelectorCtrl.fdp_to.SelectedDateTime.Day.ToString();
                                                            }
                                                            fromhour = acsSelectorCtrl.dtp_TimeFrom.Value.Hour.ToString();
                                                            fromminute = acsSelectorCtrl.dtp_TimeFrom.Value.Minute.ToString();
                                                            fromsecond = acsSelectorCtrl.dtp_TimeFrom.Value.Second.ToString();

                                                            tohour = acsSelectorCtrl.dtp_TimeTo.Value.Hour.ToString();
                                                            tominute = acsSelectorCtrl.dtp_TimeTo.Value.Minute.ToString();
                                                            tosecond = acsSelectorCtrl.dtp_TimeTo.Value.Second.ToString();

                                                        }
                                                        // Day of week is passed as "FF" for both ends of the
                                                        // range.
                                                        CustomDateTime start = new CustomDateTime(
                                                        fromyear, frommonth, fromdayofmonth, //年月日
                                                        "FF",   //星期
                                                        fromhour, fromminute, fromsecond //时分秒
                                                        );
                                                        CustomDateTime end = new CustomDateTime(
                                                        toyear, tomonth, todayofmonth, //年月日
                                                        "FF",   //星期
                                                        tohour, tominute, tosecond //时分秒
                                                        );
                                                        // Only when the check box is both visible and
                                                        // checked are both clock statuses passed through
                                                        // Global.GetClockStatus with bit index 7 set.
                                                        if (acsSelectorCtrl.ck_daylightactive.Visible)
                                                        {
                                                            if (acsSelectorCtrl.ck_daylightactive.Checked)
                                                            {
                                                                start.ClockStatus = Global.GetClockStatus(start.ClockStatus, 7, true);
                                                                end.ClockStatus = Global.GetClockStatus(end.ClockStatus, 7, true);
                                                            }
                                                        }

                                                        // On success, loadprofileex.profilelists holds the
                                                        // rows that are used below.
                                                        rltProfile = loadprofileex.GetProfileList(dlmsOper, start, end, null, (byte)2);
                                                    }
                                                    else
                                                        continue;
                                                }

                                            }
                                            catch (Exception ex)
                                            {
                                                // A read that throws shows up in the status text
                                                // only; rltProfile is then still false, and the
                                                // failure line below is logged.
                                                ShowStatusText(ex.Message, en_state.en_error);
                                            }
                                            finally
                                            {
                                                Global.IsReadProfile = false;
                                                //进度结束
                                                UpdateProgress(0);
                                            }

                                            // On success, a non-empty list is shown and saved, an
                                            // empty one logs Count:0, and a null list logs
                                            // nothing.
                                            if (rltProfile)
                                            {
                                                if (loadprofileex.profilelists != null)
                                                {
                                                    if (loadprofileex.profilelists.Count > 0)
                                                    {
                                                        ShowProfileList(loadprofileex.profilelists, loadprofileex.DefCaptureObjects, info, loadprofileex);
                                                    }
                                                    else
                                                    {
                                                        ShowReadResultInfo(rltProfile, info.sName, " Count:0");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                ShowReadResultInfo(rltProfile, info.sName, Const.S_ReadBlockProfileFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
                                            }
                                        }
                                        else
                                        {
                                            showInformation("Initialized Error.(Read Item Name:" + info.sName + ",Type:" + info.sType + ")", status: en_state.en_error);
                                        }
                                        break;
                                    }
                                default:
                                    break;
                            }


                        }
                        else
                        {
                            Struct_LoadProfile_Control control = GetLoadProfileControl(info);
                            if (control.gbLoadProfile != null)
                                control.gbLoadProfile.Text = info.sName + " (Not Checked)";
                        }
                    }
                }
                else
                {
                    // The same error as in InitShowReadItemList, logged when there is nothing to
                    // read.
                    showInformation(Const.S_InitializedErrorwithXMLFunctionLists, status: en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Titles the item's group box and a log line with list[0].Count as the row count, then
        /// builds the columns, fills the rows, and saves the raw block PDU as XML.
        /// </summary>
        private void ShowProfileList(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, Struct_ReadItemInfo info, LoadProfileExtend loadprofile)
        {
            if (list != null && defcapobj != null && list.Count > 0)
            {
                // Relies on the item having a group box, which InitShowReadItemList creates for
                // every load-profile type that reaches this method.
                Struct_LoadProfile_Control control = GetLoadProfileControl(info);
                control.gbLoadProfile.Text = info.sName + " (Count:" + list[0].Count.ToString() + ")";

                ShowReadResultInfo(true, info.sName, "(Count:" + list[0].Count.ToString() + ")");

                InitColumns(control.lvLoadProfile, loadprofile);

                FillListView(list, defcapobj, control.lvLoadProfile, loadprofile);

                if (loadprofile != null)
                {
                    // The XML is built from the LoadProfile's PduData_GetBlockData, not from the
                    // list view, and DeviceNo names the file.
                    SaveXmlData_ByMeterOBIS(DeviceNo, loadprofile.oBis, loadprofile.LoadProfile.PduData_GetBlockData, info);
                }

            }
        }

        /// <summary>
        /// 填充列表
        /// </summary>
        /// <param name="list"></param>
        /// <param name="defcapobj"></param>
        protected void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, System.Windows.Forms.ListView lv_loadprofile, LoadProfileExtend loadprofile)
        {
            // list is indexed by capture object first and row second: list[j][i] is object j in
            // row i, so list[0].Count gives the row count and list.Count the object count.
            if (list != null && defcapobj != null)
            {
                lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem lvitem = new ListViewItem();
                    // The first column holds the one-based row number.
                    lvitem.Text = (i + 1).ToString();

                    for (int j = 0; j < list.Count; j++)
                    {
                        string value = (list[j][i]).Value;

                        // Values beyond the defined capture objects are not shown.
                        if (defcapobj.Count > j)
                        {
                            // A capture detail with a format other than sf_None rewrites the raw
                            // value through its parse class's Encode before the general parse; a
                            // null result keeps the raw value.
                            CaptureObjDetail capObjDetail = GetCaptureObjDetail(defcapobj[j].OBISCode, defcapobj[j].ClassID, defcapobj[j].AttributeID, loadprofile);
                            if (capObjDetail != null && capObjDetail.strFormat != StrFormat.sf_None)
                            {
                                IParse iparse = Global.GetParseClass(capObjDetail.strFormat);
                                if (iparse != null)
                                {
                                    object o = iparse.Encode(value);
                                    if (o != null)
                                    {
                                        value = o.ToString();
                                    }
                                }
                            }

                            // Global.LoadProfile_ParseValue turns the value into the cell text,
                            // using the object's OBIS, class and attribute.
                            lvitem.SubItems.Add(
                                Global.LoadProfile_ParseValue(
                                defcapobj[j].OBISCode,
                                defcapobj[j].ClassID,
                                defcapobj[j].AttributeID,
                                value,
                                ""));

                            // When the detail has value descriptions, an extra cell holds the
                            // description, matching the extra Description column that InitColumns
                            // adds.
                            if (capObjDetail != null && capObjDetail.ValueDescriptions != null
                                && capObjDetail.ValueDescriptions.Count > 0)
                            {
                                lvitem.SubItems.Add(capObjDetail.GetValueDescription(value));
                            }
                        }
                    }

                    lv_loadprofile.Items.Add(lvitem);
                }
            }
            // Example: 10 rows make the box 60 + 10 * 20 = 260 pixels high; 27 rows give 600, and
            // from 28 rows on it is held at 600.
            lv_loadprofile.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
            if (lv_loadprofile.Items.Count < 28)
            {
                lv_loadprofile.Parent.Height = 60 + lv_loadprofile.Items.Count * 20;
            }
            else
            {
                lv_loadprofile.Parent.Height = 600;
            }

        }

        /// <summary>
        /// 初始化列表
        /// </summary>
        protected void InitColumns(System.Windows.Forms.ListView lv_loadprofile, LoadProfileExtend loadprofile)
        {
            // Columns mirror the cells FillListView writes: NO., then one header per capture
            // object from Global.CapObjIndex on, plus a Description column when that object has
            // value descriptions.
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            if (loadprofile != null
                && loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject capobj = loadprofile.DefCaptureObjects[i];

                    string strText = "";
                    CaptureObjDetail capObjDetail = GetCaptureObjDetail(capobj.OBISCode, capobj.ClassID, capobj.AttributeID, loadprofile);
                    if (capObjDetail != null)
                    {
                        strText = capObjDetail.Description;
                    }
                    // The capture detail's description takes priority; an empty one falls back to
                    // GetOBISDescription.
                    if (strText == "")
                    {
                        strText = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));
                    }
                    // Header layout: the OBIS hex converted by Hex2OBISCode in brackets, then the
                    // description, then the bracketed unit when DbAcsClass returns one for the
                    // UnitID.
                    strText = "(" + Common.Common.Hex2OBISCode(capobj.OBISCode) + ")" + strText;
                    string unit = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (unit.CompareTo("") != 0)
                    {
                        unit = Global.Bracketed(unit);
                    }
                    lv_loadprofile.Columns.Add(strText + unit, 100);
                    if (capObjDetail != null && capObjDetail.ValueDescriptions != null
                        && capObjDetail.ValueDescriptions.Count > 0)
                    {
                        lv_loadprofile.Columns.Add("Description");
                    }
                }
            }
        }

        /// <summary>
        /// Virtual so that a subclass can change where header text comes from; class 115 is looked
        /// up with the attribute index, and any other class through dlmsOper.
        /// </summary>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            if (classId == 115)
            {
                return Global.GetDescriptionByIdAndAttr(obis, classId, attrIndex);
            }
            else
                return Global.GetDescription(dlmsOper, obis, classId);
        }

        /// <summary>
        /// Linear search for the first detail whose class, OBIS and attribute strings all compare
        /// equal; returns null when there is no match or no details.
        /// </summary>
        private CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId, LoadProfileExtend loadprofile)
        {
            if (loadprofile != null)
            {
                if (loadprofile.CaptureObjDetails != null)
                {
                    foreach (CaptureObjDetail detail in loadprofile.CaptureObjDetails)
                    {
                        if (detail.ClassId.CompareTo(classId) == 0 &&
                            detail.Obis.CompareTo(obis) == 0 && detail.AttributeId.CompareTo(attrId) == 0)
                            return detail;
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// 根据批量读取信息获取对应的GroupBox存储控件
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        private Struct_LoadProfile_Control GetLoadProfileControl(Struct_ReadItemInfo info)
        {
            // Matches by iIndex only; with no match it returns a new control whose group box and
            // list view are null, which callers test before use.
            if (lstControl != null && lstControl.Count != 0)
            {
                foreach (Struct_LoadProfile_Control item in lstControl)
                {
                    if (((Struct_LoadProfile_Control)item).info.iIndex == info.iIndex)
                    {
                        return item;
                    }
                }
            }
            return new Struct_LoadProfile_Control();
        }



        /// <summary>
        /// Joins each picked date with its picked time and rejects a start later than the end;
        /// equal times pass. For example, a start of 10:00:00 and an end of 09:00:00 on the same
        /// day shows the message and returns false.
        /// </summary>
        private bool CheckTimeValid()
        {
            if (acsSelectorCtrl != null)
            {
                DateTime d1 = acsSelectorCtrl.fdp_from.SelectedDateTime;
                DateTime d2 = acsSelectorCtrl.fdp_to.SelectedDateTime;
                DateTime t1 = acsSelectorCtrl.dtp_TimeFrom.Value;
                DateTime t2 = acsSelectorCtrl.dtp_TimeTo.Value;

                DateTime DateTime1 = new DateTime(d1.Year, d1.Month, d1.Day, t1.Hour, t1.Minute, t1.Second);
                DateTime DateTime2 = new DateTime(d2.Year, d2.Month, d2.Day, t2.Hour, t2.Minute, t2.Second);

                if (DateTime1.CompareTo(DateTime2) > 0)
                {
                    DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                    return false;
                }
            }
            // With no selector control, the check passes.
            return true;
        }

        /// <summary>
        /// Runs only when ckExport is checked; Export needs the form thread because it reads the
        /// list views.
        /// </summary>
        private void AutoExport()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => AutoExport()));
            }
            else
            {
                if (ckExport.Checked)
                {
                    Export();
                }
            }
        }

        private void Export()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => Export()));
            }
            else
            {
                showInformation("Start Export......", status: en_state.en_normal, iType: 2);

                // Files go to a ReadData folder under the start-up path, which is created on first
                // use.
                string basePath = Application.StartupPath + "\\ReadData";
                // The timestamp is taken once per export, so all files of one export share it; for
                // DeviceNo D and item P, the name is D-P(timestamp).csv.
                string fileName = "{0}-{1}(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").csv";
                string filePath = string.Empty;
                if (!Directory.Exists(basePath))
                    Directory.CreateDirectory(basePath);
                fileName = basePath + "\\" + fileName;

                // The progress of each export is reported through onDelegateProgress.
                ExportExcelClass expotexcel = new ExportExcelClass(onDelegateProgress);

                // An empty list view is logged as a failed export, and no file is written for it.
                if (lvReadMeter.Items.Count > 0)
                {
                    filePath = string.Format(fileName, DeviceNo, "ReadMeter");
                    if (expotexcel.ExportListViewToCSVorTXT(lvReadMeter, filePath))
                    {
                        showInformation("Export ReadMeter success.Path:" + filePath, status: en_state.en_normal, iType: 1);
                    }
                    else
                    {
                        showInformation("Export ReadMeter failed.", status: en_state.en_error, iType: 0);
                    }
                }
                else
                {
                    showInformation("Export ReadMeter failed.(ReadMeter data is null)", status: en_state.en_error, iType: 0);
                }



                // One CSV per load-profile control, named after its item.
                foreach (Struct_LoadProfile_Control item in lstControl)
                {
                    if (item.lvLoadProfile.Items.Count > 0)
                    {
                        filePath = string.Format(fileName, DeviceNo, item.info.sName);
                        if (expotexcel.ExportListViewToCSVorTXT(item.lvLoadProfile, filePath))
                        {
                            showInformation("Export " + item.info.sName + " success.Path:" + filePath, status: en_state.en_normal, iType: 1);
                        }
                        else
                        {
                            showInformation("Export " + item.info.sName + " failed", status: en_state.en_error, iType: 0);
                        }
                    }
                    else
                    {
                        showInformation("Export " + item.info.sName + " failed.(" + item.info.sName + " data is null)", status: en_state.en_error, iType: 0);
                    }
                }

                showInformation("Export Finished!", status: en_state.en_normal, iType: 2);
            }
        }

        #endregion

        #region 操作
        private void btnExport_Click(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// Closing is left to whoever set onDelagateClose; with none set, the button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose.Invoke();
            }
        }

        private void MultiReadForm_Load(object sender, EventArgs e)
        {
            // The default range runs from seven days ago up to now.
            Global.SetCalendarTime(acsSelectorCtrl.fdp_to, DateTime.Now);
            Global.SetCalendarTime(acsSelectorCtrl.fdp_from, DateTime.Now.AddDays(-7));
        }

        /// <summary>
        /// Writes one XML file per successful profile read; a null PDU writes nothing.
        /// </summary>
        private void SaveXmlData_ByMeterOBIS(string DeviceNo, string OBIS, byte[] PduData, Struct_ReadItemInfo info)
        {
            if (PduData == null)
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            //创建一个根节点
            XmlElement Structure = doc.CreateElement("Structure");
            // Qty 0003 matches the three OctetString children added below: device number, current
            // time, and PDU hex.
            Structure.SetAttribute("Qty", "0003");

            XmlElement OctetString1 = doc.CreateElement("OctetString");
            OctetString1.SetAttribute("Value", Global.StringToOctetString(DeviceNo));
            Structure.AppendChild(OctetString1);

            XmlElement OctetString2 = doc.CreateElement("OctetString");
            OctetString2.SetAttribute("Value", Global.CustomDateTimeToXmlString(Global.GetCustomDateTime_ByNow()));
            Structure.AppendChild(OctetString2);

            XmlElement OctetString3 = doc.CreateElement("OctetString");
            // GetPduDataString gives hex with spaces, which are removed here so the value is one
            // continuous string.
            OctetString3.SetAttribute("Value", Global.GetPduDataString(PduData).Replace(" ", ""));
            Structure.AppendChild(OctetString3);

            //加入到文档中
            doc.AppendChild(Structure);

            // Files go under SmartsetExportToEISP, in one folder per OBIS, named
            // DeviceNo_timestamp_OBIS.xml with the timestamp to the second.
            string basePath = Application.StartupPath + "\\SmartsetExportToEISP\\XML_" + OBIS;
            string fileName = "{0}_{1}_{2}.xml";
            string filePath = string.Empty;
            if (!Directory.Exists(basePath))
                Directory.CreateDirectory(basePath);
            fileName = basePath + "\\" + fileName;

            filePath = string.Format(fileName, DeviceNo, DateTime.Now.ToString("yyyyMMddHHmmss"), OBIS);



            //保存
            XmlTextWriter xtw = new XmlTextWriter(filePath, System.Text.Encoding.UTF8);
            // The writer is closed in finally even if Save throws; the success line is logged only
            // after Save returns.
            try
            {
                xtw.Formatting = Formatting.Indented;
                doc.Save(xtw);
                showInformation("Export " + info.sName + " success.Path:" + filePath, status: en_state.en_normal, iType: 1);
            }
            finally
            {
                xtw.Close();
            }
        }

        #endregion

        #region ReadProfile

        #endregion
    }
}
