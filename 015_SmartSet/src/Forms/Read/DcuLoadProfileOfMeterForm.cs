/*
 * Reads a meter's load profile through a DLMSOperator and shows it as rows in lv_LoadProflie, with
 * one row per capture point and one cell per captured object. A read starts from the Read button
 * and takes one of two paths, picked by the selected tab. The by-time tab sends a single date
 * range. The device-and-time tab sends a DCURangeDescriptor carrying the checked logical device
 * names, and it may split them into batches whose rows are merged afterwards. Both paths read into
 * multiBillingProfileClass.activeProfile and hand it to FillListView, which rebuilds the column
 * headers to fit the widest row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using System.Drawing.Imaging;
using Melsazo.DLMS;
using FarsiLibrary.Utils;
using BLL;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Read
{
    public partial class DcuLoadProfileOfMeterForm : DateTimePickerForm
    {
        /// <summary>
        /// Supplied only by the two-argument constructor; the parameterless one leaves this and
        /// multiBillingProfileClass null.
        /// </summary>
        private DLMSOperator dlmsOper;
        private MultiBillingProfileClass multiBillingProfileClass;
        /// <summary>
        /// Row count of the profile last passed to FillListView, set by ShowBillingCountInfo;
        /// FillListView adds rows only while it is above zero.
        /// </summary>
        private int BillHistoryCount;       //历史票根数
        /// <summary>
        /// Largest number of logical devices sent in one device-and-time request; 0 turns batching
        /// off.
        /// </summary>
        private int dculoadprofilelimitcount = 0;
        public DcuLoadProfileOfMeterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The field initializer for listViewSorterClass runs before this body, so the sorter
        /// assigned here is never null.
        /// </summary>
        public DcuLoadProfileOfMeterForm(DLMSOperator dlms,
                                        MultiBillingProfileClass multibillingprofile)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            multiBillingProfileClass = multibillingprofile;
            lv_LoadProflie.ListViewItemSorter = listViewSorterClass;
            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            // The third argument is the fallback value; the limit is read once, so changes to the
            // ini file need a new form.
            dculoadprofilelimitcount = ini.ReadInteger(Global.CommProfileType, "DcuLoadProfileLimitCount", 0);
        }

        /// <summary>
        /// Moves the inherited tab control into panel1, docked to the left of the Read and Exit
        /// buttons. Removing tab_ByEntry leaves only the by-time and device-and-time modes that
        /// ReadBillingData handles. Both pairs of pickers default to the last seven days, and
        /// InitColumns(6) shows MeterNo, TimeStamp and 1..4 until data arrives.
        /// </summary>
        private void DcuMultiBillingDataForm_Load(object sender, EventArgs e)
        {
            tc_SelectAccess.Parent = panel1;
            tc_SelectAccess.Dock = DockStyle.Left;

            tc_SelectAccess.TabPages.Remove(tab_ByEntry);

            this.rb_userdefine.Checked = true;
            Global.SetCalendarTime(fdp_to, DateTime.Now);
            Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));
            FillLogicalDeviceNoListBox();
            Global.SetCalendarTime(fdp_ToTime, DateTime.Now);
            Global.SetCalendarTime(fdp_FromTime, DateTime.Now.AddDays(-7));

            InitColumns(6);
        }

        //显示表格头
        private void FillLogicalDeviceNoListBox()
        {
            // Clearing first lets the Refresh menu call this again without duplicating names; it
            // also drops all check marks.
            clb_LogicalDeviceNo.Items.Clear();
            if (multiBillingProfileClass != null)
            {
                MeterClass mc = multiBillingProfileClass.MeterClass;

                // Only a DeviceClass meter carries meterParamList; for any other meter type the
                // list stays empty.
                if (mc is DeviceClass)
                {
                    foreach (MeterParamEntry meterparam in (mc as DeviceClass).meterParamList)
                    {
                        // Stored as display text; GetSelectLogicalDevices turns checked names back
                        // with StringToOctetString, so the two conversions must stay inverse.
                        clb_LogicalDeviceNo.Items.Add(Global.OctetStringToString(meterparam.LogicalDevName));
                    }
                }
            }
        }

        //退出
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whoever set onDelagateClose; with no handler the button does
            // nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        //读取按钮
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read, and the finally block resets
            // IsReadProfile and the progress bar even when the read throws. Errors are only shown
            // on the status line, not rethrown.
            Global.Start((Button)sender, this);
            try
            {
                Global.IsReadProfile = true;
                ReadBillingData();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.IsReadProfile = false;
                UpdateProgress(0);
                Global.End((Button)sender, this);
            }
        }

        private void ReadBillingData()          //读多版本冻结数据(pdu)
        {
            // Resetting the sort column means the next click on column 0 toggles the order instead
            // of starting ascending.
            if (listViewSorterClass != null) listViewSorterClass.SortColumn = 0;

            if (tc_SelectAccess.SelectedTab == tab_ByTime)      //按时间读取
            {
                if (!CheckTimeValid()) return;

                // The times 00:00:00 and 23:59:59 make the range cover whole days. With rb_total
                // checked the date fields are sent exactly as constructed here.
                CustomDateTime begin = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime end = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");

                if (!rb_total.Checked)              //按时间段读ENTX
                {
                    // A calendar value of 1 converts both picker dates to Persian year, month and
                    // day. Any other value sends the Gregorian fields unchanged, for example
                    // 2011-5-10 as "2011", "5", "10".
                    if (multiBillingProfileClass.calendar == 1)
                    {
                        PersianDate pDateFrom = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                        begin.Year = pDateFrom.Year.ToString();
                        begin.Month = pDateFrom.Month.ToString();
                        begin.Dayofmonth = pDateFrom.Day.ToString();

                        PersianDate pDateTo = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                        end.Year = pDateTo.Year.ToString();
                        end.Month = pDateTo.Month.ToString();
                        end.Dayofmonth = pDateTo.Day.ToString();
                    }
                    else                        //公历
                    {
                        begin.Year = fdp_from.SelectedDateTime.Year.ToString();
                        begin.Month = fdp_from.SelectedDateTime.Month.ToString();
                        begin.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();
                        end.Year = fdp_to.SelectedDateTime.Year.ToString();
                        end.Month = fdp_to.SelectedDateTime.Month.ToString();
                        end.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();
                    }

                    if (ck_daylightactive.Checked)			//按夏令时
                    {
                        // Both ends get the same clock-status change, so the range stays
                        // consistent.
                        begin.ClockStatus = Global.GetClockStatus(begin.ClockStatus, 7, true);		//FF-夏令时转换
                        end.ClockStatus = Global.GetClockStatus(end.ClockStatus, 7, true);		//FF-夏令时转换
                    }
                }

                LoadProfileClass profile = multiBillingProfileClass.activeProfile;
                // On failure the DLMS error message is appended to the status text and the list
                // view keeps its previous rows.
                if (profile.GetProfileList(dlmsOper, begin, end, (byte)2, false))
                {
                    FillListView(lv_LoadProflie, profile);
                }
                else
                {
                    ShowStatusText(
                        Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
            else if (tc_SelectAccess.SelectedTab == tab_AccessByTimeAndDevice)//按id和时间读取
            {
                // This mode ignores calendar and ck_daylightactive and always sends Gregorian
                // dates. ck_AccessByTime is hidden and starts checked in the designer, so the
                // picker dates apply unless code clears it.
                if (!CheckTime2Valid()) return;

                CustomDateTime begin = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime end = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");

                if (ck_AccessByTime.Checked)
                {
                    begin.Year = fdp_FromTime.SelectedDateTime.Year.ToString();
                    begin.Month = fdp_FromTime.SelectedDateTime.Month.ToString();
                    begin.Dayofmonth = fdp_FromTime.SelectedDateTime.Day.ToString();

                    end.Year = fdp_ToTime.SelectedDateTime.Year.ToString();
                    end.Month = fdp_ToTime.SelectedDateTime.Month.ToString();
                    end.Dayofmonth = fdp_ToTime.SelectedDateTime.Day.ToString();
                }

                DCURangeDescriptor dcuRangDescriptor = new DCURangeDescriptor();
                dcuRangDescriptor.FromDate = begin;
                dcuRangDescriptor.ToDate = end;
                // The clock and logical-name object descriptors are fixed; only the dates and the
                // device list vary between requests.
                dcuRangDescriptor.MustBeClockObject.OBIS = "0000010000FF";           //时钟OBIS
                dcuRangDescriptor.MustBeClockObject.ClassId = 8;                    //8-时钟
                dcuRangDescriptor.MustBeClockObject.AttributeIndex = 2;
                dcuRangDescriptor.MustBeClockObject.DataIndex = 0;
                dcuRangDescriptor.MustBeLogicalName.OBIS = "00002A0000FF";
                dcuRangDescriptor.MustBeLogicalName.AttributeIndex = 2;
                dcuRangDescriptor.MustBeLogicalName.ClassId = 1;                    //1-数据(考虑有多对应的可能)
                dcuRangDescriptor.MustBeLogicalName.DataIndex = 0;

                // Batch count is a ceiling division. For example, 7 checked devices with a limit
                // of 3 give 7/3 = 2, remainder 1, so 3 batches: indices 0-2, 3-5 and 6. If the
                // checked count is at or below the limit, this falls through to the single request
                // at the end.
                if (dculoadprofilelimitcount != 0)
                {
                    int logicaldevicecount = clb_LogicalDeviceNo.CheckedItems.Count;
                    List<List<List<CapturePoint>>> capturePointses = new List<List<List<CapturePoint>>>();
                    if (logicaldevicecount > dculoadprofilelimitcount)
                    {
                        int loadtimes = logicaldevicecount / dculoadprofilelimitcount;
                        if (logicaldevicecount % dculoadprofilelimitcount != 0)
                        {
                            loadtimes = logicaldevicecount / dculoadprofilelimitcount + 1;
                        }

                        List<string> logicaldevicelist = GetSelectLogicalDevices();
                        for (int j = 0; j < loadtimes; j++)
                        {
                            // A fresh list per batch keeps earlier batches' devices out of the
                            // next request.
                            dcuRangDescriptor.LogicalDeviceList = new List<string>();
                            for (int i = 0; i < dculoadprofilelimitcount; i++)
                            {
                                dcuRangDescriptor.LogicalDeviceList.Add(logicaldevicelist[j * dculoadprofilelimitcount + i]);
                                // Stops the last, shorter batch at the final checked index so it
                                // does not index past the list.
                                if (j * dculoadprofilelimitcount + i == logicaldevicecount - 1)
                                {
                                    break;
                                }
                            }
                            // Every batch reads into the same activeProfile, whose profilelists
                            // each read replaces, so the rows are copied out before the next
                            // request.
                            LoadProfileClass profile = multiBillingProfileClass.activeProfile;
                            if (profile.GetProfileList(dlmsOper, dcuRangDescriptor, true, false))
                            {
                                List<List<CapturePoint>> capturePointslines = new List<List<CapturePoint>>();
                                // profilelists is indexed [object][row]; the copy keeps that
                                // shape, taking the row count from the first object as
                                // FillListView does.
                                for (int k = 0; k < profile.profilelists.Count; k++)
                                {
                                    List<CapturePoint> capturePoints = new List<CapturePoint>();
                                    for (int l = 0; l < profile.profilelists[0].Count; l++)
                                    {
                                        capturePoints.Add(profile.profilelists[k][l]);
                                    }
                                    capturePointslines.Add(capturePoints);
                                }
                                // A batch that returns no objects is dropped. A failed batch only
                                // reports its error, and the remaining batches are still read.
                                if (capturePointslines.Count != 0)
                                {
                                    capturePointses.Add(capturePointslines);
                                }
                            }
                            else
                            {
                                ShowStatusText(
                                    Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                                    en_state.en_error);
                            }
                            //显示数据
                            if (j == loadtimes - 1)
                            {
                                List<List<CapturePoint>> capturePointslines = new List<List<CapturePoint>>();
                                if (capturePointses.Count == 0)
                                {
                                    // When no batch returned data, the list view keeps its
                                    // previous contents.
                                    return;
                                }
                                // The first kept batch's lists become the base, and each later
                                // batch's rows are appended per object index. For example, batches
                                // of 4 and 2 rows over 3 objects give 3 lists of 6 rows. The merge
                                // walks the first batch's object count, so later batches are
                                // expected to have at least as many objects.
                                capturePointslines = capturePointses[0];
                                for (int i = 1; i < capturePointses.Count; i++)
                                {
                                    for (int k = 0; k < capturePointses[0].Count; k++)
                                    {
                                        foreach (CapturePoint capturePoint in capturePointses[i][k])
                                        {
                                            capturePointslines[k].Add(capturePoint);
                                        }
                                    }
                                }
                                // Writing the merged lists back lets FillListView and
                                // ShowBillingCountInfo see every batch's rows as one profile.
                                profile.profilelists = capturePointslines;
                                FillListView(lv_LoadProflie, profile);
                            }
                        }
                        // Without this return, execution would fall into the single-request path
                        // and read everything again.
                        return;
                    }
                    // Within the limit, all checked devices go in one request.
                    dcuRangDescriptor.LogicalDeviceList = GetSelectLogicalDevices();
                    LoadProfileClass profile1 = multiBillingProfileClass.activeProfile;
                    if (profile1.GetProfileList(dlmsOper, dcuRangDescriptor, true, false))
                    {
                        FillListView(lv_LoadProflie, profile1);
                    }
                    else
                    {
                        ShowStatusText(
                            Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                            en_state.en_error);
                    }
                }
                else
                {
                    LoadProfileClass profile = multiBillingProfileClass.activeProfile;
                    if (profile.GetProfileList(dlmsOper, dcuRangDescriptor, true, false))
                    {
                        FillListView(lv_LoadProflie, profile);
                    }
                    else
                    {
                        ShowStatusText(
                            Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                            en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the checked names in their order in the box, converted back to octet strings for
        /// the request.
        /// </summary>
        private List<string> GetSelectLogicalDevices()
        {
            List<string> logicaldevicelist = new List<string>();
            foreach (string logical in clb_LogicalDeviceNo.CheckedItems)
            {
                logicaldevicelist.Add(Global.StringToOctetString(logical));
            }
            return logicaldevicelist;
        }

        /// <summary>
        /// Compares dates only, so equal days pass and the time of day on either picker is ignored.
        /// </summary>
        private bool CheckTime2Valid()
        {
            DateTime begin = this.fdp_FromTime.SelectedDateTime;
            begin = begin.Date;
            DateTime end = this.fdp_ToTime.SelectedDateTime;
            if (begin.CompareTo(end.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        //显示多版本冻结数据
        private void FillListView(ListView listView, LoadProfileClass loadProfileClass)
        {
            // Each row i is built by walking every captured object j and taking
            // profilelists[j][i]. The row count comes from the first object's list, and objects
            // beyond DefCaptureObjects get no cell. maxColumn starts at 2 so the MeterNo and
            // TimeStamp headers remain even when no row is added.
            if (listView == null) return;
            listView.Items.Clear();
            int maxColumn = 2;
            if (loadProfileClass != null)
            {
                if ((loadProfileClass.DefCaptureObjects != null) && (loadProfileClass.profilelists != null))
                {
                    // Must run before the BillHistoryCount check, because it sets that count and
                    // makes it 0 for an empty profilelists, which keeps profilelists[0] from being
                    // read.
                    ShowBillingCountInfo(loadProfileClass);
                    if (BillHistoryCount > 0)
                    {
                        for (int i = 0; i < loadProfileClass.profilelists[0].Count; i++)				//取出的数据点
                        {
                            List<string> stringList = new List<string>();

                            for (int j = 0; j < loadProfileClass.profilelists.Count; j++)			//对象个数
                            {
                                if (loadProfileClass.DefCaptureObjects.Count > j)
                                {
                                    string Unit = DbAcsClass.GetUnit(loadProfileClass.DefCaptureObjects[j].UnitID);
                                    CapturePoint cp = loadProfileClass.profilelists[j][i];
                                    string classId = loadProfileClass.DefCaptureObjects[j].ClassID;
                                    switch (classId)
                                    {
                                        // Class "8" objects add no cell. Class "7" values expand
                                        // into several cells: the first as parsed, the rest
                                        // through ParseThusandPos. Class "1" is converted from
                                        // octet string, and any other class is shown as its raw
                                        // value.
                                        case "8":				//时钟class
                                            continue;
                                        case "7":				//仅阵
                                            List<string> str = Global.ParsePduToList(cp.Value);
                                            if (str.Count > 0)
                                            {
                                                stringList.Add(str[0]);		//数据,截取数据值
                                            }
                                            for (int k = 1; k < str.Count; k++)
                                            {
                                                stringList.Add(Global.ParseThusandPos(str[k]));
                                            }
                                            continue;
                                        case "1":				//octetstring
                                            stringList.Add(Global.OctetStringToString(cp.Value));
                                            continue;
                                        default:
                                            stringList.Add(cp.Value);
                                            break;
                                    }
                                }
                            }
                            listView.Items.Add(new ListViewItem(stringList.ToArray()));			//实例化数据单值类
                            if (stringList.Count > maxColumn)
                            {
                                maxColumn = stringList.Count;
                            }
                        }
                    }
                }
            }
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // Header count follows the widest row, so rows from objects that expand into several
            // cells still get headers.
            InitColumns(maxColumn);
        }

        /// <summary>
        /// Replaces the designer's columns entirely. For example, columnCount 5 gives MeterNo,
        /// TimeStamp, "1", "2", "3", so numbered headers start at 1 from the third column.
        /// </summary>
        private void InitColumns(int columnCount)
        {
            lv_LoadProflie.Columns.Clear();

            for (int i = 0; i < columnCount; i++)						//加入最大属性数做为表头
            {
                if (i == 0)
                {
                    lv_LoadProflie.Columns.Add("MeterNo", 100);
                }
                else if (i == 1)
                {
                    lv_LoadProflie.Columns.Add("TimeStamp", 130);
                }
                else
                {
                    lv_LoadProflie.Columns.Add((i - 1).ToString());
                }
            }
        }

        /// <summary>
        /// Puts the row count of the first object's list on the status line. A null profile or null
        /// profilelists leaves BillHistoryCount at its previous value.
        /// </summary>
        private void ShowBillingCountInfo(LoadProfileClass loadProfileClass)
        {
            if (loadProfileClass != null)
            {
                if (loadProfileClass.profilelists != null)
                {
                    if (loadProfileClass.profilelists.Count > 0)
                    {
                        BillHistoryCount = loadProfileClass.profilelists[0].Count;
                        StatusText = "Billing count | " + BillHistoryCount.ToString();
                    }
                    else
                    {
                        BillHistoryCount = 0;
                        StatusText = "Billing count | 0";
                    }
                    ShowStatusText(StatusText);
                }
            }
        }

        private bool CheckTimeValid()//检查时间段的设置问题
        {
            DateTime begin = this.fdp_from.SelectedDateTime;
            begin = begin.Date;
            DateTime end = this.fdp_to.SelectedDateTime;
            if (begin.CompareTo(end.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            // The check by type name matches only a control whose runtime type is exactly
            // ListView. The parent's Text, here the "Detail" tab, is passed to the export along
            // with the list.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                ExportExcelClass obj_exportExcelClass = new ExportExcelClass(onDelegateProgress);
                if (obj_exportExcelClass.ExportListViewToExcelorCSVorTXT(
                 ((ListView)contextMenuStrip1.SourceControl),
                 contextMenuStrip1.SourceControl.Parent.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Export is offered only when the menu opened on a ListView that has rows.
            cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView") &&
                ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0;
        }

        //按所选的逻辑设备名称读取
        private void tsmi_CheckAll_Click(object sender, EventArgs e)
        {
            // The menu item's own check mark drives the state, so clicks alternate between
            // checking and unchecking every device whatever the individual boxes show.
            tsmi_CheckAll.Checked = !tsmi_CheckAll.Checked;

            for (int i = 0; i < clb_LogicalDeviceNo.Items.Count; i++)
            {
                clb_LogicalDeviceNo.SetItemChecked(i, tsmi_CheckAll.Checked);
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rebuilds the names from the meter's parameter list, which also clears all check
            // marks.
            FillLogicalDeviceNoListBox();
        }

        private ListViewSorterClass listViewSorterClass = new ListViewSorterClass();

        /// <summary>
        /// A click on the current sort column flips between ascending and descending; a click on a
        /// new column starts ascending. Sort() then reorders the rows through the sorter set in the
        /// constructor.
        /// </summary>
        private void lv_LoadProflie_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == listViewSorterClass.SortColumn)
            {
                if (listViewSorterClass.Order == SortOrder.Ascending)
                {
                    listViewSorterClass.Order = SortOrder.Descending;
                }
                else
                {
                    listViewSorterClass.Order = SortOrder.Ascending;
                }
            }
            else
            {
                listViewSorterClass.SortColumn = e.Column;
                listViewSorterClass.Order = SortOrder.Ascending;
            }

            if (sender is ListView)
            {
                (sender as ListView).Sort();
            }
        }
    }
}
