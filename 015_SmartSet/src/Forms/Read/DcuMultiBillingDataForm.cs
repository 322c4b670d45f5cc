/*
 * Reads billing profile records over a DLMS connection and shows them in a set of tabbed list
 * views, one view per profile. The constructor stores the operator and a MultiBillingProfileClass,
 * and the Load handler links each tab page's Tag to one of that object's LoadProfileClass
 * profiles. When Read is pressed, ReadBillingData picks the selected tab's profile and builds a
 * date range, or a date range plus a list of logical devices. It calls GetProfileList and passes
 * the result to FillListView or FillMDListView. A single ListViewSorterClass instance is shared by
 * every list view. Results can be exported from a context menu, and when a config flag is set the
 * raw block data is also saved through UploadToFTP.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.DbAcs;
using FarsiLibrary.Utils;
using SmartSet.Forms.Dcu;

namespace SmartSet.Forms.Read
{
    public partial class DcuMultiBillingDataForm : DateTimePickerForm
    {
        /// <summary>
        /// Protocol operator used for every profile read; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        DLMSOperator dlmsOper = null;
        /// <summary>
        /// Source of the profiles attached to the tab Tags and of the device whose logical names
        /// fill the checked list box; the methods that use it return early when it is null.
        /// </summary>
        MultiBillingProfileClass multiBillingProfileClass = null;
        /// <summary>
        /// Row count of the last result, set by ShowBillingCountInfo; both fill methods add rows
        /// only while it is above zero.
        /// </summary>
        int BillHistoryCount = 0;
        /// <summary>
        /// Read from the config ini on Load; it decides whether Read opens the options menu,
        /// whether profiles keep their raw block data, and whether UploadToFTP does anything.
        /// </summary>
        bool IsShowDcuDataUploadToFTP = false;
        /// <summary>
        /// Maximum number of logical devices per request in device-and-time mode; 0 (the ini
        /// default) turns batching off.
        /// </summary>
        int dculoadprofilelimitcount = 0;

        public DcuMultiBillingDataForm()
        {
            // Designer-only constructor: no operator or profile is set, so the list box and tab
            // Tags stay empty and a read has no profile to use.
            InitializeComponent();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this sorter already exists when
        /// the constructor assigns it to the list views.
        /// </summary>
        SmartSet.Forms.Configure.ListViewSorterClass listViewSorterClass = new ListViewSorterClass();

        //抄表数据
        public DcuMultiBillingDataForm(DLMSOperator dlms, MultiBillingProfileClass multibillingprofile)
        {
            // Every result list view gets the same sorter, so its sort column and order carry over
            // from one view to another.
            InitializeComponent();
            this.dlmsOper = dlms;
            this.multiBillingProfileClass = multibillingprofile;

            this.lv_active.ListViewItemSorter = listViewSorterClass;
            this.lv_devi.ListViewItemSorter = listViewSorterClass;
            this.lv_ExportActive.ListViewItemSorter = listViewSorterClass;
            this.lv_ExportApp.ListViewItemSorter = listViewSorterClass;
            this.lv_ExportReactive.ListViewItemSorter = listViewSorterClass;
            this.lv_ImportActive.ListViewItemSorter = listViewSorterClass;
            this.lv_ImportApp.ListViewItemSorter = listViewSorterClass;
            this.lv_ImportReactive.ListViewItemSorter = listViewSorterClass;
            this.lv_mdch1.ListViewItemSorter = listViewSorterClass;
            this.lv_mdch2.ListViewItemSorter = listViewSorterClass;
            this.lv_Reactive1.ListViewItemSorter = listViewSorterClass;
            this.lv_Reactive2.ListViewItemSorter = listViewSorterClass;
            this.lv_Reactive3.ListViewItemSorter = listViewSorterClass;
            this.lv_Reactive4.ListViewItemSorter = listViewSorterClass;
        }

        private void DcuMultiBillingDataForm_Load(object sender, EventArgs e)
        {
            // The inherited access selector is moved into the top panel and docked left, beside
            // the Read and Exit buttons.
            this.tc_SelectAccess.Parent = this.panel1;
            this.tc_SelectAccess.Dock = DockStyle.Left;

            // Removing the entry-based page leaves the by-time page and the device-and-time page
            // added in the designer.
            this.tc_SelectAccess.TabPages.Remove(tab_ByEntry);
            this.rb_userdefine.Checked = true;

            //初始化读取月冻结数据事件段
            Global.SetCalendarTime(this.fdp_to, DateTime.Now);
            // Default range is the last seven days, ending today.
            Global.SetCalendarTime(this.fdp_from, DateTime.Now.AddDays(-7));

            // Must come after construction, because the device names come from
            // multiBillingProfileClass.
            FillLogicalDeviceNoListBox();

            Global.SetCalendarTime(this.fdp_ToTime, DateTime.Now);
            Global.SetCalendarTime(this.fdp_FromTime, DateTime.Now.AddDays(-7));

            // The Tags set here are what ReadBillingData requires; a tab whose Tag is null or not
            // a LoadProfileClass makes a read do nothing.
            AssignTabPageTag();
            IsShowDcuDataUploadToFTP = Global.GetBoolValueFromConfigIniFile("Other", "IsShowDcuDataUploadToFTP", false);
            // In this mode only lv_active is shown, moved onto the form itself; GetSelectedTabPage
            // and GetListView return tab_Active and lv_active to match. Headers starting with T
            // are renamed, for example "T10" becomes "Data 10".
            if (Global.IsRoseVersion && Global.IsRoseVersion_Custom)
            {
                this.tc_All.Visible = false;
                this.lv_active.Parent = this;
                foreach (ColumnHeader columnHeader in this.lv_active.Columns)
                {
                    if (columnHeader.Text.StartsWith("T"))
                        columnHeader.Text = columnHeader.Text.Replace("T", "Data ");
                }
                this.lv_active.BringToFront();
            }

            var inifile = new IniFile(Global.ConfigIniFilePath);
            // A missing key gives 0, which leaves device batching off.
            dculoadprofilelimitcount = inifile.ReadInteger(Global.CommProfileType, "DcuLoadProfileLimitCount", 0);
        }

        private void FillLogicalDeviceNoListBox()
        {
            // Clears first so that the Refresh menu item can call this again without adding
            // duplicate names.
            this.clb_LogicalDeviceNo.Items.Clear();
            if (multiBillingProfileClass == null)
                return;
            var device = multiBillingProfileClass.MeterClass;
            // Only a DeviceClass carries meterParamList; for any other meter type the box stays
            // empty and device-and-time reads send an empty device list.
            if (device is DeviceClass)
            {
                foreach (MeterParamEntry meterParamEntry in ((DeviceClass)device).meterParamList)
                {
                    // Names are stored as readable strings; GetSelectLogicalDevices converts them
                    // back with StringToOctetString before sending.
                    this.clb_LogicalDeviceNo.Items.Add(Global.OctetStringToString(meterParamEntry.LogicalDevName));
                }
            }
        }

        private void AssignTabPageTag()
        {
            if (multiBillingProfileClass == null)
                return;
            // Each tab page that holds a list view gets the profile that fills that view;
            // GetSelectedTabPage returns these pages, and their Tag is the profile to read.
            this.tab_Active.Tag = multiBillingProfileClass.activeProfile;
            this.tab_ImportActive.Tag = multiBillingProfileClass.importActiveProfile;
            this.tab_ExportActive.Tag = multiBillingProfileClass.exportActiveProfile;

            this.tab_ImportReactive.Tag = multiBillingProfileClass.importReactiveProfile;
            this.tab_ExportReactive.Tag = multiBillingProfileClass.exportReactiveProfile;
            this.tab_Reactive1.Tag = multiBillingProfileClass.reactive1Profile;
            this.tab_Reactive2.Tag = multiBillingProfileClass.reactive2Profile;
            this.tab_Reactive3.Tag = multiBillingProfileClass.reactive3Profile;
            this.tab_Reactive4.Tag = multiBillingProfileClass.reactive4Profile;

            this.tab_ImportApp.Tag = multiBillingProfileClass.importAppProfile;
            this.tab_ExportApp.Tag = multiBillingProfileClass.exportAppProfile;

            this.tab_MdCh1.Tag = multiBillingProfileClass.md1Profile;
            this.tab_MdCh2.Tag = multiBillingProfileClass.md2Profile;

            this.tab_DemandDevi.Tag = multiBillingProfileClass.demandDeviProfile;
        }
        
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Does nothing when no close handler has been assigned.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            // With the upload option on, the options menu opens at the button's right edge, 5
            // pixels down, and no read starts here.
            if (IsShowDcuDataUploadToFTP)
                this.cmsReadOptions.Show((Control)sender, (sender as Button).Size.Width, 5);
            else
                Read();
        }

        private void Read()
        {
            // Global.Start and Global.End bracket the read around the Read button and the form,
            // and IsReadProfile is true for the whole read.
            Global.Start(this.btn_read, this);
            Global.IsReadProfile = true;
            try
            {
                ReadBillingData();
            }
            catch (Exception ex)
            { ShowStatusText(ex.Message, en_state.en_error); }
            finally
            {
                // The finally block resets the flag, clears the progress bar and calls End even
                // when ReadBillingData throws; the exception message is shown as an error status.
                Global.IsReadProfile = false;
                UpdateProgress(0);
                Global.End(this.btn_read, this);
            }
        }

        private void UploadToFTP(LoadProfileClass loadProfileClass)
        {
            // Runs only when the option is on and the profile kept non-empty raw block data, which
            // ReadBillingData asks for by setting IsStoredPduData_GetBlockData before the read.
            if (IsShowDcuDataUploadToFTP && loadProfileClass.PduData_GetBlockData != null && loadProfileClass.PduData_GetBlockData.Length > 0)
            {
                // The meter number is read again so that SerialInMeter holds the serial used for
                // the saved file.
                multiBillingProfileClass.MeterClass.ReadMeterNo(this.dlmsOper, true);

                string meterno = multiBillingProfileClass.MeterClass.SerialInMeter;

                // Drops the first byte of the stored PDU: a 10-byte buffer becomes the 9 bytes
                // that start at index 1.
                byte[] pudata_getblockdata = new byte[loadProfileClass.PduData_GetBlockData.Length - 1];
                Array.Copy(loadProfileClass.PduData_GetBlockData, 1, pudata_getblockdata, 0, loadProfileClass.PduData_GetBlockData.Length - 1);

                //复制文件到FTP的目录中，待自动上传
                SmartSet.Forms.Dcu.ExportDcuDataClass.SaveEncryptedFiles(meterno, this.dlmsOper.GetClassDLMS.DefaultEKey, this.dlmsOper.GetClassDLMS.DefaultAKey, loadProfileClass.OBIS, pudata_getblockdata, System.AppDomain.CurrentDomain.BaseDirectory, 20);
            }
        }
        private void ReadBillingData()
        {
            // Resets only the sort column to the first column; the sort order from earlier clicks
            // is kept.
            if (this.listViewSorterClass != null)
                this.listViewSorterClass.SortColumn = 0;
            // In the normal layout this is the inner tab under the selected energy, demand or
            // deviation tab.
            TabPage tabPage = GetSelectedTabPage();
            if (tabPage == null)
                return;
            if (tabPage.Tag == null)
                return;
            if (!(tabPage.Tag is LoadProfileClass))
                return;
            // By-time mode: the range is either whole days from the two pickers or, with rb_total
            // checked, the placeholder dates left in place.
            if (this.tc_SelectAccess.SelectedTab == this.tab_ByTime)
            {
                // Stops before any request when the start day is after the end day.
                if (!CheckTimeValid())
                    return;
                // Both ends start with placeholder date fields; the fixed times 0:00:00 and
                // 23:59:59 make the range cover whole days.
                CustomDateTime fromDate = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime toDate = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                if (!rb_total.Checked)
                {
                    //取指定日期的所有负荷数据，时间可以跨月跨年
                    if (multiBillingProfileClass.calendar == 1)
                    {
                        // When the profile's calendar value is 1, the picked dates are converted
                        // to Persian year, month and day before they are sent; otherwise the
                        // Gregorian parts are used.
                        PersianDate persianDate = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                        fromDate.Year = persianDate.Year.ToString();
                        fromDate.Month = persianDate.Month.ToString();
                        fromDate.Dayofmonth = persianDate.Day.ToString();

                        persianDate = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                        toDate.Year = persianDate.Year.ToString();
                        toDate.Month = persianDate.Month.ToString();
                        toDate.Dayofmonth = persianDate.Day.ToString();
                    }
                    else
                    {
                        fromDate.Year = fdp_from.SelectedDateTime.Year.ToString();
                        fromDate.Month = fdp_from.SelectedDateTime.Month.ToString();
                        fromDate.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();

                        toDate.Year = fdp_to.SelectedDateTime.Year.ToString();
                        toDate.Month = fdp_to.SelectedDateTime.Month.ToString();
                        toDate.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();
                    }

                    if (ck_daylightactive.Checked)
                    {
                        // Marks both ends as daylight-saving time by setting that bit in their
                        // clock status.
                        fromDate.ClockStatus = Global.GetClockStatus(fromDate.ClockStatus, (int)EN_ClockStatus_Or_Dir.ECSOD_InDaylightSaving, true);
                        toDate.ClockStatus = Global.GetClockStatus(toDate.ClockStatus, (int)EN_ClockStatus_Or_Dir.ECSOD_InDaylightSaving, true);
                    }
                }
                var loadProfileClass = tabPage.Tag as LoadProfileClass;
                // Must be set before GetProfileList so that the raw block data needed by
                // UploadToFTP is kept.
                loadProfileClass.IsStoredPduData_GetBlockData = IsShowDcuDataUploadToFTP;
                if (loadProfileClass.GetProfileList(dlmsOper, fromDate, toDate, 2, false))
                {
                    ListView listView = GetListView(tabPage);
                    if (listView != null)
                    {
                        // Maximum-demand results use FillMDListView, which writes two rows per
                        // record; every other tab uses the one-row layout.
                        if (this.tc_All.SelectedTab == this.tab_MD)
                            FillMDListView(listView, loadProfileClass);
                        else
                            FillListView(listView, loadProfileClass);
                    }

                    //2019.03.19上传负荷数据到FTP
                    UploadToFTP(loadProfileClass);
                }
                else
                {
                    ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            else if (this.tc_SelectAccess.SelectedTab == this.tab_AccessByTimeAndDevice)
            {
                // Device-and-time mode: the request carries a range descriptor that lists the
                // logical device names.
                if (!CheckTime2Valid())
                    return;
                CustomDateTime fromDate = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime toDate = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                // The designer creates this box checked and hidden, so the picker dates are always
                // used unless code changes it; these dates are sent as Gregorian values without a
                // calendar check.
                if (this.ck_AccessByTime.Checked)
                {
                    fromDate.Year = fdp_FromTime.SelectedDateTime.Year.ToString();
                    fromDate.Month = fdp_FromTime.SelectedDateTime.Month.ToString();
                    fromDate.Dayofmonth = fdp_FromTime.SelectedDateTime.Day.ToString();

                    toDate.Year = fdp_ToTime.SelectedDateTime.Year.ToString();
                    toDate.Month = fdp_ToTime.SelectedDateTime.Month.ToString();
                    toDate.Dayofmonth = fdp_ToTime.SelectedDateTime.Day.ToString();
                }
                DCURangeDescriptor dcuRangeDescriptor = new DCURangeDescriptor();
                dcuRangeDescriptor.FromDate = fromDate;
                dcuRangeDescriptor.ToDate = toDate;
                // Fixed object identifiers, class ids and attribute indexes for the descriptor's
                // clock object and logical-name object; they are sent unchanged on every request.
                dcuRangeDescriptor.MustBeClockObject.OBIS = "0000010000FF";
                dcuRangeDescriptor.MustBeClockObject.ClassId = 8;
                dcuRangeDescriptor.MustBeClockObject.AttributeIndex = 2;
                dcuRangeDescriptor.MustBeClockObject.DataIndex = 0;
                dcuRangeDescriptor.MustBeLogicalName.OBIS = "00002A0000FF";
                dcuRangeDescriptor.MustBeLogicalName.AttributeIndex = 2;
                dcuRangeDescriptor.MustBeLogicalName.ClassId = 1;
                dcuRangeDescriptor.MustBeLogicalName.DataIndex = 0;

                // With a limit set and more checked devices than the limit, the devices are read
                // in batches and the results are merged before display.
                if(dculoadprofilelimitcount!=0)
                {
                    var totalcount = clb_LogicalDeviceNo.CheckedItems.Count;
                    List<List<List<CapturePoint>>> masterlist = new List<List<List<CapturePoint>>>();
                    if (totalcount > dculoadprofilelimitcount)
                    {
                        // Ceiling division: 25 devices with a limit of 10 give 2 and a remainder
                        // of 5, so count becomes 3.
                        var count = totalcount / dculoadprofilelimitcount;
                        if (totalcount % dculoadprofilelimitcount != 0)
                        {
                            count = totalcount / dculoadprofilelimitcount + 1;
                        }
                        var list = GetSelectLogicalDevices();
                        for (int i = 0; i < count; i++)
                        {
                            // Each batch gets a new device list; the same descriptor is used again
                            // with only this list changed.
                            dcuRangeDescriptor.LogicalDeviceList = new List<string>();

                            for(int k=0;k<dculoadprofilelimitcount;k++)
                            {
                                dcuRangeDescriptor.LogicalDeviceList.Add(list[i * dculoadprofilelimitcount + k]);

                                // Stops the last, shorter batch at the final device: with 25
                                // devices, batch 2 takes indexes 20 to 24 and breaks there.
                                if ((i * dculoadprofilelimitcount + k) == totalcount - 1)
                                    break;
                            }

                            var loadProfileClass1 = tabPage.Tag as LoadProfileClass;
                            loadProfileClass1.IsStoredPduData_GetBlockData = IsShowDcuDataUploadToFTP;
                            if (loadProfileClass1.GetProfileList(dlmsOper, dcuRangeDescriptor, true, false))
                            {
                                // Copies the batch result column by column
                                // (profilelists[column][row]), because the same profile object is
                                // overwritten by the next batch's read.
                                List<List<CapturePoint>> list1 = new List<List<CapturePoint>>();
                                for(int j=0;j<loadProfileClass1.profilelists.Count;j++)
                                {
                                    var list2= new List<CapturePoint>();
                                    for (int k = 0; k < loadProfileClass1.profilelists[0].Count; k++)
                                    {
                                        list2.Add(loadProfileClass1.profilelists[j][k]);
                                    }
                                    list1.Add(list2);
                                }
                                // Empty results are not stored, and a failed batch only shows a
                                // status; the batches that remain are still read.
                                if (list1.Count != 0)
                                {
                                    masterlist.Add(list1);
                                }
                            }
                            else
                            {
                                ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                            // The merge and display happen only after the last batch.
                            if (i == count - 1)
                            {
                                ListView listView1 = GetListView(tabPage);
                                if (listView1 != null)
                                {
                                    List<List<CapturePoint>> list2 = new List<List<CapturePoint>>();
                                    // When no batch returned data, the method returns without
                                    // clearing or filling the list view and without an upload.
                                    if (masterlist.Count == 0)
                                        return;
                                    // List assignment does not copy, so the first batch's column
                                    // lists are extended in place: batch j's column k entries are
                                    // appended to column k. Rows from later batches follow the
                                    // earlier ones.
                                    list2 = masterlist[0];
                                    for(int j=1;j<masterlist.Count;j++)
                                    {
                                        for(int k=0;k<masterlist[0].Count;k++)
                                        {
                                            foreach(var cn in masterlist[j][k])
                                            {
                                                list2[k].Add(cn);
                                            }
                                        }
                                    }

                                    // The merged columns replace the profile's last batch result,
                                    // so the fill methods and UploadToFTP work on the combined
                                    // data.
                                    loadProfileClass1.profilelists = list2;

                                    if (this.tc_All.SelectedTab == this.tab_MD)
                                        FillMDListView(listView1, loadProfileClass1);
                                    else
                                        FillListView(listView1, loadProfileClass1);
                                }

                                //2019.03.19上传负荷数据到FTP
                                UploadToFTP(loadProfileClass1);
                            }
                        }
                    }
                    else
                    {
                        // At or below the limit, every checked device goes in a single request.
                        dcuRangeDescriptor.LogicalDeviceList = GetSelectLogicalDevices();
                        var loadProfileClass1 = tabPage.Tag as LoadProfileClass;
                        loadProfileClass1.IsStoredPduData_GetBlockData = IsShowDcuDataUploadToFTP;
                        if (loadProfileClass1.GetProfileList(dlmsOper, dcuRangeDescriptor, true, false))
                        {
                            ListView listView1 = GetListView(tabPage);
                            if (listView1 != null)
                            {
                                if (this.tc_All.SelectedTab == this.tab_MD)
                                    FillMDListView(listView1, loadProfileClass1);
                                else
                                    FillListView(listView1, loadProfileClass1);
                            }

                            //2019.03.19上传负荷数据到FTP
                            UploadToFTP(loadProfileClass1);
                        }
                        else
                        {
                            ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }

                }
                else
                {
                    // Without a limit, all checked devices go in a single request, whatever their
                    // number.
                    dcuRangeDescriptor.LogicalDeviceList = GetSelectLogicalDevices();
                    var loadProfileClass1 = tabPage.Tag as LoadProfileClass;
                    loadProfileClass1.IsStoredPduData_GetBlockData = IsShowDcuDataUploadToFTP;
                    if (loadProfileClass1.GetProfileList(dlmsOper, dcuRangeDescriptor, true, false))
                    {
                        ListView listView1 = GetListView(tabPage);
                        if (listView1 != null)
                        {
                            if (this.tc_All.SelectedTab == this.tab_MD)
                                FillMDListView(listView1, loadProfileClass1);
                            else
                                FillListView(listView1, loadProfileClass1);
                        }

                        //2019.03.19上传负荷数据到FTP
                        UploadToFTP(loadProfileClass1);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        private List<string> GetSelectLogicalDevices()
        {
            List<string> logicalDeviceList = new List<string>();
            // Keeps the order of the list box; no checked items give an empty list.
            foreach (string logicalDevice in clb_LogicalDeviceNo.CheckedItems)
            {
                logicalDeviceList.Add(Global.StringToOctetString(logicalDevice));
            }
            return logicalDeviceList;
        }

        private bool CheckTime2Valid()
        {
            // Only dates are compared, so equal days pass and times of day are ignored.
            DateTime dateTime = fdp_FromTime.SelectedDateTime;
            dateTime = dateTime.Date;
            if (dateTime.CompareTo(fdp_ToTime.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(SmartSet.Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        private void FillMDListView(ListView listView, LoadProfileClass loadProfileClass)
        {
            if (listView == null)
                return;
            // The view is always cleared, so a failed or empty result leaves it empty.
            listView.Items.Clear();
            if (loadProfileClass != null && loadProfileClass.DefCaptureObjects != null && loadProfileClass.profilelists != null)
            {
                // Sets BillHistoryCount from the first column; this count also keeps
                // profilelists[0] from being read when there are no columns.
                ShowBillingCountInfo(loadProfileClass);
                if (BillHistoryCount > 0)
                {
                    // Rows are the entries of the first column; columns past the number of capture
                    // definitions are skipped.
                    for (int i = 0; i < loadProfileClass.profilelists[0].Count; i++)
                    {
                        List<string> itemList = new List<string>();
                        List<string> itemList2 = new List<string>();
                        for (int j = 0; j < loadProfileClass.profilelists.Count; j++)
                        {
                            if (loadProfileClass.DefCaptureObjects.Count > j)
                            {
                                DefineCaptureObject obisClass = loadProfileClass.DefCaptureObjects[j];
                                var UnitName = DbAcsClass.GetUnit(loadProfileClass.DefCaptureObjects[j].UnitID);
                                CapturePoint capturePoint = loadProfileClass.profilelists[j][i];
                                string cotClassId = obisClass.ClassID;
                                switch (cotClassId)
                                {
                                    // Class 8 columns add no cell, so the cells of later columns
                                    // shift left by one.
                                    case "8":
                                        break;
                                    case "7":
                                        // A class 7 value is split into a list: item 0 goes to
                                        // both rows, odd items are values for the first row and
                                        // even items are timestamps for the second. For [n, v1,
                                        // t1, v2, t2] the rows are n, v1, v2 and n, t1, t2.
                                        List<string> normalItemList = Global.ParsePduToList(capturePoint.Value);
                                        if (normalItemList.Count > 0)
                                        {
                                            itemList.Add(normalItemList[0]);
                                            itemList2.Add(normalItemList[0]);
                                        }
                                        for (int k = 1; k < normalItemList.Count; k++)
                                        {
                                            if (k % 2 == 0)
                                                itemList2.Add(Global.OctStringToDateTimeString(normalItemList[k]));
                                            else
                                                itemList.Add(Global.ParseThusandPos(normalItemList[k]));
                                        }
                                        break;
                                    case "1":
                                        // Class 1 values are octet strings, converted to readable
                                        // text.
                                        itemList.Add(Global.OctetStringToString(capturePoint.Value));
                                        itemList2.Add(Global.OctetStringToString(capturePoint.Value));
                                        break;
                                    default:
                                        itemList.Add(capturePoint.Value);
                                        itemList2.Add(capturePoint.Value);
                                        break;
                                }
                            }
                        }
                        listView.Items.Add(new ListViewItem(itemList.ToArray()));
                        // The timestamp row follows its value row and is shaded light yellow, so
                        // each record appears as a pair of rows.
                        ListViewItem lvi = new ListViewItem(itemList2.ToArray());
                        lvi.BackColor = Color.LightYellow;
                        listView.Items.Add(lvi);
                    }

                }
            }
            // Column widths fit the header text rather than the cell contents.
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        private void FillListView(ListView listView, LoadProfileClass loadProfileClass)
        {
            if (listView == null)
                return;
            listView.Items.Clear();
            if (loadProfileClass != null && loadProfileClass.DefCaptureObjects != null && loadProfileClass.profilelists != null)
            {
                ShowBillingCountInfo(loadProfileClass);
                if (BillHistoryCount > 0)
                {
                    for (int i = 0; i < loadProfileClass.profilelists[0].Count; i++)
                    {
                        List<string> itemList = new List<string>();
                        for (int j = 0; j < loadProfileClass.profilelists.Count; j++)
                        {
                            if (loadProfileClass.DefCaptureObjects.Count > j)
                            {
                                DefineCaptureObject obisClass = loadProfileClass.DefCaptureObjects[j];
                                var UnitName = DbAcsClass.GetUnit(loadProfileClass.DefCaptureObjects[j].UnitID);
                                CapturePoint capturePoint = loadProfileClass.profilelists[j][i];
                                string cotClassId = obisClass.ClassID;
                                switch (cotClassId)
                                {
                                    case "8":
                                        break;
                                    case "7":
                                        // Here item 0 and every later item go into one row,
                                        // without the value and timestamp split used for maximum
                                        // demand.
                                        List<string> normalItemList = Global.ParsePduToList(capturePoint.Value);
                                        if (normalItemList.Count > 0)
                                        {
                                            itemList.Add(normalItemList[0]);                                           
                                        }
                                        for (int k = 1; k < normalItemList.Count; k++)
                                        {
                                                itemList.Add(Global.ParseThusandPos(normalItemList[k]));
                                        }
                                        break;
                                    case "1":
                                        itemList.Add(Global.OctetStringToString(capturePoint.Value));
                                        break;
                                    default:
                                        itemList.Add(capturePoint.Value);
                                        break;
                                }
                            }
                        }
                        listView.Items.Add(new ListViewItem(itemList.ToArray()));
                    }

                }
            }
            listView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            // The tariff-column setup runs only for a view that has exactly 14 columns, and it is
            // passed 13.
            if (listView.Columns.Count == 14) 
                InitLvTariffNum(listView, 13);
        }
        /// <summary>
        /// 初始化列表
        /// </summary>
        /// <param name="listView">列表</param>
        /// <param name="columnCount">列表列数(包含表号、债务时间等列)</param>
        private void InitLvTariffNum(ListView listView, int columnCount)
        {
            // columnCount counts the meter number and date columns as well.
            if (listView != null)
                Global.InitListViewCol(listView, columnCount);
        }
        private void ShowBillingCountInfo(LoadProfileClass loadProfileClass)
        {
            if (loadProfileClass != null && loadProfileClass.profilelists != null)
            {
                // With no columns the count is 0 and the status reads "Billing count | 0".
                if (loadProfileClass.profilelists.Count > 0)
                {
                    BillHistoryCount = loadProfileClass.profilelists[0].Count;
                    this.StatusText = "Billing count | " + BillHistoryCount.ToString();
                }
                else
                {
                    BillHistoryCount = 0;
                    this.StatusText = "Billing count | 0" ;
                }
                ShowStatusText(this.StatusText);
            }
        }

        private ListView GetListView(TabPage tabPage)
        {
            if (Global.IsRoseVersion && Global.IsRoseVersion_Custom)
                return this.lv_active;

            // The normal layout expects the list view to be the page's first child; any other
            // layout returns null and the result is not shown.
            if (tabPage != null && tabPage.Controls.Count > 0 && tabPage.Controls[0] is ListView)
                return tabPage.Controls[0] as ListView;

            return null;
        }

        private bool CheckTimeValid()
        {
            DateTime dateTime = fdp_from.SelectedDateTime;
            dateTime = dateTime.Date;
            if (dateTime.CompareTo(fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(SmartSet.Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        private TabPage GetSelectedTabPage()
        {
            if (Global.IsRoseVersion && Global.IsRoseVersion_Custom)
            {
                return this.tab_Active;
            }
            TabPage tabPage = this.tc_All.SelectedTab;
            // Returns the page itself when its first child is a list view, the selected inner page
            // when it is a nested tab control, and null otherwise.
            if (tabPage.Controls.Count > 0)
            {
                if (tabPage.Controls[0] is ListView)
                    return tabPage;
                else if (tabPage.Controls[0] is TabControl)
                {
                    return (tabPage.Controls[0] as TabControl).SelectedTab;
                }
            }
            return null;
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            // The menu is shared by every result view; the source control's parent tab text, such
            // as "A+", is passed with the list view to the export.
            if (this.contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                ExportExcelClass exportExcelClass = new ExportExcelClass(onDelegateProgress);
                if (exportExcelClass.ExportListViewToExcelorCSVorTXT(this.contextMenuStrip1.SourceControl as ListView, this.contextMenuStrip1.SourceControl.Parent.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Export is enabled only when the menu opens on a list view that has rows.
            this.cms_ExportExcel.Enabled = this.contextMenuStrip1.SourceControl.GetType().Name == "ListView" &&
                    (this.contextMenuStrip1.SourceControl as ListView).Items.Count > 0;

        }

        private void tsmi_CheckAll_Click(object sender, EventArgs e)
        {
            // Toggles the menu item's own check mark and applies it to every item: the first click
            // checks all, the next unchecks all.
            this.tsmi_CheckAll.Checked = !this.tsmi_CheckAll.Checked;
            for (int i = 0; i < this.clb_LogicalDeviceNo.Items.Count; i++)
            {
                this.clb_LogicalDeviceNo.SetItemChecked(i, this.tsmi_CheckAll.Checked);
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rebuilds the device list from the current profile; earlier check marks are lost.
            FillLogicalDeviceNoListBox();
        }

        private void lv_active_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips the order; a new column starts ascending.
            // Because the sorter is shared, the column and order stay as they were when another
            // list view is clicked.
            if (e.Column == listViewSorterClass.SortColumn)
            {
                if (listViewSorterClass.Order == SortOrder.Ascending)
                    listViewSorterClass.Order = SortOrder.Descending;
                else listViewSorterClass.Order = SortOrder.Ascending;
            }
            else
            {
                listViewSorterClass.SortColumn = e.Column;
                listViewSorterClass.Order = SortOrder.Ascending;
            }
            // Sorts only the view that was clicked, using the shared sorter's new settings.
            if (sender is ListView)
                (sender as ListView).Sort();
        }
    }
}
