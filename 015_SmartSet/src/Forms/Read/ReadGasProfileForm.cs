/*
 * Reads a gas load profile from a meter over DLMS for a chosen date range, lists the returned
 * capture points, and can chart them or export them. ReadGasProfileForm_Load places the inherited
 * range selector inside the filter group and shows any profile already held. btn_read_Click turns
 * the picked dates into CustomDateTime bounds, asks the LoadProfileClass to fetch, then
 * ShowProfileList fills lv_view from loadProfile.profilelists. The radio-button handlers preset
 * the two date pickers, and the stored-value and save handlers exchange the range with an INI
 * section named after the tab caption. ReadListClass reads a list of data items with their
 * scalers.
 */
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FarsiLibrary.Utils;
using BLL;
using SmartSet.Forms;
using SmartSet.Common.Forms;
namespace SmartSet.Forms.Read
{
    public partial class ReadGasProfileForm : DateTimePickerForm
    {
        DLMSOperator dlmsOper;
        LoadProfileClass loadProfile;
        string readType;
        /// <summary>
        /// Setting this also renames the tab, and that caption is the INI section used by the save
        /// and stored-value handlers and the export title, so each profile type keeps its own saved
        /// range.
        /// </summary>
        public string ReadType
        {
            get
            {
                return readType;
            }
            set
            {
                readType = value;
                this.tabPage1.Text = "Read " + readType + " Load Profile";
            }
        }
        /// <summary>
        /// With this constructor dlmsOper and loadProfile stay null, so Read does nothing and Show
        /// only reports S_ObjNull.
        /// </summary>
        public ReadGasProfileForm()
        {
            InitializeComponent();
        }
        public ReadGasProfileForm(DLMSOperator _dlmsoper, LoadProfileClass _loadprofile)
        {
            InitializeComponent();
            this.dlmsOper = _dlmsoper;
            this.loadProfile = _loadprofile;
        }
        private void ReadGasProfileForm_Load(object sender, EventArgs e)
        {
            // Moving the range selector into Grp_Filter and aligning it with lab_cnt puts it above
            // the record count. Removing tab_ByEntry leaves no entry-based page, which
            // btn_read_Click does not handle.
            tc_SelectAccess.Parent = Grp_Filter;
            tc_SelectAccess.Location = new Point(lab_cnt.Location.X, 18);
            tc_SelectAccess.TabPages.Remove(tab_ByEntry);
            // The default range runs from seven days ago to now, with the user-defined option
            // selected.
            Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));
            Global.SetCalendarTime(fdp_to, DateTime.Now);
            rb_userdefine.Checked = true;
            btn_read.Visible = (showType != EN_ShowType.ST_View);
            if (loadProfile != null)
            {
                ShowProfileList(loadProfile.profilelists, loadProfile.DefCaptureObjects);
            }
            // Consumption values are shown in cubic metres after ShowProfileList divides them by
            // GetScaleValue.
            lv_view.Columns[2].Text = "Consumption(㎥)";
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            // IsReadProfile stays true for the whole read; the outer finally clears it, the
            // progress bar and the button state even after the early return on an invalid range.
            Global.IsReadProfile = true;
            try
            {
                lv_view.Items.Clear();
                if (loadProfile != null && this.tc_SelectAccess.SelectedTab.Equals(tab_ByTime))
                {
                    if (!CheckTimeValid())
                    {
                        return;
                    }

                    // These placeholders stay in place when rb_total is checked; in DLMS date-time
                    // fields all-FF bytes mean "not specified".
                    string start_year = "FFFF";
                    string start_month = "FF";
                    string start_day = "FF";
                    string end_year = "FFFF";
                    string end_month = "FF";
                    string end_day = "FF";
                    if (!rb_total.Checked)
                    {
                        // For a Persian-calendar meter the Gregorian picker values are converted,
                        // so the meter receives year, month and day in its own calendar.
                        if (loadProfile.calendar == (int)EN_Calendar.EN_Persion)//依据日期类型分析
                        {
                            PersianDate fpersiante = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                            start_year = fpersiante.Year.ToString();
                            start_month = fpersiante.Month.ToString();
                            start_day = fpersiante.Day.ToString();
                            PersianDate tpersiante = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                            end_year = tpersiante.Year.ToString();
                            end_month = tpersiante.Month.ToString();
                            end_day = tpersiante.Day.ToString();
                        }
                        else
                        {
                            start_year = fdp_from.SelectedDateTime.Year.ToString();
                            start_month = fdp_from.SelectedDateTime.Month.ToString();
                            start_day = fdp_from.SelectedDateTime.Day.ToString();
                            end_year = fdp_to.SelectedDateTime.Year.ToString();
                            end_month = fdp_to.SelectedDateTime.Month.ToString();
                            end_day = fdp_to.SelectedDateTime.Day.ToString();
                        }
                    }

                    // The bounds take in whole days: from 00:00:00 on the start date to 23:59:59
                    // on the end date.
                    CustomDateTime start = new CustomDateTime(start_year, start_month, start_day, "FF", "0", "0", "0");
                    CustomDateTime end = new CustomDateTime(end_year, end_month, end_day, "FF", "23", "59", "59");
                    // The daylight-saving bit is set in both bounds only when the checkbox is both
                    // shown and ticked.
                    if (this.ck_daylightactive.Visible == true && this.ck_daylightactive.Checked == true)
                    {
                        start.ClockStatus = Global.GetClockStatus(start.ClockStatus, (int)EN_ClockStatus_Or_Dir.ECSOD_InDaylightSaving, true);
                        end.ClockStatus = Global.GetClockStatus(end.ClockStatus, (int)EN_ClockStatus_Or_Dir.ECSOD_InDaylightSaving, true);
                    }
                    ShowStatusText(Const.S_Reading);
                    // The inner catch reports errors from the meter read itself, while the outer
                    // catch handles failures before the read, such as in the date conversion.
                    try
                    {
                        if (loadProfile.GetProfileList(dlmsOper, start, end, 2, false))
                        {
                            ShowProfileList(loadProfile.profilelists, loadProfile.DefCaptureObjects);
                            ShowStatusText(btn_read.Text + " " + Const.S_Succ);
                        }
                        else
                        {
                            // On failure the list was already cleared above, so the count is reset
                            // to match.
                            ShowRecordCnt(0);
                            ShowStatusText(btn_read.Text + " " + Const.S_Fail);
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                    }
                }
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
                Global.IsReadProfile = false;

                UpdateProgress(0);
            }

        }
        private void ShowRecordCnt(int count)
        {
            lab_cntval.Text = count.ToString();
        }
        /// <summary>
        /// list[0] holds the capture times and each later list holds one value column; rows are
        /// numbered from 1 and follow list[0]. If either list is null or list is empty, the chart
        /// button is disabled and nothing is added.
        /// </summary>
        private void ShowProfileList(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {

            if (list != null && defcapobj != null && list.Count > 0)
            {
                StatusText = "Point count | " + list[0].Count.ToString();
                ShowStatusText(StatusText);
                ShowRecordCnt(list[0].Count);
                btn_show.Enabled = true;
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();
                    item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    for (int j = 1; j < list.Count; j++)
                    {
                        // Raw values are divided by GetScaleValue, so with the default 100 a raw
                        // 12345 is shown as 123.45.
                        item.SubItems.Add((Convert.ToDouble(list[j][i].Value) / GetScaleValue()).ToString());
                    }
                    lv_view.Items.Add(item);
                }
            }
            else
            {
                btn_show.Enabled = false;
            }
        }
        /// <summary>
        /// Derived forms can override this divisor to show values on another scale.
        /// </summary>
        protected virtual int GetScaleValue()
        {
            return 100;
        }
        /// <summary>
        /// Only the date parts are compared, so a same-day range is valid whatever the times: 5 May
        /// 14:00 to 5 May 09:00 passes.
        /// </summary>
        private bool CheckTimeValid()
        {
            DateTime start = this.fdp_from.SelectedDateTime;
            start=start.Date;
            if (start.CompareTo(fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }


        private void btn_show_Click(object sender, EventArgs e)
        {
            if (loadProfile != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // The chart uses the lists held by loadProfile, not the rows in lv_view.
                    GasChartForm chartfrom = new GasChartForm(readType + " Load Profile", loadProfile.profilelists, loadProfile.DefCaptureObjects, dlmsOper);
                    chartfrom.ShowDialog();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    // The wait cursor is restored whether or not the chart form threw.
                    Cursor.Current = Cursors.Default;
                }

            }
            else
            {
                ShowStatusText(Const.S_ObjNull);
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whatever delegate the host set; with none set, Exit does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            // DayOfWeek counts from Sunday as 0, so on a Wednesday (3) the start is today minus 10
            // days, the previous week's Sunday, and the end six days later is that week's
            // Saturday.
            int iDayOfWeek = (int)DateTime.Today.DayOfWeek;
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-7 - iDayOfWeek * 1));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime.AddDays(6));
            // Each preset handler keeps the pickers enabled only while the user-defined option is
            // checked.
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }
        private void TimeControlEnable(bool Val)
        {
            fdp_from.Enabled = Val;
            fdp_to.Enabled = Val;
        }

        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            // On 15 March, lastmonth is 15 February, the start becomes 1 February and the end is 1
            // March minus one day, the last day of February in any year.
            DateTime lastmonth = DateTime.Today.AddMonths(-1);
            DateTime startdate = new DateTime(lastmonth.Year, lastmonth.Month, 1, 0, 0, 0);
            Global.SetCalendarTime(fdp_from, startdate);
            Global.SetCalendarTime(fdp_to, startdate.AddMonths(1).AddDays(-1));
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today);
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);
            TimeControlEnable(rb_userdefine.Checked);
        }
        protected override void rb_storevalue_Click(object sender, EventArgs e)
        {
            IniFile readloadtime = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // A missing key falls back to the given default date; a value that cannot be
                // parsed throws from Convert.ToDateTime, since no catch is present here.
                DateTime startdate = Convert.ToDateTime(readloadtime.ReadString(tabPage1.Text, "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, startdate);
                startdate = Convert.ToDateTime(readloadtime.ReadString(tabPage1.Text, "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, startdate);
            }
            finally
            {
                readloadtime = null;
            }
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void rb_total_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }
        protected override void btn_Save_Click(object sender, EventArgs e)
        {
            IniFile readloadtime = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Values are written with DateTime.ToString() in the current culture, which is the
                // text the stored-value handler later parses back.
                readloadtime.WriteString(tabPage1.Text, "StartTime", fdp_from.SelectedDateTime.ToString());
                readloadtime.WriteString(tabPage1.Text, "EndTime", fdp_to.SelectedDateTime.ToString());
            }
            finally
            {
                readloadtime = null;
            }

        }

        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            // The source control is checked by type name, so the menu only exports when opened
            // from a ListView; the progress delegate lets the export report its progress.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                ExportExcelClass export = new ExportExcelClass(onDelegateProgress);
                if (export.ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, tabPage1.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Export is offered only when the list under the menu has at least one row.
            cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)(contextMenuStrip1.SourceControl)).Items.Count > 0);
        }
    }
    /// <summary>
    /// Wraps a list of DataItem objects so the IReadList caller can read them and then fetch the
    /// updated items.
    /// </summary>
    public class ReadListClass : IReadList
    {
        List<DataItem> dataItemList;
        public ReadListClass(List<DataItem> dataitemList)
        {
            this.dataItemList = dataitemList;
        }
        /// <summary>
        /// Two list reads run in order: first the values, then the matching scaler objects, which
        /// ParseScaleUnit combines with them before the results are copied back into the data
        /// items. It returns false on a null argument or if either read does not return Success,
        /// and in that case the items are not updated.
        /// </summary>
        public bool Read(DLMSOperator dlmsOper)
        {
            if (dataItemList != null && dlmsOper != null)
            {
                List<DlmsObjectInstantce> dlmsobjs = Global.ConvertDataItemToDlmsObjList(dataItemList);
                if (dlmsOper.GetDLMSService.ReadValueWithList(dlmsobjs) == (int)RetVal.Success)
                {
                    List<DlmsObjectInstantce> scaledlmsobjs = Global.GetScaleDlmsObjectList(dlmsobjs);
                    if (dlmsOper.GetDLMSService.ReadValueWithList(scaledlmsobjs) == (int)RetVal.Success)
                    {
                        Global.ParseScaleUnit(dlmsobjs, scaledlmsobjs);
                        Global.SetDlmsObjValueToDataItemList(dataItemList, dlmsobjs);
                        return true;
                    }
                }
            }
            return false;
        }
        public List<DataItem> GetDataItemList()
        {
            // The same list given to the constructor is returned, so after a successful Read it
            // holds the values that were read.
            return dataItemList;
        }
    }
}
