/*
 * Reads a DLMS load profile from a meter and shows it as a paged table. The user first fetches the
 * profile's capture objects into the channel list, then picks channels and an access mode (by
 * time, by entry or by range). The read fills loadprofile.profilelists, which is parsed into
 * string rows in ProfileDataList with matching headers in ProfileDataTitleList and then written
 * into lv_loadprofile page by page. The meter read runs in the click handler, and parsing runs on
 * a background thread that reaches controls through Invoke. Selection state in selectobjs,
 * From_select_value/To_select_value and isFilterDeal must be set by FillSelectObjs or
 * SelectCaptureObjects before a read, and is consulted again while parsing. In multi-batch mode
 * ReciveMessage drives the same steps from ini settings, and the parsed lists can be exported to
 * CSV/Excel/TXT, XML or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using System.Threading;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Read
{
    public class ReadLoadProfileExForm : BasicForm
    {
        /// <summary>
        /// Meter connection used for every read; its GetClassDLMS.ErrorMessage supplies the text of
        /// the failure messages shown in the status bar.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;//dlms操作类

        /// <summary>
        /// Profile being read. It carries CaptureObjects, DefCaptureObjects and TotalEntry, and
        /// after a successful read profilelists, which holds one list of points per capture column.
        /// </summary>
        protected LoadProfileExtend loadprofile; //选择的profile类

        /// <summary>
        /// Last value produced while expanding a nested capture object; only the
        /// FillListViewOfCaptureObjDetail overloads write it, and each inner object overwrites the
        /// one before.
        /// </summary>
        protected string CaptureValue = "";

        /// <summary>
        /// Channel summaries rebuilt by FillCaptureInfs from the rows of the channel list.
        /// </summary>
        protected List<CaptureInf> capinfs;

        /// <summary>
        /// Holds the leading Global.CapObjIndex objects plus each checked channel, in list order.
        /// Read methods may send it to the meter, and GetIsSelectObj filters parsed columns against
        /// it.
        /// </summary>
        protected List<CaptureObject> selectobjs; //选择的CaptureObjects

        /// <summary>
        /// 1-based positions of the first and last selected channel, sent as the select range of an
        /// entry read. A value of 0 in From_select_value means that no channel has been taken yet
        /// while a selection is being built.
        /// </summary>
        protected int From_select_value = 0;
        protected int To_select_value = 0;

        /// <summary>
        /// Paging state for the View tab; DisplayProfileData works in pages of 100 rows and the
        /// paging menu keeps CurrentPage between 1 and MaxPage.
        /// </summary>
        protected int CurrentPage = 1;
        protected int MaxPage = 1;

        /// <summary>
        /// True when only some channels were chosen but the meter was asked for every column. Title
        /// building and parsing then drop unselected columns through GetIsSelectObj. When false,
        /// every column is kept.
        /// </summary>
        protected bool isFilterDeal = false;

        /// <summary>
        /// Parsed rows. Each row starts with the row number, then the date when CapObjIndex &gt; 0,
        /// then one string per title, and ends with the status when CapObjIndex &gt; 1.
        /// </summary>
        protected List<List<string>> ProfileDataList = new List<List<string>>();
        /// <summary>
        /// Titles of the value fields only, without number, date or status. They are kept parallel
        /// to those fields in each ProfileDataList row, and the exports pair them by position.
        /// </summary>
        protected List<string> ProfileDataTitleList = new List<string>();

        /// <summary>
        /// Channels of the profile, built by ReadCaptureChannel from index CapObjIndex onward. It
        /// is null until a capture-object read succeeds or SetMultiBatchData supplies it.
        /// </summary>
        protected List<CaptureObjectData> CaptureObjectDataLists;

        /// <summary>
        /// Row list and current row built by GetCaptureObjectValue. The helper overloads without a
        /// list parameter append to CaptureObjectValue, so the caller must assign it before calling
        /// them.
        /// </summary>
        protected List<List<string>> CaptureObjectValueList = null;
        protected List<string> CaptureObjectValue = null;

        protected bool IsMultiBatchRead = false; //是不是多读模式

        /// <summary>
        /// Designer component container; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_graph;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.TabPage tab_Read;
        protected System.Windows.Forms.Panel pnl_Up;
        protected System.Windows.Forms.GroupBox groupBox_Channel;
        protected System.Windows.Forms.ListView lv_channel;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.CheckBox ck_sel;
        protected System.Windows.Forms.TabPage tab_view;
        protected System.Windows.Forms.ListView lv_loadprofile;
        public AccessSelectorCtrl acsSelectorCtrl;
        public System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.Button btn_Export;
        protected System.Windows.Forms.Button btn_refresh;
        protected System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiFirstPage;
        private System.Windows.Forms.ToolStripMenuItem tsmiPriviousPage;
        private System.Windows.Forms.ToolStripTextBox tstbPage;
        private System.Windows.Forms.ToolStripMenuItem tsmiNextPage;
        private System.Windows.Forms.ToolStripMenuItem tsmiLastPage;

        public string Title
        {
            set
            {
                // Only the caption of the read tab changes. The non-Camel export later passes this
                // caption to ExportListViewToExcelorCSVorTXT.
                this.tab_Read.Text = "Read " + value;
            }
        }

        /// <summary>
        /// Builds the controls only; loadprofile, dlmsOper, capinfs and selectobjs stay null, so a
        /// form made this way has no profile to read.
        /// </summary>
        public ReadLoadProfileExForm()
        {
            InitializeComponent();
        }

        public ReadLoadProfileExForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
        {
            // Controls must exist before RefreshAccessSelectorCtrl below removes and replaces the
            // selector.
            InitializeComponent();

            dlmsOper = _dlmsOper;

            // loadprofile must be assigned before RefreshAccessSelectorCtrl, which reads its fixed
            // deviation and clock-status settings.
            loadprofile = _loadprofile;

            // Both lists start empty so that FillCaptureInfs and FillSelectObjs have an existing
            // list to clear and refill.
            capinfs = new List<CaptureInf>();

            selectobjs = new List<CaptureObject>();

            RefreshAccessSelectorCtrl();
            // For one project version and two listed profile OBIS codes, the by-time tab is
            // removed from the detail selector, leaving only by-entry and by-range reads. This
            // runs after the selector swap so that it edits the control that is actually shown.
            if (Global.ProjectVersion == "Tulip")
            {
                if(_loadprofile.OBIS == "0000150001FF" || _loadprofile.OBIS == "0000150002FF")
                {
                    AccessSelectorCtrlDetail c = acsSelectorCtrl as AccessSelectorCtrlDetail;
                    c.tc_SelectAccess.TabPages.Remove(c.tab_ByTime);
                }
            }
        }
        /// <summary>
        /// 更新加载profile时的控件
        /// </summary>
        protected void RefreshAccessSelectorCtrl()
        {
            // With bProfileReadByTimeDetail off, the designer's plain AccessSelectorCtrl stays in
            // place. Otherwise it is removed and replaced by an AccessSelectorCtrlDetail. The new
            // control gets the same dock, font, location, margin, size and tab index as in
            // InitializeComponent, so the layout does not change.
            if (!Global.bProfileReadByTimeDetail)
                return;
            tab_Read.Controls.Remove(acsSelectorCtrl);

            acsSelectorCtrl = new AccessSelectorCtrlDetail();

            this.acsSelectorCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.acsSelectorCtrl.Font = new Font("Arial", 9.75F, FontStyle.Regular);
            this.acsSelectorCtrl.Location = new Point(3, 264);
            this.acsSelectorCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.acsSelectorCtrl.Name = "acsSelectorCtrl";
            this.acsSelectorCtrl.Size = new Size(628, 190);
            this.acsSelectorCtrl.TabIndex = 0;
            // When the profile fixes a deviation, both the from and to deviation boxes are
            // prefilled with it, and they are locked when Global.IsDevicationClockStatusReadOnly
            // is set. btn_read_Click later copies these boxes into the time limits.
            if(loadprofile.Attr2_IsFixSetDeviation)
            {
                if (Global.IsDevicationClockStatusReadOnly)
                {
                    ((AccessSelectorCtrlDetail)acsSelectorCtrl).txfrom_Devication.ReadOnly = true;
                    ((AccessSelectorCtrlDetail)acsSelectorCtrl).txto_Devication.ReadOnly = true;
                }
                ((AccessSelectorCtrlDetail)acsSelectorCtrl).txfrom_Devication.Text = loadprofile.Attr2_FixSetDeviationVal;
                ((AccessSelectorCtrlDetail)acsSelectorCtrl).txto_Devication.Text = loadprofile.Attr2_FixSetDeviationVal;
            }
            // The clock-status boxes get the same prefill and the same optional lock from the
            // profile's fixed status value.
            if (loadprofile.Attr2_IsFixSetStatus)
            {
                if (Global.IsDevicationClockStatusReadOnly)
                {
                    ((AccessSelectorCtrlDetail)acsSelectorCtrl).txfrom_ClockStatus.ReadOnly = true;
                    ((AccessSelectorCtrlDetail)acsSelectorCtrl).txto_ClockStatus.ReadOnly = true;
                }
                ((AccessSelectorCtrlDetail)acsSelectorCtrl).txfrom_ClockStatus.Text = loadprofile.Attr2_FixSetStatusVal;
                ((AccessSelectorCtrlDetail)acsSelectorCtrl).txto_ClockStatus.Text = loadprofile.Attr2_FixSetStatusVal;
            }
            // The control is added back only after it is configured; with DockStyle.Bottom it sits
            // under pnl_Up, as the designer control did.
            tab_Read.Controls.Add(this.acsSelectorCtrl);
        }
        /// <summary>
        /// 读Capture Object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_refresh_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the work, and the finally block runs End even
            // when the read throws. ReadCaptureChannel must come first because
            // DisplayCaptureChannel only shows the list it built.
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureChannel();
                DisplayCaptureChannel();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                // The form language is applied again after the channel list is rebuilt, whether or
                // not the read succeeded.
                Global.InitFormLanguage(this);
            }
        }
        /// <summary>
        /// 读取总Entry
        /// </summary>
        private void ReadTotalEntry()
        {

            // On success, the total held in loadprofile is written to the selector's total-entry
            // box. On failure, the meter's error text goes to the status bar and the box keeps its
            // previous value.
            if (Global.ReadTotalEntry(loadprofile.LoadProfile,dlmsOper))
            {
                LoadTotalEntry();
            }
            else
                ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
        /// <summary>
        /// 加戴entry值
        /// </summary>
        private void LoadTotalEntry()
        {
            // Without a profile nothing is shown, which leaves the box unchanged.
            if (loadprofile != null)
                this.acsSelectorCtrl.tb_totalentry.Text = loadprofile.TotalEntry.ToString();
        }
        /// <summary>
        /// 解析profile值
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classId"></param>
        /// <param name="attrId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        protected virtual string LoadProfile_ParseValue(string obis, string classId, string attrId, string value)
        {
            // Under Global.IsBeryl06Version, the three listed profile OBIS codes pass the
            // profile's own OBIS as the fifth argument of Global.LoadProfile_ParseValue. Every
            // other profile, and every other version, passes an empty string. So profile-specific
            // formatting is only requested for those three profiles.
            string _value = value;
            if (Global.IsBeryl06Version)
            {
                string profileObis = loadprofile.OBIS;
                if (profileObis == "0000150001FF" //beryl 06 monthly billing
                    || profileObis == "0000150002FF" //beryl 06 daili billing
                    || profileObis == "0000150003FF") //beryl 06 event log
                {
                    _value = Global.LoadProfile_ParseValue(obis, classId, attrId, value, loadprofile.OBIS);
                }
                else
                {
                    _value = Global.LoadProfile_ParseValue(obis, classId, attrId, value, "");
                }
            }
            else
                _value = Global.LoadProfile_ParseValue(obis, classId, attrId, value, "");
            return _value;
        }
        /// <summary>
        /// 获取OBIS描述符
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classId"></param>
        /// <param name="attrIndex"></param>
        /// <returns></returns>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex, ushort? dataIndex = null)
        {
            // The lookup starts from the raw OBIS. Which Global lookup is used depends on the
            // version flags and, for one flag, on the profile OBIS. Every path that yields null or
            // empty ends in the Global.GetDescription fallback below.
            string discription = obis;
            if (Global.IsBeryl06Version)
            {
                switch (loadprofile.OBIS)
                {
                    case "0000150001FF": //beryl 06 monthly billing
                    case "0000150002FF": //beryl 06 daili billing
                    case "0000150003FF": //beryl 06 event log
                        // The last argument depends only on the profile being read, not on the
                        // object described: 21 for the three listed profiles, 98 for the next one,
                        // and 0 otherwise.
                        discription = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 21);
                        break;
                    case "0001620100FF": //beryl 06 service log
                        discription = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 98);
                        break;
                    default:
                        discription = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 0);
                        break;
                }
            }
            else if (Global.IsCetus02Version)
            {
                if (obis == "00015E1F04FF")
                {
                    // Only this one object OBIS uses the data index. Convert.ToInt32 of a null
                    // dataIndex yields 0, so callers that omit it query data index 0.
                    discription = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, Convert.ToInt32(dataIndex));
                }
                else
                {
                    discription = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), attrIndex);
                }
            }
            else
                discription = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), attrIndex);
            // Every empty result from the branches above falls back to Global.GetDescription,
            // which also receives dlmsOper.
            if (string.IsNullOrEmpty(discription))
                discription = Global.GetDescription(dlmsOper, obis, Convert.ToUInt16(classId));
            return discription;
        }
        /// <summary>
        /// 读取profile数据方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void btn_read_Click(object sender, EventArgs e)
        {

            // Flow: fill the selection, choose the access mode from the selected tab, read, then
            // parse on a background thread. Every path that started the operation ends it with
            // Global.End: directly on failure or on an empty result, or through Invoke from the
            // parse thread.
            try
            {
                if (loadprofile == null)
                    return;
                // Old rows are cleared first, so a failed read leaves the View list empty.
                this.lv_loadprofile.Items.Clear();

                // FillSelectObjs rebuilds selectobjs and the select range, and returns whether
                // every channel is checked. isFilterDeal is reset so that only the read method
                // used below can turn filtering on.
                bool IsSelectAllChannel = FillSelectObjs();//邦定capture objects

                isFilterDeal = false;

                // With no capture objects loaded, selectobjs stays empty and the click does
                // nothing, not even Global.Start.
                if(selectobjs.Count>0)
                {
                    bool res = false;
                    Global.Start((Button)sender, this);
                    ShowStatusText("Read buffer ......", en_state.en_tip);
                    // IsReadProfile stays true until parsing finishes or fails on the background
                    // thread, or until the empty-result branch ends the operation.
                    Global.IsReadProfile = true;
                    if (this.acsSelectorCtrl.tc_SelectAccess.SelectedTab == acsSelectorCtrl.tab_ByTime)
                    {
                        // If the start is after the end, CheckTimeValid shows a message. res then
                        // stays false, and the failure branch below ends the operation.
                        if (CheckTimeValid())
                        {
                            ByTimeDataStruct data = new ByTimeDataStruct();

                            data.IsTotal = this.acsSelectorCtrl.rb_total.Checked;
                            data.IsSelectAllChannel = IsSelectAllChannel;
                            // The date comes from the calendar picker and the time of day from the
                            // time picker, the same combination CheckTimeValid just checked.
                            data.Start = new DateTime(this.acsSelectorCtrl.fdp_from.SelectedDateTime.Year,
                                this.acsSelectorCtrl.fdp_from.SelectedDateTime.Month,
                                this.acsSelectorCtrl.fdp_from.SelectedDateTime.Day,
                                this.acsSelectorCtrl.dtp_TimeFrom.Value.Hour,
                                this.acsSelectorCtrl.dtp_TimeFrom.Value.Minute,
                                this.acsSelectorCtrl.dtp_TimeFrom.Value.Second);

                            data.Stop = new DateTime(this.acsSelectorCtrl.fdp_to.SelectedDateTime.Year,
                                this.acsSelectorCtrl.fdp_to.SelectedDateTime.Month,
                                this.acsSelectorCtrl.fdp_to.SelectedDateTime.Day,
                                this.acsSelectorCtrl.dtp_TimeTo.Value.Hour,
                                this.acsSelectorCtrl.dtp_TimeTo.Value.Minute,
                                this.acsSelectorCtrl.dtp_TimeTo.Value.Second);

                            // The clock-status and deviation boxes only exist on the detail
                            // selector. With the plain one these fields stay null, and
                            // ReadProfileDataByTime keeps its own defaults.
                            if (acsSelectorCtrl is AccessSelectorCtrlDetail && Global.bProfileReadByTimeDetail)
                            {
                                data.From_ClockStatus = ((AccessSelectorCtrlDetail)acsSelectorCtrl).txfrom_ClockStatus.Text;
                                data.From_Devication = ((AccessSelectorCtrlDetail)acsSelectorCtrl).txfrom_Devication.Text;
                                data.To_ClockStatus = ((AccessSelectorCtrlDetail)acsSelectorCtrl).txto_ClockStatus.Text;
                                data.To_Devication = ((AccessSelectorCtrlDetail)acsSelectorCtrl).txto_Devication.Text;
                            }

                            // A hidden daylight box counts as unchecked, whatever its Checked
                            // state.
                            data.DayLightActive = this.acsSelectorCtrl.ck_daylightactive.Visible && this.acsSelectorCtrl.ck_daylightactive.Checked;
                            res = ReadProfileDataByTime(data);
                        }
                    }
                    else if (this.acsSelectorCtrl.tc_SelectAccess.SelectedTab == acsSelectorCtrl.tab_ByEntry)
                    {
                        // The total is read again first, so that CheckEntryValid and
                        // ReadProfileDataByEntry compare against the meter's current count.
                        ReadTotalEntry();
                        if (CheckEntryValid())
                        {
                            ByEntryDataStruct data = new ByEntryDataStruct();
                            data.IsSelectAllChannel = IsSelectAllChannel;
                            data.IsAllEntry = this.acsSelectorCtrl.rb_allentry.Checked;
                            // Only the checked radio button's text is filled and the others get
                            // "". That is how ReadProfileDataByEntry and CheckEntryVaild tell the
                            // modes apart. FromToEntry joins both boxes with "_", so 10 and 20
                            // become "10_20".
                            data.LateEntry = this.acsSelectorCtrl.rb_lateentry.Checked ? this.acsSelectorCtrl.tb_lateentry.Text : "";
                            data.EarlyEntry = this.acsSelectorCtrl.rb_earlyentry.Checked ? this.acsSelectorCtrl.tb_earlyentry.Text : "";
                            data.FromToEntry = this.acsSelectorCtrl.rb_fromto.Checked ? this.acsSelectorCtrl.tb_fromentry.Text + "_" + this.acsSelectorCtrl.tb_toentry.Text : "";
                            res = ReadProfileDataByEntry(data);
                        }
                    }
                    else if (this.acsSelectorCtrl.tc_SelectAccess.SelectedTab == acsSelectorCtrl.tab_ByRange)
                    {
                        // By-range parameters are copied straight from the selector without checks
                        // here. ReadProfileDataByRange rejects empty fields, and non-numeric
                        // values throw into the outer catch.
                        ByRangeDataStruct data = new ByRangeDataStruct();
                        data.CaptureObject = acsSelectorCtrl.cb_CaptureObjects.Text;
                        data.CaptureObjectIndex = acsSelectorCtrl.cb_CaptureObjects.SelectedIndex;
                        data.Attribute = acsSelectorCtrl.tb_Attribute.Text;
                        data.ClassID = acsSelectorCtrl.tb_classID.Text;
                        data.DataIndex = acsSelectorCtrl.tb_dataindex.Text;
                        data.OBIS = acsSelectorCtrl.tb_Obis.Text;
                        data.FromValue = acsSelectorCtrl.tb_fromValue.Text;
                        data.ToValue = acsSelectorCtrl.tb_toValue.Text;
                        res = ReadProfileDataByRange(data);
                    }
                    if (res)
                    {
                        // A successful read can still return no points. Only a non-null first
                        // column, which sets the row count, leads to parsing.
                        if (loadprofile.profilelists != null && loadprofile.profilelists.Count != 0 && loadprofile.profilelists[0]!=null)
                        {
                            // The point count of the first column is the number of rows read.
                            ShowStatusText("Read success,count:" + loadprofile.profilelists[0].Count.ToString(), en_state.en_normal);

                            ShowStatusText("Parsing data in progress...", en_state.en_none);

                            (new Thread(() => {
                                // Parsing and list filling run on a background thread so the
                                // window stays responsive. Everything below that touches controls
                                // goes through Invoke, directly or inside DisplayProfileData.
                                try
                                {
                                AnalysisProfileData(loadprofile.profilelists, loadprofile.DefCaptureObjects);

                                // CurrentPage is set to 0 rather than 1 so that
                                // tsmiFirstPage_Click does not take its early return for page 1
                                // and actually draws the first page.
                                CurrentPage = 0;
                                // Example: 250 rows give 250 / 101.0 = 2.475, which rounds to 2,
                                // plus 1 = 3 pages.
                                MaxPage = (int)(Math.Round(this.ProfileDataList.Count / 101.0) + 1);

                                // Through DisplayProfileData this rebuilds the titles, the columns
                                // and the rows.
                                tsmiFirstPage_Click(null, null);

                                // This thread is not the UI thread, so Global.End is run on the
                                // button's thread through Invoke.
                                btn_read.Invoke(new Action(() => {
                                    Global.End((Button)sender, this);
                                }));                               

                                ShowStatusText("Parsing data complete", en_state.en_normal);
                                Global.IsReadProfile = false;

                                // Progress is reset only after the rows are on screen.
                                UpdateProgress(0);

                                this.Invoke(new Action(()=> {
                                    //赋值后后，由于表格控件完成加载会触发中文的语言状态使得控件上文字变为中文，故需要再初始化
                                    Global.InitFormLanguage(this);
                                }));
                                }
                                catch (Exception ex)
                                {
                                    // A parsing failure resets the same state as the success path,
                                    // so the form can be used again.
                                    ShowStatusText(ex.Message, en_state.en_error);
                                    Global.IsReadProfile = false;
                                    UpdateProgress(0);
                                    btn_read.Invoke(new Action(() => {
                                        Global.End((Button)sender, this);
                                    }));
                                }
                            })
                            { IsBackground = true}).Start();
                        }
                        else
                        {
                            // The read succeeded but returned no rows: the operation ends here on
                            // the UI thread without starting a parse thread.
                            ShowStatusText("Read buffer success", en_state.en_normal);
                            UpdateProgress(0);
                            Global.End((Button)sender, this);
                        }

                    }
                    else
                    {
                        // Reached when the read failed or when validation rejected the input
                        // before any read.
                        Global.End((Button)sender, this);
                        ShowStatusText("Read profile data fail", en_state.en_error);
                    }
                }
            }
            catch(Exception ex)
            {
                // Covers exceptions raised before the thread starts, for example non-numeric
                // by-range values. Exceptions inside the thread are caught there.
                ShowStatusText(ex.Message, en_state.en_error);
                UpdateProgress(0);
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 检查Entry值是否正确性
        /// </summary>
        /// <returns></returns>
        private bool CheckEntryValid()
        {
            // Checks the text box of whichever entry radio button is checked. Empty text shows a
            // message and returns false. Non-numeric text raises a FormatException that goes to
            // the status bar. A value above TotalEntry is refused, while a value equal to it
            // passes. When all entries is checked, no field is examined and the result is true.
            if (loadprofile == null)
                return false;
            if (acsSelectorCtrl == null)
                return false;
            if (this.acsSelectorCtrl.rb_lateentry.Checked)
            {
                if (this.acsSelectorCtrl.tb_lateentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter " + this.acsSelectorCtrl.rb_lateentry.Text.ToLower());
                    return false;
                }
                else
                {
                    try
                    {
                        if (!(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK))//国家要求dlms PRO的Entry值能无限大(2013.12.12)
                        {
                            // This upper bound is skipped for the Opal meter with the IvoryHK
                            // subtype, so any number that fits in an Int32 passes there.
                            if (Convert.ToInt32(this.acsSelectorCtrl.tb_lateentry.Text.Trim()) > loadprofile.TotalEntry)
                            {
                                SmartSet.Common.Forms.DialogForm.Msg(this.acsSelectorCtrl.rb_lateentry.Text + "should be less than " + this.acsSelectorCtrl.rb_allentry.Text.ToLower());
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                        return false;
                    }
                }
            }
            else if (this.acsSelectorCtrl.rb_earlyentry.Checked)
            {
                if (this.acsSelectorCtrl.tb_earlyentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter " + this.acsSelectorCtrl.rb_earlyentry.Text.ToLower());
                    return false;
                }
                else
                {
                    try
                    {
                        if (!(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK))//国家要求dlms PRO的Entry值能无限大(2013.12.12)
                        {
                            if (Convert.ToInt32(this.acsSelectorCtrl.tb_earlyentry.Text.Trim()) > loadprofile.TotalEntry)
                            {
                                SmartSet.Common.Forms.DialogForm.Msg(this.acsSelectorCtrl.rb_earlyentry.Text + "should be less than " + this.acsSelectorCtrl.rb_allentry.Text.ToLower());
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                        return false;
                    }
                }
            }
            else if (this.acsSelectorCtrl.rb_fromto.Checked)
            {
                if (this.acsSelectorCtrl.tb_fromentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter " + this.acsSelectorCtrl.rb_fromto.Text.ToLower());
                    // Focus moves to the empty box so the user can type there at once.
                    this.acsSelectorCtrl.tb_fromentry.Focus();
                    return false;
                }
                // The to box is checked separately so that the focus lands on whichever box is
                // empty.
                if (this.acsSelectorCtrl.tb_toentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter to entry");
                    this.acsSelectorCtrl.tb_toentry.Focus();
                    return false;
                }
                try
                {
                    if (!(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK))//国家要求dlms PRO的Entry值能无限大(2013.12.12)
                    {
                        int from = Convert.ToInt32(this.acsSelectorCtrl.tb_fromentry.Text.Trim());
                        int to = Convert.ToInt32(this.acsSelectorCtrl.tb_toentry.Text.Trim());

                        // Example with TotalEntry 500: to 600 is refused, from 30 to 20 is
                        // refused, and from 30 to 0 passes, because a to value of 0 skips the
                        // order check.
                        if (to > loadprofile.TotalEntry)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("To entry should be less than " + this.acsSelectorCtrl.rb_allentry.Text.ToLower());
                            this.acsSelectorCtrl.tb_toentry.Focus();
                            return false;
                        }
                        if (from > to && to != 0)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg(this.acsSelectorCtrl.rb_fromto.Text + " should be less than To entery");
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查时间值是否有效
        /// </summary>
        /// <returns></returns>
        private bool CheckTimeValid()
        {
            // The date comes from the calendar picker and the time from the time picker. Equal
            // start and end pass, and only a start later than the end fails. Without a selector
            // the check passes.
            if (acsSelectorCtrl != null)
            {
                var fromDate = acsSelectorCtrl.fdp_from.SelectedDateTime;
                var toDate = acsSelectorCtrl.fdp_to.SelectedDateTime;
                var fromDateTime = acsSelectorCtrl.dtp_TimeFrom.Value;
                var toDateTime = acsSelectorCtrl.dtp_TimeTo.Value;
                DateTime timeFrom = new DateTime(fromDate.Year, fromDate.Month, fromDate.Day, fromDateTime.Hour, fromDateTime.Minute, fromDateTime.Second);
                DateTime timeTo = new DateTime(toDate.Year, toDate.Month, toDate.Day, toDateTime.Hour, toDateTime.Minute, toDateTime.Second);
                if (DateTime.Compare(timeFrom, timeTo) > 0)
                {
                    SmartSet.Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + "."); 
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 获取选中的capture objects并绑定selectobjs,即loadprofile.capturebject
        /// </summary>
        /// <returns></returns>
        protected virtual bool FillSelectObjs()
        {
            // selectAll starts true and turns false as soon as one channel row is unchecked.
            // From_select_value is reset so the first checked row can set it.
            bool selectAll = true;

            From_select_value = 0;
            if (selectobjs != null && loadprofile!=null && loadprofile.CaptureObjects !=null)
            {
                List<CaptureObject> objs = loadprofile.CaptureObjects;
                selectobjs.Clear();
                // The leading CapObjIndex objects are always included, whatever the checkboxes
                // say, because parsing reads the date from column 0 and the status from column 1.
                for (int i = 0; i < Global.CapObjIndex; i++)
                {
                    if (objs.Count > i)
                    {
                        selectobjs.Add(objs[i]);
                    }
                }

                for (int i = 0; i < lv_channel.Items.Count; i++)
                {
                    if (lv_channel.Items[i].Checked)
                    {
                        // The Tag holds the CaptureObjects index as a string, set from
                        // CaptureObjectData.No in DisplayCaptureChannel. A Tag outside the list
                        // adds nothing but still moves the select range.
                        int ItemID = Convert.ToInt16(lv_channel.Items[i].Tag);
                        if (objs.Count > ItemID && ItemID > -1)
                        {
                            selectobjs.Add(objs[ItemID]);
                        }

                        // Example: checked tags 3, 5 and 7 give From 4 and To 8. Unchecked rows 4
                        // and 6 still fall inside the range the meter is asked for.
                        if (From_select_value == 0)
                            From_select_value = ItemID + 1;
                        To_select_value = ItemID + 1;
                    }
                    else
                    {
                        // A single unchecked row makes the result false, meaning not every channel
                        // is selected.
                        selectAll = false;
                    }
                }
                 

            }
            return selectAll;
        }
        /// <summary>
        /// 解析status的bit和掩码
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private string ParsAlarmStatus(string s)
        {
            // s is a bit string with the most significant bit first. It is reversed so that index
            // i is bit i, and each character other than '0' adds explain[i]. Example: "00100001"
            // reversed is "10000100", giving "00100001(bit 0:  Critical Error;bit 5: Clock
            // Adjusted;)". Null or empty input gives s followed by "()".
            string _s = "(";

            if (!string.IsNullOrEmpty(s))
            {
                char[] _chars = s.ToCharArray();
                int len = _chars.Length;

                // One entry per bit of an eight-bit status value, indexed by bit number.
                string[] explain = new string[] {
                    "bit 0:  Critical Error",
                    "bit 1: Clock Invalid",
                    "bit 2: Data Not Valid",
                    "bit 3: Daylight Saving",
                    "bit 4: Battery Low",
                    "bit 5: Clock Adjusted",
                    "bit 6: Asynchronous Billing period Reset",
                    "bit 7: Power On" };

                char[] chsnew = new char[len];

                Array.Copy(_chars, chsnew, len);

                Array.Reverse(chsnew);

                for (int i = 0; i < len; i++)
                {
                    if (chsnew[i] != '0')
                    {
                        _s += explain[i] + ";";
                    }
                }

            }

            _s += ")";

            return s + _s;
        }
        /// <summary>
        /// 填充ListView
        /// </summary>
        /// <param name="list"></param>

        /// <param name="defcapobj"></param>
        protected virtual void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            // Uses the same row layout as AnalysisProfileData but produces ListViewItems. list[j]
            // is column j and list[j][i] is row i, so the row count comes from list[0] and every
            // column is read at the same index.
            if (list != null)
            {
                // With IsInitColumnsByItems the first item is the title row made by InitColumns,
                // so existing items are kept.
                if(!Global.IsInitColumnsByItems)
                    lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();

                    if (Global.CapObjIndex > 0)
                    {
                        // Column 0 is the date column whenever CapObjIndex > 0, parsed by
                        // Global.ParseDate with argument 4.
                        item.SubItems.Add(Global.ParseDate(list[0][i].Value, 4));
                    }

                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        string destValue = list[j][i].Value;
                        
                        // For this one OBIS and class pair, the raw value is converted by
                        // Global.OctetStringToString before any other parsing.
                        if (defcapobj[j].OBISCode == "00800D0000FF" && defcapobj[j].ClassID == "9000")
                        {
                            destValue = Global.OctetStringToString(destValue);
                        }

                        // Unselected columns are skipped only while isFilterDeal is set. The three
                        // attempts run in order, nested object first, then attribute 0, then plain
                        // value, and each attempt that returns true has already added its own
                        // subitems.
                        if (GetIsSelectObj(defcapobj[j]))
                        {
                            if (!FillListViewOfCaptureObjDetail(defcapobj[j], item, destValue))
                                if (!FillListViewWhenAttr0(Convert.ToUInt16(defcapobj[j].ClassID), Convert.ToSByte(defcapobj[j].AttributeID), item, destValue))
                                {
                                    item.SubItems.Add(this.LoadProfile_ParseValue(defcapobj[j].OBISCode, defcapobj[j].ClassID, defcapobj[j].AttributeID, destValue));
                                }
                        }
                    }
                    
                    // The status column goes last, parsed from list[1] with the definition of
                    // capture object 1.
                    if (Global.CapObjIndex > 1 && list.Count > 1)
                    {
                        item.SubItems.Add(Global.ParseStatus(defcapobj[1].OBISCode, defcapobj[1].ClassID, defcapobj[1].AttributeID, list[1][i].Value));
                    }
                    lv_loadprofile.Items.Add(item);
                }

               
            }
        }
        /// <summary>
        /// 获取CaptureObject的值
        /// </summary>
        /// <param name="list"></param>
        /// <param name="defcapobj"></param>
        protected virtual void GetCaptureObjectValue(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            // Mirrors FillListView but produces CaptureObjectValueList. The current row lives in
            // the CaptureObjectValue field because the helper overloads without a list parameter
            // append to that field.
            if (list != null)
            {
                CaptureObjectValueList = new List<List<string>>();
                for (int i = 0; i < list[0].Count; i++)
                {
                    CaptureObjectValue = new List<string>();
                    CaptureObjectValue.Add((i + 1).ToString());

                    if (Global.CapObjIndex > 0)
                    {
                        CaptureObjectValue.Add(Global.ParseDate(list[0][i].Value, 4));
                    }
                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        // Same row and column indexing as FillListView: column j, row i.
                        string destValue = list[j][i].Value;

                        if (defcapobj[j].OBISCode == "00800D0000FF" && defcapobj[j].ClassID == "9000")
                        {
                            destValue = Global.OctetStringToString(destValue);
                        }

                        if (GetIsSelectObj(defcapobj[j]))
                        {
                            // These helper overloads write into CaptureObjectValue, which was
                            // created for this row just above.
                            if (!FillListViewOfCaptureObjDetail(defcapobj[j], destValue))
                                if (!FillListViewWhenAttr0(Convert.ToUInt16(defcapobj[j].ClassID), Convert.ToSByte(defcapobj[j].AttributeID), destValue))
                                {
                                    CaptureObjectValue.Add(this.LoadProfile_ParseValue(defcapobj[j].OBISCode, defcapobj[j].ClassID, defcapobj[j].AttributeID, destValue));
                                }
                        }
                    }

                    if (Global.CapObjIndex > 1 && list.Count > 1)
                    {
                        CaptureObjectValue.Add(Global.ParseStatus(defcapobj[1].OBISCode, defcapobj[1].ClassID, defcapobj[1].AttributeID, list[1][i].Value));
                    }
                    CaptureObjectValueList.Add(CaptureObjectValue);
                }


            }
        }
        /// <summary>
        /// 解析对应的class id及attribute返回false什么也不做
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="AttributeID"></param>
        /// <param name="item"></param>
        /// <param name="srcValue"></param>
        /// <returns></returns>
        protected bool FillListViewWhenAttr0(ushort ClassID, sbyte AttributeID, ListViewItem item, string srcValue)
        {
            // Handles only attribute 0 of class 3 or 4, whose value is a pipe-separated group of
            // fields. A register adds 3 subitems and an extended register adds 5, which must match
            // the columns InitColumnsWhenAttr0 creates. Returns true only when it added subitems.
            if (AttributeID == 0)
            {
                if (AttributeID == 0)
                {
                    // Replacing "||" merges empty fields in a single pass, so a run of three pipes
                    // becomes two.
                    srcValue = srcValue.Replace("||", "|");
                    string[] values = srcValue.Split('|');

                    switch (ClassID)
                    {
                        case 3: //register
                            if (Global.bProfileShowValueWithScalerUnit)
                            {
                                if (values.Length >= 1)
                                {
                                    string _obis1 = values[0];
                                    // Logical names already in dotted form are kept; hex names are
                                    // converted with Hex2OBISCode.
                                    if (!_obis1.Contains("."))
                                    {
                                        _obis1 = SmartSet.Common.Common.Hex2OBISCode(_obis1);
                                    }

                                    item.SubItems.Add(values.Length >= 1 ? _obis1 : "");
                                }

                                // Fields are logical name, hex value, hex signed scaler and hex
                                // unit. Example: "X|000003E8|FE|1E" gives 1000 × 10^-2, shown as
                                // "10.000" followed by the name Global.GetUnitName returns for 30.
                                item.SubItems.Add(values.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(values[1], 16)) * Math.Pow(10, Convert.ToSByte(values[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(values[3], 16).ToString()) : "");
                                item.SubItems.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                            }
                            else
                            {
                                // Without scaled display, the value is the decimal of the hex
                                // field. Scaler and unit are shown as "(scaler,unit)", for example
                                // "(-2,unit name)".
                                item.SubItems.Add(values.Length >= 1 ? values[0] : "");
                                item.SubItems.Add(values.Length >= 2 ? Convert.ToInt64(values[1], 16).ToString() : "");
                                item.SubItems.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                            }
                            break;
                        case 4: //extended register
                            if (Global.bProfileShowValueWithScalerUnit)
                            {
                                if (values.Length >= 1)
                                {
                                    string _obis1 = values[0];
                                    if (!_obis1.Contains("."))
                                    {
                                        _obis1 = SmartSet.Common.Common.Hex2OBISCode(_obis1);
                                    }

                                    item.SubItems.Add(values.Length >= 1 ? _obis1 : "");
                                }

                                item.SubItems.Add(values.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(values[1], 16)) * Math.Pow(10, Convert.ToSByte(values[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(values[3], 16).ToString()) : "");
                                item.SubItems.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                                // The extended register adds the status field as is and the
                                // capture time converted from an octet string through
                                // CustomDateTime.
                                item.SubItems.Add(values.Length >= 5 ? values[4] : "");
                                item.SubItems.Add(values.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(values[5])) : "");
                            }
                            else
                            {
                                item.SubItems.Add(values.Length >= 1 ? values[0] : "");
                                item.SubItems.Add(values.Length >= 2 ? Convert.ToInt64(values[1], 16).ToString() : "");
                                item.SubItems.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                                item.SubItems.Add(values.Length >= 5 ? values[4] : "");
                                item.SubItems.Add(values.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(values[5])) : "");
                            }
                            break;
                        default:
                            return false;//不属于以上两种情况则返回offlag以便程序继续解析
                    }
                    return true; //如果class id属于以上两种情况且attribute为0时，不再解析以下程序而直接进入下一个循环
                }
            }
            return false;
        }
        /// <summary>
        /// 解析对应的class id及attribute返回false什么也不做
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="AttributeID"></param>
        /// <param name="srcValue"></param>
        /// <returns></returns>
        protected bool FillListViewWhenAttr0(ushort ClassID, sbyte AttributeID, string srcValue)
        {
            // Same parsing and field counts as the ListViewItem overload, but appends to
            // CaptureObjectValue, which the caller must have set.
            if (AttributeID == 0)
            {
                srcValue = srcValue.Replace("||", "|");
                string[] values = srcValue.Split('|');

                switch (ClassID)
                {
                    case 3: //register
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            if (values.Length >= 1)
                            {
                                string _obis = values[0];
                                if (!_obis.Contains("."))
                                {
                                    _obis = SmartSet.Common.Common.Hex2OBISCode(_obis);
                                }
                                CaptureObjectValue.Add(values.Length >= 1 ? _obis : "");
                            }

                            CaptureObjectValue.Add(values.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(values[1], 16)) * Math.Pow(10, Convert.ToSByte(values[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(values[3], 16).ToString()) : "");
                            CaptureObjectValue.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                        }
                        else
                        {
                            CaptureObjectValue.Add(values.Length >= 1 ? values[0] : "");
                            CaptureObjectValue.Add(values.Length >= 2 ? Convert.ToInt64(values[1], 16).ToString() : "");
                            CaptureObjectValue.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                        }
                        break;
                    case 4: //extended register
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            if (values.Length >= 1)
                            {
                                string _obis = values[0];
                                if (!_obis.Contains("."))
                                {
                                    _obis = SmartSet.Common.Common.Hex2OBISCode(_obis);
                                }
                                CaptureObjectValue.Add(values.Length >= 1 ? _obis : "");
                            }

                            CaptureObjectValue.Add(values.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(values[1], 16)) * Math.Pow(10, Convert.ToSByte(values[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(values[3], 16).ToString()) : "");
                            CaptureObjectValue.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                            CaptureObjectValue.Add(values.Length >= 5 ? values[4] : "");
                            CaptureObjectValue.Add(values.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(values[5])) : "");
                        }
                        else
                        {
                            CaptureObjectValue.Add(values.Length >= 1 ? values[0] : "");
                            CaptureObjectValue.Add(values.Length >= 2 ? Convert.ToInt64(values[1], 16).ToString() : "");
                            CaptureObjectValue.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                            CaptureObjectValue.Add(values.Length >= 5 ? values[4] : "");
                            CaptureObjectValue.Add(values.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(values[5])) : "");
                        }
                        break;
                    default:
                        return false;//不属于以上两种情况则返回offlag以便程序继续解析
                }
                return true; //如果class id属于以上两种情况且attribute为0时，不再解析以下程序而直接进入下一个循环
            }
            return false;
        }
        /// <summary>
        /// 解析CaptureObject对应的详细内容
        /// </summary>
        /// <param name="capobj"></param>
        /// <param name="item"></param>
        /// <param name="srcValue"></param>
        /// <returns>解析成功true 解析失败 false</returns>
        protected bool FillListViewOfCaptureObjDetail(DefineCaptureObject capobj, ListViewItem item, string srcValue)
        {
            // Expands a class 7 attribute 2 column whose inner objects are listed in
            // loadprofile.lstCaptureObjectDetail, splitting its value into one field per inner
            // object. This only runs with bDealCaptureObjsInCaptureObj set. It returns false so
            // the caller falls back to other parsing when no matching list exists.
            if (!Global.bDealCaptureObjsInCaptureObj)
                return false;

            if (Convert.ToInt32(capobj.ClassID) == 7 &&
                Convert.ToInt32(capobj.AttributeID) == 2)
            {
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {

                    CaptureObjsInCaptureObj captureobjsincaptureobj = null;
                    // If several entries share the outer OBIS, the last matching one is used.
                    foreach (CaptureObjsInCaptureObj c in loadprofile.lstCaptureObjectDetail)
                    {
                        if (c.mainObj.OBIS == capobj.OBISCode && c.lstDetailObj != null && c.lstDetailObj.Count > 0)
                        {
                            captureobjsincaptureobj = c;
                        }
                    }
                    if (captureobjsincaptureobj == null)
                    {
                        return false;
                    }
                    
                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));

                    int i = 0;
                    string destValue = "";
                    foreach (CaptureObject detailobj in captureobjsincaptureobj.lstDetailObj)
                    {
                        if (i >= captureobjsincaptureobj.lstDetailObj.Count)
                            break;
                        
                        #region 解决class id是3或4且解析attr 2的部分问题
                        // Attribute 0 of class 3 takes 4 fields, class 4 takes 6, and any other
                        // class takes 1. The fields are rejoined, each followed by "|". Example:
                        // "A|B|C|D|E" with a class 3 attribute 0 object followed by a plain one
                        // gives "A|B|C|D|" to the first and "E" to the second.
                        if (detailobj.AttributeIndex == 0)
                        {
                            int _n = 1;
                            switch (detailobj.ClassId)
                            {
                                case 3:
                                    _n = 4;
                                    break;
                                case 4:
                                    _n = 6;
                                    break;
                            }
                            destValue = string.Empty;
                            for (int iDestLen = 0; iDestLen < _n; iDestLen++)
                            {
                                // The test is IndexOf > 0, so a value that starts with "|" is
                                // taken whole. Trim('|') after each cut removes pipes at both
                                // ends, so empty fields vanish and the next field starts at
                                // position 0.
                                if (srcValue.IndexOf("|") > 0)
                                {
                                    destValue += srcValue.Substring(0, srcValue.IndexOf("|"));
                                    srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                }
                                else
                                {
                                    destValue += srcValue.Substring(0);
                                    srcValue = string.Empty;
                                }
                                destValue += "|";
                            }

                        }
                        else
                        {
                            if (srcValue.IndexOf("|") > 0)
                            {
                                destValue = srcValue.Substring(0, srcValue.IndexOf("|"));
                                srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                            }
                            else
                            {
                                destValue = srcValue.Substring(0);
                                srcValue = string.Empty;
                            }
                        }
                        #endregion

                        i++;
                        // The clock time of the listed OBIS (class 8 attribute 2) and class 4
                        // attribute 5 are octet strings. They are shown as date-time text and skip
                        // the hex-to-number step.
                        if (detailobj.OBIS == "0000010000FF" && detailobj.ClassId == 8 && detailobj.AttributeIndex == 2
                            || detailobj.ClassId == 4 && detailobj.AttributeIndex == 5)
                        {
                            destValue = Global.OctStringToDateTimeString(destValue);
                        }
                        else
                        {
                            // The attribute-0 helper adds its own subitems, and continue skips the
                            // generic add below so nothing is added twice.
                            if (FillListViewWhenAttr0(detailobj.ClassId, detailobj.AttributeIndex, item, destValue))
                                continue;
                            try
                            {
                                // Other values are read as hex and shown in decimal, so "000003E8"
                                // becomes "1000". Text that is not valid hex is kept unchanged.
                                destValue = Convert.ToUInt64(destValue, 16).ToString();
                            }
                            catch
                            {
                                ;
                            }
                        }

                        //这里需要和banding capture object方法中对应 


                        this.CaptureValue = this.LoadProfile_ParseValue(detailobj.OBIS, detailobj.ClassId.ToString(), detailobj.AttributeIndex.ToString(), destValue);



                        // One subitem per inner object, plus the extra ones from expanded
                        // attribute-0 objects, matching the columns from
                        // InitColumnsOfCaptureObjDetail.
                        item.SubItems.Add(this.CaptureValue);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 解析CaptureObject对应的详细内容
        /// </summary>
        /// <param name="capobj"></param>
        /// <param name="srcValue"></param>
        /// <returns>解析成功 true</returns>
        protected bool FillListViewOfCaptureObjDetail(DefineCaptureObject capobj, string srcValue)
        {
            // Same splitting rules as the ListViewItem overload, but every result is appended to
            // CaptureObjectValue instead of a list item.
            if (!Global.bDealCaptureObjsInCaptureObj)
                return false;

            if (Convert.ToInt32(capobj.ClassID) == 7 &&
                Convert.ToInt32(capobj.AttributeID) == 2)
            {
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {

                    CaptureObjsInCaptureObj captureobjsincaptureobj = null;
                    foreach (CaptureObjsInCaptureObj c in loadprofile.lstCaptureObjectDetail)
                    {
                        if (c.mainObj.OBIS == capobj.OBISCode && c.lstDetailObj != null && c.lstDetailObj.Count > 0)
                        {
                            captureobjsincaptureobj = c;
                        }
                    }
                    if (captureobjsincaptureobj == null)
                    {
                        return false;
                    }

                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));

                    int i = 0;
                    string destValue = "";
                    foreach (CaptureObject detailobj in captureobjsincaptureobj.lstDetailObj)
                    {
                        if (i >= captureobjsincaptureobj.lstDetailObj.Count)
                            break;

                        #region 解决class id是3或4且解析attr 2的部分问题
                        if (detailobj.AttributeIndex == 0)
                        {
                            int _n = 1;
                            switch (detailobj.ClassId)
                            {
                                case 3:
                                    _n = 4;
                                    break;
                                case 4:
                                    _n = 6;
                                    break;
                            }
                            destValue = string.Empty;
                            for (int iDestLen = 0; iDestLen < _n; iDestLen++)
                            {
                                if (srcValue.IndexOf("|") > 0)
                                {
                                    destValue += srcValue.Substring(0, srcValue.IndexOf("|"));
                                    srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                }
                                else
                                {
                                    destValue += srcValue.Substring(0);
                                    srcValue = string.Empty;
                                }
                                destValue += "|";
                            }

                        }
                        else
                        {
                            if (srcValue.IndexOf("|") > 0)
                            {
                                destValue = srcValue.Substring(0, srcValue.IndexOf("|"));
                                srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                            }
                            else
                            {
                                destValue = srcValue.Substring(0);
                                srcValue = string.Empty;
                            }
                        }
                        #endregion

                        i++;
                        if (detailobj.OBIS == "0000010000FF" && detailobj.ClassId == 8 && detailobj.AttributeIndex == 2
                            || detailobj.ClassId == 4 && detailobj.AttributeIndex == 5)
                        {
                            destValue = Global.OctStringToDateTimeString(destValue);
                        }
                        else
                        {
                            // The string overload of the attribute-0 helper also appends to
                            // CaptureObjectValue, so the two stay in one row.
                            if (FillListViewWhenAttr0(detailobj.ClassId, detailobj.AttributeIndex, destValue))
                                continue;
                            try
                            {
                                destValue = Convert.ToUInt64(destValue, 16).ToString();
                            }
                            catch
                            {
                                ;
                            }
                        }

                        //这里需要和banding capture object方法中对应 
                        this.CaptureValue = this.LoadProfile_ParseValue(detailobj.OBIS, detailobj.ClassId.ToString(), detailobj.AttributeIndex.ToString(), destValue);

                        CaptureObjectValue.Add(this.CaptureValue);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 检查CaptureObject是否被选中
        /// </summary>
        /// <param name="capobj"></param>
        /// <returns></returns>
        protected bool GetIsSelectObj(DefineCaptureObject capobj)
        {
            // With isFilterDeal off, or with no selectobjs, every column counts as selected.
            // Otherwise a CaptureObject is built from the definition's strings and looked up with
            // List.Contains, which relies on CaptureObject's Equals. Non-numeric IDs throw from
            // Convert.
            bool ret = false;
            if (selectobjs != null && isFilterDeal)
            {
                CaptureObject obj = new CaptureObject();
                obj.AttributeIndex = Convert.ToSByte(capobj.AttributeID);
                obj.ClassId = Convert.ToUInt16(capobj.ClassID);
                obj.DataIndex = Convert.ToUInt16(capobj.DateIndexID);
                obj.OBIS = capobj.OBISCode;

                if (selectobjs.Contains(obj))
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = true;
            }
            return ret;
        }
        /// <summary>
        /// 初始化class id及attribute为0时的情形
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="AttributeID"></param>
        /// <param name="item"></param>
        /// <param name="s"></param>
        /// <returns></returns>
        protected bool InitColumnsWhenAttr0(ushort ClassID, sbyte AttributeID, ListViewItem item, string s)
        {
            // Adds 3 columns for class 3 and 5 for class 4, suffixed -LogicalName, -value,
            // -ScalerUnit, -Status and -CaptureTime in the field order of FillListViewWhenAttr0.
            // With IsInitColumnsByItems the headers are blank and the names go into the title item
            // instead.
            if (AttributeID == 0)
            {
                #region
                switch (ClassID)
                {
                    case 3: //register
                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-LogicalName");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-LogicalName", 100);
                        }

                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-value");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-value", 100);
                        }

                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-ScalerUnit");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-ScalerUnit", 100);
                        }

                        break;
                    case 4: //extended register
                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-LogicalName");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-LogicalName", 100);
                        }

                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-value");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-value", 100);
                        }

                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-ScalerUnit");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-ScalerUnit", 100);
                        }

                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-Status");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-Status", 100);
                        }

                        if (Global.IsInitColumnsByItems)
                        {
                            lv_loadprofile.Columns.Add("    ", 100);
                            item.SubItems.Add(s + "-CaptureTime");
                        }
                        else
                        {
                            lv_loadprofile.Columns.Add(s + "-CaptureTime", 100);
                        }
                        break;
                    default:
                        return false;//不属于以上两种情况则返回offlag以便程序继续解析
                }
                return true; //如果class id属于以上两种情况且attribute为0时，不再解析以下程序而直接进入下一个循环
                #endregion
            }
            return false;
        }
        /// <summary>
        /// 初始化CaptureObject对应的详细内容
        /// </summary>
        /// <param name="capobj"></param>
        /// <param name="item"></param>
        /// <returns>初始化成功 true</returns>
        protected bool InitColumnsOfCaptureObjDetail(DefineCaptureObject capobj, ListViewItem item)
        {
            // Adds one column per inner object, titled "(outer description)inner description", and
            // expands class 3 or 4 attribute-0 inner objects into several columns. Example: outer
            // "Billing" and inner "Energy" give "(Billing)Energy".
            if (!Global.bDealCaptureObjsInCaptureObj)
                return false;

            if (Convert.ToInt32(capobj.ClassID) == 7 &&
                Convert.ToInt32(capobj.AttributeID) == 2)
            {
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {


                    CaptureObjsInCaptureObj captureobjsincaptureobj = null;
                    foreach (CaptureObjsInCaptureObj c in loadprofile.lstCaptureObjectDetail)
                    {
                        if (c.mainObj.OBIS == capobj.OBISCode && c.lstDetailObj != null && c.lstDetailObj.Count > 0)
                        {
                            captureobjsincaptureobj = c;
                        }
                    }
                    if (captureobjsincaptureobj == null)
                    {
                        return false;
                    }

                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));
                    if (string.IsNullOrEmpty(description))
                    {
                        description = capobj.OBISCode;
                    }
                    

                    foreach (CaptureObject detailobj in captureobjsincaptureobj.lstDetailObj)
                    {
                        string temp = GetOBISDescription(detailobj.OBIS, detailobj.ClassId, detailobj.AttributeIndex);
                        // An inner object with an empty description is titled with the outer OBIS,
                        // not its own.
                        if (temp == "")
                        {
                            temp = capobj.OBISCode;
                        }

                        temp = "(" + description + ")" + temp;

                        if (!InitColumnsWhenAttr0(detailobj.ClassId, detailobj.AttributeIndex, item, temp))
                        {
                            if (Global.IsInitColumnsByItems)
                            {
                                lv_loadprofile.Columns.Add("    ", 100);
                                item.SubItems.Add(temp);
                            }
                            else
                            {
                                lv_loadprofile.Columns.Add(temp, 100);
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 填充表格
        /// </summary>
        /// <param name="bChecked"></param>
        private void FillCaptureInfs(bool bChecked)
        {
            // With bChecked false every row is taken; with true only checked rows are. index is
            // the row position plus CapObjIndex, and the OBIS and description are read from
            // subitems 1 and 2.
            if (capinfs != null)
            {
                capinfs.Clear();
                for (int i = 0; i < this.lv_channel.Items.Count; i++)
                {
                    if (!bChecked || (bChecked && lv_channel.Items[i].Checked))
                    {
                        ListViewItem item = lv_channel.Items[i];
                        CaptureInf inf = new CaptureInf();
                        inf.index = i + Global.CapObjIndex;
                        inf.name = item.SubItems[2].Text;
                        inf.obis = item.SubItems[1].Text;
                        capinfs.Add(inf);
                    }
                }
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // The close delegate comes from the base form; if nobody subscribed, the button does
            // nothing.
            if (onDelagateClose != null)
                onDelagateClose();
        }
        /// <summary>
        /// 图形显示
        /// </summary>
        private void btn_graph_Click(object sender, EventArgs e)
        {
            // Builds parallel lists that skip the four listed OBIS codes. DefCaptureObjects[i] and
            // profilelists[i] must describe the same column for the pairs to line up. The wait
            // cursor is restored in finally.
            if (loadprofile != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    List<DefineCaptureObject> lstDefCapObj = new List<DefineCaptureObject>();
                    List<List<CapturePoint>> dlm = new List<List<CapturePoint>>();
                    for (int i = 0; i < loadprofile.DefCaptureObjects.Count; i++)
                    {
                        DefineCaptureObject defintemp = loadprofile.DefCaptureObjects[i];
                        if (defintemp.OBISCode == "0000010000FF" || defintemp.OBISCode == "0000600500FF" || defintemp.OBISCode == "01000D0400FF" || defintemp.OBISCode == "0100540400FF")
                        {
                            continue;
                        }
                        else
                        {
                            lstDefCapObj.Add(defintemp);
                            dlm.Add(loadprofile.profilelists[i]);
                        }
                    }
                    // Shown modally; the chart gets the filtered definitions and points together
                    // with dlmsOper.
                    ChartForm frm = new ChartForm("Load Profile", dlm, lstDefCapObj, dlmsOper);
                    frm.ShowDialog();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
                ShowStatusText(Const.S_ObjNull);

        }
        #region profilelist相关

        private void ReadLoadProfileExForm_Load(object sender, EventArgs e)
        {
            // The chart button is hidden and disabled, and the paging menu is hidden. The menu
            // stays attached to lv_loadprofile and opens on right click.
            this.contextMenuStrip1.Visible = false;
            this.btn_graph.Visible = false;
            this.btn_graph.Enabled = false;
            // Calendar and meter work is skipped in the designer.
            if (!this.DesignMode)
            {
                // The default by-time window runs from seven days ago to now.
                Global.SetCalendarTime(acsSelectorCtrl.fdp_to, DateTime.Now);
                Global.SetCalendarTime(acsSelectorCtrl.fdp_from, DateTime.Now.AddDays(-7));
                // Before any read CaptureObjectDataLists is null, so this only fills the
                // total-entry box; rows already read are shown by LoadProfileList.
                DisplayCaptureChannel();
                LoadProfileList();
                #region Scheduled Load Survey不显示late entrys,early entrys
                // Matches the exemption in CheckEntryValid, which skips the upper bound for the
                // same meter type.
                if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK)
                {
                    this.acsSelectorCtrl.rb_lateentry.Visible = false;
                    this.acsSelectorCtrl.tb_lateentry.Visible = false;
                    this.acsSelectorCtrl.rb_earlyentry.Visible = false;
                    this.acsSelectorCtrl.tb_earlyentry.Visible = false;
                }
                #endregion
            }
        }
        /// <summary>
        /// 加载profilelist
        /// </summary>
        private void LoadProfileList()
        {
            // With profile data already in loadprofile the view opens at page 1; otherwise the
            // View tab is removed until DisplayProfileData adds it back.
            if (loadprofile != null && loadprofile.profilelists!=null && loadprofile.profilelists.Count>0)
            {
                CurrentPage = 1;
                DisplayProfileData();
            }
            else
                tabControl1.TabPages.Remove(tab_view);
        }
        private void ck_sel_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every channel row, and also fires when DisplayCaptureChannel sets
            // ck_sel.Checked.
            foreach (var item in lv_channel.Items)
            {
                ((ListViewItem)item).Checked = ck_sel.Checked;
            }
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Under IsBeryl06Version, one profile OBIS uses the per-row export; all others use
            // ExportToExcel. Exceptions, such as a window caption without "(", go to the status
            // bar, and End runs in finally.
            Global.Start((Button)sender, this);
            try
            {
                if (Global.IsBeryl06Version && loadprofile.OBIS == "0001620100FF")
                {
                    Beryl06ExportToExcel();
                }
                else 
                {
                    ExportToExcel();
                }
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

        protected virtual void ExportToExcel()
        {
            // For one project version the parsed rows are written transposed to CSV from
            // ProfileDataList, not from the screen. Other versions export lv_loadprofile as shown.
            ExportExcelClass _ExportExcelClass = new ExportExcelClass(onDelegateProgress);
            if (Global.ProjectVersion == "Camel")
            {
                DataTable dt = new DataTable();
                // Column "No" holds the field labels; each profile row then gets a column named
                // "1", "2", and so on.
                dt.Columns.Add("No");
                

                for (int i = 0; i < ProfileDataList.Count; i++)
                {
                    dt.Columns.Add((i + 1).ToString());
                }
                // Labels are seeded in field order, "NO.", "Datetime", the titles, then "State",
                // so label r names field r.
                if(Global.IsInitColumnsByItems)
                {
                    dt.Rows.Add("NO.");
                    if (Global.CapObjIndex > 0)
                        dt.Rows.Add("Datetime");
                    foreach (var t in ProfileDataTitleList)
                    {
                        dt.Rows.Add(t);
                    }
                    if (Global.CapObjIndex > 1)
                        dt.Rows.Add("State");
                }

                // Example: 2 profile rows of 4 fields give a table of 4 rows with columns No, 1
                // and 2, where field r of row i goes into row r, column i+1. Rows are added as
                // needed when there are more fields than labels.
                for (int i = 0; i < ProfileDataList.Count; i++)
                {
                    int r = 0;
                    foreach (var t in ProfileDataList[i])
                    {
                        if (dt.Rows.Count <= r) dt.Rows.Add();
                        // The whole ItemArray is copied, one cell is changed, and the array is
                        // written back to the row.
                        List<object> newrow = new List<object>(dt.Rows[r].ItemArray);
                        newrow[i + 1] = t;
                        dt.Rows[r++].ItemArray = newrow.ToArray(); //赋值
                    }
                }

                string file = "";
                // The file name is the meter serial, "_" and the profile title with "/" and ":"
                // removed. Without a serial, the text between the first "(" and the next ")" of
                // the top-level window caption is used.
                if (!string.IsNullOrEmpty(dlmsOper.GetClassDLMS.SerialNumberInMeter))
                {
                    file = dlmsOper.GetClassDLMS.SerialNumberInMeter + "_" + this.loadprofile.Title.Replace("/", "").Replace(":", ""); ;
                }
                else
                {
                    file = this.TopLevelControl.Text.Split('(')[1].Split(')')[0] + "_" + this.loadprofile.Title.Replace("/", "").Replace(":", "");
                }
                if (_ExportExcelClass.ExportDataTableToCSV(dt, file)) //导出excel
                {
                    ShowStatusText("Export OK");
                }
            }
            else
            {
                // Exports the list as shown, meaning its current columns and rows, using the tab
                // caption as the name argument.
                if (_ExportExcelClass.ExportListViewToExcelorCSVorTXT(this.lv_loadprofile, this.tab_Read.Text))//导出excel
                {
                    ShowStatusText("Export OK");
                }
            }
        }
        private void Beryl06ExportToExcel()
        {
            // Only selected rows are exported, one file per row; with no selection a warning is
            // shown and nothing is written.
            if (lv_loadprofile.SelectedItems.Count == 0)
            {
                ShowStatusText("Selected Items is null.", en_state.en_warning);
                return;
            }

            ShowStatusText("Exporting......", en_state.en_tip);
           
            ExportExcelClass _ExportExcelClass = new ExportExcelClass(onDelegateProgress);
            SaveFileDialog file = new SaveFileDialog();
            file.FileName = "MonthlyBilling-" + DateTime.Now.ToString("yyyyMMddHHmmss");
            file.DefaultExt = "txt";
            file.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls";
            file.InitialDirectory = Application.StartupPath;
            if (file.ShowDialog() == DialogResult.OK)
            {
                // ext is the last three characters of the chosen name, and path1 is the name
                // without its last four (the dot and the extension), used as a folder.
                // "Report.csv" gives the folder "Report" and the extension "csv".
                string ext = file.FileName.Substring(file.FileName.Length - 3);
                string path1 = (file.FileName.Substring(0, file.FileName.Length - 4));

                if (!Directory.Exists(path1))
                {
                    Directory.CreateDirectory(path1);
                }

                foreach (ListViewItem item in lv_loadprofile.SelectedItems)
                {
                    // The file is named after the row's first data column, with ":" replaced by
                    // "-" because Windows file names cannot contain ":".
                    string fileName = "Monthly Billing " + item.SubItems[1].Text.Replace(":", "-") + "." + ext;

                    string desPath = path1 + "\\" + fileName;

                    switch (ext)
                    {
                        case "csv":
                            _ExportExcelClass.ExportListViewToCSVorTXT(Beryl06GetExportListViewByItem(item), desPath);
                            break;
                        case "txt":
                            _ExportExcelClass.ExportListViewToTXT(Beryl06GetExportListViewByItem(item), desPath, false);
                            break;
                        case "xls":
                            _ExportExcelClass.ExportListView(Beryl06GetExportListViewByItem(item), desPath, 15);
                            break;
                        default:
                            // Any other extension is written as CSV.
                            _ExportExcelClass.ExportListViewToCSVorTXT(Beryl06GetExportListViewByItem(item), desPath);
                            break;
                    }
                    
                    ShowStatusText("Export OK:" + desPath);
                }

                ShowStatusText("Export MonthlyBilling OK");
            }

        }
        /// <summary>
        /// 获取导出的list
        /// </summary>
        /// <returns></returns>
        private ListView Beryl06GetExportListViewByItem(ListViewItem item)
        {
            //导出 Field No Field Description Field Result
            ListView lv = new ListView();
            // Builds a three-column list (field number, description, result) for one row,
            // numbering fields from 1 as they are added.
            lv.Columns.Clear();
            lv.Columns.Add("Field No", 60);
            lv.Columns.Add("Description", 200);
            lv.Columns.Add("Result", 90);
            int i = 1;

            // Six fixed rows come first: four with an empty result, then the date (dd/MM/yy) and
            // time (HH:mm) at export, which are not meter values.
            ListViewItem _item = new ListViewItem();
            _item.Text = (i++).ToString();
            _item.SubItems.Add("UTILITY CODE");
            _item.SubItems.Add("");
            lv.Items.Add(_item);

            _item = new ListViewItem();
            _item.Text = (i++).ToString();
            _item.SubItems.Add("COLLECTION");
            _item.SubItems.Add("");
            lv.Items.Add(_item);

            _item = new ListViewItem();
            _item.Text = (i++).ToString();
            _item.SubItems.Add("USER NO");
            _item.SubItems.Add("");
            lv.Items.Add(_item);

            _item = new ListViewItem();
            _item.Text = (i++).ToString();
            _item.SubItems.Add("UTILITY NO");
            _item.SubItems.Add("");
            lv.Items.Add(_item);

            _item = new ListViewItem();
            _item.Text = (i++).ToString();
            _item.SubItems.Add("Date");
            _item.SubItems.Add(DateTime.Now.ToString("dd/MM/yy"));
            lv.Items.Add(_item);

            _item = new ListViewItem();
            _item.Text = (i++).ToString();
            _item.SubItems.Add("Time");
            _item.SubItems.Add(DateTime.Now.ToString("HH:mm"));
            lv.Items.Add(_item);

            // The first column whose header, without spaces, equals "Numberofreset" ignoring case
            // comes next; break stops after one.
            for (int j = 1; j < lv_loadprofile.Columns.Count; j++)
            {
                string _txt = lv_loadprofile.Columns[j].Text;
                if (_txt.Replace(" ", "").Trim().Equals("Numberofreset", StringComparison.OrdinalIgnoreCase)) //Number of resets
                {
                    _item = new ListViewItem();
                    _item.Text = (i++).ToString();
                    _item.SubItems.Add(_txt);
                    string val = item.SubItems[j].Text;
                    _item.SubItems.Add(val);
                    lv.Items.Add(_item);
                    break;
                }
            }

            // The remaining columns are taken from index 1 onward, skipping NO. Clock or date-time
            // columns become "Resetting demand date", and every other column except the
            // reset-count one is copied as is.
            for (int j = 1; j < lv_loadprofile.Columns.Count; j++)
            {
                string _txt = lv_loadprofile.Columns[j].Text;
                if (_txt.Trim().Equals("Clock", StringComparison.OrdinalIgnoreCase) ||
                    _txt.Replace(" ", "").Trim().Equals("DateTime", StringComparison.OrdinalIgnoreCase)) //Resetting demand date
                {
                    string[] vals = item.SubItems[j].Text.Split(' ');
                    // The value must be "date time" with exactly one space, or it is dropped. A
                    // date of three "-" parts, year-month-day, becomes DD/MM/YY with day and month
                    // padded to two digits and the year cut to its last two digits. Other date
                    // shapes are kept unchanged.
                    if (vals.Length == 2)
                    {
                        string[] valsdate = vals[0].Split('-');
                        string val = vals[0];
                        if (valsdate.Length == 3)
                        {
                            val = string.Format("{0}/{1}/{2}", valsdate[2].PadLeft(2, '0'), valsdate[1].PadLeft(2, '0'), valsdate[0].Substring(valsdate[0].Length - 2));
                        }

                        _item = new ListViewItem();
                        _item.Text = (i++).ToString();
                        _item.SubItems.Add("Resetting demand date");
                        _item.SubItems.Add(val);
                        lv.Items.Add(_item);
                    }
                }
                else if (!_txt.Replace(" ", "").Trim().Equals("Numberofreset", StringComparison.OrdinalIgnoreCase))
                {
                    _item = new ListViewItem();
                    _item.Text = (i++).ToString();
                    _item.SubItems.Add(_txt);
                    string val = item.SubItems[j].Text;
                    _item.SubItems.Add(val);
                    lv.Items.Add(_item);
                }
            }
            return lv;
        }
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Export is shown only on the View tab; with IsCetus02BEVVersion the button is left as
            // it is and stays hidden as in the designer.
            if(!Global.IsCetus02BEVVersion) //脱机工具的Atlas 表不需要
                btn_Export.Visible = tabControl1.SelectedTab == tab_view;
        }


        #endregion

        /// <summary>
        /// 看是给表读取消息或是。。。
        /// </summary>
        /// <param name="message"></param>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            // Read fetches channels and data using ini settings, Export writes the parsed lists
            // out, and Load redraws lists supplied through SetMultiBatchData.
            switch (message)
            {
                case MultiBatchFormMessage.Read:

                    //读取Capturechannel,并解析
                    ReadCaptureChannel();

                    // With zero entries nothing is read, and the lists keep their previous
                    // contents.
                    if (loadprofile.TotalEntry == 0)
                        return;

                    //这里读取Entry是依据读取ini文件获取的
                    BLL.IniFile file = new BLL.IniFile(Global.ConfigIniFilePath);

                    // Type 0 reads by time, 1 by entry (the default) and 2 by range; any other
                    // value reads nothing and reports failure. The ini builders call
                    // SelectCaptureObjects, which needs the CaptureObjectDataLists that
                    // ReadCaptureChannel built above.
                    int MutliBatchReadType = file.ReadInteger(Const.S_ProfileMutliBatchRead, "Type", 1);
                    bool res = false;

                    switch (MutliBatchReadType)
                    {
                        case 0:
                            res = ReadProfileDataByTime(GetByTimeDataStructFromIni(file));
                            break;
                        case 1:
                            res = ReadProfileDataByEntry(GetByEntryDataStructFromIni(file));
                            break;
                        case 2:
                            res = ReadProfileDataByRange(GetByRangeDataStructFromIni(file));
                            break;
                    }

                    ShowStatusText("Read profile data " + (res ? "success" : "fail"), res ? en_state.en_normal : en_state.en_error);
                    if (res)
                    {
                        ShowStatusText("Start analysis profile data...", en_state.en_normal);
                        // Titles are built after the read, because the read method sets
                        // isFilterDeal, which GetIsSelectObj uses for both titles and fields.
                        InitProfileDataTitle();
                        AnalysisProfileData(loadprofile.profilelists, loadprofile.DefCaptureObjects);
                        ShowStatusText("Analysis profile data " + Const.S_Succ, en_state.en_normal);

                    }

                    break;
                case MultiBatchFormMessage.Export:

                    // Type 0 adds XML under ResultElement: a capture-object list, then one
                    // ProfileData element per row. CaptureObjectDataLists is iterated directly, so
                    // a prior Read or SetMultiBatchData must have supplied it.
                    if (BasicForm.MultiExportType == 0)
                    {
                        XmlElement XmlDataElement = ResultXml.CreateElement(Const.S_Data);
                        //生成CaptureObject
                        XmlElement nodeCaptureObjectList = ResultXml.CreateElement(Const.S_CaptureObjectList);
                        foreach (CaptureObjectData data in CaptureObjectDataLists)
                        {
                            XmlElement nodeCaptureObject = ResultXml.CreateElement(Const.S_CaptureObject);
                            nodeCaptureObject.SetAttribute(Const.S_No, data.No);
                            nodeCaptureObject.SetAttribute(Const.S_OBIS, data.OBIS);
                            nodeCaptureObject.SetAttribute(Const.S_Description, data.Description);
                            nodeCaptureObjectList.AppendChild(nodeCaptureObject);
                        }
                        XmlDataElement.AppendChild(nodeCaptureObjectList);
                        //生成ProfileData
                        XmlElement nodeProfileDataList = ResultXml.CreateElement(Const.S_ProfileDataList);

                        foreach (var item in ProfileDataList)
                        {
                            XmlElement nodeProfileData = ResultXml.CreateElement(Const.S_ProfileData);
                            // Item values follow the row number and date, so each title pairs
                            // with the field that many places after it. Empty titles are skipped
                            // in both exports.
                            for (int i = 0; i < ProfileDataTitleList.Count; i++)
                            {
                                if (!string.IsNullOrEmpty(ProfileDataTitleList[i]))
                                {
                                    XmlElement nodeProfileItem = ResultXml.CreateElement(Const.S_Item);
                                    nodeProfileItem.SetAttribute(Const.S_Name, ProfileDataTitleList[i]);
                                    nodeProfileItem.SetAttribute(Const.S_Value, item[i + (Global.CapObjIndex > 0 ? 2 : 1)]);
                                    nodeProfileData.AppendChild(nodeProfileItem);
                                }
                            }
                            nodeProfileDataList.AppendChild(nodeProfileData);
                        }
                        XmlDataElement.AppendChild(nodeProfileDataList);
                        ResultElement.AppendChild(XmlDataElement);
                    }
                    else if (BasicForm.MultiExportType == 1)
                    {
                        // Type 1 fills ExportDataTable with an Index column and one column per
                        // non-empty title. Rows are numbered from 0 and take values with the same
                        // offset as the XML path.
                        ExportDataTable = new DataTable();
                        ExportDataTable.Columns.Add("Index");
                        foreach (string s in ProfileDataTitleList)
                        {
                            if (!string.IsNullOrEmpty(s))
                            {
                                ExportDataTable.Columns.Add(s);
                            }
                        }
                        int j = 0;
                        foreach (var item in ProfileDataList)
                        {
                            List<object> ls = new List<object>();
                            ls.Add(j);
                            for (int i = 0; i < ProfileDataTitleList.Count; i++)
                            {
                                if (!string.IsNullOrEmpty(ProfileDataTitleList[i]))
                                {
                                    ls.Add(item[i + (Global.CapObjIndex > 0 ? 2 : 1)]);
                                }
                            }
                            ExportDataTable.Rows.Add(ls.ToArray());
                            j++;
                        }
                    }
                    break;
                case MultiBatchFormMessage.Load:
                    // Restores the display from lists set by SetMultiBatchData. Example: 250 rows
                    // give 250 / 101 = 2, plus 1 = 3 pages.
                    DisplayCaptureChannel();
                    this.CurrentPage = 1;
                    this.MaxPage = (ProfileDataList.Count / 101) + 1;
                    DisplayProfileData();
                    break;
            }
        }

        /// <summary>
        /// 返回多读模式的数据
        /// </summary>
        /// <returns></returns>
        public override object GetMultiBatchData()
        {
            // The order titles, rows, channels is fixed; SetMultiBatchData expects the same order.
            return new List<object>() { ProfileDataTitleList, ProfileDataList, CaptureObjectDataLists };
        }

        /// <summary>
        /// 设置多读数据
        /// </summary>
        /// <param name="data"></param>
        public override void SetMultiBatchData(object data)
        {
            // Runtime types are compared exactly. A null value, a different count or any other
            // type is ignored, and the current lists are kept.
            if (data == null || data.GetType() != typeof(List<object>))
                return;

            List<object> _lsobj = data as List<object>;
            if (_lsobj.Count != 3)
                return;

            if (_lsobj[0].GetType() != typeof(List<string>)
                || _lsobj[1].GetType() != typeof(List<List<string>>)
                || _lsobj[2].GetType() != typeof(List<CaptureObjectData>))
                return;

            ProfileDataTitleList = _lsobj[0] as List<string>;
            ProfileDataList = _lsobj[1] as List<List<string>>;
            CaptureObjectDataLists = _lsobj[2] as List<CaptureObjectData>;
        }

        /// <summary>
        /// By Time
        /// </summary>
        protected struct ByTimeDataStruct
        {
            /// <summary>
            /// ReadProfileDataByTime refuses a Start later than Stop.
            /// </summary>
            public DateTime Start;
            public DateTime Stop;
            /// <summary>
            /// When true, both dates become wildcard fields and the time span covers the whole day.
            /// </summary>
            public bool IsTotal;
            /// <summary>
            /// These texts are copied into the CustomDateTime limits only on the detail selector;
            /// empty text keeps the default.
            /// </summary>
            public string From_ClockStatus;
            public string To_ClockStatus;
            public string From_Devication;
            public string To_Devication;
            /// <summary>
            /// 确认时间是否受夏冬令时控制（针对值表计数据）
            /// </summary>
            public bool DayLightActive;
            /// <summary>
            /// True reads every column with no selection sent.
            /// </summary>
            public bool IsSelectAllChannel;
        }
        /// <summary>
        /// By Entry
        /// </summary>
        protected struct ByEntryDataStruct
        {
            public bool IsAllEntry;
            public string LateEntry;
            public string EarlyEntry;
            /// <summary>
            /// Holds "from_to", for example "10_20"; the other entry fields are "" when this mode
            /// is used.
            /// </summary>
            public string FromToEntry;
            public bool IsSelectAllChannel;
        }
        /// <summary>
        /// By Range
        /// </summary>
        protected struct ByRangeDataStruct
        {
            public string CaptureObject;
            /// <summary>
            /// For a non-custom range read, this is used directly as an index into
            /// loadprofile.CaptureObjects.
            /// </summary>
            public int CaptureObjectIndex;
            public string ClassID;
            public string Attribute;
            public string DataIndex;
            public string OBIS;
            public string FromValue;
            public string ToValue;
        }
        /// <summary>
        /// Capture Object
        /// </summary>
        protected struct CaptureObjectData
        {
            /// <summary>
            /// Index into loadprofile.CaptureObjects as a string; it becomes the channel row Tag
            /// and the key matched by SelectCaptureObject in the ini file.
            /// </summary>
            public string No;
            public string OBIS;
            public string Description;
        }

        protected ByTimeDataStruct GetByTimeDataStructFromIni(IniFile file)
        {
            // All keys come from the Const.S_ProfileMutliBatchRead section. Initializers run in
            // written order, so SelectCaptureObjects rebuilds selectobjs first. Start and Stop
            // default to the current time as "yyyy/MM/dd HH:mm:ss" and are read back with
            // DateTime.Parse under the current culture.
            ByTimeDataStruct _ByTimeDataStruct = new ByTimeDataStruct()
            {
                IsSelectAllChannel = this.SelectCaptureObjects(file),
                IsTotal = file.ReadBool(Const.S_ProfileMutliBatchRead, "IsTotal", false),
                DayLightActive = file.ReadBool(Const.S_ProfileMutliBatchRead, "DayLightActive", false),
                Start = DateTime.Parse(file.ReadString(Const.S_ProfileMutliBatchRead, "Start", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))),
                Stop = DateTime.Parse(file.ReadString(Const.S_ProfileMutliBatchRead, "Stop", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))),
                To_ClockStatus = file.ReadString(Const.S_ProfileMutliBatchRead, "To_ClockStatus", ""),
                To_Devication = file.ReadString(Const.S_ProfileMutliBatchRead, "To_Devication", ""),
                From_ClockStatus = file.ReadString(Const.S_ProfileMutliBatchRead, "From_ClockStatus", ""),
                From_Devication = file.ReadString(Const.S_ProfileMutliBatchRead, "From_Devication", ""),
            };
            return _ByTimeDataStruct;
        }
        protected ByEntryDataStruct GetByEntryDataStructFromIni(IniFile file)
        {
            // SelectEntry accepts "All", "Early_96", "Late_48" or "from_to" such as "10_20", with
            // the prefix case ignored. Early and late put the number in their field, and anything
            // else is taken as a from/to pair. A value without "_" in those modes throws
            // IndexOutOfRangeException.
            ByEntryDataStruct _ByEntryDataStruct = new ByEntryDataStruct();
            _ByEntryDataStruct.IsSelectAllChannel = this.SelectCaptureObjects(file);
            string[] str = file.ReadString(Const.S_ProfileMutliBatchRead, "SelectEntry", "All").Split('_');
            if (str[0].ToUpper().Trim() == "ALL")
            {
                _ByEntryDataStruct.IsAllEntry = true;
                _ByEntryDataStruct.LateEntry = "";
                _ByEntryDataStruct.EarlyEntry = "";
                _ByEntryDataStruct.FromToEntry = "";
            }
            else if (str[0].Trim().ToUpper() == "EARLY")
            {
                _ByEntryDataStruct.IsAllEntry = false;
                _ByEntryDataStruct.LateEntry = "";
                _ByEntryDataStruct.EarlyEntry = str[1];
                _ByEntryDataStruct.FromToEntry = "";
            }
            else if (str[0].Trim().ToUpper() == "LATE")
            {
                _ByEntryDataStruct.IsAllEntry = false;
                _ByEntryDataStruct.LateEntry = str[1];
                _ByEntryDataStruct.EarlyEntry = "";
                _ByEntryDataStruct.FromToEntry = "";
            }
            else
            {
                _ByEntryDataStruct.IsAllEntry = false;
                _ByEntryDataStruct.LateEntry = "";
                _ByEntryDataStruct.EarlyEntry = "";
                _ByEntryDataStruct.FromToEntry = str[0] + "_" + str[1];
            }
            return _ByEntryDataStruct;
        }
        protected ByRangeDataStruct GetByRangeDataStructFromIni(IniFile file)
        {
            // Every field defaults to "" or 0, so unless the ini supplies a capture object or
            // every custom field, ReadProfileDataByRange reports bad parameters.
            ByRangeDataStruct _ByRangeDataStruct = new ByRangeDataStruct()
            {
                Attribute = file.ReadString(Const.S_ProfileMutliBatchRead, Const.S_Attribute, ""),
                CaptureObject = file.ReadString(Const.S_ProfileMutliBatchRead, Const.S_CaptureObject, ""),
                CaptureObjectIndex = file.ReadInteger(Const.S_ProfileMutliBatchRead, "CaptureObjectIndex", 0),
                ClassID = file.ReadString(Const.S_ProfileMutliBatchRead, Const.S_ClassID, ""),
                DataIndex = file.ReadString(Const.S_ProfileMutliBatchRead, Const.S_DataIndex, ""),
                FromValue = file.ReadString(Const.S_ProfileMutliBatchRead, Const.S_FromValue, ""),
                ToValue = file.ReadString(Const.S_ProfileMutliBatchRead, "ToValue", "")
            };
            return _ByRangeDataStruct;
        }

        /// <summary>
        /// 由ini文件选择需要选择的capture object
        /// </summary>
        /// <param name="inifile"></param>
        /// <returns></returns>
        protected virtual bool SelectCaptureObjects(IniFile inifile)
        {
            // The ini counterpart of FillSelectObjs. SelectCaptureObject is "All" or a
            // "_"-separated list of channel numbers. Example: "3_5" with channels 3, 4 and 5
            // selects 3 and 5, sets From 4 and To 6, and returns false. When
            // CaptureObjectDataLists is null, it returns true and leaves selectobjs untouched.
            bool selectAll = true;
            From_select_value = 0;
            if (selectobjs != null && loadprofile != null && loadprofile.CaptureObjects != null && CaptureObjectDataLists != null)
            {
                List<CaptureObject> objs = loadprofile.CaptureObjects;
                selectobjs.Clear();

                for (int i = 0; i < Global.CapObjIndex; i++)
                {
                    if (objs.Count > i)
                    {
                        selectobjs.Add(objs[i]);
                    }
                }
                string SelectCaptureObject = inifile.ReadString(Const.S_ProfileMutliBatchRead, Const.S_SelectCaptureObject, "All");
                string[] _objsele = SelectCaptureObject.Split('_');
                foreach (CaptureObjectData data in CaptureObjectDataLists)
                {
                    // "All" is compared case-sensitively here, unlike SelectEntry.
                    if (SelectCaptureObject == "All")
                    {
                        int ItemID = int.Parse(data.No);
                        if (objs.Count > ItemID && ItemID > -1)
                        {
                            selectobjs.Add(objs[ItemID]);
                        }

                        if (From_select_value == 0)
                            From_select_value = ItemID + 1;
                        To_select_value = ItemID + 1;
                    }
                    else
                    {
                        bool _selectAll = false;
                        foreach (string _no in _objsele)
                        {
                            if (_no == data.No)
                            {
                                int ItemID = int.Parse(data.No);
                                if (objs.Count > ItemID && ItemID > -1)
                                {
                                    selectobjs.Add(objs[ItemID]);
                                }

                                if (From_select_value == 0)
                                    From_select_value = ItemID + 1;
                                To_select_value = ItemID + 1;

                                _selectAll = true;
                                break;
                            }
                        }
                        // Once one channel is left out, the result stays false.
                        if (selectAll)
                            selectAll = _selectAll;

                    }
                }
            }
            return selectAll;
        }


        private void tsmiFirstPage_Click(object sender, EventArgs e)
        {
            // Already on page 1: nothing is redrawn.
            if (CurrentPage == 1)
                return;
            CurrentPage = 1;
            tstbPage.Text = CurrentPage.ToString();
            DisplayProfileData();
        }

        private void tsmiPriviousPage_Click(object sender, EventArgs e)
        {
            // The previous-page button stops at page 1.
            if (CurrentPage <= 1)
                return;
            CurrentPage--;
            tstbPage.Text = CurrentPage.ToString();
            DisplayProfileData();
        }

        private void tstbPage_KeyUp(object sender, KeyEventArgs e)
        {
            // The page box only acts on Enter, when the typed number differs from CurrentPage and
            // is not above MaxPage.
            if (e.KeyCode == Keys.Enter && CurrentPage != Convert.ToInt16(tstbPage.Text))
            {
                if (Convert.ToInt16(tstbPage.Text) <= MaxPage)
                {
                    CurrentPage = Convert.ToInt16(tstbPage.Text);
                    DisplayProfileData();
                }
            }
        }

        private void tsmiNextPage_Click(object sender, EventArgs e)
        {
            // The next-page button stops at MaxPage.
            if (CurrentPage == MaxPage)
                return;
            CurrentPage++;
            tstbPage.Text = CurrentPage.ToString();
            DisplayProfileData();
        }

        private void tsmiLastPage_Click(object sender, EventArgs e)
        {
            if (CurrentPage == MaxPage)
                return;
            CurrentPage = MaxPage;
            tstbPage.Text = CurrentPage.ToString();
            DisplayProfileData();
        }

        #region Read device Profile Data 读数据方法
        /// <summary>
        /// 读取Capture Channel
        /// </summary>
        protected virtual void ReadCaptureChannel()
        {
            // Reads the capture objects from the meter, then the total entries, then rebuilds
            // CaptureObjectDataLists. The lists are cleared first, so a failed read leaves no
            // stale channels and DisplayCaptureChannel shows none.
            if (loadprofile != null)
            {
                ShowStatusText("Read Capture Object ......", en_state.en_tip);
                CaptureObjectDataLists = null;

                if (this.loadprofile.FillCaptureObject(dlmsOper, true))
                {
                    // A failed total-entry read is only reported; the channel list is still built.
                    if (!Global.ReadTotalEntry(loadprofile.LoadProfile, dlmsOper))
                        ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    else
                        ShowStatusText("Read total entries " + Const.S_Succ + ":" + loadprofile.TotalEntry.ToString(), en_state.en_normal);
                    ShowStatusText(Const.S_ReadCapObjSucc);
                }
                else
                {
                    ShowStatusText(Const.S_ReadCapObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
            }
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                CaptureObjectDataLists = new List<CaptureObjectData>();
                // The list starts at CapObjIndex so that the date and status objects are not
                // offered as channels, while No keeps the absolute index. Example: CapObjIndex 2
                // and 6 objects give channels with No "2" to "5".
                for (int i = Global.CapObjIndex; i < loadprofile.CaptureObjects.Count; i++)
                {
                    CaptureObject capobjitem = loadprofile.CaptureObjects[i];
                    CaptureObjectData _CaptureObjectData = new CaptureObjectData()
                    {
                        No = i.ToString(),
                        OBIS = SmartSet.Common.Common.Hex2OBISCode(capobjitem.OBIS),
                        Description = GetOBISDescription(capobjitem.OBIS, capobjitem.ClassId, capobjitem.AttributeIndex, capobjitem.DataIndex)
                    };
                    CaptureObjectDataLists.Add(_CaptureObjectData);
                }
            }
        }
        /// <summary>
        /// 显示Capure Channel
        /// </summary>
        protected virtual void DisplayCaptureChannel()
        {
            // The total-entry box is updated even when there are no channels to list.
            this.acsSelectorCtrl.tb_totalentry.Text = loadprofile.TotalEntry.ToString();
            if (CaptureObjectDataLists == null)
                return;
            lv_channel.Items.Clear();
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                foreach (CaptureObjectData _data in CaptureObjectDataLists)
                {
                    ListViewItem item = new ListViewItem();
                    item.Checked = true;
                    // Rows are numbered from 1 for display, while the Tag keeps the absolute index
                    // used by FillSelectObjs.
                    item.Text = (lv_channel.Items.Count + 1).ToString();
                    item.SubItems.Add(_data.OBIS);
                    item.SubItems.Add(_data.Description);
                    item.Tag = _data.No;
                    lv_channel.Items.Add(item);
                }
                // Checked when any channel exists; setting it fires ck_sel_CheckedChanged, which
                // checks every row.
                this.ck_sel.Checked = CaptureObjectDataLists.Count > 0;
            }
            lv_channel.Refresh();

            // OBIS codes are turned back into hex and passed to the selector's capture-object
            // combo for by-range reads.
            List<string> obiss = new List<string>();
            foreach (CaptureObjectData data in CaptureObjectDataLists)
            {
                obiss.Add(SmartSet.Common.Common.OBISCode2Hex(data.OBIS));
            }
            // In custom range mode for one project version, the selector is prefilled with the
            // profile OBIS in hex, class 7, data index 0 and attribute -1 instead of being given
            // the channel list.
            if (Global.bProfilebyRangeCustomCaptureObject && Global.ProjectVersion == "ZirconTrilliant")
            {
                acsSelectorCtrl.tb_Obis.Text = loadprofile.OBIS.Contains(".") ? SmartSet.Common.Common.OBISCode2Hex(loadprofile.OBIS) : loadprofile.OBIS;
                acsSelectorCtrl.tb_classID.Text = "7";
                acsSelectorCtrl.tb_dataindex.Text = "0";
                acsSelectorCtrl.tb_Attribute.Text = "-1";
            }
            else
                acsSelectorCtrl.FillCaptureObjects(obiss);
        }
        /// <summary>
        /// 检查Entry值是否有效
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected virtual bool CheckEntryVaild(ByEntryDataStruct data)
        {
            // Works from the data structure instead of the controls, so reads from the ini file
            // are checked too. Late and early values go through Convert.ToInt16, so anything above
            // 32767 raises an OverflowException that is caught and returns false. From/to values
            // use Int32, and the meter exemption matches CheckEntryValid.
            if (loadprofile == null || acsSelectorCtrl == null)
                return false;
            if (!string.IsNullOrEmpty(data.LateEntry))
            {
                try
                {
                    int lastentry = Convert.ToInt16(data.LateEntry);
                    if (!(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK))//国家要求dlms PRO的Entry值能无限大(2013.12.12)
                    {
                        if (lastentry > loadprofile.TotalEntry)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("The latest entries should be less than " + loadprofile.TotalEntry.ToString());
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(data.EarlyEntry))
            {
                try
                {
                    int earlyentry = Convert.ToInt16(data.EarlyEntry);
                    if (!(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK))//国家要求dlms PRO的Entry值能无限大(2013.12.12)
                    {
                        if (earlyentry > loadprofile.TotalEntry)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("The earliest entries should be less than " + loadprofile.TotalEntry.ToString());
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else if (!string.IsNullOrEmpty(data.FromToEntry))
            {
                string[] _entry = data.FromToEntry.Split('_');
                try
                {
                    if (!(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_IvoryHK))//国家要求dlms PRO的Entry值能无限大(2013.12.12)
                    {
                        int from = Convert.ToInt32(_entry[0]);
                        int to = Convert.ToInt32(_entry[1]);
                        if (to > loadprofile.TotalEntry)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("To entry should be less than " + loadprofile.TotalEntry.ToString());
                            return false;
                        }
                        if (from > to && to != 0)
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("From should be less than To entery");
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// By Time
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected virtual bool ReadProfileDataByTime(ByTimeDataStruct data)
        {
            #region 检查时间是否有效
            // Same order check as CheckTimeValid, repeated here because ini-driven reads skip that
            // method.
            if (DateTime.Compare(data.Start, data.Stop) > 0)
            {
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            #endregion
            bool res = false;

            // Defaults for a total read: every date field is a wildcard "FF"/"FFFF", and the times
            // span 0:0:0 to 23:59:59.
            string fromyear = "FFFF", frommonth = "FF", fromday = "FF", toyear = "FFFF", tomonth = "FF", today = "FF";
            string fromHour = "0", fromMinute = "0", fromSecond = "0", toHour = "23", toMinute = "59", toSecond = "59";

            if (!data.IsTotal)
            {
                // With calendar 1 the dates are converted to the Persian calendar through
                // FarsiLibrary, while hours, minutes and seconds are taken unchanged.
                if (loadprofile.calendar == 1)
                {
                    FarsiLibrary.Utils.PersianDate fromdate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(
                        new DateTime(data.Start.Year, data.Start.Month, data.Start.Day));
                    fromyear = fromdate.Year.ToString();
                    frommonth = fromdate.Month.ToString();
                    fromday = fromdate.Day.ToString();

                    FarsiLibrary.Utils.PersianDate todate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(
                       new DateTime(data.Stop.Year, data.Stop.Month, data.Stop.Day));
                    toyear = todate.Year.ToString();
                    tomonth = todate.Month.ToString();
                    today = todate.Day.ToString();
                }
                else
                {
                    fromyear = data.Start.Year.ToString();
                    frommonth = data.Start.Month.ToString();
                    fromday = data.Start.Day.ToString();
                    toyear = data.Stop.Year.ToString();
                    tomonth = data.Stop.Month.ToString();
                    today = data.Stop.Day.ToString();
                }

                fromHour = data.Start.Hour.ToString();
                fromMinute = data.Start.Minute.ToString();
                fromSecond = data.Start.Second.ToString();

                toHour = data.Stop.Hour.ToString();
                toMinute = data.Stop.Minute.ToString();
                toSecond = data.Stop.Second.ToString();
            }

            // The fourth field is always "FF", and clock status and deviation keep the
            // CustomDateTime defaults unless set below.
            CustomDateTime dtftime = new CustomDateTime(fromyear, frommonth, fromday, "FF", fromHour, fromMinute, fromSecond);
            CustomDateTime dtetime = new CustomDateTime(toyear, tomonth, today, "FF", toHour, toMinute, toSecond);

            // Text from the detail boxes overrides the defaults. Empty boxes on the Cetus02
            // variants get "FF" for clock status and "8000" for deviation, and other versions keep
            // the CustomDateTime defaults.
            if (acsSelectorCtrl is AccessSelectorCtrlDetail && Global.bProfileReadByTimeDetail)
            {
                if (!string.IsNullOrEmpty(data.From_ClockStatus))
                {
                    dtftime.ClockStatus = data.From_ClockStatus;
                }
                else if (Global.IsCetus02Version || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
                {
                    dtftime.ClockStatus = "FF";
                }
                if (!string.IsNullOrEmpty(data.From_Devication))
                {
                    dtftime.Deviation = data.From_Devication;
                }
                else if (Global.IsCetus02Version || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
                {
                    dtftime.Deviation = "8000";
                }
                if (!string.IsNullOrEmpty(data.To_ClockStatus))
                {
                    dtetime.ClockStatus = data.To_ClockStatus;
                }
                else if (Global.IsCetus02Version || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
                {
                    dtetime.ClockStatus = "FF";
                }
                if (!string.IsNullOrEmpty(data.To_Devication))
                {
                    dtetime.Deviation = data.To_Devication;
                }
                else if (Global.IsCetus02Version || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
                {
                    dtetime.Deviation = "8000";
                }
            }
            else if (data.DayLightActive)
            {
                //DayLightActive
                dtftime.ClockStatus = Global.GetClockStatus(dtftime.ClockStatus, 7, true);
                // Only applies without the detail selector: both limits pass their clock status
                // through Global.GetClockStatus with 7 and true.
                dtetime.ClockStatus = Global.GetClockStatus(dtetime.ClockStatus, 7, true);
            }

            // All channels send no selection (null). Otherwise bProfileReadBySelectObjs decides
            // whether selectobjs is sent, and in either case isFilterDeal becomes true, so columns
            // are filtered while parsing.
            if (data.IsSelectAllChannel)
            {
                res = loadprofile.GetProfileList(dlmsOper, dtftime, dtetime, null, 2);
            }
            else
            {
                if (Global.bProfileReadBySelectObjs)
                {
                    res = loadprofile.GetProfileList(dlmsOper, dtftime, dtetime, selectobjs, 2);
                }
                else
                {
                    res = loadprofile.GetProfileList(dlmsOper, dtftime, dtetime, null, 2);
                }
                isFilterDeal = true;
            }
            return res;
        }
        /// <summary>
        /// By Entry
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected virtual bool ReadProfileDataByEntry(ByEntryDataStruct data)
        {
            #region 检查Entry值是否有效
            // The total is read again first so that CheckEntryVaild compares against the meter's
            // current count.
            if (!Global.ReadTotalEntry(loadprofile.LoadProfile, dlmsOper))
            {
                ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            if (!CheckEntryVaild(data))
                return false;
            #endregion

            bool res = false;

            EntryDescriptor entry = new EntryDescriptor();
            // All entries with all channels use the plain call. All entries with a subset send
            // From "1" and To "0" together with the select range.
            if (data.IsAllEntry)
            {
                if (data.IsSelectAllChannel)
                {
                    res = loadprofile.GetProfileList(dlmsOper);
                }
                else
                {
                    entry.From_entry = "1"; //最小值
                    entry.To_entry = "0";   //最大值
                    entry.From_select_value = From_select_value.ToString();
                    entry.To_select_value = To_select_value.ToString();
                    res = loadprofile.GetProfileList(dlmsOper, entry);

                    // When the selection goes to the meter, only the range comes back and no
                    // filtering is needed; otherwise the parsed columns are filtered.
                    if (Global.bProfileReadBySelectObjs)
                    {
                        isFilterDeal = false;
                    }
                    else
                    {
                        isFilterDeal = true;
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(data.LateEntry))
                {
                    // Example with TotalEntry 500 and LateEntry "10": entries 491 to 500.
                    // EarlyEntry "10" reads 1 to 10.
                    entry.From_entry = (loadprofile.TotalEntry - Convert.ToUInt32(data.LateEntry) + 1).ToString();
                    entry.To_entry = loadprofile.TotalEntry.ToString();
                }
                else if (!string.IsNullOrEmpty(data.EarlyEntry))
                {
                    entry.From_entry = "1";
                    entry.To_entry = data.EarlyEntry;
                }
                else
                {
                    // FromToEntry is "from_to", so index 0 is the first entry and index 1 the
                    // last.
                    string[] readentry = data.FromToEntry.Split('_');
                    entry.From_entry = readentry[0];
                    entry.To_entry = readentry[1];
                }

                if (!data.IsSelectAllChannel)
                {
                    entry.From_select_value = From_select_value.ToString();
                    entry.To_select_value = To_select_value.ToString();
                    if (Global.bProfileReadBySelectObjs)
                    {
                        isFilterDeal = false;
                    }
                    else
                    {
                        isFilterDeal = true;
                    }
                }
                else
                {
                    // All channels use the same "1" and "0" convention as the all-entries range.
                    entry.From_select_value = "1";
                    entry.To_select_value = "0";
                }
                res = loadprofile.GetProfileList(dlmsOper, entry);
            }
            return res;
        }
        /// <summary>
        /// By Range
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        protected virtual bool ReadProfileDataByRange(ByRangeDataStruct data)
        {
            // Reads rows whose value in one capture column lies between FromValue and ToValue.
            bool res = false;
            // Proceeds when a capture object is chosen, or in custom mode when all seven text
            // fields are filled.
            if (!string.IsNullOrEmpty(data.CaptureObject) ||
                (Global.bProfilebyRangeCustomCaptureObject &&
                !string.IsNullOrEmpty(data.Attribute) && !string.IsNullOrEmpty(data.ClassID) && !string.IsNullOrEmpty(data.DataIndex) && !string.IsNullOrEmpty(data.OBIS) && !string.IsNullOrEmpty(data.FromValue) && !string.IsNullOrEmpty(data.ToValue)))
            {
                // In custom mode the column is built from the text fields, converting a dotted
                // OBIS to hex. selectobjs is sent only with bProfileReadBySelectObjs; otherwise an
                // empty list is sent.
                if (Global.bProfilebyRangeCustomCaptureObject)
                {
                    if (!Global.bProfileReadBySelectObjs)
                    {
                        res = loadprofile.GetProfileList(dlmsOper, new CaptureObject()
                        {
                            ClassId = Convert.ToUInt16(data.ClassID),
                            AttributeIndex = Convert.ToSByte(data.Attribute),
                            OBIS = data.OBIS.Contains(".") ? SmartSet.Common.Common.OBISCode2Hex(data.OBIS) : data.OBIS,
                            DataIndex = Convert.ToUInt16(data.DataIndex)
                        }, new List<CaptureObject>(), Convert.ToUInt32(data.FromValue), Convert.ToUInt32(data.ToValue));
                    }
                    else
                    {
                        res = loadprofile.GetProfileList(dlmsOper, new CaptureObject()
                        {
                            ClassId = Convert.ToUInt16(data.ClassID),
                            AttributeIndex = Convert.ToSByte(data.Attribute),
                            OBIS = data.OBIS.Contains(".") ? SmartSet.Common.Common.OBISCode2Hex(data.OBIS) : data.OBIS,
                            DataIndex = Convert.ToUInt16(data.DataIndex)
                        }, selectobjs, Convert.ToUInt32(data.FromValue), Convert.ToUInt32(data.ToValue));
                    }
                }
                else
                {
                    // In standard mode CaptureObjectIndex indexes loadprofile.CaptureObjects
                    // directly. FromValue and ToValue go through Convert.ToUInt32, so empty,
                    // negative or non-numeric text throws.
                    res = loadprofile.GetProfileList(dlmsOper,
                    loadprofile.CaptureObjects[data.CaptureObjectIndex], selectobjs, Convert.ToUInt32(data.FromValue), Convert.ToUInt32(data.ToValue));
                }
            }
            else
            {
                // No read is attempted and false is returned.
                ShowStatusText("Please input right parameters!", en_state.en_error);
            }
            return res;
        }
        /// <summary>
        /// 解析Profile Data
        /// </summary>
        /// <param name="list"></param>
        /// <param name="defcapobj"></param>
        protected virtual void AnalysisProfileData(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            // ProfileDataList is replaced first, so an empty result or a failed parse never leaves
            // rows from an earlier read.
            this.ProfileDataList = new List<List<string>>();
            this.ShowStatusText("Start analysis profile data...", en_state.en_none);
            if (loadprofile.profilelists != null)
            {
                // With no columns the list stays empty and the "completed" status is not shown.
                if (loadprofile.profilelists.Count == 0)
                    return;
                // The row count comes from column 0; each row is number, date when CapObjIndex >
                // 0, selected values, then status when CapObjIndex > 1.
                for (int i = 0; i < list[0].Count; i++)
                {
                    List<string> item = new List<string>();
                    item.Add((i + 1).ToString());

                    if (Global.CapObjIndex > 0)
                    {
                        item.Add(Global.ParseDate(list[0][i].Value, 4));
                    }

                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        string destValue = list[j][i].Value;

                        if (defcapobj[j].OBISCode == "00800D0000FF" && defcapobj[j].ClassID == "9000")
                        {
                            destValue = Global.OctetStringToString(destValue);
                        }

                        if (GetIsSelectObj(defcapobj[j]))
                        {
                            // The nested-object parser runs first, then the attribute-0 parser,
                            // then the plain value parser; whichever returns true has already
                            // appended its fields.
                            if (!AnalysisProfileDataOfCaptureObjDetail(defcapobj[j], item, destValue))
                                if (!AnalysisProfileDataWhenAttr0(Convert.ToUInt16(defcapobj[j].ClassID), Convert.ToSByte(defcapobj[j].AttributeID), item, destValue))
                                {
                                    item.Add(this.LoadProfile_ParseValue(defcapobj[j].OBISCode, defcapobj[j].ClassID, defcapobj[j].AttributeID, destValue));
                                }
                        }
                    }

                    if (Global.CapObjIndex > 1 && list.Count > 1)
                    {
                        item.Add(Global.ParseStatus(defcapobj[1].OBISCode, defcapobj[1].ClassID, defcapobj[1].AttributeID, list[1][i].Value));
                    }
                    ProfileDataList.Add(item);
                }


            }
            this.ShowStatusText("Analysis profile completed", en_state.en_normal);
        }
        /// <summary>
        /// 解析CaptureObject对应的详细内容
        /// </summary>
        /// <param name="capobj"></param>
        /// <returns>解析成功true 解析失败 false</returns>
        protected virtual bool AnalysisProfileDataOfCaptureObjDetail(DefineCaptureObject capobj, List<string> profileData, string srcValue)
        {
            // Same splitting rules as FillListViewOfCaptureObjDetail, but appends to profileData.
            // The number of fields must equal the titles from InitColumnsOfCaptureObjDetail for
            // the same object.
            if (!Global.bDealCaptureObjsInCaptureObj)
                return false;

            if (Convert.ToInt32(capobj.ClassID) == 7 &&
                Convert.ToInt32(capobj.AttributeID) == 2)
            {
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {

                    CaptureObjsInCaptureObj captureobjsincaptureobj = null;
                    foreach (CaptureObjsInCaptureObj c in loadprofile.lstCaptureObjectDetail)
                    {
                        if (c.mainObj.OBIS == capobj.OBISCode && c.lstDetailObj != null && c.lstDetailObj.Count > 0)
                        {
                            captureobjsincaptureobj = c;
                        }
                    }
                    if (captureobjsincaptureobj == null)
                    {
                        return false;
                    }
                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));

                    int i = 0;
                    string destValue = "";
                    foreach (CaptureObject detailobj in captureobjsincaptureobj.lstDetailObj)
                    {
                        if (i >= captureobjsincaptureobj.lstDetailObj.Count)
                            break;

                        #region 解决class id是3或4且解析attr 2的部分问题
                        if (detailobj.AttributeIndex == 0)
                        {
                            int _n = 1;
                            switch (detailobj.ClassId)
                            {
                                case 3:
                                    _n = 4;
                                    break;
                                case 4:
                                    _n = 6;
                                    break;
                            }
                            destValue = string.Empty;
                            for (int iDestLen = 0; iDestLen < _n; iDestLen++)
                            {
                                if (srcValue.IndexOf("|") > 0)
                                {
                                    destValue += srcValue.Substring(0, srcValue.IndexOf("|"));
                                    srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                }
                                else
                                {
                                    destValue += srcValue.Substring(0);
                                    srcValue = string.Empty;
                                }
                                destValue += "|";
                            }

                        }
                        else
                        {
                            if (srcValue.IndexOf("|") > 0)
                            {
                                destValue = srcValue.Substring(0, srcValue.IndexOf("|"));
                                srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                            }
                            else
                            {
                                destValue = srcValue.Substring(0);
                                srcValue = string.Empty;
                            }
                        }
                        #endregion

                        i++;
                        if (detailobj.OBIS == "0000010000FF" && detailobj.ClassId == 8 && detailobj.AttributeIndex == 2
                            || detailobj.ClassId == 4 && detailobj.AttributeIndex == 5)
                        {
                            destValue = Global.OctStringToDateTimeString(destValue);
                        }
                        else
                        {
                            if (AnalysisProfileDataWhenAttr0(detailobj.ClassId, detailobj.AttributeIndex, profileData, destValue))
                                continue;
                            try
                            {
                                destValue = Convert.ToUInt64(destValue, 16).ToString();
                            }
                            catch
                            {
                            }
                        }

                        //这里需要和banding capture object方法中对应 
                        profileData.Add(this.LoadProfile_ParseValue(detailobj.OBIS, detailobj.ClassId.ToString(), detailobj.AttributeIndex.ToString(), destValue));

                    }
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 汇总剖面数据
        /// </summary>
        /// <param name="ClassID"></param>
        /// <param name="AttributeID"></param>
        /// <param name="profileData"></param>
        /// <param name="srcValue"></param>
        /// <returns></returns>
        protected virtual bool AnalysisProfileDataWhenAttr0(ushort ClassID, sbyte AttributeID, List<string> profileData, string srcValue)
        {
            // Appends 3 fields for class 3 or 5 for class 4 with attribute 0, matching the titles
            // from InitColumnsWhenAttr0, and returns false for anything else so the caller parses
            // the value itself. The field layout and the example in FillListViewWhenAttr0 apply
            // here too.
            if (AttributeID == 0)
            {
                if (AttributeID == 0)
                {
                    srcValue = srcValue.Replace("||", "|");
                    string[] values = srcValue.Split('|');

                    switch (ClassID)
                    {
                        case 3: //register
                            if (Global.bProfileShowValueWithScalerUnit)
                            {
                                string _obis1 = values[0];
                                if (!_obis1.Contains("."))
                                {
                                    _obis1 = SmartSet.Common.Common.Hex2OBISCode(_obis1);
                                }
                                profileData.Add(values.Length >= 1 ? _obis1 : "");
                                profileData.Add(values.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(values[1], 16)) * Math.Pow(10, Convert.ToSByte(values[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(values[3], 16).ToString()) : "");
                                profileData.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                            }
                            else
                            {
                                profileData.Add(values.Length >= 1 ? values[0] : "");
                                profileData.Add(values.Length >= 2 ? Convert.ToInt64(values[1], 16).ToString() : "");
                                profileData.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                            }
                            break;
                        case 4: //extended register
                            if (Global.bProfileShowValueWithScalerUnit)
                            {
                                if (values.Length >= 1)
                                {
                                    string _obis1 = values[0];
                                    if (!_obis1.Contains("."))
                                    {
                                        _obis1 = SmartSet.Common.Common.Hex2OBISCode(_obis1);
                                    }

                                    profileData.Add(values.Length >= 1 ? _obis1 : "");
                                }
                                profileData.Add(values.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(values[1], 16)) * Math.Pow(10, Convert.ToSByte(values[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(values[3], 16).ToString()) : "");
                                profileData.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                                profileData.Add(values.Length >= 5 ? values[4] : "");
                                profileData.Add(values.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(values[5])) : "");
                            }
                            else
                            {
                                profileData.Add(values.Length >= 1 ? values[0] : "");
                                profileData.Add(values.Length >= 2 ? Convert.ToInt64(values[1], 16).ToString() : "");
                                profileData.Add(values.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(values[2], 16), Global.GetUnitName(Convert.ToByte(values[3], 16).ToString())) : "");
                                profileData.Add(values.Length >= 5 ? values[4] : "");
                                profileData.Add(values.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(values[5])) : "");
                            }
                            break;
                        default:
                            return false;//不属于以上两种情况则返回offlag以便程序继续解析
                    }
                    return true; //如果class id属于以上两种情况且attribute为0时，不再解析以下程序而直接进入下一个循环
                }
            }
            return false;
        }

        /// <summary>
        /// 初始化Profile的数据列标题
        /// </summary>
        protected virtual void InitProfileDataTitle()
        {
            // Rebuilt from DefCaptureObjects, starting at CapObjIndex, with the same filter and
            // expansion order as AnalysisProfileData, so title i pairs with field i after the
            // number and date.
            this.ProfileDataTitleList = new List<string>();
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {

                    DefineCaptureObject capobj = loadprofile.DefCaptureObjects[i];
                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));

                    if (description == "")
                    {
                        description = capobj.OBISCode;
                    }

                    // A unit suffix from Global.Bracketed is added only to plain titles; nested
                    // and attribute-0 titles get none.
                    string _unit = DbAcsClass.GetUnit(this.loadprofile.DefCaptureObjects[i].UnitID);
                    if (_unit.CompareTo("") != 0)
                    {
                        _unit = Global.Bracketed(_unit);
                    }

                    if (GetIsSelectObj(capobj))
                    {
                        if (!InitColumnsOfCaptureObjDetail(capobj, ProfileDataTitleList))
                            if (!InitColumnsWhenAttr0(Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID), ProfileDataTitleList, description))
                            {
                                ProfileDataTitleList.Add(description + _unit);
                            }
                    }
                }
            }
        }
        /// <summary>
        /// 初始化用于显示Profile的 ListView
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        protected virtual void InitColumns(int start, int end)
        {
            // Rebuilds the headers in field order: NO. (40 px), Datetime when CapObjIndex > 0, a
            // 100 px column per title, and State when CapObjIndex > 1.
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Items.Clear();

            ListViewItem item = new ListViewItem();

            // With IsInitColumnsByItems the headers are blank, and the names go into a first item
            // with the Control background that acts as the header row; FillListView keeps that
            // item.
            if (Global.IsInitColumnsByItems)
            {
                lv_loadprofile.Columns.Add("    ", 40);
                item.Text = "NO.";
            }
            else
            {
                lv_loadprofile.Columns.Add("NO.", 40);
            }

            if (Global.CapObjIndex > 0)
            {
                if (Global.IsInitColumnsByItems)
                {
                    lv_loadprofile.Columns.Add("    ", 130);
                    item.SubItems.Add("Datetime");
                }
                else
                {
                    lv_loadprofile.Columns.Add("Datetime", 130);
                }
            }

            foreach (string s in ProfileDataTitleList)
            {
                if (Global.IsInitColumnsByItems)
                {
                    lv_loadprofile.Columns.Add("    ", 100);
                    item.SubItems.Add(s);
                }
                else
                {
                    lv_loadprofile.Columns.Add(s, 100);
                }
            }


            if (Global.CapObjIndex > 1)
            {
                if (Global.IsInitColumnsByItems)
                {
                    lv_loadprofile.Columns.Add("    ", 100);
                    item.SubItems.Add("State");
                }
                else
                {
                    lv_loadprofile.Columns.Add("State", 60);
                }
            }

            if (Global.IsInitColumnsByItems)
            {
                item.BackColor = SystemColors.Control;
                lv_loadprofile.Items.Add(item);
            }
        }
        /// <summary>
        /// 初始化CaptureObject对应的详细内容
        /// </summary>
        /// <param name="capobj"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        protected bool InitColumnsOfCaptureObjDetail(DefineCaptureObject capobj, List<string> title)
        {
            if (!Global.bDealCaptureObjsInCaptureObj)
                return false;

            if (Convert.ToInt32(capobj.ClassID) == 7 &&
                Convert.ToInt32(capobj.AttributeID) == 2)
            {
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {


                    CaptureObjsInCaptureObj captureobjsincaptureobj = null;
                    foreach (CaptureObjsInCaptureObj c in loadprofile.lstCaptureObjectDetail)
                    {
                        if (c.mainObj.OBIS == capobj.OBISCode && c.lstDetailObj != null && c.lstDetailObj.Count > 0)
                        {
                            captureobjsincaptureobj = c;
                        }
                    }
                    if (captureobjsincaptureobj == null)
                    {
                        return false;
                    }

                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));
                    if (string.IsNullOrEmpty(description))
                    {
                        description = capobj.OBISCode;
                    }
                    
                    foreach (CaptureObject detailobj in captureobjsincaptureobj.lstDetailObj)
                    {
                        string temp = GetOBISDescription(detailobj.OBIS, detailobj.ClassId, detailobj.AttributeIndex);
                        if (temp == "")
                        {
                            temp = capobj.OBISCode;
                        }
                        temp = "(" + description + ")" + temp;
                        if (!InitColumnsWhenAttr0(detailobj.ClassId, detailobj.AttributeIndex, title, temp))
                            title.Add(temp);
                    }
                    return true;
                }
                return false;
            }
            return false;
        }

        protected bool InitColumnsWhenAttr0(ushort ClassID, sbyte AttributeID, List<string> title, string s)
        {
            if (AttributeID == 0)
            {
                switch (ClassID)
                {
                    case 3: //register
                        title.Add(s + "-LogicalName");
                        title.Add(s + "-value");
                        title.Add(s + "-ScalerUnit");
                        break;
                    case 4: //extended register
                        title.Add(s + "-LogicalName");
                        title.Add(s + "-value");
                        title.Add(s + "-ScalerUnit");
                        title.Add(s + "-Status");
                        title.Add(s + "-CaptureTime");
                        break;
                    default:
                        return false;//不属于以上两种情况则返回offlag以便程序继续解析
                }
                return true; //如果class id属于以上两种情况且attribute为0时，不再解析以下程序而直接进入下一个循环
            }
            return false;
        }

        protected void DisplayProfileData()
        {
            // Runs through Invoke so it can be called from the parse thread, and puts back the
            // View tab that LoadProfileList may have removed.
            tabControl1.Invoke(new Action(() => {
                if (!tabControl1.TabPages.Contains(this.tab_view))
                {
                    tabControl1.TabPages.Add(tab_view);
                }
                tabControl1.SelectedTab = tab_view;
            }));
           
            


            // With no rows the tab is shown but its columns and items are left unchanged.
            if (ProfileDataList.Count == 0)
                return;
            // Example: page 2 gives start 100 and end 200; page 3 of 250 rows gives end 300,
            // clamped to 250.
            int start = (this.CurrentPage - 1) * 100; //显示的第一个点
            int end = this.CurrentPage * 100;   //显示的最后一个点
            end = end > ProfileDataList.Count ? ProfileDataList.Count : end; //显示的最后一个点计数达到了最后一个点

            // Titles are rebuilt on every call because GetIsSelectObj reads the current
            // isFilterDeal and selectobjs.
            InitProfileDataTitle();
            lv_loadprofile.Invoke(new Action(() => {
                InitColumns(start, end);
            }));
            

            DisplayProfileData(start, end);

            // Blank headers in the items layout mean the columns are sized to their content;
            // otherwise they are sized to their header text.
            lv_loadprofile.Invoke(new Action(() => {
                if (Global.IsInitColumnsByItems)
                    lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                else
                    lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }));
            
        }

        protected virtual void DisplayProfileData(int start, int end)
        {
            // Each row in ProfileDataList becomes one item, with field 0 as its text and the rest
            // as subitems. Each Add is marshalled to the UI thread separately.
            foreach (List<string> s in ProfileDataList)
            {
                ListViewItem lv = new ListViewItem();
                lv.Text = s[0];
                for (int j = 1; j < s.Count; j++)
                {
                    lv.SubItems.Add(s[j]);
                }
                lv_loadprofile.Invoke(new Action(() => {
                    lv_loadprofile.Items.Add(lv);
                }));
                
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. acsSelectorCtrl starts as a plain AccessSelectorCtrl that
        /// RefreshAccessSelectorCtrl may replace. Export and chart buttons start hidden. The paging
        /// menu is the context menu of lv_loadprofile, and the page box starts at "1".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadLoadProfileExForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_graph = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Read = new System.Windows.Forms.TabPage();
            this.pnl_Up = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox_Channel = new System.Windows.Forms.GroupBox();
            this.lv_channel = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ck_sel = new System.Windows.Forms.CheckBox();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.acsSelectorCtrl = new AccessSelectorCtrl();
            this.tab_view = new System.Windows.Forms.TabPage();
            this.lv_loadprofile = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiFirstPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPriviousPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tstbPage = new System.Windows.Forms.ToolStripTextBox();
            this.tsmiNextPage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLastPage = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.pnl_Up.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_graph);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 22;
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Export.Location = new System.Drawing.Point(294, 5);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(111, 38);
            this.btn_Export.TabIndex = 3;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Visible = false;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(526, 5);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 1;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_graph
            // 
            this.btn_graph.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_graph.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_graph.Image = ((System.Drawing.Image)(resources.GetObject("btn_graph.Image")));
            this.btn_graph.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_graph.Location = new System.Drawing.Point(6, 5);
            this.btn_graph.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_graph.Name = "btn_graph";
            this.btn_graph.Size = new System.Drawing.Size(111, 38);
            this.btn_graph.TabIndex = 0;
            this.btn_graph.Text = "Show";
            this.btn_graph.UseVisualStyleBackColor = true;
            this.btn_graph.Visible = false;
            this.btn_graph.Click += new System.EventHandler(this.btn_graph_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(411, 5);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Read);
            this.tabControl1.Controls.Add(this.tab_view);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(642, 485);
            this.tabControl1.TabIndex = 23;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Read
            // 
            this.tab_Read.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Read.Controls.Add(this.pnl_Up);
            this.tab_Read.Controls.Add(this.acsSelectorCtrl);
            this.tab_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Read.Location = new System.Drawing.Point(4, 24);
            this.tab_Read.Name = "tab_Read";
            this.tab_Read.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Read.Size = new System.Drawing.Size(634, 457);
            this.tab_Read.TabIndex = 0;
            this.tab_Read.Text = "Read";
            // 
            // pnl_Up
            // 
            this.pnl_Up.Controls.Add(this.panel4);
            this.pnl_Up.Controls.Add(this.panel3);
            this.pnl_Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Up.Location = new System.Drawing.Point(3, 3);
            this.pnl_Up.Name = "pnl_Up";
            this.pnl_Up.Size = new System.Drawing.Size(628, 261);
            this.pnl_Up.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox_Channel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(628, 233);
            this.panel4.TabIndex = 5;
            // 
            // groupBox_Channel
            // 
            this.groupBox_Channel.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Channel.Controls.Add(this.lv_channel);
            this.groupBox_Channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Channel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox_Channel.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Channel.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Channel.Name = "groupBox_Channel";
            this.groupBox_Channel.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Channel.Size = new System.Drawing.Size(628, 233);
            this.groupBox_Channel.TabIndex = 0;
            this.groupBox_Channel.TabStop = false;
            this.groupBox_Channel.Text = "Channel";
            // 
            // lv_channel
            // 
            this.lv_channel.CheckBoxes = true;
            this.lv_channel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lv_channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_channel.GridLines = true;
            this.lv_channel.Location = new System.Drawing.Point(4, 19);
            this.lv_channel.Name = "lv_channel";
            this.lv_channel.Size = new System.Drawing.Size(620, 210);
            this.lv_channel.TabIndex = 0;
            this.lv_channel.UseCompatibleStateImageBehavior = false;
            this.lv_channel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "NO.";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "OBIS";
            this.columnHeader1.Width = 191;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 330;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ck_sel);
            this.panel3.Controls.Add(this.btn_refresh);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 233);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(628, 28);
            this.panel3.TabIndex = 4;
            // 
            // ck_sel
            // 
            this.ck_sel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_sel.AutoSize = true;
            this.ck_sel.Location = new System.Drawing.Point(7, 6);
            this.ck_sel.Name = "ck_sel";
            this.ck_sel.Size = new System.Drawing.Size(76, 19);
            this.ck_sel.TabIndex = 1;
            this.ck_sel.Text = "Check All";
            this.ck_sel.UseVisualStyleBackColor = true;
            this.ck_sel.CheckedChanged += new System.EventHandler(this.ck_sel_CheckedChanged);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_refresh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_refresh.ForeColor = System.Drawing.Color.Black;
            this.btn_refresh.Location = new System.Drawing.Point(485, 1);
            this.btn_refresh.Margin = new System.Windows.Forms.Padding(4);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(135, 26);
            this.btn_refresh.TabIndex = 2;
            this.btn_refresh.Text = "Get channels";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // acsSelectorCtrl
            // 
            this.acsSelectorCtrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.acsSelectorCtrl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acsSelectorCtrl.Location = new System.Drawing.Point(3, 264);
            this.acsSelectorCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.acsSelectorCtrl.Name = "acsSelectorCtrl";
            this.acsSelectorCtrl.Size = new System.Drawing.Size(628, 190);
            this.acsSelectorCtrl.TabIndex = 0;
            // 
            // tab_view
            // 
            this.tab_view.Controls.Add(this.lv_loadprofile);
            this.tab_view.Location = new System.Drawing.Point(4, 24);
            this.tab_view.Name = "tab_view";
            this.tab_view.Padding = new System.Windows.Forms.Padding(3);
            this.tab_view.Size = new System.Drawing.Size(634, 457);
            this.tab_view.TabIndex = 1;
            this.tab_view.Text = "View";
            this.tab_view.UseVisualStyleBackColor = true;
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_loadprofile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_loadprofile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_loadprofile.FullRowSelect = true;
            this.lv_loadprofile.GridLines = true;
            this.lv_loadprofile.Location = new System.Drawing.Point(3, 3);
            this.lv_loadprofile.Name = "lv_loadprofile";
            this.lv_loadprofile.Size = new System.Drawing.Size(628, 451);
            this.lv_loadprofile.TabIndex = 7;
            this.lv_loadprofile.UseCompatibleStateImageBehavior = false;
            this.lv_loadprofile.View = System.Windows.Forms.View.Details;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFirstPage,
            this.tsmiPriviousPage,
            this.tstbPage,
            this.tsmiNextPage,
            this.tsmiLastPage});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 117);
            // 
            // tsmiFirstPage
            // 
            this.tsmiFirstPage.Name = "tsmiFirstPage";
            this.tsmiFirstPage.Size = new System.Drawing.Size(160, 22);
            this.tsmiFirstPage.Text = "First Page";
            this.tsmiFirstPage.Click += new System.EventHandler(this.tsmiFirstPage_Click);
            // 
            // tsmiPriviousPage
            // 
            this.tsmiPriviousPage.Name = "tsmiPriviousPage";
            this.tsmiPriviousPage.Size = new System.Drawing.Size(160, 22);
            this.tsmiPriviousPage.Text = "Privious Page";
            this.tsmiPriviousPage.Click += new System.EventHandler(this.tsmiPriviousPage_Click);
            // 
            // tstbPage
            // 
            this.tstbPage.Name = "tstbPage";
            this.tstbPage.Size = new System.Drawing.Size(100, 23);
            this.tstbPage.Text = "1";
            this.tstbPage.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tstbPage_KeyUp);
            // 
            // tsmiNextPage
            // 
            this.tsmiNextPage.Name = "tsmiNextPage";
            this.tsmiNextPage.Size = new System.Drawing.Size(160, 22);
            this.tsmiNextPage.Text = "Next Page";
            this.tsmiNextPage.Click += new System.EventHandler(this.tsmiNextPage_Click);
            // 
            // tsmiLastPage
            // 
            this.tsmiLastPage.Name = "tsmiLastPage";
            this.tsmiLastPage.Size = new System.Drawing.Size(160, 22);
            this.tsmiLastPage.Text = "Last Page";
            this.tsmiLastPage.Click += new System.EventHandler(this.tsmiLastPage_Click);
            // 
            // ReadLoadProfileExForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.Name = "ReadLoadProfileExForm";
            this.Load += new System.EventHandler(this.ReadLoadProfileExForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.pnl_Up.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tab_view.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
