/*
 * Reads a load profile from a meter through a DLMS operator and shows it in a grid. "Get Channels"
 * asks the LoadProfileExtend to fill its capture objects, reads the total entry count, and lists
 * each capture object as a checked row. "Read" first turns the checked rows into selectobjs. It
 * then picks an access mode from the selected tab of tc_SelectAccess (date range, entry range, or
 * a virtual hook for other tabs) and calls a GetProfileList overload. On success the rows in
 * loadProfile.profilelists fill the View tab, whose columns and cells come from virtual methods a
 * subclass can override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using FarsiLibrary.Utils;
using FarsiLibrary.Win.Controls;
using SmartSet.Forms.DbAcs;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.Common;
using System.Xml.Serialization;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorReadLoadProfileForm : TabPageForm
    {
        #region member
        /// <summary>
        /// Source and sink of all device data on this form: capture objects, TotalEntry, calendar
        /// and the read profilelists; every reading or display method tests it for null first.
        /// </summary>
        private LoadProfileExtend loadProfile;
        private DLMSOperator dlmsOperator;
        protected List<CaptureInf> capinfs;
        /// <summary>
        /// Capture objects sent for a partial-channel read; FillSelectObjs clears and rebuilds it
        /// on each Read click, so it reflects only the current checkboxes.
        /// </summary>
        protected List<CaptureObject> selectobjs;
        /// <summary>
        /// One-based positions of the first and last checked channel rows, set by FillSelectObjs
        /// and sent as select bounds when all entries are read for a channel subset; e.g. rows 2, 3
        /// and 5 checked gives From 2, To 5.
        /// </summary>
        protected int From_select_value = 0;
        protected int To_select_value = 0;
        #endregion

        #region constructor
        public TallenorReadLoadProfileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets loadProfile and dlmsOperator and creates the two lists; the
        /// parameterless one leaves them null.
        /// </summary>
        public TallenorReadLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            this.loadProfile = _loadprofile;
            this.dlmsOperator = _dlmsOper;
            capinfs = new List<CaptureInf>();
            selectobjs = new List<CaptureObject>();
        }
        #endregion

        #region button event
        /// <summary>
        /// Choosing "User Define" enables both date pickers so btn_read uses their dates instead of
        /// the wildcard date fields.
        /// </summary>
        private void rb_userDefin_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_userDefin.Checked)
            {
                this.rb_total.Checked = false;
                this.fdp_from.Enabled = this.fdp_to.Enabled = true;
            }
        }

        /// <summary>
        /// Choosing "Total" disables the pickers; btn_read then keeps the year, month and day
        /// fields as FFFF/FF.
        /// </summary>
        private void rb_total_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_total.Checked)
            {
                this.rb_userDefin.Checked = false;
                this.fdp_from.Enabled = this.fdp_to.Enabled = false;
            }
        }

        /// <summary>
        /// The entry boxes are editable only while "From entry" is the chosen mode, and
        /// CheckEntryValid checks them only in that mode.
        /// </summary>
        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            this.tb_fromentry.Enabled = this.tb_toentry.Enabled = rb_fromto.Checked;
        }
        
        private void btn_GetChannels_Click(object sender, EventArgs e)
        {
            // Global.End runs in the finally block, so it pairs with this Start even on failure,
            // exception or the early return below.
            Global.Start(sender as Button, this);
            try
            {
                if (loadProfile != null)
                {
                    ShowStatusText((sender as Button).Text);

                    //fill capture object
                    if (loadProfile.FillCaptureObject(dlmsOperator, false))
                    {
                        // The total entry count is read only after the capture objects are filled
                        // successfully.
                        ReadTotalEntry();
                        ShowStatusText(Const.S_ReadCapObjSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadCapObjFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage,en_state.en_error);
                        // This return leaves after the finally block, so the channel list is not
                        // rebuilt on a failed fill; after a caught exception control falls through
                        // and the list is rebuilt from whatever loadProfile holds.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
            
            //add capture object name
            LoadCaptureChannel();
        }

        /// <summary>
        /// Rebuilds the channel list from loadProfile.CaptureObjects with every row checked; the
        /// cleared list makes the row number Count + 1 equal to i + 1.
        /// </summary>
        private void LoadCaptureChannel()
        {
            lv_channel.Items.Clear();

            if (loadProfile != null
                && loadProfile.CaptureObjects != null)
            {
                for (int i = 0; i < loadProfile.CaptureObjects.Count; i++)
                {
                    CaptureObject co = loadProfile.CaptureObjects[i];
                    ListViewItem lvi = new ListViewItem();
                    lvi.Checked = true;
                    lvi.Text = ((int)(lv_channel.Items.Count + 1)).ToString();
                    lvi.SubItems.Add(Common.Common.Hex2OBISCode(co.OBIS));
                    lvi.SubItems.Add(co.ClassId.ToString());
                    lvi.SubItems.Add(co.AttributeIndex.ToString());
                    lvi.SubItems.Add(co.DataIndex.ToString());
                    string des = GetOBISDescription(co.OBIS, co.ClassId, co.AttributeIndex);                    
                    lvi.SubItems.Add(des);
                    // Tag keeps the index into CaptureObjects; FillSelectObjs reads it back to map
                    // a checked row to its capture object.
                    lvi.Tag = i;
                    lv_channel.Items.Add(lvi);
                }
                // Ticks "Select All" only when at least one channel exists.
                ck_selectAll.Checked = loadProfile.CaptureObjects.Count > 0;
            }
        }

        /// <summary>
        /// Hook for column and row descriptions; this version looks up by OBIS and class id only
        /// and does not use attrIndex.
        /// </summary>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            return Global.GetDescription(dlmsOperator, obis, classId);
        }

        /// <summary>
        /// Reports a failed count read as a status message with the DLMS error text instead of
        /// throwing, so callers continue either way.
        /// </summary>
        private void ReadTotalEntry()
        {
            if (Global.ReadTotalEntry(loadProfile.LoadProfile, dlmsOperator))
            {
                LoadTotalEntry();
            }
            else
            {
                ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage,en_state.en_error);
            }
        }

        private void LoadTotalEntry()
        {
            if (loadProfile != null)
            {
                tb_totalentry.Text = loadProfile.TotalEntry.ToString();
            }
        }
        #endregion

        #region read value
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (loadProfile == null)
            {
                return;
            }

            // Runs before the mode is chosen; a true result, meaning no row is unchecked, lets the
            // time and entry reads request all columns instead of passing selectobjs.
            bool isSelectAllChannel = FillSelectObjs();

            // With no checked row nothing is read and no message is shown.
            if (selectobjs.Count > 0)
            {
                bool ret = false;
                Global.Start(sender as Button, this);
                ShowStatusText(Const.S_Reading);
                // Stays true only for the duration of the read; the finally block resets it
                // together with the progress bar.
                Global.IsReadProfile = true;
                try
                {
                    //from time
                    if (tc_SelectAccess.SelectedTab == tab_ByTime)
                    {
                        if (CheckTimeValid())
                        {
                            string fyear = "FFFF";
                            string fmon = "FF";
                            string fday = "FF";
                            string tyear = "FFFF";
                            string tmon = "FF";
                            string tday = "FF";
                            if (!rb_total.Checked)
                            {
                                // calendar 1 makes the picked dates go out as Persian year, month
                                // and day through PersianDateConverter; any other value sends the
                                // Gregorian components of the same DateTime.
                                if (loadProfile.calendar == 1)
                                {
                                    PersianDate startpd = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                                    fyear = startpd.Year.ToString();
                                    fmon = startpd.Month.ToString();
                                    fday = startpd.Day.ToString();

                                    PersianDate endpd = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                                    tyear = endpd.Year.ToString();
                                    tmon = endpd.Month.ToString();
                                    tday = endpd.Day.ToString();
                                }
                                else
                                {
                                    fyear = fdp_from.SelectedDateTime.Year.ToString();
                                    fmon = fdp_from.SelectedDateTime.Month.ToString();
                                    fday = fdp_from.SelectedDateTime.Day.ToString();

                                    tyear = fdp_to.SelectedDateTime.Year.ToString();
                                    tmon = fdp_to.SelectedDateTime.Month.ToString();
                                    tday = fdp_to.SelectedDateTime.Day.ToString();
                                }
                            }

                            // Start at 0:0:0 and end at 23:59:59 make the range cover whole days,
                            // so a single picked day still returns that day's points.
                            CustomDateTime start = new CustomDateTime(fyear, fmon, fday, "FF", "0", "0", "0");
                            CustomDateTime end = new CustomDateTime(tyear, tmon, tday, "FF", "23", "59", "59");
                            if (isSelectAllChannel)
                            {
                                ret = loadProfile.GetProfileList(dlmsOperator, start, end, null, 2);
                            }
                            else
                            {
                                ret = loadProfile.GetProfileList(dlmsOperator, start, end, selectobjs, 2);
                            }
                        }
                    }
                    else if (tc_SelectAccess.SelectedTab == tab_ByEntry)
                    {
                        // Refreshes TotalEntry before validation so CheckEntryValid compares the
                        // typed end entry with the current count.
                        ReadTotalEntry();

                        //valid
                        if (CheckEntryValid())
                        {
                            EntryDescriptor obj = new EntryDescriptor();

                            if (rb_allentry.Checked)
                            {
                                if (isSelectAllChannel)
                                {
                                    // All entries and all channels use the overload that takes no
                                    // descriptor.
                                    ret = loadProfile.GetProfileList(dlmsOperator);
                                }
                                else
                                {
                                    // All entries with a channel subset: the entry bounds are
                                    // fixed as "1" and "0" and the column range comes from the
                                    // first and last checked rows.
                                    obj.From_entry = "1";
                                    obj.To_entry = "0";
                                    obj.From_select_value = From_select_value.ToString();
                                    obj.To_select_value = To_select_value.ToString();
                                    ret = loadProfile.GetProfileList(dlmsOperator, obj);
                                }
                            }
                            else if (rb_fromto.Checked)
                            {
                                // The typed bounds are passed as text; CheckEntryValid has already
                                // parsed them and checked them against TotalEntry.
                                obj.From_entry = tb_fromentry.Text;
                                obj.To_entry = tb_toentry.Text;
                                ret = loadProfile.GetProfileList(dlmsOperator, obj);
                            }
                            else
                            {
                                // Reached when neither entry radio is checked; only the select
                                // values are set and the entry fields keep the descriptor's
                                // defaults.
                                obj.From_select_value = "1";
                                obj.To_select_value = "0";
                                ret = loadProfile.GetProfileList(dlmsOperator, obj);
                            }
                        }
                    }
                    else if (tc_SelectAccess.SelectedTab == tab_BySequence)
                    {
                    }
                    else
                    {
                        // Any other tab goes to the virtual hook, whose default returns false and
                        // so leads to the failure message.
                        ret = ReadOtherLoadProfile(dlmsOperator, isSelectAllChannel);
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message,en_state.en_error);
                }
                finally
                {
                    Global.End(sender as Button, this);
                    Global.IsReadProfile = false;
                    UpdateProgress(0);
                }

                // ret also stays false when CheckTimeValid or CheckEntryValid rejects the input,
                // so the failure status follows the validation dialog.
                if (ret)
                {
                    if (loadProfile.profilelists != null)
                    {
                        if (loadProfile.profilelists.Count > 0)
                        {
                            ShowProfileList(loadProfile.profilelists,
                            loadProfile.DefCaptureObjects);
                        }
                        else
                        {
                            // A successful read with no rows reports Count:0 and leaves the View
                            // tab as it was.
                            StatusText = Const.S_ReadBlockProfileSucc + " | Count:0";
                            ShowStatusText(StatusText);
                        }
                    }
                }
                else
                {
                    ShowStatusText(Const.S_ReadBlockProfileFail + ":" +
                        dlmsOperator.GetClassDLMS.ErrorMessage,en_state.en_error);
                }
            }
        }

        /// <summary>
        /// show profile list
        /// </summary>
        private void ShowProfileList(List<List<CapturePoint>>
            list, List<DefineCaptureObject> defcapobj)
        {
            // Shows the read result only when there is at least one column; the point count comes
            // from the first column.
            if (list != null && defcapobj != null)
            {
                if (list.Count > 0)
                {
                    //view
                    StatusText = "Point count | " + list[0].Count.ToString();
                    ShowStatusText(StatusText);

                    //add view tabpage
                    if (tabControl1.TabPages.Count < 2)
                    {
                        tabControl1.TabPages.Add(tab_View);
                    }
                    tabControl1.SelectedIndex = 1;

                    //init columns
                    InitColumns();

                    //fill listview
                    FillListView(list, defcapobj);

                    lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
        }

        /// <summary>
        /// fill list view
        /// </summary>
        protected virtual void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            // list holds one inner list per captured column, each with one CapturePoint per row,
            // so the row count comes from list[0]. Columns before Global.CapObjIndex are special:
            // column 0 is shown as a date and column 1 as a trailing state. E.g. CapObjIndex 2,
            // five columns and ten points give ten rows of No., date, values of columns 2 to 4,
            // then state, matching the headers from InitColumns.
            if (list != null)
            {
                lv_loadprofile.Items.Clear();

                //fill items
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = (i + 1).ToString();
                    if (Global.CapObjIndex > 0)
                    {
                        lvi.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    }
                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        // Columns without a matching definition are shown raw, without scale or
                        // unit handling.
                        if (defcapobj.Count > j)
                        {
                            lvi.SubItems.Add(
                                ParseScaleUnit(list[j][i].Value, defcapobj[j]));
                        }
                        else
                        {
                            lvi.SubItems.Add(list[j][i].Value);
                        }
                    }

                    //capture period index
                    if (Global.CapObjIndex > 1 && list.Count > 1)
                    {
                        lvi.SubItems.Add(Global.ParseStatus(
                            defcapobj[1].OBISCode,
                            defcapobj[1].ClassID,
                            defcapobj[1].AttributeID,
                            list[1][i].Value,
                            ""));
                    }

                    lv_loadprofile.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Hook for applying scale and unit to a value; the default shows the value unchanged.
        /// </summary>
        protected virtual string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            return value;
        }


        /// <summary>
        /// init columns
        /// </summary>
        protected virtual void InitColumns()
        {
            // Headers mirror FillListView: NO., an optional Datetime, one header per definition
            // from CapObjIndex on, then State when CapObjIndex exceeds 1.
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            if (Global.CapObjIndex > 0)
            {
                lv_loadprofile.Columns.Add("Datetime", 130);
            }

            if (loadProfile != null && loadProfile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadProfile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject defobj = loadProfile.DefCaptureObjects[i];
                    string obisdes = GetOBISDescription(defobj.OBISCode, Convert.ToUInt16(defobj.ClassID), Convert.ToSByte(defobj.AttributeID));
                    // Falls back to the raw OBIS code when no description is found.
                    if (obisdes == "")
                    {
                        obisdes = defobj.OBISCode;
                    }
                    // A non-empty unit from the database is appended in brackets to the header
                    // text.
                    string unitdescription = DbAcsClass.GetUnit(loadProfile.DefCaptureObjects[i].UnitID);
                    if (!string.IsNullOrEmpty(unitdescription))
                    {
                        unitdescription = Global.Bracketed(unitdescription);
                    }
                    lv_loadprofile.Columns.Add(obisdes + unitdescription, 100);
                }
            }

            //state
            if (Global.CapObjIndex > 1)
            {
                lv_loadprofile.Columns.Add("State", 60);
            }
        }

        /// <summary>
        /// Hook for reads on tabs this form does not handle; false marks the read as failed.
        /// </summary>
        protected virtual bool ReadOtherLoadProfile(DLMSOperator dlmsOper, bool IsSelectAllChannel)
        {
            return false;
        }

        #endregion

        #region check valid
        /// <summary>
        /// Checks input only in the "From entry" mode; other modes pass whenever loadProfile is
        /// set. Non-numeric text makes Convert.ToInt32 throw, which is shown as a status error and
        /// returns false. With TotalEntry 100, 10 to 120 fails the upper bound, 50 to 20 fails the
        /// order check, and 30 to 30 passes.
        /// </summary>
        private bool CheckEntryValid()
        {
            if (loadProfile == null)
            {
                return false;
            }
            if (rb_fromto.Checked)
            {
                if (tb_fromentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_fromto.Text.ToLower());
                    tb_fromentry.Focus();
                    return false;
                }
                if (tb_toentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter to entry");
                    tb_toentry.Focus();
                    return false;
                }
                try
                {
                    int startentry = Convert.ToInt32(tb_fromentry.Text.Trim());
                    int endentry = Convert.ToInt32(tb_toentry.Text.Trim());
                    if (endentry > loadProfile.TotalEntry)
                    {
                        DialogForm.Msg("To entry should be less than " + rb_allentry.Text.ToLower());
                        tb_toentry.Focus();
                        return false;
                    }
                    if (startentry > endentry)
                    {
                        DialogForm.Msg(rb_fromto.Text +
                            " should be less than To entery");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message,en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Compares date parts only, so the same day for both ends passes; it also runs when
        /// "Total" is chosen and the pickers are disabled.
        /// </summary>
        private bool CheckTimeValid()
        {
            DateTime fdt = fdp_from.SelectedDateTime.Date;
            if (fdt.CompareTo(fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime +
                    " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }
        #endregion

        #region filling
        /// <summary>
        /// Walks the channel rows, collecting the capture object of each checked row and tracking
        /// the first and last checked positions; any unchecked row makes the result false.
        /// </summary>
        protected virtual bool FillSelectObjs()
        {
            bool isSelectAll = true;
            From_select_value = 0;

            if (selectobjs != null && loadProfile != null
                && loadProfile.CaptureObjects != null)
            {
                List<CaptureObject> objs = loadProfile.CaptureObjects;

                //add selected objects
                selectobjs.Clear();
                for (int i = 0; i < lv_channel.Items.Count; i++)
                {
                    if (lv_channel.Items[i].Checked)
                    {
                        int index = (int)lv_channel.Items[i].Tag;
                        // Rows whose Tag is outside CaptureObjects are skipped, but still count
                        // toward the select bounds.
                        if (objs.Count > index && index > -1)
                        {
                            selectobjs.Add(objs[index]);
                        }

                        if (From_select_value == 0)
                        {
                            From_select_value = index + 1;
                        }
                        To_select_value = index + 1;
                    }
                    else
                    {
                        isSelectAll = false;
                    }
                }

                //add date time obis
                if (selectobjs.Count > 0)
                {
                    // Makes sure the first CapObjIndex capture objects, which feed the date and
                    // state columns, are in the request at their own positions. E.g. CapObjIndex 2
                    // with only row 4 checked: [o3] becomes [o0, o3], then [o0, o1, o3].
                    for (int i = 0; i < Global.CapObjIndex; i++)
                    {
                        if (objs.Count > i && !selectobjs.Contains(objs[i]))
                        {
                            selectobjs.Insert(i, objs[i]);
                        }
                    }
                }
            }
            return isSelectAll;
        }
        #endregion

        /// <summary>
        /// Loading fills the channel list and any profile already held by loadProfile, so reopening
        /// the form shows earlier results.
        /// </summary>
        private void TallenorReadLoadProfileForm_Load(object sender, EventArgs e)
        {
            LoadCaptureChannel();
            LoadProfileList();
        }

        private void LoadProfileList()
        {
            if (loadProfile != null 
                && loadProfile.profilelists != null
                && loadProfile.profilelists.Count > 0)
            {
                ShowProfileList(loadProfile.profilelists,
                    loadProfile.DefCaptureObjects);
            }
            else
            {
                // Without data the View tab is removed until a read succeeds.
                this.tabControl1.TabPages.Remove(this.tab_View);
            }
        }

        #region designer
        private IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls: "Total entries" starts checked with both entry boxes
        /// disabled, the sequence tab has no controls, and tab_View is added to tabControl1 here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_SelectAccess = new System.Windows.Forms.TabControl();
            this.tab_ByTime = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rb_total = new System.Windows.Forms.RadioButton();
            this.rb_userDefin = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tab_ByEntry = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tb_earlyentry = new System.Windows.Forms.TextBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.tb_totalentry = new System.Windows.Forms.TextBox();
            this.rb_allentry = new System.Windows.Forms.RadioButton();
            this.tb_fromentry = new System.Windows.Forms.TextBox();
            this.rb_fromto = new System.Windows.Forms.RadioButton();
            this.lab_toentry = new System.Windows.Forms.Label();
            this.tb_toentry = new System.Windows.Forms.TextBox();
            this.tab_BySequence = new System.Windows.Forms.TabPage();
            this.lv_channel = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.ck_selectAll = new System.Windows.Forms.CheckBox();
            this.btn_GetChannels = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tab_View = new System.Windows.Forms.TabPage();
            this.lv_loadprofile = new System.Windows.Forms.ListView();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_View.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_View);
            this.tabControl1.Controls.SetChildIndex(this.tab_View, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Energy Load Profile";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tc_SelectAccess.Controls.Add(this.tab_ByTime);
            this.tc_SelectAccess.Controls.Add(this.tab_ByEntry);
            this.tc_SelectAccess.Controls.Add(this.tab_BySequence);
            this.tc_SelectAccess.Location = new System.Drawing.Point(36, 20);
            this.tc_SelectAccess.Name = "tc_SelectAccess";
            this.tc_SelectAccess.SelectedIndex = 0;
            this.tc_SelectAccess.Size = new System.Drawing.Size(545, 160);
            this.tc_SelectAccess.TabIndex = 21;
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByTime.Controls.Add(this.groupBox2);
            this.tab_ByTime.Location = new System.Drawing.Point(4, 25);
            this.tab_ByTime.Name = "tab_ByTime";
            this.tab_ByTime.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByTime.Size = new System.Drawing.Size(537, 131);
            this.tab_ByTime.TabIndex = 0;
            this.tab_ByTime.Text = "Access by Time";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.rb_total);
            this.groupBox2.Controls.Add(this.rb_userDefin);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.fdp_from);
            this.groupBox2.Controls.Add(this.fdp_to);
            this.groupBox2.Location = new System.Drawing.Point(6, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(517, 110);
            this.groupBox2.TabIndex = 29;
            this.groupBox2.TabStop = false;
            // 
            // rb_total
            // 
            this.rb_total.AutoSize = true;
            this.rb_total.Location = new System.Drawing.Point(19, 84);
            this.rb_total.Name = "rb_total";
            this.rb_total.Size = new System.Drawing.Size(54, 20);
            this.rb_total.TabIndex = 29;
            this.rb_total.TabStop = true;
            this.rb_total.Text = "Total";
            this.rb_total.UseVisualStyleBackColor = true;
            this.rb_total.CheckedChanged += new System.EventHandler(this.rb_total_CheckedChanged);
            // 
            // rb_userDefin
            // 
            this.rb_userDefin.AutoSize = true;
            this.rb_userDefin.Location = new System.Drawing.Point(19, 11);
            this.rb_userDefin.Name = "rb_userDefin";
            this.rb_userDefin.Size = new System.Drawing.Size(93, 20);
            this.rb_userDefin.TabIndex = 28;
            this.rb_userDefin.TabStop = true;
            this.rb_userDefin.Text = "User Define";
            this.rb_userDefin.UseVisualStyleBackColor = true;
            this.rb_userDefin.CheckedChanged += new System.EventHandler(this.rb_userDefin_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(291, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(70, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "From:";
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(129, 45);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.Readonly = true;
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(136, 20);
            this.fdp_from.TabIndex = 7;
            this.fdp_from.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(328, 45);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.Readonly = true;
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(136, 20);
            this.fdp_to.TabIndex = 8;
            this.fdp_to.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.BackColor = System.Drawing.Color.Transparent;
            this.tab_ByEntry.Controls.Add(this.splitContainer3);
            this.tab_ByEntry.Location = new System.Drawing.Point(4, 25);
            this.tab_ByEntry.Name = "tab_ByEntry";
            this.tab_ByEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByEntry.Size = new System.Drawing.Size(537, 131);
            this.tab_ByEntry.TabIndex = 1;
            this.tab_ByEntry.Text = "Access by Entry";
            this.tab_ByEntry.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.tb_earlyentry);
            this.splitContainer3.Panel1Collapsed = true;
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(531, 125);
            this.splitContainer3.SplitterDistance = 25;
            this.splitContainer3.TabIndex = 37;
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_earlyentry.Enabled = false;
            this.tb_earlyentry.Location = new System.Drawing.Point(150, 40);
            this.tb_earlyentry.Name = "tb_earlyentry";
            this.tb_earlyentry.Size = new System.Drawing.Size(0, 22);
            this.tb_earlyentry.TabIndex = 33;
            this.tb_earlyentry.Visible = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer4.Panel1.Controls.Add(this.tb_totalentry);
            this.splitContainer4.Panel1.Controls.Add(this.rb_allentry);
            this.splitContainer4.Panel1.Controls.Add(this.tb_fromentry);
            this.splitContainer4.Panel1.Controls.Add(this.rb_fromto);
            this.splitContainer4.Panel2.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer4.Panel2.Controls.Add(this.lab_toentry);
            this.splitContainer4.Panel2.Controls.Add(this.tb_toentry);
            this.splitContainer4.Size = new System.Drawing.Size(531, 125);
            this.splitContainer4.SplitterDistance = 268;
            this.splitContainer4.TabIndex = 33;
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_totalentry.Location = new System.Drawing.Point(140, 35);
            this.tb_totalentry.Name = "tb_totalentry";
            this.tb_totalentry.ReadOnly = true;
            this.tb_totalentry.Size = new System.Drawing.Size(88, 22);
            this.tb_totalentry.TabIndex = 36;
            // 
            // rb_allentry
            // 
            this.rb_allentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_allentry.AutoSize = true;
            this.rb_allentry.Checked = true;
            this.rb_allentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_allentry.Location = new System.Drawing.Point(11, 36);
            this.rb_allentry.Name = "rb_allentry";
            this.rb_allentry.Size = new System.Drawing.Size(97, 20);
            this.rb_allentry.TabIndex = 18;
            this.rb_allentry.TabStop = true;
            this.rb_allentry.Text = "Total entries";
            this.rb_allentry.UseVisualStyleBackColor = true;
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_fromentry.BackColor = System.Drawing.SystemColors.Control;
            this.tb_fromentry.Enabled = false;
            this.tb_fromentry.Location = new System.Drawing.Point(140, 64);
            this.tb_fromentry.Name = "tb_fromentry";
            this.tb_fromentry.Size = new System.Drawing.Size(88, 22);
            this.tb_fromentry.TabIndex = 1;
            // 
            // rb_fromto
            // 
            this.rb_fromto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_fromto.AutoSize = true;
            this.rb_fromto.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_fromto.Location = new System.Drawing.Point(11, 65);
            this.rb_fromto.Name = "rb_fromto";
            this.rb_fromto.Size = new System.Drawing.Size(89, 20);
            this.rb_fromto.TabIndex = 0;
            this.rb_fromto.Text = "From entry";
            this.rb_fromto.UseVisualStyleBackColor = true;
            this.rb_fromto.CheckedChanged += new System.EventHandler(this.rb_fromto_CheckedChanged);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_toentry.AutoSize = true;
            this.lab_toentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lab_toentry.Location = new System.Drawing.Point(6, 67);
            this.lab_toentry.Name = "lab_toentry";
            this.lab_toentry.Size = new System.Drawing.Size(22, 16);
            this.lab_toentry.TabIndex = 27;
            this.lab_toentry.Text = "To";
            // 
            // tb_toentry
            // 
            this.tb_toentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_toentry.BackColor = System.Drawing.SystemColors.Control;
            this.tb_toentry.Enabled = false;
            this.tb_toentry.Location = new System.Drawing.Point(34, 64);
            this.tb_toentry.Name = "tb_toentry";
            this.tb_toentry.Size = new System.Drawing.Size(89, 22);
            this.tb_toentry.TabIndex = 2;
            // 
            // tab_BySequence
            // 
            this.tab_BySequence.BackColor = System.Drawing.SystemColors.Control;
            this.tab_BySequence.Location = new System.Drawing.Point(4, 25);
            this.tab_BySequence.Name = "tab_BySequence";
            this.tab_BySequence.Size = new System.Drawing.Size(537, 131);
            this.tab_BySequence.TabIndex = 2;
            this.tab_BySequence.Text = "Access by Sequence";
            // 
            // lv_channel
            // 
            this.lv_channel.CheckBoxes = true;
            this.lv_channel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.lv_channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_channel.GridLines = true;
            this.lv_channel.Location = new System.Drawing.Point(3, 18);
            this.lv_channel.Name = "lv_channel";
            this.lv_channel.Size = new System.Drawing.Size(630, 196);
            this.lv_channel.TabIndex = 22;
            this.lv_channel.UseCompatibleStateImageBehavior = false;
            this.lv_channel.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "NO.";
            this.columnHeader1.Width = 43;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "OBIS";
            this.columnHeader2.Width = 104;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Class ID";
            this.columnHeader3.Width = 67;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Attribute";
            this.columnHeader4.Width = 64;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Data";
            this.columnHeader5.Width = 44;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Description";
            this.columnHeader6.Width = 216;
            // 
            // ck_selectAll
            // 
            this.ck_selectAll.AutoSize = true;
            this.ck_selectAll.Location = new System.Drawing.Point(5, 14);
            this.ck_selectAll.Name = "ck_selectAll";
            this.ck_selectAll.Size = new System.Drawing.Size(83, 20);
            this.ck_selectAll.TabIndex = 23;
            this.ck_selectAll.Text = "Select All";
            this.ck_selectAll.UseVisualStyleBackColor = true;
            // 
            // btn_GetChannels
            // 
            this.btn_GetChannels.Location = new System.Drawing.Point(519, 14);
            this.btn_GetChannels.Name = "btn_GetChannels";
            this.btn_GetChannels.Size = new System.Drawing.Size(112, 23);
            this.btn_GetChannels.TabIndex = 24;
            this.btn_GetChannels.Text = "Get Channels";
            this.btn_GetChannels.UseVisualStyleBackColor = true;
            this.btn_GetChannels.Click += new System.EventHandler(this.btn_GetChannels_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lv_channel);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 217);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ck_selectAll);
            this.panel2.Controls.Add(this.btn_GetChannels);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 220);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 49);
            this.panel2.TabIndex = 26;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tc_SelectAccess);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 269);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(636, 215);
            this.panel3.TabIndex = 27;
            // 
            // tab_View
            // 
            this.tab_View.BackColor = System.Drawing.SystemColors.Control;
            this.tab_View.Controls.Add(this.lv_loadprofile);
            this.tab_View.Location = new System.Drawing.Point(4, 25);
            this.tab_View.Name = "tab_View";
            this.tab_View.Size = new System.Drawing.Size(642, 490);
            this.tab_View.TabIndex = 1;
            this.tab_View.Text = "View";
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_loadprofile.Location = new System.Drawing.Point(0, 0);
            this.lv_loadprofile.Name = "lv_loadprofile";
            this.lv_loadprofile.Size = new System.Drawing.Size(642, 490);
            this.lv_loadprofile.TabIndex = 0;
            this.lv_loadprofile.UseCompatibleStateImageBehavior = false;
            this.lv_loadprofile.View = System.Windows.Forms.View.Details;
            // 
            // TallenorReadLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TallenorReadLoadProfileForm";
            this.Text = "TallenorReadLoadProfileForm";
            this.Load += new System.EventHandler(this.TallenorReadLoadProfileForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tab_View.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.TabControl tc_SelectAccess;
        public System.Windows.Forms.TabPage tab_ByTime;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        /// <summary>
        /// The pickers' SelectedDateTime values feed both CheckTimeValid and the date fields built
        /// in btn_read_Click.
        /// </summary>
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        public System.Windows.Forms.TabPage tab_ByEntry;
        private System.Windows.Forms.SplitContainer splitContainer3;
        public System.Windows.Forms.TextBox tb_earlyentry;
        private System.Windows.Forms.SplitContainer splitContainer4;
        public System.Windows.Forms.TextBox tb_totalentry;
        public System.Windows.Forms.RadioButton rb_allentry;
        public System.Windows.Forms.TextBox tb_fromentry;
        public System.Windows.Forms.RadioButton rb_fromto;
        public System.Windows.Forms.Label lab_toentry;
        public System.Windows.Forms.TextBox tb_toentry;
        /// <summary>
        /// Checkbox list of capture channels; each row's Tag holds its index into
        /// loadProfile.CaptureObjects.
        /// </summary>
        private System.Windows.Forms.ListView lv_channel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_GetChannels;
        private System.Windows.Forms.CheckBox ck_selectAll;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TabPage tab_BySequence;
        private System.Windows.Forms.RadioButton rb_total;
        private System.Windows.Forms.RadioButton rb_userDefin;
        private System.Windows.Forms.TabPage tab_View;
        /// <summary>
        /// Result grid whose columns are rebuilt by InitColumns on each successful read.
        /// </summary>
        private System.Windows.Forms.ListView lv_loadprofile;
        #endregion
    }
}
