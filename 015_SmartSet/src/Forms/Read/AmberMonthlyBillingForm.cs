/*
 * Shows a meter's billing profile in three list views (Active +, Active − and MBus) and lets the
 * user read it again from the device, filtered by date range or by entry range. The constructor
 * stores the shared DLMSOperator and LoadProfileClass and fills the OBIS lists. On Load, whatever
 * profile was passed in is displayed. FillListView clears the views, builds one row per history
 * entry (two rows per entry in the MBus view) and then fills the value columns. For each OBIS code
 * it finds the position of the matching capture object in DefCaptureObjects and reads the list at
 * that same position in profilelists. btn_Read_Click builds a CustomDateTime range or an
 * EntryDescriptor, calls GetProfileList and refills the views only if the read succeeds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.DbAcs;

namespace SmartSet.Forms.Read
{
    public partial class AmberMonthlyBillingForm : BasicForm
    {
        #region Variable
        /// <summary>
        /// Operator used for every device read. It is null when the form is built with the
        /// parameterless constructor, and then btn_Read_Click returns at once.
        /// </summary>
        protected DLMSOperator dlmsoper;
        /// <summary>
        /// Holds DefCaptureObjects, profilelists (one value list per capture object, at the same
        /// position) and TotalEntry. The list at position 0 supplies the billing datetime of each
        /// row.
        /// </summary>
        protected LoadProfileClass billingprofile;
        /// <summary>
        /// Number of history rows. FillListView sets it from the count of the first captured list,
        /// and InitListView loops over it.
        /// </summary>
        protected int BillHistoryCount;

        /// <summary>
        /// OBIS codes in dotted form, converted to hex before matching. The position j of a code in
        /// its list decides the target column, sub-item j+2.
        /// </summary>
        protected List<string> activeEnergyOBIS = new List<string>();
        protected List<string> reactivEnergyOBIS = new List<string>();
        protected List<string> mbusOBIS = new List<string>();
        #endregion

        /// <summary>
        /// Stores the operator and profile that every fill and read uses, then loads the OBIS
        /// lists.
        /// </summary>
        public AmberMonthlyBillingForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
        {
            InitializeComponent();
            dlmsoper = _dlmsoper;
            billingprofile = _billingprofile;
            InitOBisList();
        }

        /// <summary>
        /// Leaves dlmsoper and billingprofile null and the OBIS lists empty, so the Load event
        /// shows nothing and Read does nothing.
        /// </summary>
        public AmberMonthlyBillingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Appends the codes each time it is called, so a second call would add duplicates. Because
        /// it is virtual, an override can supply other codes.
        /// </summary>
        protected virtual void InitOBisList()
        {
            if (activeEnergyOBIS != null)
            {
                activeEnergyOBIS.Add("1.0.1.8.1.255");
                activeEnergyOBIS.Add("1.0.1.8.2.255");
            }
            if(reactivEnergyOBIS != null)
            {
                reactivEnergyOBIS.Add("1.0.2.8.1.255");
                reactivEnergyOBIS.Add("1.0.2.8.2.255");
            }
            if(mbusOBIS != null)
            {
                mbusOBIS.Add("0.1.24.2.1.255");
                mbusOBIS.Add("0.2.24.2.1.255");
                mbusOBIS.Add("0.3.24.2.1.255");
                mbusOBIS.Add("0.4.24.2.1.255");
            }
        }

        #region Event
        /// <summary>
        /// Presets the pickers to the range from a week ago until now, then displays the profile
        /// handed to the constructor.
        /// </summary>
        private void AmberMonthlyBillingForm_Load(object sender, EventArgs e)
        {
            //Init time filter
            Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));
            Global.SetCalendarTime(fdp_to, DateTime.Now);
            rb_userdefine.Checked = true;

            // In view mode the form only shows the data it was given and cannot read from the
            // device.
            this.btn_Read.Visible = (this.showType == EN_ShowType.ST_View) ? false : true;

            LoadBillingData();

        }
        #endregion

        #region Handle thread result data

        /// <summary>
        /// Without a profile the views stay empty. FillListView itself does not check
        /// billingprofile for null.
        /// </summary>
        private void LoadBillingData()
        {
            if (billingprofile != null)
            {
                FillListView();
            }
        }
        //fill data to listview
        protected virtual void FillListView()
        {
            //Clear all list view data
            ClearAllListView();

            // Row count comes from the first captured list, which FillBillingDatetime uses as the
            // billing datetime column.
            if (billingprofile.profilelists.Count > 0)
            {
                BillHistoryCount = billingprofile.profilelists[0].Count;
                this.StatusText = "Billing count | " + BillHistoryCount;
                InitListView();
            }
            else
            {
                this.StatusText = "Billing count | 0";
            }
            ShowStatusText(StatusText);

            // Value columns are filled only after InitListView has created rows to hold them.
            if (BillHistoryCount > 0)
            {

                FillObisUnitToLv(this.lv_energyactive, activeEnergyOBIS);


                FillObisUnitToLv(this.lv_energyreactive, reactivEnergyOBIS);



                FillMdObisToLv(this.lv_mbus, mbusOBIS);
            }
        }
        /// <summary>
        /// For MBus code j, attribute 2 (consumption) goes into even rows i*2 and attribute 5
        /// (capture time) into odd rows i*2+1, both in sub-item j+2. Example: j=1, history 3 puts
        /// consumption in item 6, sub-item 3, and capture time in item 7, sub-item 3.
        /// </summary>
        private void FillMdObisToLv(ListView lv,List<string> obislist)
        {
            if (lv != null && obislist != null)
            {
                for (int j = 0; j < obislist.Count; j++)
                {
                    CaptureIndex ci = GetCapObjIndex(Common.Common.OBISCode2Hex(obislist[j]), 2);//Consumption
                    // Skipped when no capture object matches or profilelists has no list at that
                    // position.
                    if (ci.index != -1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > ci.index)
                    {
                        string unitstr = DbAcsClass.GetUnit(ci.defcapobj.UnitID);
                        // lv_mbus has 6 columns, so 5 > j+1 admits j from 0 to 3, which are
                        // sub-items 2 to 5 (Value 1 to Value 4).
                        if (lv.Columns.Count - 1 > j + 1)//manage the error of 'Index was out of range'
                        {
                            for (int i = 0; i < billingprofile.profilelists[ci.index].Count; i++)
                            {

                                if (i > -1 && lv.Items.Count > i * 2)
                                {
                                    // Number formatted by ParseThusandPos with the unit appended
                                    // after it.
                                    lv.Items[i * 2].SubItems[j + 2].Text = Global.ParseThusandPos(billingprofile.profilelists[ci.index][i].Value) + unitstr;
                                }
                            }
                        }
                    }

                    // Same lookup again, this time for attribute 5 (capture time) of the same
                    // code.
                    ci = GetCapObjIndex(Common.Common.OBISCode2Hex(obislist[j]), 5);//Capture time
                    if (ci.index != -1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > ci.index)
                    {

                        string unitstr = (new DAL.IUnit().GetUnitByEnumID(ci.defcapobj.UnitID));
                        // This check admits j up to 4 against the 6 columns.
                        if (lv.Columns.Count - 1 > j)//manage the error of 'Index was out of range' 
                        {
                            for (int i = 0; i < billingprofile.profilelists[ci.index].Count; i++)
                            {

                                if (i > -1 && lv.Items.Count > i * 2 + 1)
                                {
                                    // Here the unit text is joined to the raw value before
                                    // ParseIllegalDate handles the whole string.
                                    lv.Items[i * 2 + 1].SubItems[j + 2].Text = Global.ParseIllegalDate(billingprofile.profilelists[ci.index][i].Value + unitstr);
                                }
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Finds the capture object whose OBIS code matches and whose AttributeID string equals
        /// attr, and returns the first match. Its position in DefCaptureObjects is also its index
        /// in profilelists. An index of -1 with an empty defcapobj means no match.
        /// </summary>
        private CaptureIndex GetCapObjIndex(string obis, int attr)
        {
            CaptureIndex ci;
            ci.index = -1;
            ci.defcapobj = default(DefineCaptureObject);

            if (billingprofile.DefCaptureObjects != null)
            {
                for (int i = 0; i < billingprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject dco = billingprofile.DefCaptureObjects[i];
                    // The attribute is matched by exact text, so attr 2 matches only an
                    // AttributeID of "2".
                    if (dco.OBISCode == obis && dco.AttributeID.CompareTo(attr.ToString()) == 0)
                    {
                        ci.index = i;
                        ci.defcapobj = dco;
                        return ci;
                    }
                }
            }
            return ci;
        }
        /// <summary>
        /// For energy views each history entry is a single row i, and code j fills sub-item j+2.
        /// The capture object is found by OBIS code alone, and the first match wins whatever its
        /// attribute.
        /// </summary>
        private void FillObisUnitToLv(ListView lv,List<string> obislist)
        {
            if (lv != null && obislist != null)
            {
                for (int j = 0; j < obislist.Count; j++)
                {
                    CaptureIndex ci = GetCapObjIndex(Common.Common.OBISCode2Hex(obislist[j]));
                    if (ci.index != -1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > ci.index)
                    {
                        string unitstr = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(ci.defcapobj.UnitID);
                        // Energy views have 4 columns, so 3 > j+1 admits j=0 and j=1, which are T1
                        // (sub-item 2) and T2 (sub-item 3).
                        if (lv.Columns.Count - 1 > j + 1)//manage the error of 'Index was out of range'
                        {
                            for (int i = 0; i < billingprofile.profilelists[ci.index].Count; i++)
                            {
                                if (i >= 0 && lv.Items.Count > i)
                                {
                                    lv.Items[i].SubItems[j + 2].Text = Global.ParseThusandPos(billingprofile.profilelists[ci.index][i].Value) + unitstr;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like FillObisUnitToLv but writes each value through Global.ParseDate and adds no
        /// unit.
        /// </summary>
        protected void FillObisNoUnitLv(ListView lv, List<string> obislist)
        {
            if (lv != null && obislist != null)
            {
                for (int j = 0; j < obislist.Count; j++)
                {
                    CaptureIndex ci = GetCapObjIndex(Common.Common.OBISCode2Hex(obislist[j]));
                    if (ci.index != -1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > ci.index)
                    {
                        if (lv.Columns.Count - 1 > j + 1)//manage the error of 'Index was out of range'
                        {
                            for (int i = 0; i < billingprofile.profilelists[ci.index].Count; i++)
                            {
                                if (i >= 0 && lv.Items.Count > i)
                                {
                                    string value = (billingprofile.profilelists[ci.index][i].Value);
                                    value = Global.ParseDate(value);
                                    lv.Items[i].SubItems[j + 2].Text = value;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Linear search by OBIS code only. It returns the first match, or index -1 when
        /// DefCaptureObjects is null or nothing matches.
        /// </summary>
        protected CaptureIndex GetCapObjIndex(string obis)
        {
            CaptureIndex ci;
            ci.index = -1;
            ci.defcapobj = default(DefineCaptureObject);

            if (billingprofile.DefCaptureObjects != null)
            {
                for (int i = 0; i < billingprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject dco = billingprofile.DefCaptureObjects[i];
                    if (dco.OBISCode == obis)
                    {
                        ci.index = i;
                        ci.defcapobj = dco;
                        return ci;
                    }
                }
            }
            return ci;
        }
        /// <summary>
        /// For each history i, adds a "History i" row with its billing datetime to each view. The
        /// MBus view also gets a light-yellow "Datetime" row, which is why MBus rows are addressed
        /// as i*2 and i*2+1.
        /// </summary>
        protected virtual void InitListView()
        {

            if (BillHistoryCount > 0)
            {
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem lvItem = null;

                    //initialize energy active lv
                    //column#0
                    lvItem = Global.FillListViewItem(this.lv_energyactive, "History " + i, Color.White);
                    //column#1
                    FillBillingDatetime(i, lvItem);

                    //initial reactive lv
                    //column#0
                    lvItem = Global.FillListViewItem(this.lv_energyreactive, "History " + i, Color.White);
                    //column#1
                    FillBillingDatetime(i, lvItem);

                    //initial mbus lv
                    //column#0
                    lvItem = Global.FillListViewItem(this.lv_mbus, "History " + i, Color.White);
                    //column#1
                    FillBillingDatetime(i, lvItem);
                    //The second line
                    lvItem = Global.FillListViewItem(this.lv_mbus, "Datetime", Color.LightYellow);
                    // The second MBus row carries the same billing datetime in column 1.
                    FillBillingDatetime(i, lvItem);

                }
            }
        }
        /// <summary>
        /// Column 1 gets the i-th entry of the first captured list, parsed as a date. i stays in
        /// range because InitListView loops only up to that list's count.
        /// </summary>
        public void FillBillingDatetime(int i, ListViewItem item)
        {
            if (item != null && item.SubItems.Count > 1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > 0)
            {
                item.SubItems[1].Text = Global.ParseDate(billingprofile.profilelists[0][i].Value);
            }
        }

        /// <summary>
        /// Removes rows only. Column headers stay, and the fill code's column-count checks depend
        /// on them.
        /// </summary>
        protected virtual void ClearAllListView()
        {
            lv_energyactive.Items.Clear();
            lv_energyreactive.Items.Clear();
            lv_mbus.Items.Clear();
        }

        #endregion

        #region record event

        //read data from device
        private void btn_Read_Click(object sender, EventArgs e)
        {
            // Returns before Global.Start, so the button and progress state are left untouched.
            if (billingprofile == null || dlmsoper == null)
                return;
            bool IsRead = false;

            // Paired with Global.End in the finally block. The early return at the failed time
            // check also passes through finally, so the progress bar and IsReadProfile are always
            // reset.
            Global.Start((Button)sender, this);

            ShowStatusText(Const.S_Reading);
            UpdateProgress(1);
            Global.IsReadProfile = true;

            try
            {

                // The selected filter tab decides between a date-range read and an entry-range
                // read.
                if (this.tc_Filter.SelectedTab == this.tab_ByTime)
                {
                    if (CheckTimeValid() == false)
                    {
                        return;
                    }

                    // Date fields start as FFFF/FF (unspecified), and the times span 00:00:00 to
                    // 23:59:59, so whole days are covered.
                    Melsazo.DLMS.CustomDateTime fromtime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                    Melsazo.DLMS.CustomDateTime totime = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");

                    // For every option except Total the picker dates are used. Example: from 3 Mar
                    // to 5 Mar asks for 3 Mar 00:00:00 to 5 Mar 23:59:59.
                    if (rb_total.Checked == false)
                    {
                        fromtime.Year = fdp_from.SelectedDateTime.Year.ToString();
                        fromtime.Month = fdp_from.SelectedDateTime.Month.ToString();
                        fromtime.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();
                        totime.Year = fdp_to.SelectedDateTime.Year.ToString();
                        totime.Month = fdp_to.SelectedDateTime.Month.ToString();
                        totime.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();
                    }

                    IsRead = billingprofile.GetProfileList(dlmsoper, fromtime, totime, (byte)2, false);
                }
                else
                {

                    // Refreshes TotalEntry first, because the validation and the latest-entries
                    // arithmetic depend on it. A failed refresh only shows an error, and the read
                    // continues with the previous value.
                    ReadTotalEntry();

                    if (CheckEntryValid())
                    {
                        EntryDescriptor entrydes = new EntryDescriptor();
                        if (rb_allentry.Checked)
                        {
                            IsRead = billingprofile.GetProfileList(dlmsoper);
                        }
                        else
                        {
                            entrydes.From_select_value = "0";
                            entrydes.To_select_value = "0";
                            if (rb_lateentry.Checked)
                            {
                                // Latest N entries run from Total−N+1 to Total. Example: Total 12
                                // and N 3 give entries 10 to 12.
                                entrydes.From_entry = (this.billingprofile.TotalEntry - Convert.ToUInt32((tb_lateentry.Text)) + 1).ToString();
                                entrydes.To_entry = billingprofile.TotalEntry.ToString();
                            }
                            else if (rb_earlyentry.Checked)
                            {
                                // Earliest N entries run from 1 to N.
                                entrydes.From_entry = "1";
                                entrydes.To_entry = tb_earlyentry.Text;
                            }
                            else
                            {
                                // The from and to boxes are passed on as typed, after
                                // CheckEntryValid has checked them.
                                entrydes.From_entry = tb_fromentry.Text;
                                entrydes.To_entry = tb_toentry.Text;
                            }
                            IsRead = billingprofile.GetProfileList(dlmsoper, entrydes);
                        }
                    }

                }

                // Views are rebuilt only from a successful read. On failure the old rows stay on
                // screen.
                if (IsRead)
                {
                    FillListView();
                }
                else
                {
                    ShowStatusText("Read Failed", en_state.en_error);
                }

            }
            catch (Exception e1)
            {
                // Any exception from reading or parsing appears in the status bar instead of
                // propagating.
                ShowStatusText(e1.Message, en_state.en_error);

            }
            finally
            {
                UpdateProgress(0);
                Global.IsReadProfile = false;
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Asks the device for the entry count. On success the count is shown in the read-only box;
        /// on failure the operator's DLMS error message is shown.
        /// </summary>
        private void ReadTotalEntry()
        {
            if (Global.ReadTotalEntry(this.billingprofile, this.dlmsoper))
            {
                LoadTotalEntry();
            }
            else
            {
                ShowStatusText(Const.S_ReadTotEntryFail + ":" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void LoadTotalEntry()
        {
            // A count of 0 leaves the box unchanged.
            if (this.billingprofile != null && this.billingprofile.TotalEntry > 0)
            {
                tb_totalentry.Text = this.billingprofile.TotalEntry.ToString();
            }
        }

        private bool CheckTimeValid()
        {
            
            // Only dates are compared, so from and to on the same day are valid whatever their
            // times.
            DateTime start = fdp_from.SelectedDateTime;
            start = start.Date;
            int colValue = start.CompareTo(fdp_to.SelectedDateTime.Date);
            if (colValue > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }

            return true;
        }
        /// <summary>
        /// Total entries always passes. Latest and earliest need a number no greater than
        /// TotalEntry. From-to needs both numbers, to no greater than TotalEntry and from no
        /// greater than to. Example: TotalEntry 10 with from 4 and to 12 is rejected.
        /// </summary>
        private bool CheckEntryValid()
        {
            if (billingprofile == null)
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
                    // A value equal to TotalEntry is accepted. Text that is not a number is
                    // reported through the catch block below.
                    if (Convert.ToInt32(tb_lateentry.Text.Trim()) > billingprofile.TotalEntry)
                    {
                        DialogForm.Msg(rb_lateentry.Text + "should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }
            }
            else if (rb_earlyentry.Checked)
            {
                if (String.IsNullOrEmpty(tb_earlyentry.Text.Trim()))
                {
                    DialogForm.Msg("Please enter " + rb_earlyentry.Text.ToLower());
                    return false;
                }
                try
                {
                    if (Convert.ToInt32(tb_earlyentry.Text.Trim()) > billingprofile.TotalEntry)
                    {
                        DialogForm.Msg(rb_earlyentry.Text + "should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }
            }
            else if (rb_fromto.Checked)
            {
                if (String.IsNullOrEmpty(tb_fromentry.Text.Trim()))
                {
                    DialogForm.Msg("Please enter " + rb_fromto.Text.ToLower());
                    tb_fromentry.Focus();
                    return false;
                }
                if (String.IsNullOrEmpty(tb_toentry.Text.Trim()))
                {
                    DialogForm.Msg("Please enter to entry");
                    tb_toentry.Focus();
                    return false;
                }
                try
                {
                    int from = Convert.ToInt32(tb_fromentry.Text.Trim());
                    int to = Convert.ToInt32(tb_toentry.Text.Trim());
                    if (to > billingprofile.TotalEntry)
                    {
                        DialogForm.Msg("To entry should be less than " + rb_allentry.Text.ToLower());
                        tb_toentry.Focus();
                        return false;
                    }
                    // from equal to to is allowed, which asks for a single entry.
                    if (from > to)
                    {
                        DialogForm.Msg(rb_fromto.Text + " should be less than To entery");

                        return false;
                    }
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }
            }

            return true;
        }

        //Save current selected time
        private void btn_Save_Click(object sender, EventArgs e)
        {
            // Saves to an ini section named after the form's Text. rb_storevalue_Click reads the
            // same section and keys.
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Dates are written with the current culture's format, and Convert.ToDateTime
                // reads them back with the same culture.
                ini.WriteString(this.Text, "StartTime", fdp_from.SelectedDateTime.ToString());
                ini.WriteString(this.Text, "EndTime", fdp_to.SelectedDateTime.ToString());
            }
            finally
            {
                ini = null;
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Closing is left to the delegate. If none is assigned, the button does nothing.
            if (this.onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            // DayOfWeek counts Sunday as 0, so from is the Sunday of the previous week and to is
            // six days later. Example: on a Wednesday (3), from is today minus 10 days, a Sunday,
            // and to is the Saturday after it.
            int i = (int)DateTime.Today.DayOfWeek;
            Global.SetCalendarTime(fdp_from, System.DateTime.Today.AddDays(-7 + (-1) * i));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime.AddDays(6));

            // The pickers stay editable only while User define is checked, and every preset option
            // ends with this same call.
            TimeControlEnable(rb_userdefine.Checked);
        }
        private void TimeControlEnable(bool Val)
        {
            fdp_from.Enabled = Val;
            fdp_to.Enabled = Val;
        }

        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            // From and to are both yesterday, and the read covers that whole day.
            Global.SetCalendarTime(fdp_from, System.DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);

            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            // Example: on 15 Mar, monthstart is 1 Feb and to is the last day of February, worked
            // out as 1 Mar minus one day.
            DateTime monthago = System.DateTime.Today.AddMonths(-1);
            DateTime monthstart = new DateTime(monthago.Year, monthago.Month, 1, 0, 0, 0);
            Global.SetCalendarTime(fdp_from, monthstart);
            Global.SetCalendarTime(fdp_to, monthstart.AddMonths(1).AddDays(-1));
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today);
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_storevalue_Click(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            DateTime start;
            DateTime end;
            try
            {
                // A missing key falls back to 2010-1-1.
                start = Convert.ToDateTime(ini.ReadString(this.Text, "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, start);
                end = Convert.ToDateTime(ini.ReadString(this.Text, "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, end);
            }
            finally
            {
                ini = null;
            }
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_total_Click(object sender, EventArgs e)
        {
            // Total sends unspecified dates in btn_Read_Click, so this handler only updates
            // whether the pickers are editable.
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void btn_readtotalentry_Click(object sender, EventArgs e)
        {
            ReadTotalEntry();
        }
        #endregion



        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            // Each entry text box is editable only while its option is selected.
            tb_lateentry.Enabled = rb_lateentry.Checked;
        }

        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            tb_earlyentry.Enabled = rb_earlyentry.Checked;
        }

        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            tb_fromentry.Enabled = rb_fromto.Checked;
            // The to box follows the from box, so both unlock together.
            tb_toentry.Enabled = tb_fromentry.Enabled;
        }




    }
}
