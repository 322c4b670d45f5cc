/*
 * Lists the capture channels of a load profile, lets the user pick channels and a time or entry
 * range, reads the profile from the meter through a DLMS operator, and shows the rows on a second
 * tab for charting or export. The form keeps its state in a few fields: `loadprofile` holds the
 * channel definitions and the read results, and `selectobjs`, `From_select_value`,
 * `To_select_value` and `isFilterDeal` carry the user's channel choice from `FillSelectObjs` into
 * the read and then into `InitColumns` and `FillListView`. The usual order is Get channels
 * (`btn_refresh_Click` loads capture objects, then `LoadCaptureChannel` builds the list), then
 * Read (`btn_read_Click`), which on success calls `ShowProfileList` to fill the View tab. The
 * first `Global.CapObjIndex` capture objects are kept out of the channel list and always put back
 * in front of the selection. In the grid the first of them supplies the Datetime column and the
 * second the State column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using Melsazo.DLMS;
using FarsiLibrary.Utils;
namespace SmartSet.Forms.Read
{
    public partial class ReadProfleForm : DateTimePickerForm
    {
        /// <summary>
        /// Operator passed to every meter call made here (profile read, capture objects, total
        /// entry); its `GetClassDLMS.ErrorMessage` supplies the text of failure messages.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the channel definitions, `TotalEntry`, `calendar` and the read results in
        /// `profilelists`. Only the two-argument constructor sets it, and most handlers do nothing
        /// while it is null.
        /// </summary>
        protected LoadProfileExtend loadprofile;
        /// <summary>
        /// List of `CaptureInf` entries rebuilt by `FillCaptureInfs` from the rows of `lv_channel`.
        /// </summary>
        protected List<CaptureInf> capinfs;
        /// <summary>
        /// Capture objects chosen for the current read, rebuilt by `FillSelectObjs` with the
        /// leading `Global.CapObjIndex` objects inserted first; `GetIsSelectObj` tests membership
        /// against this list.
        /// </summary>
        protected List<CaptureObject> selectobjs;
        /// <summary>
        /// 1-based position in `CaptureObjects` of the first checked channel; `To_select_value`
        /// holds the position of the last one. Both are sent as strings in the entry descriptor's
        /// column range. Example: checked rows with Tags 3 and 4 give From 4 and To 5.
        /// </summary>
        protected int From_select_value;
        protected int To_select_value;
        /// <summary>
        /// True only after a by-time read of a subset of channels; while true, `InitColumns` and
        /// `FillListView` keep only the columns whose object is in `selectobjs`. Reset to false at
        /// the start of every read.
        /// </summary>
        protected bool isFilterDeal;

        /// <summary>
        /// Write-only: for example "Energy Load Profile" becomes the caption "Read Energy Load
        /// Profile". Export titles are built from this caption, so it also names the exported data.
        /// </summary>
        public string Title
        {
            set { this.tab_Read.Text = "Read " + value; }
        }

        /// <summary>
        /// Leaves `dlmsOper`, `loadprofile` and both lists null, so Read returns at once and
        /// `FillSelectObjs` builds nothing.
        /// </summary>
        public ReadProfleForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lists are created empty here so that `FillSelectObjs` and `FillCaptureInfs` can
        /// clear and refill them without null checks failing.
        /// </summary>
        public ReadProfleForm(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            this.loadprofile = _loadprofile;
            capinfs = new List<CaptureInf>();
            selectobjs = new List<CaptureObject>();
        }

        /// <summary>
        /// Rebuilds the channel list from `CaptureObjects`, starting at `Global.CapObjIndex`. Every
        /// row starts checked and is numbered from 1, and its Tag keeps the index into
        /// `CaptureObjects` so that `FillSelectObjs` can map a row back to its object. Example:
        /// with CapObjIndex 2 and five objects, three rows appear, numbered 1–3 with Tags 2, 3 and
        /// 4.
        /// </summary>
        protected virtual void LoadCaptureChannel()
        {
            lv_channel.Items.Clear();
            if (this.loadprofile != null && this.loadprofile.CaptureObjects != null)
            {
                for (int index = Global.CapObjIndex; index < this.loadprofile.CaptureObjects.Count; index++)
                {
                    Melsazo.DLMS.CaptureObject capobj = this.loadprofile.CaptureObjects[index];

                    ListViewItem item = new ListViewItem();
                    item.Checked = true;
                    // The row number comes from the count before the add, so numbering restarts at
                    // 1 after the Clear above.
                    item.Text = (this.lv_channel.Items.Count + 1).ToString();
                    item.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(capobj.OBIS));

                    string description = GetOBISDescription(capobj.OBIS, capobj.ClassId, capobj.AttributeIndex);
                    item.SubItems.Add(description);
                    item.Tag = index;
                    lv_channel.Items.Add(item);

                }
                // `ck_sel`'s CheckedChanged handler sets every row to its state, so turning it on
                // keeps all rows checked. When the value does not change, no event fires.
                this.ck_sel.Checked = this.loadprofile.CaptureObjects.Count > 0;
            }
        }

        /// <summary>
        /// Overridable lookup of a channel's caption. The default ignores `attrIndex` and asks
        /// `Global.GetDescription`; `InitColumns` falls back to the OBIS text when this returns "".
        /// </summary>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            return Global.GetDescription(this.dlmsOper, obis, classId);

        }

        /// <summary>
        /// Rewrites a row from a `CaptureObject` stored in its Tag: the number is the current item
        /// count plus one, then the OBIS text and the description from `CaptureInfs`. The existing
        /// sub-items are cleared first.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                CaptureObject obj = (CaptureObject)item.Tag;
                item.SubItems.Clear();

                item.Text = (this.lv_channel.Items.Count + 1).ToString();
                item.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(obj.OBIS));

                string descript = GetDescription(obj.OBIS);
                item.SubItems.Add(descript);
            }
        }

        /// <summary>
        /// Looks up a description by OBIS string in `CaptureInfs`. It returns "" when there is no
        /// profile or no `CaptureInfs`; otherwise it returns whatever `TryGetValue` writes into
        /// `descript`.
        /// </summary>
        private string GetDescription(string obis)
        {
            string descript = "";
            if (this.loadprofile != null && this.loadprofile.CaptureInfs != null)
            {
                this.loadprofile.CaptureInfs.TryGetValue(obis, out descript);
            }
            return descript;
        }

        /// <summary>
        /// Runs only at run time, not in the designer. The Diamond subtype of India meters loses
        /// the by-time tab, and FL01 meters lose the by-entry tab. All other India meters and all
        /// non-India meters get a default week range in user-defined mode. India meters also show
        /// the cached total entry count.
        /// </summary>
        private void ReadProfleForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Moves the access-selection tabs from their fixed design position into the lower
                // panel of the read tab and docks them to fill it.
                tc_SelectAccess.Parent = pnl_Bottom;
                tc_SelectAccess.Dock = DockStyle.Fill;

                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                    {
                        tc_SelectAccess.TabPages.Remove(tab_ByTime);
                    }
                    else
                    {
                        SetCalendar();

                        rb_userdefine.Checked = true;
                    }
                    // Only shows the `TotalEntry` value already held; it does not query the meter.
                    LoadTotalEntry();
                }
                else
                {
                    if (Global.metertype == EN_MeterType.Mt_FL01)
                    {
                        tc_SelectAccess.TabPages.Remove(tab_ByEntry);
                    }
                    SetCalendar();
                    rb_userdefine.Checked = true;
                }

                // In view-only mode (`ST_View`) the Read button is hidden, so the form can only
                // show data already read.
                this.btn_read.Visible = showType != EN_ShowType.ST_View;

                // The daylight option is shown only for `Mt_DiB` meters. `btn_read_Click` applies
                // it only when the box is both visible and checked.
                this.ck_daylightactive.Visible = Global.metertype == EN_MeterType.Mt_DiB;
                if (Global.metertype == EN_MeterType.Mt_FL01 && Global.meterSubType == EN_MeterSubType.ms_Standard)
                {
                    this.ck_daylightactive.Visible = false;
                }

                this.Refresh();
            }
        }

        /// <summary>
        /// Copies the cached total entry count into the text box; with no profile the box keeps its
        /// text.
        /// </summary>
        private void LoadTotalEntry()
        {
            if (this.loadprofile != null)
            {
                this.tb_totalentry.Text = this.loadprofile.TotalEntry.ToString();
            }
        }

        /// <summary>
        /// Shows data already held by the profile, or removes the View tab when there is none.
        /// `ShowProfileList` adds the tab back the next time data arrives.
        /// </summary>
        private void LoadProfileList()
        {
            if (this.loadprofile != null && this.loadprofile.profilelists != null && this.loadprofile.profilelists.Count > 0)
            {
                this.ShowProfileList(this.loadprofile.profilelists, this.loadprofile.DefCaptureObjects);
            }
            else
            {
                this.tabControl1.TabPages.Remove(this.tab_view);
            }
        }

        /// <summary>
        /// Overload taking a `CaptureInf` list. There is one row per point of the first series, and
        /// the first column is that raw value. Each `CaptureInf.index` picks a series, and the cell
        /// is left empty when that index is not below `list.Count`. FL01 and Amber meters get an
        /// extra column with the second series. Every series is assumed to be at least as long as
        /// `list[0]`.
        /// </summary>
        private void ShowProfileList(List<List<BLL.CapturePoint>> list, List<CaptureInf> capinfs)
        {

            if (list != null && capinfs != null && list.Count > 0)
            {
                this.InitColumns();
                this.lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = list[0][i].Value;
                    for (int j = 0; j < capinfs.Count; j++)
                    {
                        // Example: with three series, an index of 3 or more yields an empty cell
                        // instead of an out-of-range read.
                        if (list.Count > capinfs[j].index)
                        {
                            item.SubItems.Add(list[capinfs[j].index][i].Value);
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                    }
                    if (Global.metertype == EN_MeterType.Mt_FL01 || Global.metertype == EN_MeterType.Mt_Amber)
                    {
                        if (list.Count > 1)
                        {
                            item.SubItems.Add(list[1][i].Value);
                        }
                        else
                        {
                            item.SubItems.Add("");
                        }
                    }
                    this.lv_loadprofile.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Returns true when no filtering applies, meaning `isFilterDeal` is false or `selectobjs`
        /// is null. Otherwise it builds a fresh `CaptureObject` from the definition's attribute,
        /// class, data index and OBIS, and checks `selectobjs.Contains`. The match therefore
        /// depends on how `CaptureObject` defines equality, since the probe is a new instance.
        /// </summary>
        protected bool GetIsSelectObj(BLL.DefineCaptureObject capobj)
        {
            bool bFlag = false;
            if (selectobjs != null && isFilterDeal)
            {
                Melsazo.DLMS.CaptureObject capinfobj = new Melsazo.DLMS.CaptureObject();
                // `Convert.ToSByte` and `Convert.ToUInt16` throw when a value cannot be parsed or
                // does not fit the target type.
                capinfobj.AttributeIndex = Convert.ToSByte(capobj.AttributeID);
                capinfobj.ClassId = Convert.ToUInt16(capobj.ClassID);
                capinfobj.DataIndex = Convert.ToUInt16(capobj.DateIndexID);
                capinfobj.OBIS = capobj.OBISCode;
                if (selectobjs.Contains(capinfobj))
                {
                    bFlag = true;
                }
                else
                {
                    bFlag = false;
                }
            }
            else
            {
                bFlag = true;
            }
            return bFlag;
        }

        /// <summary>
        /// Builds the data grid's headers in the order `FillListView` fills cells: "NO.", then
        /// "Datetime" when `CapObjIndex` &gt; 0, then each definition from `CapObjIndex` on that
        /// passes `GetIsSelectObj`, then "State" when `CapObjIndex` &gt; 1. Example: CapObjIndex 2
        /// and six definitions with no filter gives NO., Datetime, four value columns and State, so
        /// seven columns.
        /// </summary>
        protected virtual void InitColumns()
        {
            this.lv_loadprofile.Columns.Clear();
            this.lv_loadprofile.Columns.Add("NO.", 40);
            if (Global.CapObjIndex > 0)
            {
                this.lv_loadprofile.Columns.Add("Datetime", 130);
            }
            if (this.loadprofile != null && this.loadprofile.DefCaptureObjects != null)
            {
                for (int index = Global.CapObjIndex; index < this.loadprofile.DefCaptureObjects.Count; index++)
                {
                    BLL.DefineCaptureObject capobj = this.loadprofile.DefCaptureObjects[index];
                    string description = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));
                    if (description == "")
                    {
                        description = capobj.OBISCode;
                    }
                    // The unit is looked up by `UnitID` and bracketed only when it is not empty,
                    // so a channel without a unit gets no empty brackets in its header.
                    string unittext = DbAcs.DbAcsClass.GetUnit(this.loadprofile.DefCaptureObjects[index].UnitID);
                    if (!string.IsNullOrEmpty(unittext))
                    {
                        unittext = Global.Bracketed(unittext);
                    }
                    if (GetIsSelectObj(capobj))
                    {
                        this.lv_loadprofile.Columns.Add(description + unittext, 100);

                    }
                }
            }
            if (Global.CapObjIndex > 1)
            {
                this.lv_loadprofile.Columns.Add("State", 60);
            }
        }

        /// <summary>
        /// With `bChecked` false every row is taken; with true only the checked rows are. The
        /// condition below reduces to "not bChecked or row checked". The series index is the row
        /// position plus `CapObjIndex`, which equals the Tag set by `LoadCaptureChannel` while rows
        /// stay in their original order.
        /// </summary>
        private void FillCaptureInfs(bool bChecked)
        {
            if (this.capinfs != null)
            {
                this.capinfs.Clear();
                for (int i = 0; i < lv_channel.Items.Count; i++)
                {
                    if (!bChecked || (bChecked && lv_channel.Items[i].Checked))
                    {
                        ListViewItem item = lv_channel.Items[i];
                        CaptureInf capinf = new CaptureInf();
                        capinf.index = i + Global.CapObjIndex;
                        capinf.name = item.SubItems[2].Text;
                        capinf.obis = item.SubItems[1].Text;
                        this.capinfs.Add(capinf);
                    }
                }
            }
        }
        /// <summary>
        /// Default by-time range: from seven days ago up to now.
        /// </summary>
        private void SetCalendar()
        {

            Global.SetCalendarTime(this.fdp_to, DateTime.Now);
            Global.SetCalendarTime(this.fdp_from, DateTime.Now.AddDays(-7));
        }

        /// <summary>
        /// Stores the range in the INI file under "Load Profile" as StartTime and EndTime; the
        /// stored-value option reads them back. Nothing is saved when the start day is after the
        /// end day.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (CheckTimeValid())
            {
                // `DateTime.ToString()` and the `Convert.ToDateTime` call in `rb_storevalue_Click`
                // both use the current culture, so stored values read back correctly only under
                // the same culture.
                string starttime = this.fdp_from.SelectedDateTime.ToString();
                SaveTimeNode("Load Profile", "StartTime", starttime);
                starttime = this.fdp_to.SelectedDateTime.ToString();
                SaveTimeNode("Load Profile", "EndTime", starttime);
            }
        }

        /// <summary>
        /// Compares calendar days only, so a start later in the day than the end still passes when
        /// both fall on the same day. On failure it shows a dialog and returns false.
        /// </summary>
        protected virtual bool CheckTimeValid()
        {
            DateTime starttime = this.fdp_from.SelectedDateTime;
            starttime = starttime.Date;
            if (starttime.CompareTo(this.fdp_to.SelectedDateTime.Date) > 0)
            {
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one key of the config INI file; setting `ff` to null in finally only drops the
        /// reference.
        /// </summary>
        public void SaveTimeNode(string sect, string s, string v)
        {
            BLL.IniFile ff = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                ff.WriteString(sect, s, v);
            }
            finally
            {
                ff = null;
            }
        }

        /// <summary>
        /// Every range preset calls `TimeControlEnable` with the user-defined state, so the pickers
        /// are editable only in user-defined mode.
        /// </summary>
        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            Global.SetLastWeek(fdp_from, fdp_to);
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            Global.SetLastMonth(fdp_from, fdp_to);
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        private void TimeControlEnable(bool val)
        {
            this.fdp_from.Enabled = val;
            this.fdp_to.Enabled = val;
        }

        /// <summary>
        /// Restores the saved range, using a fixed fallback string for a missing key. Only a
        /// finally block follows the try, so a value that `Convert.ToDateTime` cannot parse throws
        /// out of this handler.
        /// </summary>
        private void rb_storevalue_Click(object sender, EventArgs e)
        {
            BLL.IniFile ff = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                DateTime dtstart = Convert.ToDateTime(ff.ReadString("Load Profile", "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, dtstart);
                dtstart = Convert.ToDateTime(ff.ReadString("Load Profile", "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, dtstart);
            }
            finally
            {
                ff = null;
            }
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        /// <summary>
        /// The end picker is set from the start picker's value, so both show the same day.
        /// </summary>
        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(this.fdp_from, DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(this.fdp_to, this.fdp_from.SelectedDateTime);
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(this.fdp_from, DateTime.Today);
            Global.SetCalendarTime(this.fdp_to, this.fdp_from.SelectedDateTime);
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        /// <summary>
        /// Reads the profile in the mode of the selected access tab. `FillSelectObjs` reports
        /// whether all channels are checked, and nothing is read unless at least one channel is.
        /// `Global.Start`/`End` bracket the meter traffic and `IsReadProfile` is set for its
        /// duration. A failed time or entry check leaves `bFlag` false, so the failure status
        /// appears after the validation dialog.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (this.loadprofile == null)
            {
                return;
            }
            bool IsSelectAllChannel = FillSelectObjs();
            this.isFilterDeal = false;
            if (this.selectobjs.Count > 0)
            {
                bool bFlag = false;
                Global.Start((Button)sender, this);
                ShowStatusText(Const.S_Reading);
                Global.IsReadProfile = true;
                try
                {
                    if (this.tc_SelectAccess.SelectedTab == tab_ByTime)
                    {
                        if (CheckTimeValid())
                        {
                            CustomDateTime starttime = GetDateTimeFrom();
                            CustomDateTime endtime = GetDateTimeTo();
                            // When daylight is active, both clock statuses pass through
                            // `Global.GetClockStatus` with the arguments 7 and true before the
                            // request is built.
                            if (this.ck_daylightactive.Visible && this.ck_daylightactive.Checked)
                            {
                                starttime.ClockStatus = Global.GetClockStatus(starttime.ClockStatus, 7, true);
                                endtime.ClockStatus = Global.GetClockStatus(endtime.ClockStatus, 7, true);
                            }
                            // All channels: the selection list is null, so whole rows are
                            // requested. Subset: the meter is asked for `selectobjs` only when
                            // `Global.bProfileReadBySelectObjs` is set; otherwise full rows are
                            // read. In both subset cases `isFilterDeal` is set, so the grid keeps
                            // only the chosen columns.
                            if (IsSelectAllChannel)
                            {
                                bFlag = loadprofile.GetProfileList(dlmsOper, starttime, endtime, null, 2);
                            }
                            else
                            {
                                if (Global.bProfileReadBySelectObjs)
                                {
                                    bFlag = loadprofile.GetProfileList(dlmsOper, starttime, endtime, this.selectobjs, 2);
                                }
                                else
                                {
                                    bFlag = loadprofile.GetProfileList(dlmsOper, starttime, endtime, null, 2);
                                }
                                this.isFilterDeal = true;
                            }
                        }
                    }
                    else if (this.tc_SelectAccess.SelectedTab == tab_ByEntry)
                    {
                        // Refreshes `TotalEntry` from the meter before `CheckEntryValid` compares
                        // the typed numbers with it.
                        ReadTotalEntry();
                        if (CheckEntryValid())
                        {
                            EntryDescriptor entry_des = new EntryDescriptor();
                            if (this.rb_allentry.Checked)
                            {
                                if (IsSelectAllChannel)
                                {
                                    bFlag = loadprofile.GetProfileList(dlmsOper);
                                }
                                else
                                {
                                    // All entries with a subset of channels: entries from 1 to 0,
                                    // using the DLMS entry-descriptor convention where 0 as the
                                    // upper bound means up to the last one. The column range comes
                                    // from `FillSelectObjs`.
                                    entry_des.From_entry = "1";
                                    entry_des.To_entry = "0";
                                    entry_des.From_select_value = this.From_select_value.ToString();
                                    entry_des.To_select_value = this.To_select_value.ToString();

                                    bFlag = loadprofile.GetProfileList(dlmsOper, entry_des);
                                }
                            }
                            else
                            {
                                if (this.rb_lateentry.Checked)
                                {
                                    // Latest N entries: from = TotalEntry − N + 1, to =
                                    // TotalEntry. Example: TotalEntry 100 and N 10 request entries
                                    // 91 to 100. `CheckEntryValid` has already ensured that N is
                                    // not above TotalEntry.
                                    entry_des.From_entry = (this.loadprofile.TotalEntry - Convert.ToUInt32(this.tb_lateentry.Text) + 1).ToString();
                                    entry_des.To_entry = loadprofile.TotalEntry.ToString();
                                }
                                else if (this.rb_earlyentry.Checked)
                                {
                                    entry_des.From_entry = "1";
                                    entry_des.To_entry = this.tb_earlyentry.Text;
                                }
                                else
                                {
                                    entry_des.From_entry = this.tb_fromentry.Text;
                                    entry_des.To_entry = this.tb_toentry.Text;
                                }
                                // On the by-entry tab `CheckedItemsRange` keeps the checked
                                // channels contiguous, so the From/To column span covers exactly
                                // the chosen channels. The values "1" and "0" select every column.
                                if (!IsSelectAllChannel)
                                {
                                    entry_des.From_select_value = this.From_select_value.ToString();
                                    entry_des.To_select_value = this.To_select_value.ToString();
                                }
                                else
                                {
                                    entry_des.From_select_value = "1";
                                    entry_des.To_select_value = "0";
                                }

                                bFlag = loadprofile.GetProfileList(dlmsOper, entry_des);
                            }
                        }
                    }
                    else
                    {
                        // Any other access tab is handled by the overridable
                        // `ReadOtherLoadProfile`, which returns false by default.
                        bFlag = this.ReadOtherLoadProfile(dlmsOper, IsSelectAllChannel);
                    }
                }
                catch (Exception ee)
                {
                    // `bFlag` stays false after an exception, so the failure message below
                    // replaces this text in the status bar.
                    ShowStatusText(ee.Message, en_state.en_error);
                }
                finally
                {
                    // Runs on success and failure alike: it restores the button, clears the read
                    // flag and resets the progress bar.
                    Global.End((Button)sender, this);
                    Global.IsReadProfile = false;
                    this.UpdateProgress(0);
                }
                // A null `profilelists` shows nothing. An empty one reports a success with
                // Count:0, and otherwise the `DefineCaptureObject` overload of `ShowProfileList`
                // fills the View tab.
                if (bFlag)
                {
                    if (loadprofile.profilelists != null)
                    {
                        if (loadprofile.profilelists.Count > 0)
                        {
                            this.ShowProfileList(loadprofile.profilelists, loadprofile.DefCaptureObjects);
                        }
                        else
                        {
                            StatusText = Const.S_ReadBlockProfileSucc + " | Count:0";
                            ShowStatusText(StatusText);
                        }
                    }
                }
                else
                {
                    ShowStatusText(Const.S_ReadBlockProfileFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Builds the start of the by-time request. Year, month and day stay "FFFF"/"FF" when the
        /// total option is checked or the range is invalid. Otherwise they come from the start
        /// picker, converted to a Persian date when `calendar` is 1. The time is fixed at 0:0:0,
        /// and `GetDateTimeTo` uses 23:59:59, so both end days are covered whole.
        /// </summary>
        protected virtual CustomDateTime GetDateTimeFrom()
        {
            string yyyy = "FFFF";
            string mm = "FF";
            string ddd = "FF";
            // `CheckTimeValid` runs again here, so called on its own this can show the order
            // dialog as well.
            if (CheckTimeValid() && !this.rb_total.Checked)
            {
                if (this.loadprofile.calendar == 1)
                {
                    PersianDate persianndate_from = PersianDateConverter.ToPersianDate(this.fdp_from.SelectedDateTime);
                    yyyy = persianndate_from.Year.ToString();
                    mm = persianndate_from.Month.ToString();
                    ddd = persianndate_from.Day.ToString();
                }
                else
                {
                    yyyy = this.fdp_from.SelectedDateTime.Year.ToString();
                    mm = this.fdp_from.SelectedDateTime.Month.ToString();
                    ddd = this.fdp_from.SelectedDateTime.Day.ToString();
                }
            }
            return new CustomDateTime(yyyy, mm, ddd, "FF", "0", "0", "0");
        }

        /// <summary>
        /// Same as `GetDateTimeFrom` but for the end picker, ending at 23:59:59; when both pickers
        /// show one day, the request spans that whole day.
        /// </summary>
        protected virtual CustomDateTime GetDateTimeTo()
        {
            string yyyy = "FFFF";
            string mm = "FF";
            string ddd = "FF";
            if (CheckTimeValid() && !this.rb_total.Checked)
            {
                if (this.loadprofile.calendar == 1)
                {
                    PersianDate persianndate_to = PersianDateConverter.ToPersianDate(this.fdp_to.SelectedDateTime);
                    yyyy = persianndate_to.Year.ToString();
                    mm = persianndate_to.Month.ToString();
                    ddd = persianndate_to.Day.ToString();
                }
                else
                {
                    yyyy = this.fdp_to.SelectedDateTime.Year.ToString();
                    mm = this.fdp_to.SelectedDateTime.Month.ToString();
                    ddd = this.fdp_to.SelectedDateTime.Day.ToString();
                }
            }
            return new CustomDateTime(yyyy, mm, ddd, "FF", "23", "59", "59");
        }

        /// <summary>
        /// Hook for access tabs other than by-time and by-entry; returning false makes
        /// `btn_read_Click` report a read failure.
        /// </summary>
        protected virtual bool ReadOtherLoadProfile(BLL.DLMSOperator dlmsOper, bool IsSelectAllChannel)
        {
            return false;
        }


        /// <summary>
        /// Overload for definition lists, used after a read. It writes the point count to the
        /// status bar, adds the View tab back if `LoadProfileList` removed it, and switches to it.
        /// It then rebuilds the headers and rows.
        /// </summary>
        private void ShowProfileList(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj)
        {
            if (list != null && defcapobj != null && list.Count > 0)
            {
                StatusText = "Point count | " + list[0].Count.ToString();
                ShowStatusText(StatusText);
                if (this.tabControl1.TabPages.Count < 2)
                {
                    this.tabControl1.TabPages.Add(this.tab_view);
                }
                // Changing the selected tab raises `SelectedIndexChanged`, which makes the Show
                // (graph) button visible.
                this.tabControl1.SelectedIndex = 1;
                this.InitColumns();
                FillListView(list, defcapobj);
                // Sizes columns to their header text, replacing the widths set in `InitColumns`.
                lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// One row per point of the first series, numbered from 1. The Datetime cell is parsed from
        /// series 0, and the value cells come from series `CapObjIndex` onward for definitions
        /// passing `GetIsSelectObj`. The State cell is parsed from series 1. `defcapobj` needs at
        /// least `list.Count` entries and every series at least `list[0].Count` points, otherwise
        /// indexing throws.
        /// </summary>
        protected virtual void FillListView(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    BLL.CapturePoint capvalue = list[0][i];
                    item.Text = (i + 1).ToString();
                    if (Global.CapObjIndex > 0)
                    {
                        item.SubItems.Add(Global.ParseDate(capvalue.Value));
                    }

                    // Series and definitions share an index j, so `list[j]` must line up with
                    // `defcapobj[j]`; cells are skipped in the same way `InitColumns` skips
                    // headers.
                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        string strValue = list[j][i].Value;

                        if (GetIsSelectObj(defcapobj[j]))
                        {
                            item.SubItems.Add(Global.LoadProfile_ParseValue(defcapobj[j].OBISCode, defcapobj[j].ClassID, defcapobj[j].AttributeID, strValue, ""));
                        }
                    }

                    // The State cell needs a second series; without one the row has fewer cells
                    // than headers.
                    if (Global.CapObjIndex > 1 && list.Count > 1)
                    {
                        item.SubItems.Add(Global.ParseStatus(list[1][i].Value, defcapobj[1].OBISCode));
                    }
                    lv_loadprofile.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Overridable value formatter; the default returns the value unchanged.
        /// </summary>
        protected virtual string ParseScaleUnit(string value, BLL.DefineCaptureObject defineCaptureObject)
        {
            return value;
        }

        /// <summary>
        /// Overload for capture-object lists: the first column is the raw value of series 0, then
        /// one raw value per series from `CapObjIndex` on. FL01 meters get an extra column with
        /// series 1.
        /// </summary>
        private void ShowProfileList(List<List<BLL.CapturePoint>> list, List<CaptureObject> selectobjs)
        {
            if (list != null && selectobjs != null && list.Count > 0)
            {
                this.InitColumns();
                this.lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    BLL.CapturePoint capvalue = list[0][i];
                    item.Text = capvalue.Value;
                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        if (selectobjs.Count > j)
                        {
                            if (selectobjs[j].ClassId == 3 || selectobjs[j].ClassId == 4)
                            {
                                if (selectobjs[j].AttributeIndex == 2)
                                {
                                    item.SubItems.Add(list[j][i].Value);
                                    continue;
                                }
                            }
                        }
                        item.SubItems.Add(list[j][i].Value);
                    }
                    if (Global.metertype == EN_MeterType.Mt_FL01)
                    {
                        if (list.Count > 1)
                        {
                            item.SubItems.Add(list[1][i].Value);
                        }
                    }
                    this.lv_loadprofile.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds `selectobjs` from the checked rows and returns true only when no row is
        /// unchecked, which includes the case of no rows. The Tag of each checked row gives its
        /// object and the From/To span. Example: CapObjIndex 2, Tags 2–5, rows with Tags 3 and 4
        /// checked → `selectobjs` [o0, o1, o3, o4], From 4, To 5, returns false. `To_select_value`
        /// is not reset, but a read stops when `selectobjs` is empty.
        /// </summary>
        protected virtual bool FillSelectObjs()
        {
            bool allChecked = true;
            this.From_select_value = 0;
            if (this.selectobjs != null && this.loadprofile != null && this.loadprofile.CaptureObjects != null)
            {
                List<Melsazo.DLMS.CaptureObject> objs = this.loadprofile.CaptureObjects;
                this.selectobjs.Clear();
                for (int i = 0; i < lv_channel.Items.Count; i++)
                {
                    if (lv_channel.Items[i].Checked)
                    {
                        int index = (int)lv_channel.Items[i].Tag;
                        if (objs.Count > index && index > -1)
                        {
                            selectobjs.Add(objs[index]);
                        }
                        // 0 works as the "not yet set" marker because index + 1 is at least 1 for
                        // any valid Tag.
                        if (this.From_select_value == 0)
                        {
                            this.From_select_value = index + 1;
                        }
                        this.To_select_value = index + 1;
                    }
                    else
                    {
                        allChecked = false;
                    }
                }

                if (this.selectobjs.Count > 0)
                {
                    // The leading objects are inserted only when something was chosen, so an empty
                    // selection stays empty and blocks the read.
                    for (int i = 0; i < Global.CapObjIndex; i++)
                    {
                        if (objs.Count > i)
                        {
                            selectobjs.Insert(i, objs[i]);
                        }
                    }
                }
            }
            return allChecked;
        }

        /// <summary>
        /// Checks the text boxes of the chosen by-entry option; the all-entries option always
        /// passes. Latest and earliest counts must not exceed `TotalEntry`. For a from/to range, To
        /// must not exceed it and From must not exceed To. Text that is not a number is caught,
        /// shown in the status bar and rejected.
        /// </summary>
        private bool CheckEntryValid()
        {
            if (this.loadprofile == null)
            {
                return false;
            }
            if (this.rb_lateentry.Checked)
            {
                if (this.tb_lateentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter " + this.rb_lateentry.Text.ToLower());
                    return false;
                }
                try
                {

                    // Pasted text does not pass the KeyPress digit filter, so the value is still
                    // parsed inside this try block.
                    if (Convert.ToInt32(this.tb_lateentry.Text.Trim()) > loadprofile.TotalEntry)
                    {
                        SmartSet.Common.Forms.DialogForm.Msg(this.rb_lateentry.Text + "should be less than " + this.rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                    return false;
                }
            }
            else if (this.rb_earlyentry.Checked)
            {
                if (this.tb_earlyentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter " + this.rb_earlyentry.Text.ToLower());
                    return false;
                }
                try
                {
                    if (Convert.ToInt32(this.tb_earlyentry.Text.Trim()) > loadprofile.TotalEntry)
                    {
                        SmartSet.Common.Forms.DialogForm.Msg(this.rb_earlyentry.Text + "should be less than " + this.rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                    return false;
                }
            }
            else if (this.rb_fromto.Checked)
            {
                if (this.tb_fromentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter " + this.rb_fromto.Text.ToLower());
                    this.tb_fromentry.Focus();
                    return false;
                }
                if (this.tb_toentry.Text.Trim() == "")
                {
                    SmartSet.Common.Forms.DialogForm.Msg("Please enter to entry");
                    this.tb_toentry.Focus();
                    return false;
                }
                try
                {

                    int nfrom = Convert.ToInt32(this.tb_fromentry.Text.Trim());
                    int nto = Convert.ToInt32(this.tb_toentry.Text.Trim());
                    if (nto > loadprofile.TotalEntry)
                    {
                        SmartSet.Common.Forms.DialogForm.Msg("To entry should be less than " + this.rb_allentry.Text.ToLower());
                        this.tb_toentry.Focus();
                        return false;
                    }
                    if (nfrom > nto)
                    {
                        SmartSet.Common.Forms.DialogForm.Msg(this.rb_fromto.Text + " should be less than To entery");
                        return false;
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the capture objects from the meter, then the total entry count, and rebuilds the
        /// channel list. On a failed read it returns before `LoadCaptureChannel`, and the finally
        /// block still restores the button. After an exception, the list is rebuilt from whatever
        /// `CaptureObjects` holds at that point.
        /// </summary>
        protected void btn_refresh_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.loadprofile != null)
                {
                    ShowStatusText(((Button)sender).Text);
                    if (!this.loadprofile.FillCaptureObject(dlmsOper, false))
                    {
                        ShowStatusText(Const.S_ReadCapObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                    else
                    {
                        this.ReadTotalEntry();
                        ShowStatusText(Const.S_ReadCapObjSucc);
                    }
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
            this.LoadCaptureChannel();
        }

        /// <summary>
        /// Shows the chart modally with a wait cursor; with no profile it only writes a status
        /// message.
        /// </summary>
        private void btn_graph_Click(object sender, EventArgs e)
        {
            if (this.loadprofile != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    ChartForm chartform = this.CreateChartForm();
                    chartform.ShowDialog();
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                ShowStatusText(Const.S_ObjNull);
            }

        }

        /// <summary>
        /// Overridable chart factory, fed with the profile's results, the definitions and the
        /// operator.
        /// </summary>
        protected virtual ChartForm CreateChartForm()
        {
            return new ChartForm("Load Profile", this.loadprofile.profilelists, this.loadprofile.DefCaptureObjects, this.dlmsOper);
        }

        /// <summary>
        /// Setting each row raises the list's check events, so on the by-entry tab
        /// `CheckedItemsRange` runs for each row.
        /// </summary>
        private void ck_sel_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lv_channel.Items)
            {
                item.Checked = ck_sel.Checked;
            }
        }

        /// <summary>
        /// The total option unchecks user-defined mode, so the pickers become read-only.
        /// </summary>
        private void rb_total_Click(object sender, EventArgs e)
        {
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(this.rb_userdefine.Checked);
        }

        /// <summary>
        /// Each entry option enables only its own text box; the from/to option drives both of its
        /// boxes.
        /// </summary>
        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_lateentry.Enabled = this.rb_lateentry.Checked;
        }

        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_earlyentry.Enabled = this.rb_earlyentry.Checked;
        }

        private void rbfromto_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_fromentry.Enabled = this.rb_fromto.Checked;
            this.tb_toentry.Enabled = this.tb_fromentry.Enabled;
        }

        /// <summary>
        /// Lets through digits and backspace (char 8) and turns any other key into char 0.
        /// </summary>
        private void tb_lateentry_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8))
            {
                e.KeyChar = (char)0;
            }
        }

        private void btn_readtotalentry_Click(object sender, EventArgs e)
        {
            ReadTotalEntry();
        }

        /// <summary>
        /// Dereferences `loadprofile`, so callers must have a profile. On success it shows the new
        /// count; on failure it shows the operator's error message.
        /// </summary>
        private void ReadTotalEntry()
        {
            if (Global.ReadTotalEntry(this.loadprofile.LoadProfile, this.dlmsOper))
            {
                LoadTotalEntry();
            }
            else
            {
                ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Closing is left to whoever set `onDelagateClose`; if it is not set, Exit does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// On the by-entry tab, refuses to uncheck a row whose neighbours above and below are both
        /// checked, so a gap cannot be opened inside a checked run. Example: with rows 1–5 checked,
        /// unchecking row 3 is refused, but row 1 or row 5 can be unchecked.
        /// </summary>
        private void lv_channel_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (this.tc_SelectAccess.SelectedTab == tab_ByEntry)
            {
                if (e.CurrentValue == CheckState.Checked && e.Index > 0 && e.Index < this.lv_channel.Items.Count - 1)
                {
                    if (this.lv_channel.Items[e.Index - 1].Checked && this.lv_channel.Items[e.Index + 1].Checked)
                    {
                        e.NewValue = CheckState.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// The context menu exports the list it opened on, titled with the read tab's caption. The
        /// class name must be exactly "ListView" to match.
        /// </summary>
        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            if (this.contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                ExportExcelClass excelclass = new ExportExcelClass(onDelegateProgress);
                if (excelclass.ExportListViewToExcelorCSVorTXT((ListView)this.contextMenuStrip1.SourceControl, this.tab_Read.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
        }

        /// <summary>
        /// The menu item is enabled only when the menu opens on a ListView that has rows.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            cms_ExportExcel.Enabled = this.contextMenuStrip1.SourceControl.GetType().Name == "ListView"
                && ((ListView)this.contextMenuStrip1.SourceControl).Items.Count > 0;
        }

        /// <summary>
        /// Keeps the checked channels contiguous on the by-entry tab, matching the single From/To
        /// column span sent to the meter.
        /// </summary>
        private void lv_channel_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (this.tc_SelectAccess.SelectedTab == tab_ByEntry)
            {
                CheckedItemsRange();
            }
        }

        /// <summary>
        /// Finds the lowest and highest checked row and checks every row between them. Example:
        /// rows 2 and 5 checked → rows 3 and 4 become checked. The loop stops before `MaxIndex`,
        /// which is already checked, and does nothing with fewer than two checked rows.
        /// </summary>
        private void CheckedItemsRange()
        {
            if (this.lv_channel.CheckedItems.Count > 1)
            {
                int MinIndex = this.lv_channel.CheckedItems[0].Index;
                int MaxIndex = this.lv_channel.CheckedItems[0].Index;
                foreach (ListViewItem item in this.lv_channel.CheckedItems)
                {
                    if (item.Index < MinIndex)
                    {
                        MinIndex = item.Index;
                    }
                    if (item.Index > MaxIndex)
                    {
                        MaxIndex = item.Index;
                    }
                }
                for (int i = MinIndex; i < MaxIndex; i++)
                {
                    this.lv_channel.Items[i].Checked = true;
                }
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetGrphicBtnVisible();
        }

        /// <summary>
        /// The graph button is visible only while the View tab is selected.
        /// </summary>
        protected virtual void SetGrphicBtnVisible()
        {
            btn_graph.Visible = this.tabControl1.SelectedTab == this.tab_view;
        }

        /// <summary>
        /// Exports the list of the current tab: tab 0 exports the channel list titled with the
        /// caption plus " Channel", and tab 1 exports the data grid with " Data". The result goes
        /// to the status bar, and the button is restored in finally.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                bool bFlag = true;
                ExportExcelClass excelclass = new ExportExcelClass(onDelegateProgress);
                string title = string.Empty;
                switch (this.tabControl1.SelectedIndex)
                {
                    case 0:
                        title = this.tab_Read.Text + " Channel";
                        bFlag = excelclass.ExportListViewToExcelorCSVorTXT(this.lv_channel, title);
                        break;
                    case 1:
                        title = this.tab_Read.Text + " Data";
                        bFlag = excelclass.ExportListViewToExcelorCSVorTXT(this.lv_loadprofile, title);
                        break;
                }
                if (bFlag)
                {
                    ShowStatusText(title + " export OK");
                }
                else
                {
                    ShowStatusText(title + " export Failed");
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
