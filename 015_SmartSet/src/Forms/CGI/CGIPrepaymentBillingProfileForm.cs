/*
 * Reads a billing profile from a meter over DLMS and shows it in a Windows form. At load the
 * profile-type combo is filled, and choosing an entry creates a fresh LoadProfileClass bound to
 * that entry's OBIS code. "Get Channels" reads the profile's capture objects into a checkable
 * list. "Read" then turns the checked rows and the selected access tab, by time or by entry, into
 * a GetProfileList request, and shows the returned columns in the View tab. loadProfileClass,
 * selectobjs and the two select-value fields are shared by these steps, so they must run in order:
 * pick a profile type, get the channels, then read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Inherits from GGIForm, which supplies dlmsOper, deviceClass, the status helpers and controls
    /// such as cb_LogicalDevice, cb_Client and tabPage1 that this class uses but does not declare.
    /// </summary>
    public class CGIPrepaymentBillingProfileForm : GGIForm
    {
        /// <summary>
        /// Profile being read; null until a profile type is first selected, and replaced by a new
        /// instance on every later selection, which drops any capture objects and total entry count
        /// read before.
        /// </summary>
        protected LoadProfileClass loadProfileClass;
        /// <summary>
        /// One-based position of the first checked capture object, set by FillSelectObjs and sent
        /// as the entry descriptor's lower column bound.
        /// </summary>
        private int From_select_value = 0;
        /// <summary>
        /// One-based position of the last checked capture object; unlike From_select_value it is
        /// not reset before each scan, so it keeps its old value when nothing is checked.
        /// </summary>
        private int To_select_value = 0;
        private IContainer components;
        private TabPage tab_View;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader3;
        public TabControl tc_SelectAccess;
        public TabPage tab_ByTime;
        public GroupBox groupBox2;
        private CheckBox ck_ByTime;
        public Label label5;
        public Label label6;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        public TabPage tab_ByEntry;
        private SplitContainer splitContainer4;
        public TextBox tb_totalentry;
        public RadioButton rb_allentry;
        public RadioButton rb_earlyentry;
        public TextBox tb_earlyentry;
        private SplitContainer splitContainer5;
        public RadioButton rb_lateentry;
        public TextBox tb_fromentry;
        public RadioButton rb_fromto;
        public TextBox tb_lateentry;
        public Label lab_toentry;
        public TextBox tb_toentry;
        protected CheckBox ck_sel;
        protected ListView lv_loadprofile;
        protected TabControl tabControl2;
        protected TabPage tab_DailyBillingProfile;
        protected ListView lv_CaptureObjects;
        protected Button btn_ReadBuffer;
        protected Button btn_refresh;
        private ComboBox cb_ProfileType;
        protected Label label2;

        /// <summary>
        /// Capture objects whose rows are checked, rebuilt by FillSelectObjs before each read;
        /// ReadBuffer does nothing while it is empty.
        /// </summary>
        private List<CaptureObject> selectobjs = new List<CaptureObject>();
       
        public CGIPrepaymentBillingProfileForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passes the DLMS connection and device to the base form, which is where dlmsOper and
        /// deviceClass used throughout this class come from.
        /// </summary>
        public CGIPrepaymentBillingProfileForm(DLMSOperator dlms, SmartSet.Forms.Configure.DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
        }
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation on the clicked button; End sits in finally so
            // the button is restored even when the read throws.
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                this.ReadCaptureObj();
            }
            catch (Exception ex)
            {
                // Any exception from the meter exchange is reported in the status bar instead of
                // propagating out of the click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }
        private void ReadCaptureObj()
        {
            // Without a connection or a selected profile type this returns silently and shows no
            // status.
            if (dlmsOper != null && loadProfileClass != null)
            {
                // FillCaptureObject reads the profile's capture-object list from the meter into
                // loadProfileClass.CaptureObjects; on failure the DLMS layer's error message is
                // appended to the status text.
                if (loadProfileClass.FillCaptureObject(dlmsOper))
                {
                    ShowCaptureObjects();
                    ShowStatusText(btn_refresh.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_refresh.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //显示捕获对象表
        private void ShowCaptureObjects()
        {
            // Rebuilds the list from scratch so rows from an earlier read or profile type never
            // remain.
            lv_CaptureObjects.Items.Clear();
            if (loadProfileClass != null)
            {
                for (int i = 0; i < loadProfileClass.CaptureObjects.Count; i++)
                {
                    CaptureObject cObject = loadProfileClass.CaptureObjects[i];
                    ListViewItem item = new ListViewItem();
                    // Every channel starts checked, so a read right after Get Channels asks for
                    // all columns.
                    item.Checked = true;
                    item.Text = (this.lv_CaptureObjects.Items.Count + 1).ToString();
                    item.SubItems.Add(cObject.ClassId.ToString());
                    item.SubItems.Add(cObject.OBIS);
                    item.SubItems.Add(cObject.AttributeIndex.ToString());
                    item.SubItems.Add(cObject.DataIndex.ToString());
                    string desc =SmartSet.Global.GetDescription(dlmsOper, cObject.OBIS, cObject.ClassId);
                    item.SubItems.Add(desc);
                    // Tag keeps the row's index into CaptureObjects; FillSelectObjs reads it back
                    // to map a checked row to its capture object.
                    item.Tag = i;
                    lv_CaptureObjects.Items.Add(item);
                }
                // Setting the master checkbox fires ck_sel_CheckedChanged, which applies the same
                // state to every row; with no capture objects it is cleared.
                ck_sel.Checked = loadProfileClass.CaptureObjects.Count > 0;
            }
        }
        protected void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                CaptureObject cObject = (CaptureObject)item.Tag;
                item.SubItems.Clear();
                item.Text = (item.Index+1).ToString();
                item.SubItems.Add(cObject.ClassId.ToString());
                item.SubItems.Add(cObject.OBIS);
                item.SubItems.Add(cObject.AttributeIndex.ToString());
                item.SubItems.Add(cObject.DataIndex.ToString());
                item.SubItems.Add(SmartSet.Global.GetDescription(dlmsOper, cObject.OBIS, cObject.ClassId));
            }
        }
        private void ck_sel_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the master checkbox state to every row; also runs when ShowCaptureObjects
            // sets ck_sel programmatically.
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                item.Checked = ck_sel.Checked;
            }
        }

        private void btn_ReadBuffer_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            try
            {
                this.ReadBuffer();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                SmartSet.Global.End((Button)sender, this);
            }
        }
        private void ReadBuffer()
        {
            // Clearing the extended error first means the later ErrorMessageEx check reports only
            // an error raised by this read.
            dlmsOper.GetClassDLMS.ErrorMessageEx = "";
            // israll is true only when no row is unchecked; it decides whether a plain
            // whole-profile request can be used instead of a column-selective one.
            bool israll=FillSelectObjs();
            // Nothing happens, and no message is shown, until Get Channels has filled the list and
            // at least one row is checked.
            if (this.loadProfileClass != null&&selectobjs.Count>0)
            {

                bool ret = false;
                ShowStatusText(Const.S_Reading);
                // Flag is raised for the whole exchange and lowered again in finally, even on
                // failure.
                SmartSet.Global.IsReadProfile = true;
                try
                {
                    if (tc_SelectAccess.SelectedTab == tab_ByTime)
                    {
                        // The date order is checked even when ck_ByTime is unchecked and the dates
                        // are not used.
                        if (CheckTimeValid())
                        {
                            // When ck_ByTime is unchecked, the date fields stay as FF/FFFF, which
                            // DLMS date-time encoding treats as not specified, so the range is not
                            // bounded by date.
                            string f_year = "FFFF";
                            string f_month = "FF";
                            string f_day = "FF";
                           
                            string t_year = "FFFF";
                            string t_month = "FF";
                            string t_day = "FF";
                            if (ck_ByTime.Checked)
                            {
                                f_year = fdp_from.SelectedDateTime.Year.ToString();
                                f_month = fdp_from.SelectedDateTime.Month.ToString();
                                f_day = fdp_from.SelectedDateTime.Day.ToString();

                                t_year = fdp_to.SelectedDateTime.Year.ToString();
                                t_month = fdp_to.SelectedDateTime.Month.ToString();
                                t_day = fdp_to.SelectedDateTime.Day.ToString();
                              
                            }
                            // Start and end use 0:0:0 and 23:59:59, so the range spans whole days;
                            // for example 3 to 5 of a month covers the first second of the 3rd
                            // through the last second of the 5th.
                            CustomDateTime from = new CustomDateTime(f_year, f_month, f_day, "FF", "0", "0", "0");
                            CustomDateTime to = new CustomDateTime(t_year, t_month, t_day, "FF", "23", "59", "59");
           
                            if (israll)
                            {
                                // All channels checked: the time-range request is sent without a
                                // column list.
                                ret = this.loadProfileClass.GetProfileList(dlmsOper, from, to, 2,false);
                            }
                            else
                            {
                                // Some channels unchecked: the checked capture objects are passed
                                // so only those columns come back.
                                ret = this.loadProfileClass.GetProfileList(dlmsOper, from, to,selectobjs, 2);
                            }
                        }
                    }
                    else if (tc_SelectAccess.SelectedTab == tab_ByEntry)
                    {
                        // Refreshes TotalEntry before validation and the latest-entries
                        // arithmetic; if this read fails the code goes on with whatever TotalEntry
                        // held before.
                        ReadTotalEntry();
                       
                        if (CheckEntryValid())
                        {
                            EntryDescriptor es = new EntryDescriptor();
                            if (rb_allentry.Checked)
                            {
                                if (israll)
                                {
                                    // All entries and all channels: the request carries no
                                    // selective-access parameters at all.
                                    ret = this.loadProfileClass.GetProfileList(dlmsOper);
                                }
                                else
                                {
                                    // In a DLMS entry descriptor a to-bound of 0 means up to the
                                    // last entry, so 1 to 0 asks for every row, limited here to
                                    // the checked column range.
                                    es.From_entry = "1";
                                    es.To_entry = "0";
                                    es.From_select_value = From_select_value.ToString();
                                    es.To_select_value = To_select_value.ToString();
                                    ret = this.loadProfileClass.GetProfileList(dlmsOper, es);
                                }
                            }
                            else
                            {
                                if (rb_lateentry.Checked)
                                {
                                    // Counts back from the newest entry: with TotalEntry 100 and
                                    // 10 requested, From_entry becomes 91 and To_entry 100.
                                    es.From_entry = ((loadProfileClass.TotalEntry - System.Convert.ToUInt32(tb_lateentry.Text)) + 1).ToString();
                                    es.To_entry = loadProfileClass.TotalEntry.ToString();
                                }
                                else if (rb_earlyentry.Checked)
                                {
                                    es.From_entry = "1";
                                    es.To_entry = tb_earlyentry.Text;
                                }
                                else
                                {
                                    es.From_entry = tb_fromentry.Text;
                                    es.To_entry = tb_toentry.Text;
                                }
                                if (!israll)
                                {
                                    // The column selection is a single range from the first to the
                                    // last checked row, so unchecked rows between them are still
                                    // read; with rows 2 and 5 checked the range is 2 to 5.
                                    es.From_select_value = From_select_value.ToString();
                                    es.To_select_value = To_select_value.ToString();
                                }
                                else
                                {
                                    // All channels checked: 1 to 0 selects every column, in the
                                    // same way as the entry bounds above.
                                    es.From_select_value = "1";
                                    es.To_select_value = "0";
                                }
                                ret = this.loadProfileClass.GetProfileList(dlmsOper, es);
                            }
                        }
                    }
                    if (ret)
                    {
                        // A successful call with a null result list leaves the display unchanged
                        // and shows no status.
                        if (loadProfileClass.profilelists != null)
                        {
                                if(loadProfileClass.profilelists.Count>0)   
                                {
                                    ShowProfileList(loadProfileClass.profilelists, loadProfileClass.DefCaptureObjects);
                                }
                                else
                                {
                                    // An empty result still counts as success and is reported with
                                    // a zero count, leaving the View tab as it was.
                                    StatusText = Const.S_Read + tab_DailyBillingProfile.Text + " " + Const.S_Succ + " | Count:0";
                                    ShowStatusText(StatusText);
                                }
                        }
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + tab_DailyBillingProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        // The extended error, when the DLMS layer set one during this read, is
                        // shown after the basic error message.
                        if (dlmsOper.GetClassDLMS.ErrorMessageEx != "")
                        {
                            ShowStatusText(Const.S_Read + tab_DailyBillingProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessageEx, en_state.en_error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    SmartSet.Global.IsReadProfile = false;
                    // Resets the progress indicator however the read ended.
                    UpdateProgress(0);
                }
            }
        }
        //显示load profile 数据
        private void ShowProfileList(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            // Results are column-major: list[j] holds every value of column j, so list[0].Count is
            // the number of rows read.
            if (list != null && defcapobj != null && list.Count > 0)
            {
                StatusText = "Point count | " + list[0].Count.ToString();
                ShowStatusText(StatusText);

                // Switches to the View tab, the second page of tabControl2, before filling it.
                tabControl2.SelectedIndex = 1;
                // Headers are rebuilt first so that their count matches the number of sub-items
                // each row gets.
                InitColumns();
                FillListView(list, defcapobj);
                lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }
        /// <summary>
        /// Turns the column-major lists into rows: row i gets its one-based number, then
        /// list[0][i], then list[1][i] and onward. Every inner list must hold at least
        /// list[0].Count values, or the indexing throws.
        /// </summary>
        protected void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();
                    if (defcapobj != null && defcapobj.Count > 0)
                    {
                        // DLMS interface class 8 is the Clock class, so when the first captured
                        // object is a clock its raw value is converted by ParseDate into a
                        // readable date.
                        if (defcapobj[0].ClassID == "8")
                        {
                            item.SubItems.Add(SmartSet.Global.ParseDate(list[0][i].Value));
                        }
                        else
                        {
                            item.SubItems.Add(list[0][i].Value);
                        }
                    }
                    for (int j = 1; j < list.Count; j++)
                    {
                        item.SubItems.Add(list[j][i].Value);
                    }
                    lv_loadprofile.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Same row building as the overload above, but fills the given ListView; nothing is done
        /// when the list view is null.
        /// </summary>
        protected void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj,ListView lv)
        {
            if (list != null&&lv!=null)
            {
                lv.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();
                    if (defcapobj != null && defcapobj.Count > 0)
                    {
                        if (defcapobj[0].ClassID == "8")
                        {
                            item.SubItems.Add(SmartSet.Global.ParseDate(list[0][i].Value));
                        }
                        else
                        {
                            item.SubItems.Add(list[0][i].Value);
                        }
                    }
                    for (int j = 1; j < list.Count; j++)
                    {
                        item.SubItems.Add(list[j][i].Value);
                    }
                    lv.Items.Add(item);
                }
            }
        }
        private void InitColumns()
        {
            // Always starts with a fixed "NO." column that matches the row number FillListView
            // puts in item.Text.
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            if (loadProfileClass != null && loadProfileClass.DefCaptureObjects != null)
            {
                for (int i = 0; i < loadProfileClass.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject dObject = loadProfileClass.DefCaptureObjects[i];
                    // ClassID is stored as a string and converted here; a non-numeric value
                    // throws, which ReadBuffer's catch reports.
                    string desc = SmartSet.Global.GetDescription(dlmsOper, dObject.OBISCode, System.Convert.ToUInt16(dObject.ClassID));
                    // An object with no known description is titled by its OBIS code, so no column
                    // header is ever blank.
                    if (desc == "")
                    {
                        desc = dObject.OBISCode;
                    }
                    lv_loadprofile.Columns.Add(desc, 100);
                }
            }
        }
        //校验access by entry 条件
        private bool CheckEntryValid()
        {


            // Called only after ReadTotalEntry, so the TotalEntry bounds below come from the
            // latest count that was read successfully. The total-entries option passes with no
            // further checks.
            if (this.loadProfileClass == null)
            {
                return false;
            }
            if (this.rb_lateentry.Checked)
            {
                if (this.tb_lateentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_lateentry.Text.ToLower());
                    return false;
                }
                try
                {
                    // Non-numeric text makes Convert throw; the catch reports it in the status bar
                    // and rejects the request.
                    if (System.Convert.ToInt32(this.tb_lateentry.Text.Trim()) > this.loadProfileClass.TotalEntry)
                    {
                        DialogForm.Msg(rb_lateentry.Text + " should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ex1)
                {
                    ShowStatusText(ex1.Message, en_state.en_error);
                    return false;
                }
            }
            else if (this.rb_earlyentry.Checked)
            {
                if (tb_earlyentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + this.rb_earlyentry.Text.ToLower());
                    return false;
                }
                try
                {
                    if (System.Convert.ToInt32(this.tb_earlyentry.Text.Trim()) > this.loadProfileClass.TotalEntry)
                    {
                        DialogForm.Msg(rb_earlyentry.Text + " should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ex2)
                {
                    ShowStatusText(ex2.Message, en_state.en_error);
                    return false;
                }

            }
            else if (this.rb_fromto.Checked)
            {
                if (this.tb_fromentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_fromto.Text.ToLower());
                    this.tb_fromentry.Focus();
                    return false;
                }
                if (this.tb_toentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter to entry");
                    this.tb_toentry.Focus();
                    return false;
                }
                try
                {
                    // Both bounds must parse; to must not exceed TotalEntry and from must not
                    // exceed to, so from 5 to 5 is accepted and from 6 to 5 is refused.
                    int from = System.Convert.ToInt32(this.tb_fromentry.Text.Trim());
                    int to = System.Convert.ToInt32(this.tb_toentry.Text.Trim());
                    if (to > this.loadProfileClass.TotalEntry)
                    {
                        DialogForm.Msg("To entry should be less than " + rb_allentry.Text.ToLower());
                        this.tb_toentry.Focus();
                        return false;
                    }
                    if (from > to)
                    {
                        DialogForm.Msg(rb_fromto.Text + " should be less than To entry");
                        return false;
                    }
                }
                catch (Exception ex3)
                {
                    ShowStatusText(ex3.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }
        //读取Entry个数
        private void ReadTotalEntry()
        {
            if (this.loadProfileClass != null)
            {
                // Global.ReadTotalEntry asks the meter for the profile's entry count; on success
                // the updated TotalEntry is shown in the read-only box.
                if (SmartSet.Global.ReadTotalEntry(loadProfileClass, dlmsOper))
                {
                    this.tb_totalentry.Text = this.loadProfileClass.TotalEntry.ToString();
                }
                else
                {
                    ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        //校验access by time 条件
        private bool CheckTimeValid()
        {
            // Only the date parts are compared, so equal days are accepted and the time of day on
            // either picker never causes a rejection.
            DateTime fromdt = fdp_from.SelectedDateTime;
            fromdt = fromdt.Date;
            if (fromdt.CompareTo(fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }
        //读取checkbox 勾选的对象
        private bool FillSelectObjs()
        {            
            // Scans the rows in list order and walks each checked row's Tag back to
            // CaptureObjects. For rows 0 to 4 with 1, 2 and 4 checked it yields three objects,
            // From_select_value 2, To_select_value 5 and israll false.
            bool israll = true;
            From_select_value = 0;
            if (selectobjs != null && loadProfileClass != null && loadProfileClass.CaptureObjects != null)
            {
                List<CaptureObject> cobjs = loadProfileClass.CaptureObjects;
                selectobjs.Clear();
                for (int i = 0; i < this.lv_CaptureObjects.Items.Count; i++)
                {
                    if (this.lv_CaptureObjects.Items[i].Checked)
                    {
                        int index = (int)lv_CaptureObjects.Items[i].Tag;
                        // A Tag outside the CaptureObjects range adds no object, but it still
                        // moves the select-value bounds.
                        if (cobjs.Count > index && index > -1)
                        {
                            selectobjs.Add(cobjs[index]);
                        }
                        if (From_select_value == 0)
                        {
                            From_select_value = index + 1;
                        }
                        To_select_value = index + 1;
                    }
                    else
                    {
                        // One unchecked row is enough to force the column-selective requests in
                        // ReadBuffer.
                        israll = false;
                    }
                }                
            }
            return israll;
        }

        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_lateentry.Enabled = this.rb_lateentry.Checked;
            if (rb_lateentry.Checked)
            {
                this.rb_allentry.Checked = false;
                this.rb_earlyentry.Checked = false;
                this.rb_fromto.Checked = false;
            }
        }

        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_earlyentry.Enabled = this.rb_earlyentry.Checked;
            if (rb_earlyentry.Checked)
            {
                this.rb_allentry.Checked = false;
                this.rb_lateentry.Checked = false;
                this.rb_fromto.Checked = false;
            }
        }

        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_fromentry.Enabled = this.rb_fromto.Checked;
            this.tb_toentry.Enabled = this.rb_fromto.Checked;
            if (rb_fromto.Checked)
            {
                this.rb_earlyentry.Checked = false;
                this.rb_lateentry.Checked = false;
                this.rb_allentry.Checked = false;
            }
        }

        private void rb_allentry_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_allentry.Checked)
            {
                this.rb_earlyentry.Checked = false;
                this.rb_lateentry.Checked = false;
                this.rb_fromto.Checked = false;
            }
        }

        private void CGIPrepaymentBillingProfileForm_Load(object sender, EventArgs e)
        {
            // These selector controls belong to the base form; the indexes pick its first logical
            // device and second client entry.
            cb_LogicalDevice.SelectedIndex = 0;
            cb_Client.SelectedIndex = 1;

            // The default time range is the last seven days up to now.
            this.fdp_to.SelectedDateTime = DateTime.Now;
            fdp_from.SelectedDateTime = System.DateTime.Now.AddDays(-7);

            FillProfileType();
            // Changing the index from none to 0 raises SelectedIndexChanged, which creates the
            // first loadProfileClass; until this runs loadProfileClass is null and both buttons do
            // nothing.
            cb_ProfileType.SelectedIndex = 0;

        }


        private ProfileTye ReadProfileType()
        {
            // Falls back to a default ProfileTye when nothing is selected.
            ProfileTye profiletype = new ProfileTye();
            if (cb_ProfileType.SelectedItem != null)
            {
                profiletype = (ProfileTye)((ComboBoxItem)(cb_ProfileType.SelectedItem)).value;
            }
            return profiletype;
        }

        private void FillProfileType()
        {
            // Each item's value holds a ProfileTye whose OBIS is the hex form of the code text, as
            // produced by OBISCode2Hex; the order here sets which entry index 0, the load default,
            // selects.
            cb_ProfileType.Items.Clear();
            ProfileTye st = new ProfileTye();
            st.Description = "Trigger billing 2";
            st.OBIS = Common.Common.OBISCode2Hex("0.0.98.3.0.255");
            ComboBoxItem item = new ComboBoxItem(); item.text = st.Description; item.value = st;
            this.cb_ProfileType.Items.Add(item);

            st = new ProfileTye();
            st.Description = "Trigger billing 3";
            st.OBIS = Common.Common.OBISCode2Hex("0.0.98.3.1.255");
            item = new ComboBoxItem(); item.text = st.Description; item.value = st;
            this.cb_ProfileType.Items.Add(item);

            st = new ProfileTye();
            st.Description = "Trigger billing 4";
            st.OBIS = Common.Common.OBISCode2Hex("0.0.98.4.0.255");
            item = new ComboBoxItem(); item.text = st.Description; item.value = st;
            this.cb_ProfileType.Items.Add(item);

            st = new ProfileTye();
            st.Description = "Monthly billing 5";
            st.OBIS = Common.Common.OBISCode2Hex("0.0.98.4.1.255");
            item = new ComboBoxItem(); item.text = st.Description; item.value = st;
            this.cb_ProfileType.Items.Add(item);
        }

        private void cb_ProfileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new profile object is created for every selection, so capture objects and
            // TotalEntry from the previous type are dropped; the cast expects deviceClass to be a
            // MeterClass.
            loadProfileClass = new LoadProfileClass((MeterClass)deviceClass);
            loadProfileClass.OBIS = ReadProfileType().OBIS;
            // Both lists are cleared so channels and rows from the old profile type are not mixed
            // with the new one; Get Channels must be run again before reading.
            lv_CaptureObjects.Items.Clear();
            lv_loadprofile.Items.Clear();
        }
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container when disposing explicitly, then lets the
            // base form release its own resources.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds this form's controls and places the profile-type selector and the two-page tab
        /// control onto the base form's tabPage1. It also wires the Load, Get Channels, Read, Check
        /// All and profile-type event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_DailyBillingProfile = new System.Windows.Forms.TabPage();
            this.ck_sel = new System.Windows.Forms.CheckBox();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.btn_ReadBuffer = new System.Windows.Forms.Button();
            this.tc_SelectAccess = new System.Windows.Forms.TabControl();
            this.tab_ByTime = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ck_ByTime = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tab_ByEntry = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.rb_earlyentry = new System.Windows.Forms.RadioButton();
            this.tb_earlyentry = new System.Windows.Forms.TextBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.tb_totalentry = new System.Windows.Forms.TextBox();
            this.rb_lateentry = new System.Windows.Forms.RadioButton();
            this.rb_allentry = new System.Windows.Forms.RadioButton();
            this.tb_fromentry = new System.Windows.Forms.TextBox();
            this.rb_fromto = new System.Windows.Forms.RadioButton();
            this.tb_lateentry = new System.Windows.Forms.TextBox();
            this.lab_toentry = new System.Windows.Forms.Label();
            this.tb_toentry = new System.Windows.Forms.TextBox();
            this.lv_CaptureObjects = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tab_View = new System.Windows.Forms.TabPage();
            this.lv_loadprofile = new System.Windows.Forms.ListView();
            this.cb_ProfileType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_DailyBillingProfile.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tab_View.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Top;
            this.label3.Location = new System.Drawing.Point(3, 69);
            this.label3.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.cb_ProfileType);
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Text = "Prepayment Billing Profile";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.tabControl2, 0);
            this.tabPage1.Controls.SetChildIndex(this.cb_ProfileType, 0);
            this.tabPage1.Controls.SetChildIndex(this.label2, 0);
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tab_DailyBillingProfile);
            this.tabControl2.Controls.Add(this.tab_View);
            this.tabControl2.Location = new System.Drawing.Point(4, 124);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(634, 364);
            this.tabControl2.TabIndex = 3;
            // 
            // tab_DailyBillingProfile
            // 
            this.tab_DailyBillingProfile.BackColor = System.Drawing.SystemColors.Control;
            this.tab_DailyBillingProfile.Controls.Add(this.ck_sel);
            this.tab_DailyBillingProfile.Controls.Add(this.btn_refresh);
            this.tab_DailyBillingProfile.Controls.Add(this.btn_ReadBuffer);
            this.tab_DailyBillingProfile.Controls.Add(this.tc_SelectAccess);
            this.tab_DailyBillingProfile.Controls.Add(this.lv_CaptureObjects);
            this.tab_DailyBillingProfile.Location = new System.Drawing.Point(4, 25);
            this.tab_DailyBillingProfile.Name = "tab_DailyBillingProfile";
            this.tab_DailyBillingProfile.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DailyBillingProfile.Size = new System.Drawing.Size(626, 335);
            this.tab_DailyBillingProfile.TabIndex = 0;
            this.tab_DailyBillingProfile.Text = "Daily Billing Profile";
            // 
            // ck_sel
            // 
            this.ck_sel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ck_sel.AutoSize = true;
            this.ck_sel.Location = new System.Drawing.Point(7, 210);
            this.ck_sel.Name = "ck_sel";
            this.ck_sel.Size = new System.Drawing.Size(83, 20);
            this.ck_sel.TabIndex = 23;
            this.ck_sel.Text = "Check All";
            this.ck_sel.UseVisualStyleBackColor = true;
            this.ck_sel.CheckedChanged += new System.EventHandler(this.ck_sel_CheckedChanged);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_refresh.ForeColor = System.Drawing.Color.Black;
            this.btn_refresh.Location = new System.Drawing.Point(526, 209);
            this.btn_refresh.Margin = new System.Windows.Forms.Padding(4);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(97, 26);
            this.btn_refresh.TabIndex = 24;
            this.btn_refresh.Text = "Get Channels";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // btn_ReadBuffer
            // 
            this.btn_ReadBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadBuffer.Location = new System.Drawing.Point(548, 258);
            this.btn_ReadBuffer.Name = "btn_ReadBuffer";
            this.btn_ReadBuffer.Size = new System.Drawing.Size(75, 29);
            this.btn_ReadBuffer.TabIndex = 22;
            this.btn_ReadBuffer.Text = "Read";
            this.btn_ReadBuffer.UseVisualStyleBackColor = true;
            this.btn_ReadBuffer.Click += new System.EventHandler(this.btn_ReadBuffer_Click);
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_SelectAccess.Controls.Add(this.tab_ByTime);
            this.tc_SelectAccess.Controls.Add(this.tab_ByEntry);
            this.tc_SelectAccess.Location = new System.Drawing.Point(3, 234);
            this.tc_SelectAccess.Name = "tc_SelectAccess";
            this.tc_SelectAccess.SelectedIndex = 0;
            this.tc_SelectAccess.Size = new System.Drawing.Size(540, 98);
            this.tc_SelectAccess.TabIndex = 21;
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByTime.Controls.Add(this.groupBox2);
            this.tab_ByTime.Location = new System.Drawing.Point(4, 25);
            this.tab_ByTime.Name = "tab_ByTime";
            this.tab_ByTime.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByTime.Size = new System.Drawing.Size(532, 69);
            this.tab_ByTime.TabIndex = 0;
            this.tab_ByTime.Text = "Access by Time";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.ck_ByTime);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.fdp_from);
            this.groupBox2.Controls.Add(this.fdp_to);
            this.groupBox2.Location = new System.Drawing.Point(10, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(513, 62);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            //
            // ck_ByTime
            //
            this.ck_ByTime.AutoSize = true;
            this.ck_ByTime.Location = new System.Drawing.Point(6, -2);
            this.ck_ByTime.Name = "ck_ByTime";
            this.ck_ByTime.Size = new System.Drawing.Size(121, 20);
            this.ck_ByTime.TabIndex = 9;
            this.ck_ByTime.Text = "Access by Time";
            this.ck_ByTime.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(298, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(34, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "From:";
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.FullDate_Male;
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(96, 28);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.Readonly = true;
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(136, 20);
            this.fdp_from.TabIndex = 7;
            this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007Blue;
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.FullDate_Male;
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(347, 28);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.Readonly = true;
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(136, 20);
            this.fdp_to.TabIndex = 8;
            this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007Blue;
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByEntry.Controls.Add(this.splitContainer4);
            this.tab_ByEntry.Location = new System.Drawing.Point(4, 21);
            this.tab_ByEntry.Name = "tab_ByEntry";
            this.tab_ByEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByEntry.Size = new System.Drawing.Size(532, 73);
            this.tab_ByEntry.TabIndex = 1;
            this.tab_ByEntry.Text = "Access by Entry";
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.rb_earlyentry);
            this.splitContainer4.Panel1.Controls.Add(this.tb_earlyentry);
            this.splitContainer4.Panel1Collapsed = true;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer4.Size = new System.Drawing.Size(526, 67);
            this.splitContainer4.SplitterDistance = 219;
            this.splitContainer4.TabIndex = 37;
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_earlyentry.AutoSize = true;
            this.rb_earlyentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_earlyentry.Location = new System.Drawing.Point(7, 36);
            this.rb_earlyentry.Name = "rb_earlyentry";
            this.rb_earlyentry.Size = new System.Drawing.Size(140, 20);
            this.rb_earlyentry.TabIndex = 17;
            this.rb_earlyentry.Text = "The Earliest Entries";
            this.rb_earlyentry.UseVisualStyleBackColor = true;
            this.rb_earlyentry.Visible = false;
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_earlyentry.Enabled = false;
            this.tb_earlyentry.Location = new System.Drawing.Point(154, 35);
            this.tb_earlyentry.Name = "tb_earlyentry";
            this.tb_earlyentry.Size = new System.Drawing.Size(54, 22);
            this.tb_earlyentry.TabIndex = 33;
            this.tb_earlyentry.Visible = false;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.tb_totalentry);
            this.splitContainer5.Panel1.Controls.Add(this.rb_lateentry);
            this.splitContainer5.Panel1.Controls.Add(this.rb_allentry);
            this.splitContainer5.Panel1.Controls.Add(this.tb_fromentry);
            this.splitContainer5.Panel1.Controls.Add(this.rb_fromto);
            this.splitContainer5.Panel1.Controls.Add(this.tb_lateentry);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.lab_toentry);
            this.splitContainer5.Panel2.Controls.Add(this.tb_toentry);
            this.splitContainer5.Size = new System.Drawing.Size(526, 67);
            this.splitContainer5.SplitterDistance = 277;
            this.splitContainer5.TabIndex = 33;
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_totalentry.Location = new System.Drawing.Point(146, 7);
            this.tb_totalentry.Name = "tb_totalentry";
            this.tb_totalentry.ReadOnly = true;
            this.tb_totalentry.Size = new System.Drawing.Size(94, 22);
            this.tb_totalentry.TabIndex = 36;
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_lateentry.AutoSize = true;
            this.rb_lateentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_lateentry.Location = new System.Drawing.Point(8, -11);
            this.rb_lateentry.Name = "rb_lateentry";
            this.rb_lateentry.Size = new System.Drawing.Size(132, 20);
            this.rb_lateentry.TabIndex = 15;
            this.rb_lateentry.Text = "The Latest Entries";
            this.rb_lateentry.UseVisualStyleBackColor = true;
            this.rb_lateentry.Visible = false;
            // 
            // rb_allentry
            // 
            this.rb_allentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_allentry.AutoSize = true;
            this.rb_allentry.Checked = true;
            this.rb_allentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_allentry.Location = new System.Drawing.Point(22, 8);
            this.rb_allentry.Name = "rb_allentry";
            this.rb_allentry.Size = new System.Drawing.Size(99, 20);
            this.rb_allentry.TabIndex = 18;
            this.rb_allentry.TabStop = true;
            this.rb_allentry.Text = "Total Entries";
            this.rb_allentry.UseVisualStyleBackColor = true;
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_fromentry.Enabled = false;
            this.tb_fromentry.Location = new System.Drawing.Point(146, 37);
            this.tb_fromentry.Name = "tb_fromentry";
            this.tb_fromentry.Size = new System.Drawing.Size(94, 22);
            this.tb_fromentry.TabIndex = 1;
            // 
            // rb_fromto
            // 
            this.rb_fromto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_fromto.AutoSize = true;
            this.rb_fromto.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_fromto.Location = new System.Drawing.Point(22, 38);
            this.rb_fromto.Name = "rb_fromto";
            this.rb_fromto.Size = new System.Drawing.Size(91, 20);
            this.rb_fromto.TabIndex = 0;
            this.rb_fromto.Text = "From Entry";
            this.rb_fromto.UseVisualStyleBackColor = true;
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_lateentry.Enabled = false;
            this.tb_lateentry.Location = new System.Drawing.Point(146, -12);
            this.tb_lateentry.Name = "tb_lateentry";
            this.tb_lateentry.Size = new System.Drawing.Size(127, 22);
            this.tb_lateentry.TabIndex = 32;
            this.tb_lateentry.Visible = false;
            // 
            // lab_toentry
            // 
            this.lab_toentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_toentry.AutoSize = true;
            this.lab_toentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_toentry.Location = new System.Drawing.Point(12, 40);
            this.lab_toentry.Name = "lab_toentry";
            this.lab_toentry.Size = new System.Drawing.Size(22, 16);
            this.lab_toentry.TabIndex = 27;
            this.lab_toentry.Text = "To";
            // 
            // tb_toentry
            // 
            this.tb_toentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_toentry.Enabled = false;
            this.tb_toentry.Location = new System.Drawing.Point(41, 37);
            this.tb_toentry.Name = "tb_toentry";
            this.tb_toentry.Size = new System.Drawing.Size(94, 22);
            this.tb_toentry.TabIndex = 2;
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_CaptureObjects.CheckBoxes = true;
            this.lv_CaptureObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3});
            this.lv_CaptureObjects.FullRowSelect = true;
            this.lv_CaptureObjects.GridLines = true;
            this.lv_CaptureObjects.Location = new System.Drawing.Point(3, 0);
            this.lv_CaptureObjects.MultiSelect = false;
            this.lv_CaptureObjects.Name = "lv_CaptureObjects";
            this.lv_CaptureObjects.ShowItemToolTips = true;
            this.lv_CaptureObjects.Size = new System.Drawing.Size(622, 207);
            this.lv_CaptureObjects.TabIndex = 2;
            this.lv_CaptureObjects.UseCompatibleStateImageBehavior = false;
            this.lv_CaptureObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "NO.";
            this.columnHeader5.Width = 48;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Class ID";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Object ID";
            this.columnHeader4.Width = 125;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Attribute";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Data Index";
            this.columnHeader6.Width = 78;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 300;
            // 
            // tab_View
            // 
            this.tab_View.Controls.Add(this.lv_loadprofile);
            this.tab_View.Location = new System.Drawing.Point(4, 25);
            this.tab_View.Name = "tab_View";
            this.tab_View.Padding = new System.Windows.Forms.Padding(3);
            this.tab_View.Size = new System.Drawing.Size(626, 335);
            this.tab_View.TabIndex = 1;
            this.tab_View.Text = "View";
            this.tab_View.UseVisualStyleBackColor = true;
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_loadprofile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_loadprofile.FullRowSelect = true;
            this.lv_loadprofile.GridLines = true;
            this.lv_loadprofile.Location = new System.Drawing.Point(3, 3);
            this.lv_loadprofile.Name = "lv_loadprofile";
            this.lv_loadprofile.Size = new System.Drawing.Size(620, 329);
            this.lv_loadprofile.TabIndex = 8;
            this.lv_loadprofile.UseCompatibleStateImageBehavior = false;
            this.lv_loadprofile.View = System.Windows.Forms.View.Details;
            // 
            // cb_ProfileType
            // 
            this.cb_ProfileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ProfileType.FormattingEnabled = true;
            this.cb_ProfileType.Location = new System.Drawing.Point(129, 89);
            this.cb_ProfileType.Name = "cb_ProfileType";
            this.cb_ProfileType.Size = new System.Drawing.Size(220, 24);
            this.cb_ProfileType.TabIndex = 4;
            this.cb_ProfileType.SelectedIndexChanged += new System.EventHandler(this.cb_ProfileType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Profile Type";
            // 
            // CGIPrepaymentBillingProfileForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CGIPrepaymentBillingProfileForm";
            this.Load += new System.EventHandler(this.CGIPrepaymentBillingProfileForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tab_DailyBillingProfile.ResumeLayout(false);
            this.tab_DailyBillingProfile.PerformLayout();
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.splitContainer5.ResumeLayout(false);
            this.tab_View.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
