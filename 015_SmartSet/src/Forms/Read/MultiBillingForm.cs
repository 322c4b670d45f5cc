/*
 * Reads billing history from a meter over DLMS and shows it in tabbed list views, one list per
 * energy quantity, for a date range chosen in inherited picker controls. A Read click marks a
 * profile read as in progress and calls ReadBillingData. ReadBillingData builds a begin and end
 * CustomDateTime from the pickers and picks one profile object of the injected
 * MultiBillingProfileClass from the selected outer and inner tabs. It asks that profile for its
 * lists over the injected DLMSOperator and passes the result to FillListView or FillMDListView,
 * which write each captured value into a cell through FillValue. Preset radio buttons, an ini file
 * and an export context menu only move dates or copy rows already shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using System.IO.Ports;
using Melsazo.DLMS;
using DAL;
using SmartSet.Common.Forms;
using SmartSet.Forms.DbAcs;
using FarsiLibrary.Utils;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Form whose picker controls (fdp_from, fdp_to, tc_SelectAccess, the rb_ radio buttons,
    /// ck_daylightactive, btn_Save) are not declared here and come from DateTimePickerForm; both
    /// collaborators must be passed to the constructor, as nothing else sets them.
    /// </summary>
    public class MultiBillingForm : DateTimePickerForm
    {
        /// <summary>
        /// Connection object used for every profile read and as the source of the error text shown
        /// when a read returns false.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the profile object for each quantity; any of them may be null, and the matching
        /// tab then reads nothing and shows no message.
        /// </summary>
        private MultiBillingProfileClass multiBillingProfileClass;
        #region new

        /// <summary>
        /// Number of billing entries found by the most recent fill, taken from the length of the
        /// first captured list; both fill methods overwrite it and use it to decide whether any
        /// value cells are written.
        /// </summary>
        private int BillHistoryCount;
        /// <summary>
        /// Stores both references without null checks; a null is tolerated later only because
        /// ReadBillingData then does nothing at all.
        /// </summary>
        public MultiBillingForm(DLMSOperator dlmsoper, MultiBillingProfileClass multibillingprofileclass)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
            multiBillingProfileClass = multibillingprofileclass;
        }
        /// <summary>
        /// Runs once on load. It moves the access-mode tab control into the top panel docked left
        /// and drops the by-entry tab, so only time-based access is offered. It defaults to a
        /// user-defined range of the last seven days ending now, then sizes the tariff columns. For
        /// the TuNa meter type the A+, R1 to R4, S- and demand deviation tabs are removed and the
        /// S+ tab is renamed, so those branches of ReadBillingData can never be chosen.
        /// </summary>
        private void MultiBillingForm_Load(object sender, EventArgs e)
		{
			tc_SelectAccess.Parent = panel2;
			tc_SelectAccess.Dock = DockStyle.Left;
			tc_SelectAccess.TabPages.Remove(tab_ByEntry);

            // User-defined is checked first because the preset handlers enable the pickers only
            // while this button is checked.
            rb_userdefine.Checked = true;
			Global.SetCalendarTime(fdp_to, System.DateTime.Now);
			Global.SetCalendarTime(fdp_from, System.DateTime.Now.AddDays(-7));
            // Must run before any fill, since FillValue writes only into columns that already
            // exist.
            InitLvTariffNum();
            if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                this.tc_Active.TabPages.Remove(tab_ImportActive);
                this.tc_ReactiveEnergy.TabPages.Remove(tab_Reactive1);
                this.tc_ReactiveEnergy.TabPages.Remove(tab_Reactive2);
                this.tc_ReactiveEnergy.TabPages.Remove(tab_Reactive3);
                this.tc_ReactiveEnergy.TabPages.Remove(tab_Reactive4);
                this.tc_All.TabPages.Remove(this.tab_DemandDevi);
                this.tc_Apparent.TabPages.Remove(tab_ExportApp);
                this.tab_ImportApp.Text = "S";
            }
		}
        /// <summary>
        /// Brackets the read with Global.Start and Global.End on the clicked button and raises
        /// Global.IsReadProfile while it runs; the finally block clears the flag and resets
        /// progress to 0 even when the read throws, so the form never stays in the reading state.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            ShowStatusText(Const.S_Reading);
            UpdateProgress(1);
            Global.IsReadProfile = true;
            try
            {
                ReadBillingData();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
                Global.IsReadProfile = false;
                UpdateProgress(0);
            }
        }
        /// <summary>
        /// Reads the one profile chosen by the tab selection and shows it. Nothing happens when
        /// either collaborator is null or the date range is reversed. Every branch follows the same
        /// rule: a null profile is skipped silently, a false return from GetProfileList shows the
        /// fail text plus the DLMS error message, and a true return fills the list view on the
        /// selected tab. Any exception is caught here and shown as error status.
        /// </summary>
        private void ReadBillingData()
        {
            if (multiBillingProfileClass != null && dlmsOper != null)
            {
                try
                {
			        // CheckTimeValid has already shown a dialog, so returning here leaves the
			        // previous list contents untouched.
			        if (CheckTimeValid() == false)
			        {
				        return;
			        }
                    // Both ends start with placeholder date fields; the time parts 0:0:0 and
                    // 23:59:59 make the range cover whole days. With Total selected the
                    // placeholders are sent unchanged and the pickers are ignored.
                    CustomDateTime begin = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                    CustomDateTime end = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                    if (rb_total.Checked == false)
                    {
                        // Calendar value 1 sends the dates as Persian year, month and day,
                        // converted with FarsiLibrary; any other value sends the Gregorian parts
                        // of the pickers. Only year, month and day are replaced, so a picked time
                        // of day never reaches the meter.
                        if (multiBillingProfileClass.calendar == 1)
                        {
                            PersianDate persiandate = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                            begin.Year = persiandate.Year.ToString();
                            begin.Month = persiandate.Month.ToString();
                            begin.Dayofmonth = persiandate.Day.ToString();

                            PersianDate persiantodate = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                            end.Year = persiantodate.Year.ToString();
                            end.Month = persiantodate.Month.ToString();
                            end.Dayofmonth = persiantodate.Day.ToString();
                        }
                        else
                        {
                            begin.Year = fdp_from.SelectedDateTime.Year.ToString();
                            begin.Month = fdp_from.SelectedDateTime.Month.ToString();
                            begin.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();

                            end.Year = fdp_to.SelectedDateTime.Year.ToString();
                            end.Month = fdp_to.SelectedDateTime.Month.ToString();
                            end.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();

                        }

                        // With daylight saving ticked, both clock-status values go through
                        // Global.GetClockStatus with the same arguments, so begin and end always
                        // carry matching status.
                        if (ck_daylightactive.Checked)
                        {
                            begin.ClockStatus = Global.GetClockStatus(begin.ClockStatus, 7, true);
                            end.ClockStatus = Global.GetClockStatus(end.ClockStatus, 7, true);
                        }
                    }
                    // The outer tab picks the quantity family and the inner tab picks the profile;
                    // tabs are compared by reference, so a tab removed on load simply never
                    // matches.
                    if (tc_All.SelectedTab == tab_ActiveEnergy)
                    {
                        if (tc_Active.SelectedTab == tab_Active)
                        {
                            if (multiBillingProfileClass.activeProfile != null)
                            {
                                if (multiBillingProfileClass.activeProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_active, multiBillingProfileClass.activeProfile);
                                }
                                else
                                {
                                    // The error text comes from the connection's DLMS layer after
                                    // GetProfileList fails; the list keeps whatever it showed
                                    // before.
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_Active.SelectedTab == tab_ImportActive)
                        {
                            if (multiBillingProfileClass.importActiveProfile != null)
                            {
                                if (multiBillingProfileClass.importActiveProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_ImportActive, multiBillingProfileClass.importActiveProfile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_Active.SelectedTab == tab_ExportActive)
                        {
                            if (multiBillingProfileClass.exportActiveProfile != null)
                            {
                                if (multiBillingProfileClass.exportActiveProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_ExportActive, multiBillingProfileClass.exportActiveProfile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                    }
                    else if (tc_All.SelectedTab == tab_ReactiveEnergy)
                    {
                        if (tc_ReactiveEnergy.SelectedTab == tab_ImportReactive)
                        {
                            if (multiBillingProfileClass.importReactiveProfile != null)
                            {
                                if (multiBillingProfileClass.importReactiveProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_ImportReactive, multiBillingProfileClass.importReactiveProfile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_ReactiveEnergy.SelectedTab == tab_ExportReactive)
                        {
                            if (multiBillingProfileClass.exportReactiveProfile != null)
                            {
                                if (multiBillingProfileClass.exportReactiveProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_ExportReactive, multiBillingProfileClass.exportReactiveProfile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_ReactiveEnergy.SelectedTab == tab_Reactive1)
                        {
                            if (multiBillingProfileClass.reactive1Profile != null)
                            {
                                if (multiBillingProfileClass.reactive1Profile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_Reactive1, multiBillingProfileClass.reactive1Profile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_ReactiveEnergy.SelectedTab == tab_Reactive2)
                        {
                            if (multiBillingProfileClass.reactive2Profile != null)
                            {
                                if (multiBillingProfileClass.reactive2Profile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_Reactive2, multiBillingProfileClass.reactive2Profile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_ReactiveEnergy.SelectedTab == tab_Reactive3)
                        {
                            if (multiBillingProfileClass.reactive3Profile != null)
                            {
                                if (multiBillingProfileClass.reactive3Profile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_Reactive3, multiBillingProfileClass.reactive3Profile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_ReactiveEnergy.SelectedTab == tab_Reactive4)
                        {
                            if (multiBillingProfileClass.reactive4Profile != null)
                            {
                                if (multiBillingProfileClass.reactive4Profile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_Reactive4, multiBillingProfileClass.reactive4Profile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                    }
                    else if (tc_All.SelectedTab == tab_Apparent)
                    {
                        if (tc_Apparent.SelectedTab == tab_ImportApp)
                        {
                            if (multiBillingProfileClass.importAppProfile != null)
                            {
                                if (multiBillingProfileClass.importAppProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_ImportApp, multiBillingProfileClass.importAppProfile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_Apparent.SelectedTab == tab_ExportApp)
                        {
                            if (multiBillingProfileClass.exportAppProfile != null)
                            {
                                if (multiBillingProfileClass.exportAppProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillListView(this.lv_ExportApp, multiBillingProfileClass.exportAppProfile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                    }

                    else if (tc_All.SelectedTab == tab_MD)
                    {
                        // Maximum-demand profiles go to FillMDListView, which uses two rows per
                        // billing entry; every other branch uses FillListView.
                        if (tc_Md.SelectedTab == tab_MdCh1)
                        {
                            if (multiBillingProfileClass.md1Profile != null)
                            {
                                if (multiBillingProfileClass.md1Profile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillMDListView(this.lv_mdch1, multiBillingProfileClass.md1Profile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                        else if (tc_Md.SelectedTab == tab_MdCh2)
                        {
                            if (multiBillingProfileClass.md2Profile != null)
                            {
                                if (multiBillingProfileClass.md2Profile.GetProfileList(dlmsOper, begin, end, 2, false))
                                {
                                    FillMDListView(this.lv_mdch2, multiBillingProfileClass.md2Profile);
                                }
                                else
                                {
                                    this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                                }
                            }
                        }
                    }

                    else if (tc_All.SelectedTab == tab_DemandDevi)
                    {
                        // Demand deviation has no inner tabs; its single profile goes straight to
                        // lv_devi through the ordinary fill, and FillValue drops any value beyond
                        // that list's 11 columns.
                        if (multiBillingProfileClass.demandDeviProfile != null)
                        {
                            if (multiBillingProfileClass.demandDeviProfile.GetProfileList(dlmsOper, begin, end, 2, false))
                            {
                                FillListView(this.lv_devi, multiBillingProfileClass.demandDeviProfile);
                            }
                            else
                            {
                                this.ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    this.ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Lays out two rows per billing entry, "History j" and "Datetime", both showing the
        /// entry's billing time from the first captured list. It then spreads the remaining
        /// captured lists over those rows in pairs. The list is cleared before the null checks, so
        /// a profile without definitions or lists leaves an empty list rather than old rows.
        /// </summary>
        private void FillMDListView(ListView lv, LoadProfileClass billingprofile)
        {
            if (lv == null)
            {
                return;
            }
            lv.Items.Clear();
            if (billingprofile != null && billingprofile.DefCaptureObjects != null && billingprofile.profilelists != null)
            {
                if (billingprofile.profilelists.Count > 0)
                {
                    // The first captured list holds one billing time per entry, so its length sets
                    // the row count; the other lists are read with the same entry index j.
                    BillHistoryCount = billingprofile.profilelists[0].Count;
                    StatusText = "Billing count | " + BillHistoryCount.ToString();
                    for (int j = 0; j < BillHistoryCount; j++)
                    {
                        // The row arithmetic in the second loop assumes each of these two calls
                        // adds one row in order, so entry j owns rows 2j and 2j+1.
                        ListViewItem item = Global.FillListViewItem(lv, "History " + j.ToString(), Color.White);
                        if (item != null && item.SubItems.Count > 1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > 0)
                        {
                            item.SubItems[1].Text = Global.ParseDate(billingprofile.profilelists[0][j].Value);
                        }
                        item = Global.FillListViewItem(lv, "Datetime", Color.LightYellow);
                        if (item != null && item.SubItems.Count > 1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > 0)
                        {
                            item.SubItems[1].Text = Global.ParseDate(billingprofile.profilelists[0][j].Value);
                        }
                    }
                }
                else
                {
                    BillHistoryCount = 0;
                    StatusText = "Billing count | 0";
                   
                }
                // The count is shown even when it is zero; in that case no value loop runs.
                ShowStatusText(StatusText);
                if (BillHistoryCount > 0)
                {
                    // object_index counts captured lists from 0 starting at list 1 and decides
                    // where each one lands.
                    int object_index = 0;
                    for (int i = 1; i < billingprofile.profilelists.Count; i++)
                    {
                        string unit = "";
                        bool isdatetime = false;
                        if (billingprofile.DefCaptureObjects.Count > i)
                        {
                            unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                            // Lists whose definition has attribute ID "5" are formatted as dates;
                            // lists beyond the definition list get no unit and raw text.
                            isdatetime = billingprofile.DefCaptureObjects[i].AttributeID == "5";
                        }
                        for (int j = 0; j < billingprofile.profilelists[i].Count; j++)
                        {
                            string str = billingprofile.profilelists[i][j].Value;
                            if (isdatetime)
                            {
                                str = Global.ParseDate(str);
                            }
                            // Pairs of lists share one column: column = object_index/2 + 2 and row
                            // = 2j + object_index%2. Example: object_index 0 goes to column 2 on
                            // the History row, 1 to column 2 on the Datetime row, 2 and 3 to
                            // column 3, and so on; with the 11 designed columns, object_index 18
                            // gives column 11 and FillValue drops it.
                            FillValue(lv, object_index / 2 + 2, j * 2 + object_index % 2, str + unit);
                        }
                        object_index++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one cell at column t of row y and silently skips cells outside the current rows
        /// or columns, so a profile with more lists or entries than the list view can show loses
        /// only the excess.
        /// </summary>
        private void FillValue(ListView lv, int t, int y, string value)
        {
            if (lv != null && lv.Items.Count > y && lv.Columns.Count > t)
            {
                lv.Items[y].SubItems[t].Text = value;
            }
        }
        /// <summary>
        /// Lays out one row per billing entry: column 1 gets the billing time from the first
        /// captured list, and captured list i (from 1) goes to column i+1 of row j after
        /// Global.ParseThusandPos and a unit suffix. Example: in a 15-column energy list, list 1
        /// lands in column 2 (T0), list 13 in column 14 (T12), and list 14 would be column 15 and
        /// is dropped.
        /// </summary>
        private void FillListView(ListView lv, LoadProfileClass billingprofile)
        {
            if (lv == null)
            {
                return;
            }
            // Clearing happens before the null checks, so a profile with missing definitions or
            // lists leaves an empty list rather than old rows.
            lv.Items.Clear();
            if (billingprofile != null && billingprofile.DefCaptureObjects != null && billingprofile.profilelists != null)
            {
                if (billingprofile.profilelists.Count > 0)
                {
                    BillHistoryCount = billingprofile.profilelists[0].Count;
                    StatusText = "Billing count | " + BillHistoryCount.ToString();
                    for (int j = 0; j < BillHistoryCount; j++)
                    {
                        ListViewItem item = Global.FillListViewItem(lv, "History " + j.ToString(), Color.White);
                        if (item != null && item.SubItems.Count > 1 && billingprofile.profilelists != null && billingprofile.profilelists.Count > 0)
                        {
                            item.SubItems[1].Text = Global.ParseDate(billingprofile.profilelists[0][j].Value);
                        }
                    }
                }
                else
                {
                    // Resetting the count here keeps the value loop below from running with a
                    // count left by an earlier fill.
                    BillHistoryCount = 0;
                    StatusText = "Billing count | 0";

                }
                ShowStatusText(StatusText);
                if (BillHistoryCount > 0)
                {
                    for (int i = 1; i < billingprofile.profilelists.Count; i++)
                    {
                        // Unlike FillMDListView, a captured list with no matching definition is
                        // skipped entirely rather than written without a unit.
                        if (billingprofile.DefCaptureObjects.Count > i)
                        {
                            DefineCaptureObject defCaptureObject = billingprofile.DefCaptureObjects[i];
                            string unit = "";
                            if (billingprofile.DefCaptureObjects.Count > i)
                            {

                                unit = DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                            }
                            for (int j = 0; j < billingprofile.profilelists[i].Count; j++)
                            {

                                string str = Global.ParseThusandPos(billingprofile.profilelists[i][j].Value);
                                // The unit looked up from the database is mapped again through
                                // IUnit.GetUnitByEnumID before it is appended; FillMDListView
                                // appends the looked-up unit directly.
                                FillValue(lv, i+1, j, str + new IUnit().GetUnitByEnumID(unit));
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets the tariff columns of the eleven energy lists from Global.DiBTotalTariffNum; the
        /// maximum-demand and deviation lists keep their designer columns.
        /// </summary>
        private void InitLvTariffNum()
        {
            Global.InitListViewCol(lv_active, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_ImportActive,  Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_ExportActive, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_ImportReactive, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_ExportReactive,Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_Reactive1, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_Reactive2, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_Reactive3, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_Reactive4, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_ImportApp, Global.DiBTotalTariffNum);
            Global.InitListViewCol(lv_ExportApp, Global.DiBTotalTariffNum);
        }
        #endregion
		/// <summary>
		/// Compares dates only, dropping the time of day from both pickers. Equal days pass; a
		/// start on a later day than the end shows a dialog and returns false.
		/// </summary>
		private bool CheckTimeValid()
		{
			var startime = this.fdp_from.SelectedDateTime;
			startime = startime.Date;
			if (startime.CompareTo(this.fdp_to.SelectedDateTime.Date) > 0)
			{
				DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Only raises the close delegate when one is attached; the form does not close or hide
		/// itself here.
		/// </summary>
		private void btn_exit_Click(object sender, EventArgs e)
		{
			if (this.onDelagateClose != null)
			{
				onDelagateClose();
			}
		}

        #region
		/// <summary>
		/// DayOfWeek counts Sunday as 0, so the start is the Sunday of the previous week and the
		/// end is six days later. Example: on a Wednesday (3) the start is today minus 10 days, a
		/// Sunday, and the end is today minus 4, a Saturday; on a Sunday the range is the seven
		/// days just before today.
		/// </summary>
		private void rb_lastweek_Click(object sender, EventArgs e)
		{
			int weekday = (int)DateTime.Today.DayOfWeek;
			Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-7 + -1 * weekday));
			Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime.AddDays(6));
			TimeControlEnable(rb_userdefine.Checked);
		}
		/// <summary>
		/// The pickers are enabled only under the user-defined option, so the preset buttons fill
		/// them but leave them locked.
		/// </summary>
		private void TimeControlEnable(bool Val)
		{
			fdp_from.Enabled = Val;
			fdp_to.Enabled = Val;
		}
		/// <summary>
		/// Uses yesterday for both ends; the end copies the start after it is set, so it takes
		/// whatever SetCalendarTime stored.
		/// </summary>
		private void rb_yesterday_Click(object sender, EventArgs e)
		{
			Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-1));
			Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
			TimeControlEnable(rb_userdefine.Checked);
		}

        /// <summary>
        /// Takes the month before today and spans its first to last day. Example: on the 31st of a
        /// month, AddMonths(-1) clamps to the last day of the shorter previous month, the start
        /// becomes the 1st of that month, and adding one month then subtracting one day gives that
        /// month's last day.
        /// </summary>
        private void rb_lastmonth_Click(object sender, EventArgs e)
		{
			var clickDay = DateTime.Today.AddMonths(-1);
			var firstday = new DateTime(clickDay.Year, clickDay.Month, 1, 0, 0, 0);

			Global.SetCalendarTime(fdp_from, firstday);
			Global.SetCalendarTime(fdp_to, firstday.AddMonths(1).AddDays(-1));
			TimeControlEnable(rb_userdefine.Checked);
		}

        /// <summary>
        /// Uses today for both ends, with the end copied from the start in the same way as the
        /// yesterday preset.
        /// </summary>
        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today);
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Loads the range saved by btn_Save_Click from the ini section named by the form's Text. A
        /// missing key falls back to the literal default, and text that Convert.ToDateTime cannot
        /// parse throws out of the handler, because the finally block only drops the reference.
        /// </summary>
        protected override void rb_storevalue_Click(object sender, EventArgs e)
        {
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DateTime fromDay = Convert.ToDateTime(iniFile.ReadString(this.Text, "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, fromDay);
                fromDay = Convert.ToDateTime(iniFile.ReadString(this.Text, "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, fromDay);
            }
            finally
            {
                iniFile = null;
            }
			TimeControlEnable(rb_userdefine.Checked);
		}

        /// <summary>
        /// Total and user-defined both just refresh the picker state; the Total choice itself is
        /// read from rb_total in ReadBillingData.
        /// </summary>
        private void rb_total_Click(object sender, EventArgs e)
		{
			TimeControlEnable(rb_userdefine.Checked);
		}

        private void rb_userdefine_Click(object sender, EventArgs e)
		{
			TimeControlEnable(rb_userdefine.Checked);
		}

        /// <summary>
        /// Writes both picked values with DateTime.ToString under the current culture, the same
        /// culture Convert.ToDateTime uses when rb_storevalue_Click reads them back.
        /// </summary>
        protected override void btn_Save_Click(object sender, EventArgs e)
        {
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                iniFile.WriteString(this.Text, "StartTime", fdp_from.SelectedDateTime.ToString());
                iniFile.WriteString(this.Text, "EndTime", fdp_to.SelectedDateTime.ToString());
			   
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Acts only when the menu was opened on a control whose type name is exactly "ListView".
        /// It passes that list and the caption of its parent tab to the export class, and "Export
        /// OK" appears only when the export returns true.
        /// </summary>
        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && new ExportExcelClass(onDelegateProgress).ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text))
            {
                ShowStatusText("Export OK");
            }
        }

        /// <summary>
        /// The export item is enabled only for a list view that already has rows, so an empty list
        /// cannot be exported.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cms_ExportExcel.Enabled = contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0;
        }
        #endregion
        #region 界面

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, before the
        /// base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls. For each list, the order in which its headers are added in
        /// InitializeComponent, not the header numbers, fixes the column indexes that FillValue
        /// writes into.
        /// </summary>
        private ListView lv_mdch2;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader37;
        private ColumnHeader columnHeader38;
        private ColumnHeader columnHeader39;
        private ColumnHeader columnHeader40;
        private ColumnHeader columnHeader41;
        private ColumnHeader columnHeader42;
        private ColumnHeader columnHeader43;
        private ColumnHeader columnHeader44;
        private ColumnHeader columnHeader45;
        private IContainer components;
        private Panel panel2;
        private Button btn_exit;
        private Button btn_read;
        private TabPage tab_MdCh2;
        private ColumnHeader columnHeader51;
        private ColumnHeader columnHeader53;
        private ColumnHeader columnHeader52;
        private ColumnHeader columnHeader50;
        private ColumnHeader columnHeader49;
        private ColumnHeader columnHeader48;
        private ColumnHeader columnHeader92;
        private ColumnHeader columnHeader93;
        private TabPage tab_MD;
        private TabControl tc_Md;
        private TabPage tab_MdCh1;
        private ListView lv_mdch1;
        private ColumnHeader columnHeader46;
        private ColumnHeader columnHeader47;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader91;
        private TabPage tab_DemandDevi;
        private ListView lv_devi;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader25;
        private Panel panel1;
        private TabControl tc_All;
        private TabPage tab_ActiveEnergy;
        private TabControl tc_Active;
        private TabPage tab_Active;
        private ListView lv_active;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader87;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader54;
        private ColumnHeader columnHeader55;
        private ColumnHeader columnHeader56;
        private ColumnHeader columnHeader57;
        private TabPage tab_ImportActive;
        private TabPage tab_ExportActive;
        private TabPage tab_ReactiveEnergy;
        private TabControl tc_ReactiveEnergy;
        private TabPage tab_ImportReactive;
        private TabPage tab_Apparent;

        private TabPage tab_ExportReactive;
        private TabControl tc_Apparent;
        private TabPage tab_ImportApp;
        private TabPage tab_ExportApp;
        private ListView lv_ImportActive;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader31;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader58;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader59;
        private ListView lv_ExportActive;
        private ColumnHeader columnHeader60;
        private ColumnHeader columnHeader61;
        private ColumnHeader columnHeader62;
        private ColumnHeader columnHeader63;
        private ColumnHeader columnHeader64;
        private ColumnHeader columnHeader65;
        private ColumnHeader columnHeader66;
        private ColumnHeader columnHeader67;
        private ColumnHeader columnHeader68;
        private ColumnHeader columnHeader69;
        private ColumnHeader columnHeader70;
        private ColumnHeader columnHeader71;
        private ColumnHeader columnHeader72;
        private ColumnHeader columnHeader73;
        private ColumnHeader columnHeader74;
        private ListView lv_ImportReactive;
        private ColumnHeader columnHeader94;
        private ColumnHeader columnHeader96;
        private ColumnHeader columnHeader97;
        private ColumnHeader columnHeader98;
        private ColumnHeader columnHeader99;
        private ColumnHeader columnHeader100;
        private ColumnHeader columnHeader101;
        private ColumnHeader columnHeader102;
        private ColumnHeader columnHeader103;
        private ColumnHeader columnHeader104;
        private ColumnHeader columnHeader105;
        private ColumnHeader columnHeader106;
        private ColumnHeader columnHeader107;
        private ColumnHeader columnHeader108;
        private ColumnHeader columnHeader95;
        private ListView lv_ExportReactive;
        private ColumnHeader columnHeader109;
        private ColumnHeader columnHeader110;
        private ColumnHeader columnHeader111;
        private ColumnHeader columnHeader112;
        private ColumnHeader columnHeader113;
        private ColumnHeader columnHeader114;
        private ColumnHeader columnHeader115;
        private ColumnHeader columnHeader116;
        private ColumnHeader columnHeader117;
        private ColumnHeader columnHeader118;
        private ColumnHeader columnHeader119;
        private ColumnHeader columnHeader120;
        private ColumnHeader columnHeader121;
        private ColumnHeader columnHeader122;
        private ColumnHeader columnHeader123;
        private TabPage tab_Reactive1;
        private TabPage tab_Reactive2;
        private TabPage tab_Reactive3;
        private TabPage tab_Reactive4;
        private ListView lv_Reactive1;
        private ColumnHeader columnHeader124;
        private ColumnHeader columnHeader126;
        private ColumnHeader columnHeader127;
        private ColumnHeader columnHeader128;
        private ColumnHeader columnHeader129;
        private ColumnHeader columnHeader130;
        private ColumnHeader columnHeader131;
        private ColumnHeader columnHeader132;
        private ColumnHeader columnHeader133;
        private ColumnHeader columnHeader134;
        private ColumnHeader columnHeader135;
        private ColumnHeader columnHeader136;
        private ColumnHeader columnHeader137;
        private ColumnHeader columnHeader138;
        private ColumnHeader columnHeader125;
        private ListView lv_Reactive2;
        private ColumnHeader columnHeader139;
        private ColumnHeader columnHeader141;
        private ColumnHeader columnHeader142;
        private ColumnHeader columnHeader143;
        private ColumnHeader columnHeader144;
        private ColumnHeader columnHeader145;
        private ColumnHeader columnHeader146;
        private ColumnHeader columnHeader147;
        private ColumnHeader columnHeader148;
        private ColumnHeader columnHeader149;
        private ColumnHeader columnHeader150;
        private ColumnHeader columnHeader151;
        private ColumnHeader columnHeader152;
        private ColumnHeader columnHeader153;
        private ColumnHeader columnHeader140;
        private ListView lv_Reactive3;
        private ColumnHeader columnHeader154;
        private ColumnHeader columnHeader156;
        private ColumnHeader columnHeader157;
        private ColumnHeader columnHeader158;
        private ColumnHeader columnHeader159;
        private ColumnHeader columnHeader160;
        private ColumnHeader columnHeader161;
        private ColumnHeader columnHeader162;
        private ColumnHeader columnHeader163;
        private ColumnHeader columnHeader164;
        private ColumnHeader columnHeader165;
        private ColumnHeader columnHeader166;
        private ColumnHeader columnHeader167;
        private ColumnHeader columnHeader168;
        private ColumnHeader columnHeader155;
        private ListView lv_Reactive4;
        private ColumnHeader columnHeader169;
        private ColumnHeader columnHeader171;
        private ColumnHeader columnHeader172;
        private ColumnHeader columnHeader173;
        private ColumnHeader columnHeader174;
        private ColumnHeader columnHeader175;
        private ColumnHeader columnHeader176;
        private ColumnHeader columnHeader177;
        private ColumnHeader columnHeader178;
        private ColumnHeader columnHeader179;
        private ColumnHeader columnHeader180;
        private ColumnHeader columnHeader181;
        private ColumnHeader columnHeader182;
        private ColumnHeader columnHeader183;
        private ColumnHeader columnHeader170;
        private ListView lv_ImportApp;
        private ColumnHeader columnHeader184;
        private ColumnHeader columnHeader186;
        private ColumnHeader columnHeader187;
        private ColumnHeader columnHeader188;
        private ColumnHeader columnHeader189;
        private ColumnHeader columnHeader190;
        private ColumnHeader columnHeader191;
        private ColumnHeader columnHeader192;
        private ColumnHeader columnHeader193;
        private ColumnHeader columnHeader194;
        private ColumnHeader columnHeader195;
        private ColumnHeader columnHeader196;
        private ColumnHeader columnHeader197;
        private ColumnHeader columnHeader198;
        private ColumnHeader columnHeader185;
        private ListView lv_ExportApp;
        private ColumnHeader columnHeader199;
        private ColumnHeader columnHeader201;
        private ColumnHeader columnHeader202;
        private ColumnHeader columnHeader203;
        private ColumnHeader columnHeader204;
        private ColumnHeader columnHeader205;
        private ColumnHeader columnHeader206;
        private ColumnHeader columnHeader207;
        private ColumnHeader columnHeader208;
        private ColumnHeader columnHeader209;
        private ColumnHeader columnHeader210;
        private ColumnHeader columnHeader211;
        private ColumnHeader columnHeader212;
        private ColumnHeader columnHeader213;
        private ColumnHeader columnHeader200;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cms_ExportExcel;
        /// <summary>
        /// Builds the layout. panel2 at the top holds the Read and Exit buttons and receives
        /// tc_SelectAccess on load, and panel1 fills the rest with tc_All, whose five outer tabs
        /// hold inner tab controls and list views. Every list view shares contextMenuStrip1 for
        /// export. The energy lists have Period, Billing Datetime and T0 to T12 headers, and the
        /// demand lists have a first column, Billing Datetime and M0 to M8. In lv_ImportApp and
        /// lv_ExportApp the header named "T12" is added last, so it is still column 14.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lv_mdch2 = new System.Windows.Forms.ListView();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader92 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.tab_MdCh2 = new System.Windows.Forms.TabPage();
            this.columnHeader51 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader53 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader52 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader50 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader49 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader48 = new System.Windows.Forms.ColumnHeader();
            this.tab_MD = new System.Windows.Forms.TabPage();
            this.tc_Md = new System.Windows.Forms.TabControl();
            this.tab_MdCh1 = new System.Windows.Forms.TabPage();
            this.lv_mdch1 = new System.Windows.Forms.ListView();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.tab_DemandDevi = new System.Windows.Forms.TabPage();
            this.lv_devi = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader93 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tc_All = new System.Windows.Forms.TabControl();
            this.tab_ActiveEnergy = new System.Windows.Forms.TabPage();
            this.tc_Active = new System.Windows.Forms.TabControl();
            this.tab_Active = new System.Windows.Forms.TabPage();
            this.lv_active = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.tab_ImportActive = new System.Windows.Forms.TabPage();
            this.lv_ImportActive = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader58 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader59 = new System.Windows.Forms.ColumnHeader();
            this.tab_ExportActive = new System.Windows.Forms.TabPage();
            this.lv_ExportActive = new System.Windows.Forms.ListView();
            this.columnHeader60 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader61 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader62 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader63 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader64 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader65 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader66 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader67 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader68 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader69 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader70 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader71 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader72 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader73 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader74 = new System.Windows.Forms.ColumnHeader();
            this.tab_ReactiveEnergy = new System.Windows.Forms.TabPage();
            this.tc_ReactiveEnergy = new System.Windows.Forms.TabControl();
            this.tab_ImportReactive = new System.Windows.Forms.TabPage();
            this.lv_ImportReactive = new System.Windows.Forms.ListView();
            this.columnHeader94 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader95 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader96 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader97 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader98 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader99 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader100 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader101 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader102 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader103 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader104 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader105 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader106 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader107 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader108 = new System.Windows.Forms.ColumnHeader();
            this.tab_ExportReactive = new System.Windows.Forms.TabPage();
            this.lv_ExportReactive = new System.Windows.Forms.ListView();
            this.columnHeader109 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader110 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader111 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader112 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader113 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader114 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader115 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader116 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader117 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader118 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader119 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader120 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader121 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader122 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader123 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive1 = new System.Windows.Forms.TabPage();
            this.lv_Reactive1 = new System.Windows.Forms.ListView();
            this.columnHeader124 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader125 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader126 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader127 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader128 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader129 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader130 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader131 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader132 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader133 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader134 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader135 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader136 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader137 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader138 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive2 = new System.Windows.Forms.TabPage();
            this.lv_Reactive2 = new System.Windows.Forms.ListView();
            this.columnHeader139 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader140 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader141 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader142 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader143 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader144 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader145 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader146 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader147 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader148 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader149 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader150 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader151 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader152 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader153 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive3 = new System.Windows.Forms.TabPage();
            this.lv_Reactive3 = new System.Windows.Forms.ListView();
            this.columnHeader154 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader155 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader156 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader157 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader158 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader159 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader160 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader161 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader162 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader163 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader164 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader165 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader166 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader167 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader168 = new System.Windows.Forms.ColumnHeader();
            this.tab_Reactive4 = new System.Windows.Forms.TabPage();
            this.lv_Reactive4 = new System.Windows.Forms.ListView();
            this.columnHeader169 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader170 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader171 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader172 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader173 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader174 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader175 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader176 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader177 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader178 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader179 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader180 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader181 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader182 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader183 = new System.Windows.Forms.ColumnHeader();
            this.tab_Apparent = new System.Windows.Forms.TabPage();
            this.tc_Apparent = new System.Windows.Forms.TabControl();
            this.tab_ImportApp = new System.Windows.Forms.TabPage();
            this.lv_ImportApp = new System.Windows.Forms.ListView();
            this.columnHeader184 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader186 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader187 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader188 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader189 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader190 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader191 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader192 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader193 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader194 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader195 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader196 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader197 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader198 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader185 = new System.Windows.Forms.ColumnHeader();
            this.tab_ExportApp = new System.Windows.Forms.TabPage();
            this.lv_ExportApp = new System.Windows.Forms.ListView();
            this.columnHeader199 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader201 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader202 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader203 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader204 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader205 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader206 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader207 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader208 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader209 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader210 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader211 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader212 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader213 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader200 = new System.Windows.Forms.ColumnHeader();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tab_MdCh2.SuspendLayout();
            this.tab_MD.SuspendLayout();
            this.tc_Md.SuspendLayout();
            this.tab_MdCh1.SuspendLayout();
            this.tab_DemandDevi.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_All.SuspendLayout();
            this.tab_ActiveEnergy.SuspendLayout();
            this.tc_Active.SuspendLayout();
            this.tab_Active.SuspendLayout();
            this.tab_ImportActive.SuspendLayout();
            this.tab_ExportActive.SuspendLayout();
            this.tab_ReactiveEnergy.SuspendLayout();
            this.tc_ReactiveEnergy.SuspendLayout();
            this.tab_ImportReactive.SuspendLayout();
            this.tab_ExportReactive.SuspendLayout();
            this.tab_Reactive1.SuspendLayout();
            this.tab_Reactive2.SuspendLayout();
            this.tab_Reactive3.SuspendLayout();
            this.tab_Reactive4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tc_Apparent.SuspendLayout();
            this.tab_ImportApp.SuspendLayout();
            this.tab_ExportApp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(3, 4);
            this.tc_SelectAccess.Size = new System.Drawing.Size(515, 146);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(507, 117);
            this.tab_ByTime.Text = "Access by Time";
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(402, 85);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(21, 6);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(278, 86);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(6, 5);
            this.groupBox1.Size = new System.Drawing.Size(253, 106);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(184, 49);
            this.btn_Save.Size = new System.Drawing.Size(56, 26);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 54);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(67, 25);
            this.fdp_from.Size = new System.Drawing.Size(106, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(67, 52);
            this.fdp_to.Size = new System.Drawing.Size(106, 20);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(402, 49);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(278, 12);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(402, 13);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(278, 49);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(507, 117);
            this.tab_ByEntry.Text = "Access by Entry";
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(252, 1);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(13, 5);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(165, 4);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(13, 29);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(321, 78);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(13, 75);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(165, 78);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(13, 53);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(165, 53);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(291, 83);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(165, 29);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(67, 78);
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader36,
            this.columnHeader92,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40,
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44,
            this.columnHeader45});
            this.lv_mdch2.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_mdch2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mdch2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_mdch2.FullRowSelect = true;
            this.lv_mdch2.GridLines = true;
            this.lv_mdch2.Location = new System.Drawing.Point(3, 3);
            this.lv_mdch2.Name = "lv_mdch2";
            this.lv_mdch2.ShowItemToolTips = true;
            this.lv_mdch2.Size = new System.Drawing.Size(605, 343);
            this.lv_mdch2.TabIndex = 3;
            this.lv_mdch2.UseCompatibleStateImageBehavior = false;
            this.lv_mdch2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Tariff";
            this.columnHeader36.Width = 69;
            // 
            // columnHeader92
            // 
            this.columnHeader92.Text = "Billing Datetime";
            this.columnHeader92.Width = 131;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "M0";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader37.Width = 69;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "M1";
            this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "M2";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "M3";
            this.columnHeader40.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "M4";
            this.columnHeader41.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "M5";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "M6";
            this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "M7";
            this.columnHeader44.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "M8";
            this.columnHeader45.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(160, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_exit);
            this.panel2.Controls.Add(this.btn_read);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(633, 150);
            this.panel2.TabIndex = 10;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(534, 89);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 36);
            this.btn_exit.TabIndex = 1;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(534, 41);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(90, 36);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tab_MdCh2
            // 
            this.tab_MdCh2.Controls.Add(this.lv_mdch2);
            this.tab_MdCh2.Location = new System.Drawing.Point(4, 27);
            this.tab_MdCh2.Name = "tab_MdCh2";
            this.tab_MdCh2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MdCh2.Size = new System.Drawing.Size(611, 349);
            this.tab_MdCh2.TabIndex = 1;
            this.tab_MdCh2.Text = "Channel 2";
            this.tab_MdCh2.UseVisualStyleBackColor = true;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Text = "M6";
            this.columnHeader51.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Text = "M8";
            this.columnHeader53.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Text = "M7";
            this.columnHeader52.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Text = "M5";
            this.columnHeader50.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Text = "M4";
            this.columnHeader49.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Text = "M3";
            this.columnHeader48.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_MD
            // 
            this.tab_MD.Controls.Add(this.tc_Md);
            this.tab_MD.Location = new System.Drawing.Point(4, 25);
            this.tab_MD.Name = "tab_MD";
            this.tab_MD.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MD.Size = new System.Drawing.Size(625, 386);
            this.tab_MD.TabIndex = 2;
            this.tab_MD.Text = "Maximum Demand ";
            this.tab_MD.UseVisualStyleBackColor = true;
            // 
            // tc_Md
            // 
            this.tc_Md.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Md.Controls.Add(this.tab_MdCh1);
            this.tc_Md.Controls.Add(this.tab_MdCh2);
            this.tc_Md.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Md.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_Md.Location = new System.Drawing.Point(3, 3);
            this.tc_Md.Name = "tc_Md";
            this.tc_Md.SelectedIndex = 0;
            this.tc_Md.Size = new System.Drawing.Size(619, 380);
            this.tc_Md.TabIndex = 0;
            // 
            // tab_MdCh1
            // 
            this.tab_MdCh1.Controls.Add(this.lv_mdch1);
            this.tab_MdCh1.Location = new System.Drawing.Point(4, 27);
            this.tab_MdCh1.Name = "tab_MdCh1";
            this.tab_MdCh1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MdCh1.Size = new System.Drawing.Size(611, 349);
            this.tab_MdCh1.TabIndex = 0;
            this.tab_MdCh1.Text = "Channel 1";
            this.tab_MdCh1.UseVisualStyleBackColor = true;
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader46,
            this.columnHeader91,
            this.columnHeader47,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader48,
            this.columnHeader49,
            this.columnHeader50,
            this.columnHeader51,
            this.columnHeader52,
            this.columnHeader53});
            this.lv_mdch1.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_mdch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mdch1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_mdch1.FullRowSelect = true;
            this.lv_mdch1.GridLines = true;
            this.lv_mdch1.Location = new System.Drawing.Point(3, 3);
            this.lv_mdch1.Name = "lv_mdch1";
            this.lv_mdch1.ShowItemToolTips = true;
            this.lv_mdch1.Size = new System.Drawing.Size(605, 343);
            this.lv_mdch1.TabIndex = 3;
            this.lv_mdch1.UseCompatibleStateImageBehavior = false;
            this.lv_mdch1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "Tariff";
            this.columnHeader46.Width = 69;
            // 
            // columnHeader91
            // 
            this.columnHeader91.Text = "Billing Datetime";
            this.columnHeader91.Width = 131;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "M0";
            this.columnHeader47.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader47.Width = 62;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "M1";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "M2";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_DemandDevi
            // 
            this.tab_DemandDevi.BackColor = System.Drawing.Color.Transparent;
            this.tab_DemandDevi.Controls.Add(this.lv_devi);
            this.tab_DemandDevi.Location = new System.Drawing.Point(4, 25);
            this.tab_DemandDevi.Name = "tab_DemandDevi";
            this.tab_DemandDevi.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DemandDevi.Size = new System.Drawing.Size(625, 386);
            this.tab_DemandDevi.TabIndex = 1;
            this.tab_DemandDevi.Text = "Demand Deviation";
            this.tab_DemandDevi.UseVisualStyleBackColor = true;
            // 
            // lv_devi
            // 
            this.lv_devi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader93,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25});
            this.lv_devi.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_devi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_devi.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_devi.FullRowSelect = true;
            this.lv_devi.GridLines = true;
            this.lv_devi.Location = new System.Drawing.Point(3, 3);
            this.lv_devi.Name = "lv_devi";
            this.lv_devi.ShowItemToolTips = true;
            this.lv_devi.Size = new System.Drawing.Size(619, 380);
            this.lv_devi.TabIndex = 3;
            this.lv_devi.UseCompatibleStateImageBehavior = false;
            this.lv_devi.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Tariff deviation";
            this.columnHeader16.Width = 111;
            // 
            // columnHeader93
            // 
            this.columnHeader93.Text = "Billing Datetime";
            this.columnHeader93.Width = 131;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "M0";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 63;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "M1";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 52;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "M2";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader19.Width = 54;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "M3";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader20.Width = 55;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "M4";
            this.columnHeader21.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader21.Width = 53;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "M5";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "M6";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "M7";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader24.Width = 58;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "M8";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tc_All);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 150);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 415);
            this.panel1.TabIndex = 11;
            // 
            // tc_All
            // 
            this.tc_All.Controls.Add(this.tab_ActiveEnergy);
            this.tc_All.Controls.Add(this.tab_ReactiveEnergy);
            this.tc_All.Controls.Add(this.tab_Apparent);
            this.tc_All.Controls.Add(this.tab_MD);
            this.tc_All.Controls.Add(this.tab_DemandDevi);
            this.tc_All.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_All.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_All.Location = new System.Drawing.Point(0, 0);
            this.tc_All.Name = "tc_All";
            this.tc_All.SelectedIndex = 0;
            this.tc_All.Size = new System.Drawing.Size(633, 415);
            this.tc_All.TabIndex = 9;
            // 
            // tab_ActiveEnergy
            // 
            this.tab_ActiveEnergy.BackColor = System.Drawing.Color.Transparent;
            this.tab_ActiveEnergy.Controls.Add(this.tc_Active);
            this.tab_ActiveEnergy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_ActiveEnergy.Location = new System.Drawing.Point(4, 25);
            this.tab_ActiveEnergy.Name = "tab_ActiveEnergy";
            this.tab_ActiveEnergy.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ActiveEnergy.Size = new System.Drawing.Size(625, 386);
            this.tab_ActiveEnergy.TabIndex = 0;
            this.tab_ActiveEnergy.Text = "Active Energy";
            this.tab_ActiveEnergy.UseVisualStyleBackColor = true;
            // 
            // tc_Active
            // 
            this.tc_Active.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Active.Controls.Add(this.tab_Active);
            this.tc_Active.Controls.Add(this.tab_ImportActive);
            this.tc_Active.Controls.Add(this.tab_ExportActive);
            this.tc_Active.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Active.Location = new System.Drawing.Point(3, 3);
            this.tc_Active.Name = "tc_Active";
            this.tc_Active.SelectedIndex = 0;
            this.tc_Active.Size = new System.Drawing.Size(619, 380);
            this.tc_Active.TabIndex = 0;
            // 
            // tab_Active
            // 
            this.tab_Active.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Active.Controls.Add(this.lv_active);
            this.tab_Active.Location = new System.Drawing.Point(4, 27);
            this.tab_Active.Name = "tab_Active";
            this.tab_Active.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Active.Size = new System.Drawing.Size(611, 349);
            this.tab_Active.TabIndex = 0;
            this.tab_Active.Text = "A";
            // 
            // lv_active
            // 
            this.lv_active.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader87,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader54,
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57});
            this.lv_active.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_active.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_active.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_active.FullRowSelect = true;
            this.lv_active.GridLines = true;
            this.lv_active.Location = new System.Drawing.Point(3, 3);
            this.lv_active.Name = "lv_active";
            this.lv_active.ShowItemToolTips = true;
            this.lv_active.Size = new System.Drawing.Size(605, 343);
            this.lv_active.TabIndex = 1;
            this.lv_active.UseCompatibleStateImageBehavior = false;
            this.lv_active.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Period";
            this.columnHeader1.Width = 74;
            // 
            // columnHeader87
            // 
            this.columnHeader87.Text = "Billing Datetime";
            this.columnHeader87.Width = 131;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "T0";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 57;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "T1";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 58;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "T2";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 57;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "T3";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 56;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "T4";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader26.Width = 57;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "T5";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "T6";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "T7";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "T8";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "T9";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "T10";
            this.columnHeader55.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "T11";
            this.columnHeader56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "T12";
            this.columnHeader57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ImportActive
            // 
            this.tab_ImportActive.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ImportActive.Controls.Add(this.lv_ImportActive);
            this.tab_ImportActive.Location = new System.Drawing.Point(4, 27);
            this.tab_ImportActive.Name = "tab_ImportActive";
            this.tab_ImportActive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImportActive.Size = new System.Drawing.Size(611, 349);
            this.tab_ImportActive.TabIndex = 1;
            this.tab_ImportActive.Text = "A+";
            // 
            // lv_ImportActive
            // 
            this.lv_ImportActive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader58,
            this.columnHeader59});
            this.lv_ImportActive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ImportActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ImportActive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ImportActive.FullRowSelect = true;
            this.lv_ImportActive.GridLines = true;
            this.lv_ImportActive.Location = new System.Drawing.Point(3, 3);
            this.lv_ImportActive.Name = "lv_ImportActive";
            this.lv_ImportActive.ShowItemToolTips = true;
            this.lv_ImportActive.Size = new System.Drawing.Size(605, 343);
            this.lv_ImportActive.TabIndex = 2;
            this.lv_ImportActive.UseCompatibleStateImageBehavior = false;
            this.lv_ImportActive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Period";
            this.columnHeader6.Width = 74;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Billing Datetime";
            this.columnHeader7.Width = 131;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "T0";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 57;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "T1";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 58;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "T2";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader12.Width = 57;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "T3";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader13.Width = 56;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "T4";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 57;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "T5";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "T6";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "T7";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "T8";
            this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "T9";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "T10";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader58
            // 
            this.columnHeader58.Text = "T11";
            this.columnHeader58.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader59
            // 
            this.columnHeader59.Text = "T12";
            this.columnHeader59.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ExportActive
            // 
            this.tab_ExportActive.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ExportActive.Controls.Add(this.lv_ExportActive);
            this.tab_ExportActive.Location = new System.Drawing.Point(4, 27);
            this.tab_ExportActive.Name = "tab_ExportActive";
            this.tab_ExportActive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExportActive.Size = new System.Drawing.Size(611, 349);
            this.tab_ExportActive.TabIndex = 2;
            this.tab_ExportActive.Text = "A-";
            // 
            // lv_ExportActive
            // 
            this.lv_ExportActive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader60,
            this.columnHeader61,
            this.columnHeader62,
            this.columnHeader63,
            this.columnHeader64,
            this.columnHeader65,
            this.columnHeader66,
            this.columnHeader67,
            this.columnHeader68,
            this.columnHeader69,
            this.columnHeader70,
            this.columnHeader71,
            this.columnHeader72,
            this.columnHeader73,
            this.columnHeader74});
            this.lv_ExportActive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ExportActive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ExportActive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ExportActive.FullRowSelect = true;
            this.lv_ExportActive.GridLines = true;
            this.lv_ExportActive.Location = new System.Drawing.Point(3, 3);
            this.lv_ExportActive.Name = "lv_ExportActive";
            this.lv_ExportActive.ShowItemToolTips = true;
            this.lv_ExportActive.Size = new System.Drawing.Size(605, 343);
            this.lv_ExportActive.TabIndex = 2;
            this.lv_ExportActive.UseCompatibleStateImageBehavior = false;
            this.lv_ExportActive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader60
            // 
            this.columnHeader60.Text = "Period";
            this.columnHeader60.Width = 74;
            // 
            // columnHeader61
            // 
            this.columnHeader61.Text = "Billing Datetime";
            this.columnHeader61.Width = 131;
            // 
            // columnHeader62
            // 
            this.columnHeader62.Text = "T0";
            this.columnHeader62.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader62.Width = 57;
            // 
            // columnHeader63
            // 
            this.columnHeader63.Text = "T1";
            this.columnHeader63.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader63.Width = 58;
            // 
            // columnHeader64
            // 
            this.columnHeader64.Text = "T2";
            this.columnHeader64.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader64.Width = 57;
            // 
            // columnHeader65
            // 
            this.columnHeader65.Text = "T3";
            this.columnHeader65.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader65.Width = 56;
            // 
            // columnHeader66
            // 
            this.columnHeader66.Text = "T4";
            this.columnHeader66.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader66.Width = 57;
            // 
            // columnHeader67
            // 
            this.columnHeader67.Text = "T5";
            this.columnHeader67.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader68
            // 
            this.columnHeader68.Text = "T6";
            this.columnHeader68.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader69
            // 
            this.columnHeader69.Text = "T7";
            this.columnHeader69.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader70
            // 
            this.columnHeader70.Text = "T8";
            this.columnHeader70.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader71
            // 
            this.columnHeader71.Text = "T9";
            this.columnHeader71.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader72
            // 
            this.columnHeader72.Text = "T10";
            this.columnHeader72.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader73
            // 
            this.columnHeader73.Text = "T11";
            this.columnHeader73.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader74
            // 
            this.columnHeader74.Text = "T12";
            this.columnHeader74.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ReactiveEnergy
            // 
            this.tab_ReactiveEnergy.Controls.Add(this.tc_ReactiveEnergy);
            this.tab_ReactiveEnergy.Location = new System.Drawing.Point(4, 25);
            this.tab_ReactiveEnergy.Name = "tab_ReactiveEnergy";
            this.tab_ReactiveEnergy.Size = new System.Drawing.Size(625, 386);
            this.tab_ReactiveEnergy.TabIndex = 3;
            this.tab_ReactiveEnergy.Text = "Reactive Energy";
            this.tab_ReactiveEnergy.UseVisualStyleBackColor = true;
            // 
            // tc_ReactiveEnergy
            // 
            this.tc_ReactiveEnergy.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_ReactiveEnergy.Controls.Add(this.tab_ImportReactive);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_ExportReactive);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive1);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive2);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive3);
            this.tc_ReactiveEnergy.Controls.Add(this.tab_Reactive4);
            this.tc_ReactiveEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_ReactiveEnergy.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_ReactiveEnergy.Location = new System.Drawing.Point(0, 0);
            this.tc_ReactiveEnergy.Name = "tc_ReactiveEnergy";
            this.tc_ReactiveEnergy.SelectedIndex = 0;
            this.tc_ReactiveEnergy.Size = new System.Drawing.Size(625, 386);
            this.tc_ReactiveEnergy.TabIndex = 0;
            // 
            // tab_ImportReactive
            // 
            this.tab_ImportReactive.Controls.Add(this.lv_ImportReactive);
            this.tab_ImportReactive.Location = new System.Drawing.Point(4, 27);
            this.tab_ImportReactive.Name = "tab_ImportReactive";
            this.tab_ImportReactive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImportReactive.Size = new System.Drawing.Size(617, 355);
            this.tab_ImportReactive.TabIndex = 0;
            this.tab_ImportReactive.Text = "R+";
            this.tab_ImportReactive.UseVisualStyleBackColor = true;
            // 
            // lv_ImportReactive
            // 
            this.lv_ImportReactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader94,
            this.columnHeader95,
            this.columnHeader96,
            this.columnHeader97,
            this.columnHeader98,
            this.columnHeader99,
            this.columnHeader100,
            this.columnHeader101,
            this.columnHeader102,
            this.columnHeader103,
            this.columnHeader104,
            this.columnHeader105,
            this.columnHeader106,
            this.columnHeader107,
            this.columnHeader108});
            this.lv_ImportReactive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ImportReactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ImportReactive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ImportReactive.FullRowSelect = true;
            this.lv_ImportReactive.GridLines = true;
            this.lv_ImportReactive.Location = new System.Drawing.Point(3, 3);
            this.lv_ImportReactive.Name = "lv_ImportReactive";
            this.lv_ImportReactive.ShowItemToolTips = true;
            this.lv_ImportReactive.Size = new System.Drawing.Size(611, 349);
            this.lv_ImportReactive.TabIndex = 4;
            this.lv_ImportReactive.UseCompatibleStateImageBehavior = false;
            this.lv_ImportReactive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader94
            // 
            this.columnHeader94.Text = "Period";
            this.columnHeader94.Width = 76;
            // 
            // columnHeader95
            // 
            this.columnHeader95.Text = "Billing Datetime";
            this.columnHeader95.Width = 131;
            // 
            // columnHeader96
            // 
            this.columnHeader96.Text = "T0";
            this.columnHeader96.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader96.Width = 57;
            // 
            // columnHeader97
            // 
            this.columnHeader97.Text = "T1";
            this.columnHeader97.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader97.Width = 58;
            // 
            // columnHeader98
            // 
            this.columnHeader98.Text = "T2";
            this.columnHeader98.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader98.Width = 57;
            // 
            // columnHeader99
            // 
            this.columnHeader99.Text = "T3";
            this.columnHeader99.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader99.Width = 56;
            // 
            // columnHeader100
            // 
            this.columnHeader100.Text = "T4";
            this.columnHeader100.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader100.Width = 57;
            // 
            // columnHeader101
            // 
            this.columnHeader101.Text = "T5";
            this.columnHeader101.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader102
            // 
            this.columnHeader102.Text = "T6";
            this.columnHeader102.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader103
            // 
            this.columnHeader103.Text = "T7";
            this.columnHeader103.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader104
            // 
            this.columnHeader104.Text = "T8";
            this.columnHeader104.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader105
            // 
            this.columnHeader105.Text = "T9";
            this.columnHeader105.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader106
            // 
            this.columnHeader106.Text = "T10";
            this.columnHeader106.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader107
            // 
            this.columnHeader107.Text = "T11";
            this.columnHeader107.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader108
            // 
            this.columnHeader108.Text = "T12";
            this.columnHeader108.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ExportReactive
            // 
            this.tab_ExportReactive.Controls.Add(this.lv_ExportReactive);
            this.tab_ExportReactive.Location = new System.Drawing.Point(4, 27);
            this.tab_ExportReactive.Name = "tab_ExportReactive";
            this.tab_ExportReactive.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExportReactive.Size = new System.Drawing.Size(617, 355);
            this.tab_ExportReactive.TabIndex = 1;
            this.tab_ExportReactive.Text = "R-";
            this.tab_ExportReactive.UseVisualStyleBackColor = true;
            // 
            // lv_ExportReactive
            // 
            this.lv_ExportReactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader109,
            this.columnHeader110,
            this.columnHeader111,
            this.columnHeader112,
            this.columnHeader113,
            this.columnHeader114,
            this.columnHeader115,
            this.columnHeader116,
            this.columnHeader117,
            this.columnHeader118,
            this.columnHeader119,
            this.columnHeader120,
            this.columnHeader121,
            this.columnHeader122,
            this.columnHeader123});
            this.lv_ExportReactive.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ExportReactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ExportReactive.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ExportReactive.FullRowSelect = true;
            this.lv_ExportReactive.GridLines = true;
            this.lv_ExportReactive.Location = new System.Drawing.Point(3, 3);
            this.lv_ExportReactive.Name = "lv_ExportReactive";
            this.lv_ExportReactive.ShowItemToolTips = true;
            this.lv_ExportReactive.Size = new System.Drawing.Size(611, 349);
            this.lv_ExportReactive.TabIndex = 4;
            this.lv_ExportReactive.UseCompatibleStateImageBehavior = false;
            this.lv_ExportReactive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader109
            // 
            this.columnHeader109.Text = "Period";
            this.columnHeader109.Width = 76;
            // 
            // columnHeader110
            // 
            this.columnHeader110.Text = "Billing Datetime";
            this.columnHeader110.Width = 131;
            // 
            // columnHeader111
            // 
            this.columnHeader111.Text = "T0";
            this.columnHeader111.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader111.Width = 57;
            // 
            // columnHeader112
            // 
            this.columnHeader112.Text = "T1";
            this.columnHeader112.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader112.Width = 58;
            // 
            // columnHeader113
            // 
            this.columnHeader113.Text = "T2";
            this.columnHeader113.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader113.Width = 57;
            // 
            // columnHeader114
            // 
            this.columnHeader114.Text = "T3";
            this.columnHeader114.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader114.Width = 56;
            // 
            // columnHeader115
            // 
            this.columnHeader115.Text = "T4";
            this.columnHeader115.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader115.Width = 57;
            // 
            // columnHeader116
            // 
            this.columnHeader116.Text = "T5";
            this.columnHeader116.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader117
            // 
            this.columnHeader117.Text = "T6";
            this.columnHeader117.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader118
            // 
            this.columnHeader118.Text = "T7";
            this.columnHeader118.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader119
            // 
            this.columnHeader119.Text = "T8";
            this.columnHeader119.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader120
            // 
            this.columnHeader120.Text = "T9";
            this.columnHeader120.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader121
            // 
            this.columnHeader121.Text = "T10";
            this.columnHeader121.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader122
            // 
            this.columnHeader122.Text = "T11";
            this.columnHeader122.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader123
            // 
            this.columnHeader123.Text = "T12";
            this.columnHeader123.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive1
            // 
            this.tab_Reactive1.Controls.Add(this.lv_Reactive1);
            this.tab_Reactive1.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive1.Name = "tab_Reactive1";
            this.tab_Reactive1.Size = new System.Drawing.Size(617, 355);
            this.tab_Reactive1.TabIndex = 2;
            this.tab_Reactive1.Text = "R1";
            this.tab_Reactive1.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive1
            // 
            this.lv_Reactive1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader124,
            this.columnHeader125,
            this.columnHeader126,
            this.columnHeader127,
            this.columnHeader128,
            this.columnHeader129,
            this.columnHeader130,
            this.columnHeader131,
            this.columnHeader132,
            this.columnHeader133,
            this.columnHeader134,
            this.columnHeader135,
            this.columnHeader136,
            this.columnHeader137,
            this.columnHeader138});
            this.lv_Reactive1.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive1.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive1.FullRowSelect = true;
            this.lv_Reactive1.GridLines = true;
            this.lv_Reactive1.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive1.Name = "lv_Reactive1";
            this.lv_Reactive1.ShowItemToolTips = true;
            this.lv_Reactive1.Size = new System.Drawing.Size(617, 355);
            this.lv_Reactive1.TabIndex = 4;
            this.lv_Reactive1.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader124
            // 
            this.columnHeader124.Text = "Period";
            this.columnHeader124.Width = 76;
            // 
            // columnHeader125
            // 
            this.columnHeader125.Text = "Billing Datetime";
            this.columnHeader125.Width = 131;
            // 
            // columnHeader126
            // 
            this.columnHeader126.Text = "T0";
            this.columnHeader126.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader126.Width = 57;
            // 
            // columnHeader127
            // 
            this.columnHeader127.Text = "T1";
            this.columnHeader127.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader127.Width = 58;
            // 
            // columnHeader128
            // 
            this.columnHeader128.Text = "T2";
            this.columnHeader128.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader128.Width = 57;
            // 
            // columnHeader129
            // 
            this.columnHeader129.Text = "T3";
            this.columnHeader129.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader129.Width = 56;
            // 
            // columnHeader130
            // 
            this.columnHeader130.Text = "T4";
            this.columnHeader130.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader130.Width = 57;
            // 
            // columnHeader131
            // 
            this.columnHeader131.Text = "T5";
            this.columnHeader131.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader132
            // 
            this.columnHeader132.Text = "T6";
            this.columnHeader132.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader133
            // 
            this.columnHeader133.Text = "T7";
            this.columnHeader133.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader134
            // 
            this.columnHeader134.Text = "T8";
            this.columnHeader134.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader135
            // 
            this.columnHeader135.Text = "T9";
            this.columnHeader135.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader136
            // 
            this.columnHeader136.Text = "T10";
            this.columnHeader136.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader137
            // 
            this.columnHeader137.Text = "T11";
            this.columnHeader137.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader138
            // 
            this.columnHeader138.Text = "T12";
            this.columnHeader138.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive2
            // 
            this.tab_Reactive2.Controls.Add(this.lv_Reactive2);
            this.tab_Reactive2.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive2.Name = "tab_Reactive2";
            this.tab_Reactive2.Size = new System.Drawing.Size(617, 355);
            this.tab_Reactive2.TabIndex = 3;
            this.tab_Reactive2.Text = "R2";
            this.tab_Reactive2.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive2
            // 
            this.lv_Reactive2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader139,
            this.columnHeader140,
            this.columnHeader141,
            this.columnHeader142,
            this.columnHeader143,
            this.columnHeader144,
            this.columnHeader145,
            this.columnHeader146,
            this.columnHeader147,
            this.columnHeader148,
            this.columnHeader149,
            this.columnHeader150,
            this.columnHeader151,
            this.columnHeader152,
            this.columnHeader153});
            this.lv_Reactive2.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive2.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive2.FullRowSelect = true;
            this.lv_Reactive2.GridLines = true;
            this.lv_Reactive2.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive2.Name = "lv_Reactive2";
            this.lv_Reactive2.ShowItemToolTips = true;
            this.lv_Reactive2.Size = new System.Drawing.Size(617, 355);
            this.lv_Reactive2.TabIndex = 4;
            this.lv_Reactive2.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive2.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader139
            // 
            this.columnHeader139.Text = "Period";
            this.columnHeader139.Width = 76;
            // 
            // columnHeader140
            // 
            this.columnHeader140.Text = "Billing Datetime";
            this.columnHeader140.Width = 131;
            // 
            // columnHeader141
            // 
            this.columnHeader141.Text = "T0";
            this.columnHeader141.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader141.Width = 57;
            // 
            // columnHeader142
            // 
            this.columnHeader142.Text = "T1";
            this.columnHeader142.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader142.Width = 58;
            // 
            // columnHeader143
            // 
            this.columnHeader143.Text = "T2";
            this.columnHeader143.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader143.Width = 57;
            // 
            // columnHeader144
            // 
            this.columnHeader144.Text = "T3";
            this.columnHeader144.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader144.Width = 56;
            // 
            // columnHeader145
            // 
            this.columnHeader145.Text = "T4";
            this.columnHeader145.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader145.Width = 57;
            // 
            // columnHeader146
            // 
            this.columnHeader146.Text = "T5";
            this.columnHeader146.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader147
            // 
            this.columnHeader147.Text = "T6";
            this.columnHeader147.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader148
            // 
            this.columnHeader148.Text = "T7";
            this.columnHeader148.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader149
            // 
            this.columnHeader149.Text = "T8";
            this.columnHeader149.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader150
            // 
            this.columnHeader150.Text = "T9";
            this.columnHeader150.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader151
            // 
            this.columnHeader151.Text = "T10";
            this.columnHeader151.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader152
            // 
            this.columnHeader152.Text = "T11";
            this.columnHeader152.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader153
            // 
            this.columnHeader153.Text = "T12";
            this.columnHeader153.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive3
            // 
            this.tab_Reactive3.Controls.Add(this.lv_Reactive3);
            this.tab_Reactive3.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive3.Name = "tab_Reactive3";
            this.tab_Reactive3.Size = new System.Drawing.Size(617, 355);
            this.tab_Reactive3.TabIndex = 4;
            this.tab_Reactive3.Text = "R3";
            this.tab_Reactive3.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive3
            // 
            this.lv_Reactive3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader154,
            this.columnHeader155,
            this.columnHeader156,
            this.columnHeader157,
            this.columnHeader158,
            this.columnHeader159,
            this.columnHeader160,
            this.columnHeader161,
            this.columnHeader162,
            this.columnHeader163,
            this.columnHeader164,
            this.columnHeader165,
            this.columnHeader166,
            this.columnHeader167,
            this.columnHeader168});
            this.lv_Reactive3.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive3.FullRowSelect = true;
            this.lv_Reactive3.GridLines = true;
            this.lv_Reactive3.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive3.Name = "lv_Reactive3";
            this.lv_Reactive3.ShowItemToolTips = true;
            this.lv_Reactive3.Size = new System.Drawing.Size(617, 355);
            this.lv_Reactive3.TabIndex = 4;
            this.lv_Reactive3.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader154
            // 
            this.columnHeader154.Text = "Period";
            this.columnHeader154.Width = 76;
            // 
            // columnHeader155
            // 
            this.columnHeader155.Text = "Billing Datetime";
            this.columnHeader155.Width = 131;
            // 
            // columnHeader156
            // 
            this.columnHeader156.Text = "T0";
            this.columnHeader156.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader156.Width = 57;
            // 
            // columnHeader157
            // 
            this.columnHeader157.Text = "T1";
            this.columnHeader157.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader157.Width = 58;
            // 
            // columnHeader158
            // 
            this.columnHeader158.Text = "T2";
            this.columnHeader158.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader158.Width = 57;
            // 
            // columnHeader159
            // 
            this.columnHeader159.Text = "T3";
            this.columnHeader159.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader159.Width = 56;
            // 
            // columnHeader160
            // 
            this.columnHeader160.Text = "T4";
            this.columnHeader160.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader160.Width = 57;
            // 
            // columnHeader161
            // 
            this.columnHeader161.Text = "T5";
            this.columnHeader161.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader162
            // 
            this.columnHeader162.Text = "T6";
            this.columnHeader162.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader163
            // 
            this.columnHeader163.Text = "T7";
            this.columnHeader163.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader164
            // 
            this.columnHeader164.Text = "T8";
            this.columnHeader164.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader165
            // 
            this.columnHeader165.Text = "T9";
            this.columnHeader165.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader166
            // 
            this.columnHeader166.Text = "T10";
            this.columnHeader166.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader167
            // 
            this.columnHeader167.Text = "T11";
            this.columnHeader167.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader168
            // 
            this.columnHeader168.Text = "T12";
            this.columnHeader168.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Reactive4
            // 
            this.tab_Reactive4.Controls.Add(this.lv_Reactive4);
            this.tab_Reactive4.Location = new System.Drawing.Point(4, 27);
            this.tab_Reactive4.Name = "tab_Reactive4";
            this.tab_Reactive4.Size = new System.Drawing.Size(617, 355);
            this.tab_Reactive4.TabIndex = 5;
            this.tab_Reactive4.Text = "R4";
            this.tab_Reactive4.UseVisualStyleBackColor = true;
            // 
            // lv_Reactive4
            // 
            this.lv_Reactive4.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader169,
            this.columnHeader170,
            this.columnHeader171,
            this.columnHeader172,
            this.columnHeader173,
            this.columnHeader174,
            this.columnHeader175,
            this.columnHeader176,
            this.columnHeader177,
            this.columnHeader178,
            this.columnHeader179,
            this.columnHeader180,
            this.columnHeader181,
            this.columnHeader182,
            this.columnHeader183});
            this.lv_Reactive4.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Reactive4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Reactive4.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Reactive4.FullRowSelect = true;
            this.lv_Reactive4.GridLines = true;
            this.lv_Reactive4.Location = new System.Drawing.Point(0, 0);
            this.lv_Reactive4.Name = "lv_Reactive4";
            this.lv_Reactive4.ShowItemToolTips = true;
            this.lv_Reactive4.Size = new System.Drawing.Size(617, 355);
            this.lv_Reactive4.TabIndex = 4;
            this.lv_Reactive4.UseCompatibleStateImageBehavior = false;
            this.lv_Reactive4.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader169
            // 
            this.columnHeader169.Text = "Period";
            this.columnHeader169.Width = 76;
            // 
            // columnHeader170
            // 
            this.columnHeader170.Text = "Billing Datetime";
            this.columnHeader170.Width = 131;
            // 
            // columnHeader171
            // 
            this.columnHeader171.Text = "T0";
            this.columnHeader171.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader171.Width = 57;
            // 
            // columnHeader172
            // 
            this.columnHeader172.Text = "T1";
            this.columnHeader172.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader172.Width = 58;
            // 
            // columnHeader173
            // 
            this.columnHeader173.Text = "T2";
            this.columnHeader173.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader173.Width = 57;
            // 
            // columnHeader174
            // 
            this.columnHeader174.Text = "T3";
            this.columnHeader174.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader174.Width = 56;
            // 
            // columnHeader175
            // 
            this.columnHeader175.Text = "T4";
            this.columnHeader175.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader175.Width = 57;
            // 
            // columnHeader176
            // 
            this.columnHeader176.Text = "T5";
            this.columnHeader176.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader177
            // 
            this.columnHeader177.Text = "T6";
            this.columnHeader177.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader178
            // 
            this.columnHeader178.Text = "T7";
            this.columnHeader178.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader179
            // 
            this.columnHeader179.Text = "T8";
            this.columnHeader179.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader180
            // 
            this.columnHeader180.Text = "T9";
            this.columnHeader180.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader181
            // 
            this.columnHeader181.Text = "T10";
            this.columnHeader181.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader182
            // 
            this.columnHeader182.Text = "T11";
            this.columnHeader182.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader183
            // 
            this.columnHeader183.Text = "T12";
            this.columnHeader183.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Controls.Add(this.tc_Apparent);
            this.tab_Apparent.Location = new System.Drawing.Point(4, 25);
            this.tab_Apparent.Name = "tab_Apparent";
            this.tab_Apparent.Size = new System.Drawing.Size(625, 386);
            this.tab_Apparent.TabIndex = 4;
            this.tab_Apparent.Text = "Apparent Energy";
            this.tab_Apparent.UseVisualStyleBackColor = true;
            // 
            // tc_Apparent
            // 
            this.tc_Apparent.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_Apparent.Controls.Add(this.tab_ImportApp);
            this.tc_Apparent.Controls.Add(this.tab_ExportApp);
            this.tc_Apparent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Apparent.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tc_Apparent.Location = new System.Drawing.Point(0, 0);
            this.tc_Apparent.Name = "tc_Apparent";
            this.tc_Apparent.SelectedIndex = 0;
            this.tc_Apparent.Size = new System.Drawing.Size(625, 386);
            this.tc_Apparent.TabIndex = 0;
            // 
            // tab_ImportApp
            // 
            this.tab_ImportApp.Controls.Add(this.lv_ImportApp);
            this.tab_ImportApp.Location = new System.Drawing.Point(4, 27);
            this.tab_ImportApp.Name = "tab_ImportApp";
            this.tab_ImportApp.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImportApp.Size = new System.Drawing.Size(617, 355);
            this.tab_ImportApp.TabIndex = 0;
            this.tab_ImportApp.Text = "S+";
            this.tab_ImportApp.UseVisualStyleBackColor = true;
            // 
            // lv_ImportApp
            // 
            this.lv_ImportApp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader184,
            this.columnHeader186,
            this.columnHeader187,
            this.columnHeader188,
            this.columnHeader189,
            this.columnHeader190,
            this.columnHeader191,
            this.columnHeader192,
            this.columnHeader193,
            this.columnHeader194,
            this.columnHeader195,
            this.columnHeader196,
            this.columnHeader197,
            this.columnHeader198,
            this.columnHeader185});
            this.lv_ImportApp.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ImportApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ImportApp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ImportApp.FullRowSelect = true;
            this.lv_ImportApp.GridLines = true;
            this.lv_ImportApp.Location = new System.Drawing.Point(3, 3);
            this.lv_ImportApp.Name = "lv_ImportApp";
            this.lv_ImportApp.ShowItemToolTips = true;
            this.lv_ImportApp.Size = new System.Drawing.Size(611, 349);
            this.lv_ImportApp.TabIndex = 3;
            this.lv_ImportApp.UseCompatibleStateImageBehavior = false;
            this.lv_ImportApp.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader184
            // 
            this.columnHeader184.Text = "Period";
            this.columnHeader184.Width = 76;
            // 
            // columnHeader186
            // 
            this.columnHeader186.Text = "Billing Datetime";
            this.columnHeader186.Width = 131;
            // 
            // columnHeader187
            // 
            this.columnHeader187.Text = "T0";
            this.columnHeader187.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader187.Width = 57;
            // 
            // columnHeader188
            // 
            this.columnHeader188.Text = "T1";
            this.columnHeader188.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader188.Width = 58;
            // 
            // columnHeader189
            // 
            this.columnHeader189.Text = "T2";
            this.columnHeader189.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader189.Width = 57;
            // 
            // columnHeader190
            // 
            this.columnHeader190.Text = "T3";
            this.columnHeader190.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader190.Width = 56;
            // 
            // columnHeader191
            // 
            this.columnHeader191.Text = "T4";
            this.columnHeader191.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader191.Width = 57;
            // 
            // columnHeader192
            // 
            this.columnHeader192.Text = "T5";
            this.columnHeader192.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader193
            // 
            this.columnHeader193.Text = "T6";
            this.columnHeader193.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader194
            // 
            this.columnHeader194.Text = "T7";
            this.columnHeader194.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader195
            // 
            this.columnHeader195.Text = "T8";
            this.columnHeader195.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader196
            // 
            this.columnHeader196.Text = "T9";
            this.columnHeader196.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader197
            // 
            this.columnHeader197.Text = "T10";
            this.columnHeader197.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader198
            // 
            this.columnHeader198.Text = "T11";
            this.columnHeader198.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader185
            // 
            this.columnHeader185.Text = "T12";
            this.columnHeader185.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_ExportApp
            // 
            this.tab_ExportApp.Controls.Add(this.lv_ExportApp);
            this.tab_ExportApp.Location = new System.Drawing.Point(4, 27);
            this.tab_ExportApp.Name = "tab_ExportApp";
            this.tab_ExportApp.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ExportApp.Size = new System.Drawing.Size(617, 355);
            this.tab_ExportApp.TabIndex = 1;
            this.tab_ExportApp.Text = "S-";
            this.tab_ExportApp.UseVisualStyleBackColor = true;
            // 
            // lv_ExportApp
            // 
            this.lv_ExportApp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader199,
            this.columnHeader201,
            this.columnHeader202,
            this.columnHeader203,
            this.columnHeader204,
            this.columnHeader205,
            this.columnHeader206,
            this.columnHeader207,
            this.columnHeader208,
            this.columnHeader209,
            this.columnHeader210,
            this.columnHeader211,
            this.columnHeader212,
            this.columnHeader213,
            this.columnHeader200});
            this.lv_ExportApp.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_ExportApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ExportApp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ExportApp.FullRowSelect = true;
            this.lv_ExportApp.GridLines = true;
            this.lv_ExportApp.Location = new System.Drawing.Point(3, 3);
            this.lv_ExportApp.Name = "lv_ExportApp";
            this.lv_ExportApp.ShowItemToolTips = true;
            this.lv_ExportApp.Size = new System.Drawing.Size(611, 349);
            this.lv_ExportApp.TabIndex = 3;
            this.lv_ExportApp.UseCompatibleStateImageBehavior = false;
            this.lv_ExportApp.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader199
            // 
            this.columnHeader199.Text = "Period";
            this.columnHeader199.Width = 76;
            // 
            // columnHeader201
            // 
            this.columnHeader201.Text = "Billing Datetime";
            this.columnHeader201.Width = 131;
            // 
            // columnHeader202
            // 
            this.columnHeader202.Text = "T0";
            this.columnHeader202.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader202.Width = 57;
            // 
            // columnHeader203
            // 
            this.columnHeader203.Text = "T1";
            this.columnHeader203.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader203.Width = 58;
            // 
            // columnHeader204
            // 
            this.columnHeader204.Text = "T2";
            this.columnHeader204.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader204.Width = 57;
            // 
            // columnHeader205
            // 
            this.columnHeader205.Text = "T3";
            this.columnHeader205.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader205.Width = 56;
            // 
            // columnHeader206
            // 
            this.columnHeader206.Text = "T4";
            this.columnHeader206.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader206.Width = 57;
            // 
            // columnHeader207
            // 
            this.columnHeader207.Text = "T5";
            this.columnHeader207.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader208
            // 
            this.columnHeader208.Text = "T6";
            this.columnHeader208.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader209
            // 
            this.columnHeader209.Text = "T7";
            this.columnHeader209.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader210
            // 
            this.columnHeader210.Text = "T8";
            this.columnHeader210.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader211
            // 
            this.columnHeader211.Text = "T9";
            this.columnHeader211.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader212
            // 
            this.columnHeader212.Text = "T10";
            this.columnHeader212.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader213
            // 
            this.columnHeader213.Text = "T11";
            this.columnHeader213.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader200
            // 
            this.columnHeader200.Text = "T12";
            this.columnHeader200.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // MultiBillingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MultiBillingForm";
            this.Text = "MultiBillingForm";
            this.Load += new System.EventHandler(this.MultiBillingForm_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tab_MdCh2.ResumeLayout(false);
            this.tab_MD.ResumeLayout(false);
            this.tc_Md.ResumeLayout(false);
            this.tab_MdCh1.ResumeLayout(false);
            this.tab_DemandDevi.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_All.ResumeLayout(false);
            this.tab_ActiveEnergy.ResumeLayout(false);
            this.tc_Active.ResumeLayout(false);
            this.tab_Active.ResumeLayout(false);
            this.tab_ImportActive.ResumeLayout(false);
            this.tab_ExportActive.ResumeLayout(false);
            this.tab_ReactiveEnergy.ResumeLayout(false);
            this.tc_ReactiveEnergy.ResumeLayout(false);
            this.tab_ImportReactive.ResumeLayout(false);
            this.tab_ExportReactive.ResumeLayout(false);
            this.tab_Reactive1.ResumeLayout(false);
            this.tab_Reactive2.ResumeLayout(false);
            this.tab_Reactive3.ResumeLayout(false);
            this.tab_Reactive4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tc_Apparent.ResumeLayout(false);
            this.tab_ImportApp.ResumeLayout(false);
            this.tab_ExportApp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
