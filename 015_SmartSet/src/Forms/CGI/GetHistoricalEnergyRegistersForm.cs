/*
 * A form for reading a meter's daily billing profile over DLMS and showing it as a table, plus
 * reading the scaler and unit of a chosen energy register. "Get Channels" loads the profile's
 * capture objects into a checkable list. "Read" turns the checked rows and the chosen time or
 * entry range into one profile request, then fills the View tab with one row per captured entry
 * and one column per capture object. loadProfileClass holds the capture objects, the entry count
 * and the last result between these steps, so channels must be fetched before a read can select
 * anything. The energy-type combo is filled on Load and used only by the scaler/unit read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    public partial class GetHistoricalEnergyRegistersForm : GGIForm
    {
        /// <summary>
        /// Holds the profile's capture objects, total entry count and read results shared by every
        /// step of this form; it stays null when the parameterless constructor is used, which is
        /// why most methods test it first.
        /// </summary>
        protected LoadProfileClass loadProfileClass;
        /// <summary>
        /// 1-based position of the first checked capture object, set by FillSelectObjs and sent
        /// with entry-based reads.
        /// </summary>
        private int From_select_value;
        /// <summary>
        /// 1-based position of the last checked capture object; FillSelectObjs does not reset it,
        /// so it keeps an old value when nothing is checked.
        /// </summary>
        private int To_select_value;
        private TabPage tab_View;
        private Label label1;
        private SplitContainer splitContainer3;
        private Label label2;
        private TextBox tb_Scaler;
        private TextBox tb_Unit;
        private Label label4;
        private Button btn_ReadScaleUnit;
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
        protected ComboBox cb_EnergyType;
        protected SplitContainer splitContainer2;
        protected ListView lv_CaptureObjects;
        protected Button btn_ReadBuffer;
        protected Button btn_refresh;
        /// <summary>
        /// Capture objects whose rows are checked, in list order, rebuilt by each FillSelectObjs
        /// call and sent when only some channels are wanted.
        /// </summary>
        private List<Melsazo.DLMS.CaptureObject> selectobjs = new List<Melsazo.DLMS.CaptureObject>();
        public GetHistoricalEnergyRegistersForm()
        {
            // Builds the controls only; without a device there is no profile object, so reads do
            // nothing here.
            InitializeComponent();
        }

        public GetHistoricalEnergyRegistersForm(BLL.DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            // The device is cast to MeterClass, so passing any other device type throws here and
            // the form is not created.
            loadProfileClass = new LoadProfileClass((MeterClass)device);
            // Fixes which profile object this form reads; every capture-object and buffer read
            // below goes through this OBIS code.
            loadProfileClass.OBIS = "0000620200FF";
        }


        private void btn_refresh_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the work, with End in finally so it runs even
            // when the read throws; any exception ends up as a red status message.
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureObj();
            }

            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }

            finally
            {
                Global.End((Button)sender, this);
            }
            return;
        }

        private void ReadCaptureObj()
        {
            // Does nothing without a connection or a profile object, so the button then silently
            // leaves the list as it was.
            if (dlmsOper != null && loadProfileClass != null)
            {
                // On success the profile object now holds the capture objects, which
                // ShowCaptureObjects reads back; on failure the list is left untouched and the
                // DLMS error text is shown.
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

        private void ShowCaptureObjects()
        {
            // The list is cleared before refilling, so repeated Get Channels calls replace rather
            // than append rows.
            lv_CaptureObjects.Items.Clear();
            if (loadProfileClass != null)
            {
                for (int i = 0; i < loadProfileClass.CaptureObjects.Count; i++)
                {
                    Melsazo.DLMS.CaptureObject co = loadProfileClass.CaptureObjects[i];
                    ListViewItem item = new ListViewItem();
                    // Every row starts checked, so a read right after Get Channels requests all
                    // channels and takes the "only read" path.
                    item.Checked = true;
                    // The NO. column counts rows as they are added, giving 1, 2, 3 and so on.
                    item.Text = (lv_CaptureObjects.Items.Count + 1).ToString();
                    item.SubItems.Add(co.ClassId.ToString());
                    item.SubItems.Add(co.OBIS);
                    item.SubItems.Add(co.AttributeIndex.ToString());
                    item.SubItems.Add(co.DataIndex.ToString());
                    string description = Global.GetDescription(dlmsOper, co.OBIS, co.ClassId);
                    item.SubItems.Add(description);
                    // Tag stores the index into CaptureObjects, not the object itself;
                    // FillSelectObjs casts it back to int to find which capture object a checked
                    // row stands for.
                    item.Tag = i;
                    lv_CaptureObjects.Items.Add(item);
                }

                // Setting this raises ck_sel_CheckedChanged, which rechecks every row when there
                // are channels and unchecks none when the list is empty.
                ck_sel.Checked = loadProfileClass.CaptureObjects.Count > 0;
            }
        }

        /// <summary>
        /// Rebuilds a row's cells from the capture object held in its Tag, numbering it by its
        /// position in the list.
        /// </summary>
        protected void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                Melsazo.DLMS.CaptureObject co = (Melsazo.DLMS.CaptureObject)item.Tag;
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(co.ClassId.ToString());
                item.SubItems.Add(co.OBIS);
                item.SubItems.Add(co.AttributeIndex.ToString());
                item.SubItems.Add(co.DataIndex.ToString());
                item.SubItems.Add(Global.GetDescription(dlmsOper, co.OBIS, co.ClassId));
            }
        }

        /// <summary>
        /// Copies the Check All state onto every row, so unticking it clears all selections and the
        /// next read sends nothing.
        /// </summary>
        private void ck_sel_CheckedChanged(object sender, EventArgs e)
        {
            foreach (var o in lv_CaptureObjects.Items)
            {
                ((ListViewItem)o).Checked = ck_sel.Checked;
            }
        }

        private void btn_ReadBuffer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadBuffer();
            }

            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }

            finally
            {
                Global.End((Button)sender, this);
            }

            return;
        }

        /// <summary>
        /// Clearing the extended error first means only an error from this read is shown below, not
        /// one left over from an earlier call.
        /// </summary>
        private void ReadBuffer()
        {
            dlmsOper.GetClassDLMS.ErrorMessageEx = "";
            // True when every row is checked; it chooses between reading the whole profile and
            // sending the selected capture objects or their 1-based range.
            bool onlyRead = FillSelectObjs();
            // Nothing is read when no row is checked, so the status and progress are left as they
            // were.
            if (loadProfileClass != null && selectobjs.Count > 0)
            {
                bool ret = false;
                ShowStatusText(Const.S_Reading);
                // The flag is set for the whole read and cleared in finally, together with the
                // progress bar, whatever the outcome.
                Global.IsReadProfile = true;
                try
                {
                    if (tc_SelectAccess.SelectedTab == tab_ByTime)
                    {
                        if (CheckTimeValid())
                        {
                            // When Access by Time is not ticked, these FFFF and FF strings are
                            // passed as the date fields instead of the picker dates.
                            string start_year = "FFFF";
                            string start_month = "FF";
                            string start_day = "FF";
                            string end_year = "FFFF";
                            string end_month = "FF";
                            string end_day = "FF";
                            if (ck_ByTime.Checked)
                            {
                                // Date parts are taken as plain numbers, so 7 May 2024 gives
                                // "2024", "5" and "7" with no zero padding.
                                start_year = fdp_from.SelectedDateTime.Year.ToString();
                                start_month = fdp_from.SelectedDateTime.Month.ToString();
                                start_day = fdp_from.SelectedDateTime.Day.ToString();

                                end_year = fdp_to.SelectedDateTime.Year.ToString();
                                end_month = fdp_to.SelectedDateTime.Month.ToString();
                                end_day = fdp_to.SelectedDateTime.Day.ToString();
                            }

                            // The start is set to 0:0:0 and the end to 23:59:59, so the range
                            // covers both chosen days in full; picking the same day for both reads
                            // that one day.
                            Melsazo.DLMS.CustomDateTime start_dt = new Melsazo.DLMS.CustomDateTime(start_year, start_month, start_day, "FF", "0", "0", "0");
                            Melsazo.DLMS.CustomDateTime end_dt = new Melsazo.DLMS.CustomDateTime(end_year, end_month, end_day, "FF", "23", "59", "59");
                            // All channels checked uses the overload without a list; otherwise
                            // selectobjs is passed so only the checked capture objects are
                            // requested.
                            if (onlyRead)
                            {
                                ret = loadProfileClass.GetProfileList(dlmsOper, start_dt, end_dt, 2, false);
                            }

                            else
                            {
                                ret = loadProfileClass.GetProfileList(dlmsOper, start_dt, end_dt, selectobjs, 2);
                            }
                        }
                    }

                    else if (tc_SelectAccess.SelectedTab == tab_ByEntry)
                    {
                        // The entry count is read first because CheckEntryValid and the
                        // latest-entries math compare against loadProfileClass.TotalEntry; if that
                        // read fails, the previous count is used.
                        ReadTotalEntry();
                        if (CheckEntryValid())
                        {
                            Melsazo.DLMS.EntryDescriptor ed = new Melsazo.DLMS.EntryDescriptor();
                            if (rb_allentry.Checked)
                            {
                                if (onlyRead)
                                {
                                    // With every channel checked and Total Entries chosen, the
                                    // plain overload is called with no entry descriptor at all.
                                    ret = loadProfileClass.GetProfileList(dlmsOper);
                                }

                                else
                                {
                                    // Some channels unchecked: entries 1 to 0 are sent together
                                    // with the column range from FillSelectObjs, so with rows 2 to
                                    // 5 checked the range is "2" to "5".
                                    ed.From_entry = "1";
                                    ed.To_entry = "0";
                                    ed.From_select_value = From_select_value.ToString();
                                    ed.To_select_value = To_select_value.ToString();
                                    ret = loadProfileClass.GetProfileList(dlmsOper, ed);
                                }
                            }

                            else
                            {
                                if (rb_lateentry.Checked)
                                {
                                    // The last N entries run from TotalEntry - N + 1 to
                                    // TotalEntry; with 100 entries and N = 10 this asks for
                                    // entries 91 to 100.
                                    ed.From_entry = (loadProfileClass.TotalEntry - Convert.ToUInt32(tb_lateentry.Text) + 1).ToString();
                                    ed.To_entry = loadProfileClass.TotalEntry.ToString();
                                }

                                else if (rb_earlyentry.Checked)
                                {
                                    ed.From_entry = "1";
                                    // The earliest N entries always start at entry 1 and end at
                                    // the typed count.
                                    ed.To_entry = tb_earlyentry.Text;
                                }

                                else
                                {
                                    ed.From_entry = tb_fromentry.Text;
                                    ed.To_entry = tb_toentry.Text;
                                }

                                if (!onlyRead)
                                {
                                    ed.From_select_value = From_select_value.ToString();
                                    ed.To_select_value = To_select_value.ToString();
                                }

                                else
                                {
                                    // With all channels checked, columns 1 to 0 are sent in place
                                    // of a selected range.
                                    ed.From_select_value = "1";
                                    ed.To_select_value = "0";
                                }

                                ret = loadProfileClass.GetProfileList(dlmsOper, ed);
                            }
                        }
                    }

                    // A false return means the DLMS call failed; a true one with a null list shows
                    // nothing, and a true one with an empty list reports success with Count:0.
                    if (ret)
                    {
                        if (loadProfileClass.profilelists != null)
                        {
                            if (loadProfileClass.profilelists.Count > 0)
                            {
                                ShowProfileList(loadProfileClass.profilelists, loadProfileClass.DefCaptureObjects);
                            }

                            else
                            {
                                StatusText = Const.S_Read + tab_DailyBillingProfile.Text + " " + Const.S_Succ + " | Count:0";
                                ShowStatusText(StatusText);
                            }
                        }
                    }

                    else
                    {
                        ShowStatusText(Const.S_Read + tab_DailyBillingProfile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        if (dlmsOper.GetClassDLMS.ErrorMessageEx != "")
                        {
                            // The extended error, when present, is shown as a second status line
                            // after the main DLMS error.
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
                    Global.IsReadProfile = false;
                    UpdateProgress(0);
                }
            }
        }

        /// <summary>
        /// Shows nothing unless there is at least one column list and the column definitions are
        /// present.
        /// </summary>
        private void ShowProfileList(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj)
        {
            if (list != null && defcapobj != null && list.Count > 0)
            {
                // The point count is the length of the first column, the same number of rows that
                // FillListView adds.
                StatusText = "Point count | " + list[0].Count.ToString();
                ShowStatusText(StatusText);
                // Switches to the View tab so the user sees the result without clicking.
                tabControl2.SelectedIndex = 1;
                // Columns are rebuilt before the rows are added so the headers line up with the
                // cell order FillListView uses: NO., then one per capture object.
                InitColumns();
                FillListView(list, defcapobj);
                // Sizing to the headers keeps long column names readable even when the values are
                // short.
                lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// The data comes column by column: list[j] holds every value of capture object j and
        /// list[j][i] is row i. The row count is taken from list[0], so each inner list must be at
        /// least that long.
        /// </summary>
        protected void FillListView(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();
                // An empty outer list would throw on list[0]; ShowProfileList checks Count > 0
                // before calling.
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();
                    if (defcapobj != null && defcapobj.Count > 0)
                    {
                        // Class ID 8 is the COSEM clock class, so when the first capture object is
                        // a clock its raw value is passed through Global.ParseDate; any other
                        // first column is shown as received.
                        if (defcapobj[0].ClassID == "8")
                        {
                            item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                        }

                        else
                        {
                            item.SubItems.Add(list[0][i].Value);
                        }
                    }

                    // The remaining columns are copied as raw strings starting at j = 1, because
                    // column 0 was handled above.
                    for (int j = 1; j < list.Count; j++)
                    {
                        item.SubItems.Add(list[j][i].Value);
                    }

                    lv_loadprofile.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same fill as the overload above, but into the given ListView; nothing happens when
        /// either the data or the target list is null.
        /// </summary>
        protected void FillListView(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj, ListView lv)
        {
            if (list != null && lv != null)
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
                            item.SubItems.Add(Global.ParseDate(list[0][i].Value));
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

        /// <summary>
        /// Headers are named by Global.GetDescription for each capture object's OBIS code and
        /// class; an empty description falls back to the bare OBIS code.
        /// </summary>
        private void InitColumns()
        {
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            if (loadProfileClass != null && loadProfileClass.DefCaptureObjects != null)
            {
                for (int i = 0; i < loadProfileClass.DefCaptureObjects.Count; i++)
                {
                    BLL.DefineCaptureObject temp = loadProfileClass.DefCaptureObjects[i];
                    // A ClassID that is not a number makes Convert.ToUInt16 throw; the exception
                    // reaches the Read button's handler and is shown as status.
                    string name = Global.GetDescription(dlmsOper, temp.OBISCode, Convert.ToUInt16(temp.ClassID));
                    if (name == "")
                    {
                        name = temp.OBISCode;
                    }

                    lv_loadprofile.Columns.Add(name, 100);
                }
            }
        }

        /// <summary>
        /// Validates the typed entry numbers against the count ReadTotalEntry just fetched; Total
        /// Entries needs no input and always passes. Each failed check shows a message and stops
        /// the read.
        /// </summary>
        private bool CheckEntryValid()
        {
            if (loadProfileClass == null)
            {
                return false;
            }

            if (rb_lateentry.Checked)
            {
                if (tb_lateentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_lateentry.Text.ToLower());
                    return false;
                }

                try
                {
                    // A count larger than TotalEntry is rejected, while a count equal to it is
                    // allowed.
                    if (Convert.ToInt32(tb_lateentry.Text.Trim()) > loadProfileClass.TotalEntry)
                    {
                        DialogForm.Msg(rb_lateentry.Text + "should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }

                catch (Exception ex)
                {
                    // Text that is not a whole number makes Convert.ToInt32 throw; the message
                    // goes to the status bar and the read is cancelled.
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }

            else if (rb_earlyentry.Checked)
            {
                if (tb_earlyentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_earlyentry.Text.ToLower());
                    return false;
                }

                try
                {
                    if (Convert.ToInt32(tb_earlyentry.Text.Trim()) > loadProfileClass.TotalEntry)
                    {
                        DialogForm.Msg(rb_earlyentry.Text + "should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }

                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }

            else if (rb_fromto.Checked)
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
                    int from = Convert.ToInt32(tb_fromentry.Text.Trim());
                    int to = Convert.ToInt32(tb_toentry.Text.Trim());
                    // Only the upper bound is compared with TotalEntry; with 100 entries, 5 to 120
                    // is rejected, while 5 to 3 is caught by the next check.
                    if (to > loadProfileClass.TotalEntry)
                    {
                        DialogForm.Msg("To entry should be less than " + rb_allentry.Text.ToLower());
                        tb_toentry.Focus();
                        return false;
                    }

                    // Equal values pass, so from 7 to 7 asks for the single entry 7.
                    if (from > to)
                    {
                        DialogForm.Msg(rb_fromto.Text + " should be less than To entery");
                        return false;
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

        private void ReadTotalEntry()
        {
            if (loadProfileClass != null)
            {
                // On failure the text box keeps its old value and loadProfileClass.TotalEntry is
                // not updated here.
                if (Global.ReadTotalEntry(loadProfileClass, dlmsOper))
                {
                    tb_totalentry.Text = loadProfileClass.TotalEntry.ToString();
                }

                else
                {
                    ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only the date parts are compared, so the time of day left in the pickers by Load cannot
        /// make a same-day range fail.
        /// </summary>
        private bool CheckTimeValid()
        {
            DateTime from = this.fdp_from.SelectedDateTime;
            from = from.Date;
            if (from.CompareTo(this.fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Walks the rows in list order and collects checked capture objects through each row's Tag
        /// index. It returns false as soon as any row is unchecked, and true for an empty list.
        /// </summary>
        private bool FillSelectObjs()
        {
            bool onlyRead = true;
            From_select_value = 0;
            if (selectobjs != null && loadProfileClass != null && loadProfileClass.CaptureObjects != null)
            {
                List<Melsazo.DLMS.CaptureObject> cos = loadProfileClass.CaptureObjects;
                selectobjs.Clear();
                for (int i = 0; i < lv_CaptureObjects.Items.Count; i++)
                {
                    if (lv_CaptureObjects.Items[i].Checked)
                    {
                        int index = (int)lv_CaptureObjects.Items[i].Tag;
                        // An index outside CaptureObjects is not added, but it still moves the
                        // select range below.
                        if (cos.Count > index && index > -1)
                        {
                            selectobjs.Add(cos[index]);
                        }

                        // With rows 0 to 4 and rows 1, 2 and 4 checked, From becomes 2 and To
                        // becomes 5, while rows 0 and 3 make the return value false.
                        if (From_select_value == 0)
                        {
                            From_select_value = index + 1;
                        }

                        To_select_value = index + 1;
                    }

                    else
                    {
                        onlyRead = false;
                    }
                }
            }

            return onlyRead;
        }

        /// <summary>
        /// Each radio handler enables only its own text boxes and unchecks the others by hand; the
        /// earliest-entries button sits in a different container, so Windows Forms alone would not
        /// keep it exclusive with the rest.
        /// </summary>
        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            tb_lateentry.Enabled = rb_lateentry.Checked;
            if (rb_lateentry.Checked)
            {
                // Unchecking the other buttons raises their handlers, which disables their text
                // boxes.
                rb_allentry.Checked = false;
                rb_earlyentry.Checked = false;
                rb_fromto.Checked = false;
            }
        }

        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            tb_earlyentry.Enabled = rb_earlyentry.Checked;
            if (rb_earlyentry.Checked)
            {
                rb_allentry.Checked = false;
                rb_lateentry.Checked = false;
                rb_fromto.Checked = false;
            }
        }

        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            tb_fromentry.Enabled = rb_fromto.Checked;
            tb_toentry.Enabled = rb_fromto.Checked;
            if (rb_fromto.Checked)
            {
                rb_earlyentry.Checked = false;
                rb_lateentry.Checked = false;
                rb_allentry.Checked = false;
            }
        }

        private void GetHistoricalEnergyRegistersForm_Load(object sender, EventArgs e)
        {
            // Logical device 0 is selected before FillEnergyTypeCombox runs, so the electric-meter
            // list is the one built on load.
            this.cb_LogicalDevice.SelectedIndex = 0;
            this.cb_Client.SelectedIndex = 1;
            // The default range is the last seven days up to now; CheckTimeValid compares only the
            // date parts.
            this.fdp_to.SelectedDateTime = DateTime.Now;
            this.fdp_from.SelectedDateTime = DateTime.Now.AddDays(-7);
            // The combo is not filled when the form is opened in the designer.
            if (!DesignMode)
            {
                FillEnergyTypeCombox();
            }

            // Removing this page leaves Access by Time as the only choice, so ReadBuffer reads by
            // date unless the page is added back.
            tc_SelectAccess.TabPages.Remove(tab_ByEntry);
        }

        /// <summary>
        /// Picks the register list by logical device index; any index other than 0 or 1 leaves the
        /// combo as it was.
        /// </summary>
        protected virtual void FillEnergyTypeCombox()
        {
            if (cb_LogicalDevice.SelectedIndex == 0)
            {
                FillEMeterTypeCombox();
            }

            else if (cb_LogicalDevice.SelectedIndex == 1)
            {
                FillGMeterTypeCombox();
            }
        }

        /// <summary>
        /// Adds 49 gas registers, T0 to T48; the name uses the decimal index and the OBIS string
        /// the same index as two hex digits, so i = 10 gives "Gas Energy T10(070001000AFF)".
        /// </summary>
        private void FillGMeterTypeCombox()
        {
            cb_EnergyType.Items.Clear();
            for (int i = 0; i < 49; i++)
            {
                string obis = "07000100" + i.ToString("X2") + "FF";
                SmartSet.Forms.Read.DataItem de = new SmartSet.Forms.Read.DataItem("Gas Energy T" + i.ToString(), Common.Common.Hex2OBISCode(obis), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
                ComboBoxItem item = new ComboBoxItem(de.Name + "(" + obis + ")", de);
                this.cb_EnergyType.Items.Add(item);
            }
        }

        /// <summary>
        /// Adds 75 entries in this order: 49 active import tariffs, 5 active export, 6 reactive
        /// totals, 5 apparent import, 5 apparent export, MD (+A) T1 and T2, then three MD totals.
        /// Each combo item holds its DataItem as its value for ReadScaleUnit.
        /// </summary>
        private void FillEMeterTypeCombox()
        {
            cb_EnergyType.Items.Clear();
            for (int i = 0; i < 49; i++)
            {
                string obis = "01000108" + i.ToString("X2") + "FF";
                SmartSet.Forms.Read.DataItem de = new SmartSet.Forms.Read.DataItem("Active Import T" + i.ToString(), Common.Common.Hex2OBISCode(obis), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
                ComboBoxItem item = new ComboBoxItem(de.Name + "(" + obis + ")", de);
                this.cb_EnergyType.Items.Add(item);
            }

            // These loops stop at T4, so only the total and tariffs 1 to 4 are offered for these
            // quantities.
            for (int i = 0; i < 5; i++)
            {
                string obis = "01000208" + i.ToString("X2") + "FF";
                SmartSet.Forms.Read.DataItem de = new SmartSet.Forms.Read.DataItem("Active Export T" + i.ToString(), Common.Common.Hex2OBISCode(obis), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
                ComboBoxItem item = new ComboBoxItem(de.Name + "(" + obis + ")", de);
                this.cb_EnergyType.Items.Add(item);
            }

            string ss = "0100030800FF";
            SmartSet.Forms.Read.DataItem da = new SmartSet.Forms.Read.DataItem("Reactive Import Total", Common.Common.Hex2OBISCode(ss), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            ComboBoxItem it = new ComboBoxItem(da.Name + "(" + ss + ")", da);
            this.cb_EnergyType.Items.Add(it);
            ss = "0100040800FF";
            da = new SmartSet.Forms.Read.DataItem("Reactive Export Total", Common.Common.Hex2OBISCode(ss), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            it = new ComboBoxItem(da.Name + "(" + ss + ")", da);
            this.cb_EnergyType.Items.Add(it);
            ss = "0100050800FF";
            da = new SmartSet.Forms.Read.DataItem("Reactive QI Total", Common.Common.Hex2OBISCode(ss), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            it = new ComboBoxItem(da.Name + "(" + ss + ")", da);
            this.cb_EnergyType.Items.Add(it);
            ss = "0100060800FF";
            da = new SmartSet.Forms.Read.DataItem("Reactive QII Total", Common.Common.Hex2OBISCode(ss), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            it = new ComboBoxItem(da.Name + "(" + ss + ")", da);
            this.cb_EnergyType.Items.Add(it);
            ss = "0100070800FF";
            da = new SmartSet.Forms.Read.DataItem("Reactive QIII Total", Common.Common.Hex2OBISCode(ss), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            it = new ComboBoxItem(da.Name + "(" + ss + ")", da);
            this.cb_EnergyType.Items.Add(it);
            ss = "0100080800FF";
            da = new SmartSet.Forms.Read.DataItem("Reactive QIV Total", Common.Common.Hex2OBISCode(ss), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            it = new ComboBoxItem(da.Name + "(" + ss + ")", da);
            this.cb_EnergyType.Items.Add(it);
            for (int i = 0; i < 5; i++)
            {
                string obis = "01000908" + i.ToString("X2") + "FF";
                SmartSet.Forms.Read.DataItem de = new SmartSet.Forms.Read.DataItem("Apparent Import T" + i.ToString(), Common.Common.Hex2OBISCode(obis), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
                ComboBoxItem item = new ComboBoxItem(de.Name + "(" + obis + ")", de);
                this.cb_EnergyType.Items.Add(item);
            }

            for (int i = 0; i < 5; i++)
            {
                string obis = "01000A08" + i.ToString("X2") + "FF";
                SmartSet.Forms.Read.DataItem de = new SmartSet.Forms.Read.DataItem("Apparent Export T" + i.ToString(), Common.Common.Hex2OBISCode(obis), 3, 3, Melsazo.DLMS.RegisterType.Long64, "--");
                ComboBoxItem item = new ComboBoxItem(de.Name + "(" + obis + ")", de);
                this.cb_EnergyType.Items.Add(item);
            }

            // Starts at 1, so only MD (+A) T1 and T2 are added; the maximum-demand items are built
            // with 4 as their third argument instead of 3.
            for (int i = 1; i < 3; i++)
            {
                string obis = "01000106" + i.ToString("X2") + "FF";
                SmartSet.Forms.Read.DataItem de = new SmartSet.Forms.Read.DataItem("MD (+A) T" + i.ToString(), Common.Common.Hex2OBISCode(obis), 4, 3, Melsazo.DLMS.RegisterType.Long64, "--");
                ComboBoxItem item = new ComboBoxItem(de.Name + "(" + obis + ")", de);
                this.cb_EnergyType.Items.Add(item);
            }

            SmartSet.Forms.Read.DataItem temp = new SmartSet.Forms.Read.DataItem("MD (-A) T0", Common.Common.Hex2OBISCode("0100020600FF"), 4, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            ComboBoxItem cb = new ComboBoxItem(temp.Name + "(0100020600FF)", temp);
            cb_EnergyType.Items.Add(cb);
            temp = new SmartSet.Forms.Read.DataItem("MD (+R) T0", Common.Common.Hex2OBISCode("0100030600FF"), 4, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            cb = new ComboBoxItem(temp.Name + "(0100030600FF)", temp);
            cb_EnergyType.Items.Add(cb);
            temp = new SmartSet.Forms.Read.DataItem("MD (-R) T0", Common.Common.Hex2OBISCode("0100040600FF"), 4, 3, Melsazo.DLMS.RegisterType.Long64, "--");
            cb = new ComboBoxItem(temp.Name + "(0100040600FF)", temp);
            cb_EnergyType.Items.Add(cb);
        }

        private void btn_ReadScaleUnit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadScaleUnit();
            }

            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }

            finally
            {
                Global.End((Button)sender, this);
            }

            return;
        }

        private void ReadScaleUnit()
        {
            // Does nothing when no energy type is selected or there is no connection.
            if (this.cb_EnergyType.SelectedItem != null && dlmsOper != null)
            {
                SmartSet.Forms.Read.DataItem item = (SmartSet.Forms.Read.DataItem)((ComboBoxItem)this.cb_EnergyType.SelectedItem).value;
                // The read fills the item's Scaler and Unit, which are copied into the text boxes;
                // a failed read that throws is shown by the button handler instead.
                item.Read(dlmsOper, true);
                this.tb_Scaler.Text = item.Scaler;
                this.tb_Unit.Text = item.Unit;
                ShowStatusText("");
            }
        }

        /// <summary>
        /// Clears the other choices when Total Entries is picked; this button has no text box of
        /// its own to enable.
        /// </summary>
        private void rb_allentry_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_allentry.Checked)
            {
                rb_earlyentry.Checked = false;
                rb_lateentry.Checked = false;
                rb_fromto.Checked = false;
            }
        }
    }
}
