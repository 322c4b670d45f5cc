/*
 * Drives a second load-profile tab next to the one inherited from the base form, and reads
 * interval scaler/unit values for the energy-type combo boxes. The intended order is: "Get
 * Channels" reads the profile's capture objects into lv_CaptureObjects2. The user ticks the
 * columns they want, and "Read" turns those ticks into a selection (FillSelectObjs2). Then either
 * a date range or an entry range builds the request, and the returned rows are drawn into
 * lv_loadprofile2. The selection fields and loadProfileClass2 are shared state between these
 * handlers, so reading the buffer before fetching channels leaves nothing to select.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melsazo.DLMS;

using BLL;
using Utils;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    public partial class GetLoadProfileForm : GetHistoricalEnergyRegistersForm
    {
        /// <summary>
        /// Second profile object, created only by the constructor that takes a DLMS operator; with
        /// the parameterless constructor it stays null, which is why every method checks it.
        /// </summary>
        private LoadProfileClass loadProfileClass2;

        /// <summary>
        /// 1-based column range filled by FillSelectObjs2: the first and the last ticked capture
        /// objects. It is sent as the selected-value range of an entry descriptor.
        /// </summary>
        protected int From_select_value2 = 0;
        protected int To_select_value2 = 0;
        /// <summary>
        /// Reused between reads: FillSelectObjs2 clears it and refills it from the ticked rows.
        /// </summary>
        protected List<Melsazo.DLMS.CaptureObject> selectobjs2 = new List<Melsazo.DLMS.CaptureObject>();

        /// <summary>
        /// Without an operator no profile objects are set up, so the buttons do nothing useful in
        /// this state.
        /// </summary>
        public GetLoadProfileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Base construction runs first, so the inherited loadProfileClass already exists when its
        /// OBIS is overwritten. The two profiles are given hex OBIS strings that differ in one
        /// byte, so each tab reads its own profile object.
        /// </summary>
        public GetLoadProfileForm(BLL.DLMSOperator dlms, SmartSet.Forms.Configure.DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            if (this.loadProfileClass != null)
            {
                this.loadProfileClass.OBIS = "0000630100FF";
            }
            loadProfileClass2 = new LoadProfileClass();
            loadProfileClass2.OBIS = "0000630101FF";
        }
        /// <summary>
        /// Ticks or unticks every capture-object row to match the "Check All" box.
        /// </summary>
        private void ck_sel2_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_CaptureObjects2.Items)
            {
                item.Checked = ck_sel2.Checked;
            }
        }
        /// <summary>
        /// Global.End sits in finally so the button and form are released even if reading the
        /// channels throws.
        /// </summary>
        private void btn_refresh2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureObj2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Does nothing without an operator or second profile. On success the list is rebuilt from
        /// the freshly read capture objects; on failure the status shows the DLMS layer's last
        /// error message.
        /// </summary>
        private void ReadCaptureObj2()
        {
            if (dlmsOper != null && this.loadProfileClass2 != null)
            {
                if (loadProfileClass2.FillCaptureObject(dlmsOper))
                {
                    ShowCaptureObjects2();
                    this.ShowStatusText(btn_refresh2.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(btn_refresh2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the channel list from loadProfileClass2.CaptureObjects with every row ticked.
        /// Each row's Tag holds its index into CaptureObjects, which FillSelectObjs2 uses to map a
        /// ticked row back to its object.
        /// </summary>
        private void ShowCaptureObjects2()
        {
            lv_CaptureObjects2.Items.Clear();
            if (loadProfileClass2 != null)
            {
                for (int i = 0; i < loadProfileClass2.CaptureObjects.Count; i++)
                {
                    CaptureObject obj = loadProfileClass2.CaptureObjects[i];
                    ListViewItem item = new ListViewItem();
                    item.Checked = true;
                    // Row number is 1-based: the first object is shown as "1".
                    item.Text = (lv_CaptureObjects2.Items.Count + 1).ToString();
                    item.SubItems.Add(obj.ClassId.ToString());
                    item.SubItems.Add(obj.OBIS);
                    item.SubItems.Add(obj.AttributeIndex.ToString());
                    item.SubItems.Add(obj.DataIndex.ToString());
                    String description = Global.GetDescription(dlmsOper, obj.OBIS, obj.ClassId);
                    item.SubItems.Add(description);
                    item.Tag = i;
                    lv_CaptureObjects2.Items.Add(item);
                }
                // Keeps "Check All" in step with the rows just ticked; it is unticked when no
                // capture objects came back.
                ck_sel2.Checked = loadProfileClass2.CaptureObjects.Count > 0;
            }
        }

        /// <summary>
        /// The four entry radio buttons sit in different split-container panels, so WinForms does
        /// not group them. Each handler unchecks the others by hand, which in turn fires their
        /// handlers and disables their text boxes.
        /// </summary>
        private void rb_earlyentry2_CheckedChanged(object sender, EventArgs e)
        {
            tb_earlyentry2.Enabled = rb_earlyentry2.Checked;
            if (rb_earlyentry2.Checked)
            {
                rb_allentry2.Checked = false;
                rb_lateentry2.Checked = false;
                rb_fromto2.Checked = false;
            }
        }

        private void rb_lateentry2_CheckedChanged(object sender, EventArgs e)
        {
            tb_lateentry2.Enabled = rb_lateentry2.Checked;
            if (rb_lateentry2.Checked)
            {
                rb_allentry2.Checked = false;
                rb_earlyentry2.Checked = false;
                rb_fromto2.Checked = false;
            }
        }

        private void rb_fromto2_CheckedChanged(object sender, EventArgs e)
        {
            tb_fromentry2.Enabled = rb_fromto2.Checked;
            tb_toentry2.Enabled = rb_fromto2.Checked;
            if (rb_fromto2.Checked)
            {
                rb_allentry2.Checked = false;
                rb_earlyentry2.Checked = false;
                rb_lateentry2.Checked = false;
            }
        }

        /// <summary>
        /// Same Start/End bracket as the channel refresh; any exception from the read ends up in
        /// the status bar.
        /// </summary>
        private void btn_ReadBuffer2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadBuffer2();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Builds one request from the selected access tab and the ticked columns, then shows the
        /// result. With no ticked column, or no second profile, nothing is read at all.
        /// </summary>
        private void ReadBuffer2()
        {
            bool isAll = FillSelectObjs2();

            if (loadProfileClass2 != null && selectobjs2.Count > 0)
            {
                bool ret = false;

                ShowStatusText(Const.S_Reading);

                // Raised only for the duration of the read and always cleared in the finally block
                // below.
                Global.IsReadProfile = true;

                try
                {
                    if (tc_SelectAccess2.SelectedTab == tab_ByTime2)
                    {
                        // When the date check fails, ret stays false and the failure message below
                        // is shown after the dialog.
                        if (CheckTime2Valid())
                        {
                            // With the time filter off, the date parts stay at their all-F
                            // placeholders; only when ck_ByTime2 is ticked are real year/month/day
                            // values taken from the pickers.
                            string y_from = "FFFF";
                            string m_from = "FF";
                            string d_from = "FF";

                            string y_to = "FFFF";
                            string m_to = "FF";
                            string d_to = "FF";
                            if (ck_ByTime2.Checked)
                            {
                                y_from = this.fdp_from2.SelectedDateTime.Year.ToString();
                                m_from = this.fdp_from2.SelectedDateTime.Month.ToString();
                                d_from = this.fdp_from2.SelectedDateTime.Day.ToString();

                                y_to = this.fdp_to2.SelectedDateTime.Year.ToString();
                                m_to = this.fdp_to2.SelectedDateTime.Month.ToString();
                                d_to = this.fdp_to2.SelectedDateTime.Day.ToString();
                            }
                            // The start time is 0:00:00 and the end time is 23:59:59, so both end
                            // days are read in full. For example, picking 10 to 19 covers 10 at
                            // midnight through 19 at 23:59:59.
                            CustomDateTime from = new CustomDateTime(y_from, m_from, d_from, "FF", "0", "0", "0");
                            CustomDateTime to = new CustomDateTime(y_to, m_to, d_to, "FF", "23", "59", "59");

                            // When every column is ticked, the overload without a column list is
                            // used; otherwise the ticked capture objects are passed.
                            if (isAll)
                            {
                                ret = loadProfileClass2.GetProfileList(dlmsOper, from, to, 0x02, false);
                            }
                            else
                            {
                                ret = loadProfileClass2.GetProfileList(dlmsOper, from, to, this.selectobjs2, 0x02);
                            }
                        }
                    }
                    else if (tc_SelectAccess2.SelectedTab == tab_ByEntry2)
                    {
                        // Refreshes TotalEntry before validation, so the range checks compare
                        // against the meter's current count. If this read fails, the previous
                        // TotalEntry is used.
                        ReadTotalEntry2();
                        if (CheckEntry2Valid())
                        {
                            EntryDescriptor ed = new EntryDescriptor();
                            if (rb_allentry2.Checked)
                            {
                                // All rows and all columns use the plain read. All rows with some
                                // columns sends entry 1 to 0, where a to-entry of 0 in a DLMS
                                // entry descriptor means up to the last entry.
                                if (isAll)
                                {
                                    ret = loadProfileClass2.GetProfileList(dlmsOper);
                                }
                                else
                                {
                                    ed.From_entry = "1";
                                    ed.To_entry = "0";
                                    ed.From_select_value = From_select_value2.ToString();
                                    ed.To_select_value = To_select_value2.ToString();
                                    ret = loadProfileClass2.GetProfileList(dlmsOper, ed);
                                }
                            }
                            else
                            {
                                if (rb_lateentry2.Checked)
                                {
                                    // Latest N entries counts back from the total. For example,
                                    // TotalEntry 100 and N = 10 gives entries 91 to 100.
                                    ed.From_entry = (loadProfileClass2.TotalEntry - System.Convert.ToUInt32(tb_lateentry2.Text) + 1).ToString();
                                    ed.To_entry = loadProfileClass2.TotalEntry.ToString();
                                }
                                else if (rb_earlyentry2.Checked)
                                {
                                    // Earliest N entries: entries 1 to N taken straight from the
                                    // text box.
                                    ed.From_entry = "1";
                                    ed.To_entry = tb_earlyentry2.Text;
                                }
                                else
                                {
                                    ed.From_entry = tb_fromentry2.Text;
                                    ed.To_entry = tb_toentry2.Text;
                                }
                                // Partial selection sends the first-to-last ticked column range.
                                // Full selection sends 1 to 0, where a to-value of 0 means up to
                                // the last column.
                                if (!isAll)
                                {
                                    ed.From_select_value = From_select_value2.ToString();
                                    ed.To_select_value = To_select_value2.ToString();
                                }
                                else
                                {
                                    ed.From_select_value = "1";
                                    ed.To_select_value = "0";
                                }

                                ret = loadProfileClass2.GetProfileList(dlmsOper, ed);
                            }
                        }
                    }
                    // A successful read with a null result list shows nothing. An empty list
                    // reports a count of 0 instead of drawing the view.
                    if (ret)
                    {
                        if (loadProfileClass2.profilelists != null)
                        {
                            if (loadProfileClass2.profilelists.Count > 0)
                            {
                                ShowProfileList(loadProfileClass2.profilelists, loadProfileClass2.DefCaptureObjects);
                            }
                            else
                            {
                                StatusText = Const.S_Read + tab_LoadProfile2.Text + " " + Const.S_Succ + " | Count:0";
                                ShowStatusText(StatusText);
                            }
                        }
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + tab_LoadProfile2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    this.ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    Global.IsReadProfile = false;
                    this.UpdateProgress(0);
                }
            }
        }

        /// <summary>
        /// The status shows the point count of the first row only. Columns are rebuilt before
        /// filling so they line up with DefCaptureObjects.
        /// </summary>
        private void ShowProfileList(List<List<BLL.CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            if (list != null && defcapobj != null && list.Count > 0)
            {
                StatusText = "Point count | " + list[0].Count.ToString();
                ShowStatusText(StatusText);

                tabControl2.SelectedIndex = 3;
                InitColumns2();
                FillListView(list, defcapobj, lv_loadprofile2);

                lv_loadprofile2.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// The first column is the row number. Each defined capture object then gets a column
        /// headed by its description, or by its OBIS code when the description lookup returns an
        /// empty string.
        /// </summary>
        private void InitColumns2()
        {
            lv_loadprofile2.Columns.Clear();

            lv_loadprofile2.Columns.Add("NO.", 40);
            if (loadProfileClass2 != null)
            {
                if (loadProfileClass2.DefCaptureObjects != null)
                {
                    for (int i = 0; i < loadProfileClass2.DefCaptureObjects.Count; i++)
                    {
                        DefineCaptureObject obj = loadProfileClass2.DefCaptureObjects[i];
                        string des = Global.GetDescription(dlmsOper, obj.OBISCode, Convert.ToUInt16(obj.ClassID));
                        if (des == "")
                        {
                            des = obj.OBISCode;
                        }
                        lv_loadprofile2.Columns.Add(des, 100);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true without checks when "Total Entries" is chosen. Non-numeric text makes
        /// Convert.ToInt32 throw; that is caught, shown in the status bar and treated as invalid.
        /// </summary>
        private bool CheckEntry2Valid()
        {
            if (loadProfileClass2 == null)
            {
                return false;
            }
            if (rb_lateentry2.Checked)
            {
                if (tb_lateentry2.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_lateentry2.Text.ToLower());
                    return false;
                }
                try
                {
                    // Only the upper bound is checked: a count equal to TotalEntry passes.
                    if (Convert.ToInt32(tb_lateentry2.Text.Trim()) > loadProfileClass2.TotalEntry)
                    {
                        DialogForm.Msg(rb_lateentry2.Text + "should be less than " + rb_allentry2.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    this.ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else if (rb_earlyentry2.Checked)
            {
                if (tb_earlyentry2.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_earlyentry2.Text.ToLower());
                    return false;
                }
                try
                {
                    if (Convert.ToInt32(tb_earlyentry2.Text.Trim()) > loadProfileClass2.TotalEntry)
                    {
                        DialogForm.Msg(rb_earlyentry2.Text + "should be less than " + rb_allentry2.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    this.ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else if (rb_fromto2.Checked)
            {
                if (tb_fromentry2.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_fromto2.Text.ToLower());
                    tb_fromentry2.Focus();
                    return false;
                }
                if (tb_toentry2.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter to entry");
                    tb_toentry2.Focus();
                    return false;
                }
                // Both ends must parse. "To" may equal TotalEntry, and "from" may equal "to", so a
                // single-entry range is accepted.
                try
                {
                    int from = Convert.ToInt32(tb_fromentry2.Text.Trim());
                    int to = Convert.ToInt32(tb_toentry2.Text.Trim());
                    if (to > loadProfileClass2.TotalEntry)
                    {
                        DialogForm.Msg("To entry should be less than " + rb_allentry2.Text.ToLower());
                        tb_toentry2.Focus();
                        return false;
                    }
                    if (from > to)
                    {
                        DialogForm.Msg(rb_fromto2.Text + " should be less than To entery");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    this.ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// On success the read-only total box shows the new count. On failure only an error is
        /// shown and the box keeps its old text.
        /// </summary>
        private void ReadTotalEntry2()
        {
            if (loadProfileClass2 != null)
            {
                if (Global.ReadTotalEntry(loadProfileClass2, dlmsOper))
                {
                    tb_totalentry2.Text = loadProfileClass2.TotalEntry.ToString();
                }
                else
                {
                    this.ShowStatusText(Const.S_ReadTotEntryFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        /// <summary>
        /// Compares calendar dates only, so a range that starts and ends on the same day is
        /// accepted whatever the times of day.
        /// </summary>
        private bool CheckTime2Valid()
        {
            DateTime st = fdp_from2.SelectedDateTime;
            st = st.Date;
            if (st.CompareTo(fdp_to2.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when no row is unticked; an empty list also counts as "all". Example:
        /// five rows with rows 1, 2 and 4 (Tags) ticked gives selectobjs2 = objects 1, 2, 4,
        /// From_select_value2 = 2, To_select_value2 = 5 and a result of false. To_select_value2 is
        /// not reset here, so it keeps its old value when nothing is ticked.
        /// </summary>
        private bool FillSelectObjs2()
        {
            bool isAll = true;
            From_select_value2 = 0;
            if (selectobjs2 != null && loadProfileClass2 != null && loadProfileClass2.CaptureObjects != null)
            {
                List<CaptureObject> ls = loadProfileClass2.CaptureObjects;
                selectobjs2.Clear();
                for (int i = 0; i < lv_CaptureObjects2.Items.Count; i++)
                {
                    if (lv_CaptureObjects2.Items[i].Checked)
                    {
                        int Tag = (int)lv_CaptureObjects2.Items[i].Tag;
                        // Tags outside CaptureObjects are skipped for the object list but still
                        // widen the select range.
                        if (ls.Count > Tag && Tag > -1)
                        {
                            selectobjs2.Add(ls[Tag]);
                        }
                        if (From_select_value2 == 0)
                            From_select_value2 = Tag + 1;
                        To_select_value2 = Tag + 1;
                    }
                    else
                    {
                        isAll = false;
                    }
                }
            }
            return isAll;
        }

        /// <summary>
        /// Empty override: whatever the base form does in this step is suppressed here. The
        /// designer part instead fills cb_EnergyType from its own generated list.
        /// </summary>
        protected override void FillEnergyTypeCombox()
        {
        }

        /// <summary>
        /// Defaults the date pickers to the last seven days and fills both demand-type combos.
        /// Removing the by-entry tab leaves time-based access as the only choice on the second
        /// profile tab.
        /// </summary>
        private void GetLoadProfileForm_Load(object sender, EventArgs e)
        {
            fdp_to2.SelectedDateTime = DateTime.Now;
            fdp_from2.SelectedDateTime = DateTime.Now.AddDays(-7);

            FillDemandTypeCombox1();
            FillDemandTypeCombox2();

            // remove ByEntry2
            tc_SelectAccess2.TabPages.Remove(tab_ByEntry2);
        }

        //DemandTypeCombox
        void FillDemandTypeCombox2()
        {
            // Each entry shows the name plus the OBIS code in hex. The ComboBoxItem value carries
            // the DataItem that the matching Read button queries.
            cb_DemandType2.Items.Clear();

            //ActiveExport_Interval 
            string strobis = "1.0.2.29.0.255";
            DataItem item5 = new DataItem("-A Interval Energy", strobis, 3, 3, RegisterType.Undefined, "--");
            ComboBoxItem cbitem5 = new ComboBoxItem(item5.Name + "(" + SmartSet.Common.Common.OBISCode2Hex(strobis) + ")", item5);
            cb_DemandType2.Items.Add(cbitem5);

            //ReactiveImport_Interval 
            strobis = "1.0.3.29.0.255";
            DataItem item6 = new DataItem("+R Interval Energy", strobis, 3, 3, RegisterType.Undefined, "--");
            ComboBoxItem cbitem6 = new ComboBoxItem(item6.Name + "(" + SmartSet.Common.Common.OBISCode2Hex(strobis) + ")", item6);
            cb_DemandType2.Items.Add(cbitem6);

            //ReactiveExport_Interval 
            strobis = "1.0.4.29.0.255";
            DataItem item7 = new DataItem("-R Interval Energy", strobis, 3, 3, RegisterType.Undefined, "--");
            ComboBoxItem cbitem7 = new ComboBoxItem(item7.Name + "(" + SmartSet.Common.Common.OBISCode2Hex(strobis) + ")", item7);
            cb_DemandType2.Items.Add(cbitem7);
        }

        // set all obis number(the default value) of combobox
        void FillDemandTypeCombox1()
        {
            //strLogicalDeviceIndex values: 0 is EMeter; 1 is GMeter

            if (cb_LogicalDevice.SelectedIndex == 0)
            {
                // Chosen from the logical-device selection at the moment this runs; with any other
                // index the combo is left as it was.
                FillEMeterTypeCombox1();
            }
            else if (cb_LogicalDevice.SelectedIndex == 1)
            {
                FillGMeterTypeCombox1();
            }
        }

        void FillEMeterTypeCombox1()
        {
            // Cleared first so repeated calls do not add duplicate entries.
            cb_DemandType1.Items.Clear();

            //ActiveImport_Interval 
            string strobis = "1.0.1.29.0.255";
            DataItem item6 = new DataItem("+A Interval Energy", strobis, 3, 3, RegisterType.Undefined, "--");
            ComboBoxItem cbitem6 = new ComboBoxItem(item6.Name + "(" + SmartSet.Common.Common.OBISCode2Hex(strobis) + ")", item6);
            cb_DemandType1.Items.Add(cbitem6);
        }

        void FillGMeterTypeCombox1()
        {
            //GAS_Interval 
            cb_DemandType1.Items.Clear();
            string strobis = "7.0.1.29.0.255";
            DataItem item5 = new DataItem("Gas Interval Consumption", strobis, 3, 3, RegisterType.Undefined, "--");
            ComboBoxItem cbitem5 = new ComboBoxItem(item5.Name + "(" + SmartSet.Common.Common.OBISCode2Hex(strobis) + ")", item5);
            cb_DemandType1.Items.Add(cbitem5);
        }

        /// <summary>
        /// Reads the selected item from the meter and shows the scaler and unit it returns. Nothing
        /// happens until an item is selected and an operator exists. The status line is cleared
        /// afterwards.
        /// </summary>
        private void btn_ReadScalerUnit1_Click(object sender, EventArgs e)
        {
            if (cb_DemandType1.SelectedItem != null && dlmsOper != null)
            {
                DataItem val = ((ComboBoxItem)cb_DemandType1.SelectedItem).value as DataItem;

                val.Read(dlmsOper, true);

                tb_Scaler1.Text = val.Scaler;
                tb_Unit1.Text = val.Unit;

                this.ShowStatusText("");
            }
        }

        /// <summary>
        /// Same flow as the first scaler/unit button, driven by the second demand-type combo.
        /// </summary>
        private void btn_ReadScalerUnit2_Click(object sender, EventArgs e)
        {
            if (cb_DemandType2.SelectedItem != null && dlmsOper != null)
            {
                DataItem val = ((ComboBoxItem)cb_DemandType2.SelectedItem).value as DataItem;

                val.Read(dlmsOper, true);

                tb_Scaler2.Text = val.Scaler;
                tb_Unit2.Text = val.Unit;

                this.ShowStatusText("");
            }
        }

        /// <summary>
        /// Unlike the other two buttons there is no combo here: a fresh DataItem for the fixed
        /// voltage OBIS is built on every click.
        /// </summary>
        private void btn_ReadScalerUnit3_Click(object sender, EventArgs e)
        {
            //Average Voltage

            DataItem item = new DataItem("Average Voltage", "1.0.32.24.0.255", 3, 3, RegisterType.Undefined, "--");
            item.Read(dlmsOper, true);

            tb_Scaler3.Text = item.Scaler;
            tb_Unit3.Text = item.Unit;

            this.ShowStatusText("");
        }

        /// <summary>
        /// Has no text box of its own; it only unchecks the other three options, which disables
        /// their inputs through their own handlers.
        /// </summary>
        private void rb_allentry2_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_allentry2.Checked)
            {
                rb_earlyentry2.Checked = false;
                rb_fromto2.Checked = false;
                rb_lateentry2.Checked = false;
            }
        }
    }
}
