/*
 * Reads a data concentrator's profile records for its meters over DLMS and shows them in three
 * list views, one per meter type. The Load handler keeps only the access tabs and result tabs that
 * suit the project version and the active profile's OBIS. ReadBillingData builds a time, device or
 * range request from the selected tab and calls GetProfileList on the active profile. FillListView
 * rebuilds the columns, then parses rows on a background thread and adds them through Invoke.
 * Global.CamelMeterType is shared state that picks each row's target view, and Read All repeats
 * the range read per meter number and exports each result to CSV.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using FarsiLibrary.Utils;
using SmartSet.Forms.Configure;
using System.IO;
using System.Threading;

namespace SmartSet.Forms.Dcu
{
    public partial class CamelDcuLoadProfileOfMeterForm : DateTimePickerForm
    {
        /// <summary>
        /// DLMS connection used by every read. The runtime constructor sets it, and it is handed to
        /// GetProfileList, FillCaptureObject, ReadMeterTable and GetDescription.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the active profile. Its OBIS decides the tab layout, the capture lists and the
        /// parsing, and its profilelists holds the rows FillListView renders.
        /// </summary>
        private MultiBillingProfileClass multiBillingProfileClass;
        /// <summary>
        /// One sorter is shared by all three list views, so the column and order set by a header
        /// click apply to each of them. ReadBillingData resets its column to 0 before every read.
        /// </summary>
        ListViewSorterClass listViewSorterClass = new ListViewSorterClass();
        /// <summary>
        /// Number of columns InitColumns builds when no capture-object spreadsheet exists. The
        /// runtime constructor replaces the default 6 with a per-OBIS value from
        /// DisplayColumnCount.ini.
        /// </summary>
        int ColumnCount = 6;
        public static object lockobj = new object();
        IniFile DcuConfigIni = new IniFile(Global.ConfigIniFilePath);
        /// <summary>
        /// Row count of the last read, set by ShowBillingCountInfo from profilelists[0].Count.
        /// FillListView builds rows only when it is above zero. It keeps its old value when
        /// profilelists is null.
        /// </summary>
        int BillHistoryCount;
        /// <summary>
        /// Largest number of logical devices sent in one request on the device tab. The value 0,
        /// which is also the default when the ini key is missing, sends every checked device in a
        /// single request.
        /// </summary>
        int dculoadprofilelimitcount = 0;//dcu load profile 配置项  limitcount
        /// <summary>
        /// When true, FillListView skips resizing the columns after it fills them.
        /// </summary>
        bool isreadall = false;//如果是readall 就不要ajust width

        /// <summary>
        /// Optional concentrator object. When it is present, Read All offers to read its meter
        /// table as well as to import a file.
        /// </summary>
        DeviceClass deviceClassObj;

        /// <summary>
        /// Designer constructor: it only builds the controls, so the DLMS operator, the profile and
        /// the sorter assignments stay unset.
        /// </summary>
        public CamelDcuLoadProfileOfMeterForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runtime constructor. It wires the shared sorter into all three list views, reads the
        /// batch limit and the display column count from ini files, and prefills the range tab's
        /// hidden OBIS box with the active profile's OBIS.
        /// </summary>
        public CamelDcuLoadProfileOfMeterForm(DLMSOperator dlms, MultiBillingProfileClass multibillingprofile, DeviceClass deviceClass = null)
        {
            this.InitializeComponent();
            this.dlmsOper = dlms;
            this.multiBillingProfileClass = multibillingprofile;
            this.lv_DCU.ListViewItemSorter = listViewSorterClass;
            this.lv_WC.ListViewItemSorter = listViewSorterClass;
            this.lv_CT.ListViewItemSorter = listViewSorterClass;

            IniFile configIni = new IniFile(Global.ConfigIniFilePath);
            // The section name comes from Global.CommProfileType, so each communication profile
            // type can carry its own limit.
            dculoadprofilelimitcount = configIni.ReadInteger(Global.CommProfileType, "DcuLoadProfileLimitCount", 0);

            this.tb_obis.Text = multibillingprofile.activeProfile.OBIS;

            deviceClassObj = deviceClass;
            // The key is the active profile's OBIS under the section ColumnCount. For example,
            // active OBIS 0000630103FF reads that key from Configure\DCU\DisplayColumnCount.ini in
            // the application directory, and a missing key gives 6.
            configIni = new IniFile(AppDomain.CurrentDomain.BaseDirectory + @"Configure\DCU\DisplayColumnCount.ini");
            this.ColumnCount = configIni.ReadInteger("ColumnCount", multibillingprofile.activeProfile.OBIS, 6);
        }

        /// <summary>
        /// Runs when the form loads. It moves the access tab control into the top panel, keeps only
        /// the access tabs valid for this profile, seeds the date pickers and fills the device
        /// list. With "Camel" and OBIS 010063022EFF only By Time remains. With "Camel" and any
        /// other OBIS only Access by Range remains. Other versions keep By Time, Access by device
        /// &amp; time and Access by Range. By Entry is removed in every case.
        /// </summary>
        private void DcuMultiBillingDataForm_Load(object sender, EventArgs e)
        {
            // Moving the control into panel1 and docking it left places the access tabs beside the
            // Read, Exit and Read All buttons at the right of that panel.
            this.tc_SelectAccess.Parent = this.panel1;
            this.tc_SelectAccess.Dock = DockStyle.Left;

            // if multibilling obis is billing profile based in meter-type and loadprofile 
            if (Global.ProjectVersion == "Camel" && multiBillingProfileClass.activeProfile.OBIS == "010063022EFF")
            {
                // Pads both capture lists with twelve default entries. FillListView's branch for
                // this OBIS reads profilelists[0] to profilelists[11] by fixed index.
                for (int i = 0; i < 12; i++)
                {
                    multiBillingProfileClass.activeProfile.CaptureObjects.Add(new CaptureObject());
                    multiBillingProfileClass.activeProfile.DefCaptureObjects.Add(new DefineCaptureObject());
                }
                this.tc_SelectAccess.TabPages.Remove(tab_AccessByTimeAndDevice);
                this.tc_SelectAccess.TabPages.Remove(tab_Range);
            }

            else if (Global.ProjectVersion == "Camel" && multiBillingProfileClass.activeProfile.OBIS != "010063022EFF")
            {
                this.tc_SelectAccess.TabPages.Remove(tab_ByTime);
                this.tc_SelectAccess.TabPages.Remove(tab_AccessByTimeAndDevice);
            }

            this.tc_SelectAccess.TabPages.Remove(tab_ByEntry);

            // Selects the user-defined option so that fdp_from and fdp_to take effect. Both
            // by-time pickers are set to the last seven days, ending now.
            this.rb_userdefine.Checked = true;
            Global.SetCalendarTime(fdp_to, DateTime.Now);
            Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));

            // 在线设备，Logical device name list
            FillLogicalDeviceNoListBox();

            // The device tab's pickers get the same default seven-day window as the by-time tab.
            Global.SetCalendarTime(fdp_ToTime, DateTime.Now);
            Global.SetCalendarTime(fdp_FromTime, DateTime.Now.AddDays(-7));

            // The WC and CT result tabs are kept only for "Camel" with OBIS 0000630103FF or
            // 0000630102FF. These are the two profiles whose rows FillListView routes by meter
            // type; every other profile's rows go to lv_DCU.
            if (Global.ProjectVersion != "Camel")
            {
                tc_LoadProfile.TabPages.Remove(tp_CT);
                tc_LoadProfile.TabPages.Remove(tp_WC);
            }
            else  //camel 项目
            {
                if (multiBillingProfileClass.activeProfile.OBIS != "0000630103FF" && multiBillingProfileClass.activeProfile.OBIS != "0000630102FF")
                {
                    tc_LoadProfile.TabPages.Remove(tp_CT);
                    tc_LoadProfile.TabPages.Remove(tp_WC);
                }
            }

        }

        /// <summary>
        /// Rebuilds the checked list from the meter parameter list of the profile's MeterClass,
        /// adding one readable logical device name per entry. Nothing is listed when the profile is
        /// null or when MeterClass is not a DeviceClass, and the check states are lost on each
        /// call.
        /// </summary>
        private void FillLogicalDeviceNoListBox()
        {
            clb_LogicalDeviceNo.Items.Clear();

            if (multiBillingProfileClass != null)
            {
                if (multiBillingProfileClass.MeterClass is DeviceClass)
                {
                    foreach (MeterParamEntry ent in (multiBillingProfileClass.MeterClass as DeviceClass).meterParamList)
                    {
                        clb_LogicalDeviceNo.Items.Add(Global.OctetStringToString(ent.LogicalDevName));
                    }
                }
            }
        }

        /// <summary>
        /// Closes the form through the onDelagateClose delegate from the base form. Nothing happens
        /// when no handler is set.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }

        /// <summary>
        /// Read button handler. It clears isreadall, marks a profile read as running through
        /// Global.IsReadProfile and runs ReadBillingData. Any exception is shown as an error
        /// status.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            this.isreadall = false;
            Global.Start((Button)sender, this);
            Global.IsReadProfile = true;

            try
            {
                ReadBillingData();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                // FillListView's worker clears IsReadProfile and re-enables btn_read itself. The
                // button is therefore ended here only when the flag is already false on return,
                // for example when the range tab rejects empty meter numbers, or when the worker
                // has already finished.
                if (!Global.IsReadProfile)
                {
                    Global.End((Button)sender, this);
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Builds the request for the selected access tab and calls GetProfileList on the active
        /// profile. On success it passes the profile to FillListView; on failure it shows the DLMS
        /// error message. By Time sends a start and end CustomDateTime, the device tab sends a
        /// DCURangeDescriptor with a logical device list, and the range tab sends selector strings
        /// built from the meter numbers and the date pickers.
        /// </summary>
        private void ReadBillingData()
        {
            if (this.listViewSorterClass != null)
            {
                // Resets sorting to the first column, so new rows are not ordered by a column that
                // was picked for an earlier result.
                this.listViewSorterClass.SortColumn = 0;
            }

            // Every read starts as DCU. For the two meter-type profiles, FillListView may switch
            // this value row by row.
            Global.CamelMeterType = EN_CamelMeterType.DCU;

            dlmsOper.GetClassDLMS.IsDcuXmlToProfileBuffer = true;

            #region//by time
            if (tc_SelectAccess.SelectedTab == tab_ByTime)
            {
                if (!CheckTimeValid()) { return; }
                // Year, month, day and day of week start as "FFFF" and "FF", and the times as
                // 0:0:0 and 23:59:59. When Total is checked they are sent unchanged; otherwise the
                // picked dates fill year, month and day below.
                CustomDateTime startTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime endTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");

                if (!rb_total.Checked)
                {
                    // A calendar value of 1 converts the picked dates to Persian year, month and
                    // day. Any other value sends the Gregorian fields as picked.
                    if (multiBillingProfileClass.calendar == 1)
                    {
                        PersianDate tempDatetime = PersianDateConverter.ToPersianDate(fdp_from.SelectedDateTime);
                        startTime.Year = tempDatetime.Year.ToString();
                        startTime.Month = tempDatetime.Month.ToString();
                        startTime.Dayofmonth = tempDatetime.Day.ToString();

                        tempDatetime = PersianDateConverter.ToPersianDate(fdp_to.SelectedDateTime);
                        endTime.Year = tempDatetime.Year.ToString();
                        endTime.Month = tempDatetime.Month.ToString();
                        endTime.Dayofmonth = tempDatetime.Day.ToString();

                    }
                    else
                    {
                        startTime.Year = fdp_from.SelectedDateTime.Year.ToString();
                        startTime.Month = fdp_from.SelectedDateTime.Month.ToString();
                        startTime.Dayofmonth = fdp_from.SelectedDateTime.Day.ToString();

                        endTime.Year = fdp_to.SelectedDateTime.Year.ToString();
                        endTime.Month = fdp_to.SelectedDateTime.Month.ToString();
                        endTime.Dayofmonth = fdp_to.SelectedDateTime.Day.ToString();
                    }

                    // When ck_daylightactive is checked, the ClockStatus of both bounds passes
                    // through Global.GetClockStatus. Otherwise both bounds keep the status the
                    // constructor gave them.
                    if (ck_daylightactive.Checked)
                    {
                        startTime.ClockStatus = Global.GetClockStatus(startTime.ClockStatus, 7, true);
                        endTime.ClockStatus = Global.GetClockStatus(endTime.ClockStatus, 7, true);
                    }

                }

                LoadProfileClass loadProfileClass = multiBillingProfileClass.activeProfile;
                // On success the profile's profilelists holds the result, which FillListView
                // reads. On failure the message text comes from the DLMS layer's ErrorMessage.
                if (loadProfileClass.GetProfileList(dlmsOper, startTime, endTime, 2, true))
                {
                    FillListView(loadProfileClass);
                }
                else
                {
                    ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }

            #endregion

            #region//by AccessByTimeAndDevice
            else if (tc_SelectAccess.SelectedTab == tab_AccessByTimeAndDevice)
            {
                // Dates are compared by day only, so equal days pass. A From date later than To
                // shows a message and stops the read.
                if (!CheckTime2Valid()) { return; }
                CustomDateTime startTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime endTime = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");

                // ck_AccessByTime is hidden and checked in the designer, so the picked dates fill
                // the bounds unless code unchecks it.
                if (ck_AccessByTime.Checked)
                {
                    startTime.Year = fdp_FromTime.SelectedDateTime.Year.ToString();
                    startTime.Month = fdp_FromTime.SelectedDateTime.Month.ToString();
                    startTime.Dayofmonth = fdp_FromTime.SelectedDateTime.Day.ToString();

                    endTime.Year = fdp_ToTime.SelectedDateTime.Year.ToString();
                    endTime.Month = fdp_ToTime.SelectedDateTime.Month.ToString();
                    endTime.Dayofmonth = fdp_ToTime.SelectedDateTime.Day.ToString();
                }

                // The descriptor carries the two time bounds and two fixed object references, each
                // with the class, attribute and data index set below. The logical device list is
                // filled further down, depending on the batch limit.
                DCURangeDescriptor dcurd = new DCURangeDescriptor();
                dcurd.FromDate = startTime;
                dcurd.ToDate = endTime;

                dcurd.MustBeClockObject.OBIS = "0000010000FF";
                dcurd.MustBeClockObject.ClassId = 8;
                dcurd.MustBeClockObject.AttributeIndex = 2;
                dcurd.MustBeClockObject.DataIndex = 0;


                dcurd.MustBeLogicalName.OBIS = "00002A0000FF";
                dcurd.MustBeLogicalName.AttributeIndex = 2;
                dcurd.MustBeLogicalName.ClassId = 1;
                dcurd.MustBeLogicalName.DataIndex = 0;


                // A nonzero limit splits the checked devices into batches of at most that size,
                // sends one request per batch and merges the results. When the checked count does
                // not exceed the limit, one request carries all checked devices.
                if (dculoadprofilelimitcount != 0)
                {
                    var checkeditemCount = this.clb_LogicalDeviceNo.CheckedItems.Count;
                    //截取显示
                    List<List<List<CapturePoint>>> profilelist = new List<List<List<CapturePoint>>>();
                    if (checkeditemCount > dculoadprofilelimitcount)
                    {
                        // The batch count is the quotient rounded up. For example, 7 checked
                        // devices with a limit of 3 give 7/3 = 2 with remainder 1, so 3 batches:
                        // devices 0–2, 3–5 and 6. The inner break fires at index 6, the last
                        // checked item.
                        var limittime = checkeditemCount / dculoadprofilelimitcount;
                        if (checkeditemCount % dculoadprofilelimitcount != 0)
                        {
                            limittime = checkeditemCount / dculoadprofilelimitcount + 1;
                        }
                        // Devices are taken in CheckedItems order and converted back to octet
                        // strings, and the batch loop indexes into this list.
                        List<string> temp = GetSelectLogicalDevices();

                        for (int i = 0; i < limittime; i++)
                        {
                            // A fresh list is built for each batch, so each request names only its
                            // own slice of devices.
                            dcurd.LogicalDeviceList = new List<string>();
                            for (int count = 0; count < dculoadprofilelimitcount; count++)
                            {
                                dcurd.LogicalDeviceList.Add(temp[i * dculoadprofilelimitcount + count]);
                                //说明已经全部添加完了，可以停止了
                                if (i * dculoadprofilelimitcount + count == checkeditemCount - 1)
                                {
                                    break;
                                }
                            }
                            // Every batch reuses the same profile object, so each request
                            // overwrites its profilelists. The result must be copied out before
                            // the next request.
                            LoadProfileClass loadProfileClass = multiBillingProfileClass.activeProfile;

                            if (loadProfileClass.GetProfileList(dlmsOper, dcurd, true, false))
                            {
                                //存入临时
                                List<List<CapturePoint>> profilelistitem = new List<List<CapturePoint>>();
                                // Copies each column of the result into new lists, taking as many
                                // points per column as the first column holds. The copy is kept
                                // only when the result had at least one column.
                                for (int k = 0; k < loadProfileClass.profilelists.Count; k++)
                                {
                                    List<CapturePoint> capturePoint = new List<CapturePoint>();
                                    for (int j = 0; j < loadProfileClass.profilelists[0].Count; j++)
                                    {
                                        capturePoint.Add(loadProfileClass.profilelists[k][j]);
                                    }
                                    profilelistitem.Add(capturePoint);
                                }
                                if (profilelistitem.Count != 0)
                                {
                                    profilelist.Add(profilelistitem);
                                }
                            }
                            else
                            {
                                // A failed batch reports its error and the loop moves on to the
                                // next batch. The merge uses only the batches that succeeded.
                                ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }

                            //最后一次读取了，需要组合所有数据
                            if (i == limittime - 1)
                            {
                                // After the last batch, batch 0's columns become the base, and
                                // each later batch's points for column k are appended to column k.
                                // For example, two batches of 4 and 2 rows give 6 rows per column,
                                // in batch order. When no batch succeeded, the method returns
                                // without touching the list views.
                                List<List<CapturePoint>> profilelistitem = new List<List<CapturePoint>>();
                                if (profilelist.Count == 0)
                                {
                                    return;
                                }
                                // profilelistitem refers to batch 0's own lists, so the appends
                                // extend them in place. Each later batch needs at least as many
                                // columns as batch 0.
                                profilelistitem = profilelist[0];
                                for (int j = 1; j < profilelist.Count; j++)
                                {
                                    for (int k = 0; k < profilelist[0].Count; k++)
                                    {
                                        foreach (CapturePoint cp in profilelist[j][k])
                                        {
                                            profilelistitem[k].Add(cp);
                                        }
                                    }

                                }
                                // Writing the merged columns back into the profile lets
                                // FillListView treat batched and single reads the same way.
                                loadProfileClass.profilelists = profilelistitem;
                                FillListView(loadProfileClass);
                            }
                        }

                    }
                    else
                    {
                        // Single request for a checked count within the limit. When nothing is
                        // checked, an empty device list is sent.
                        dcurd.LogicalDeviceList = GetSelectLogicalDevices();

                        LoadProfileClass loadProfileClass = multiBillingProfileClass.activeProfile;
                        if (loadProfileClass.GetProfileList(dlmsOper, dcurd, true, false))
                        {
                            FillListView(loadProfileClass);
                        }
                        else
                        {
                            ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
                else
                {
                    // No limit is configured, and LogicalDeviceList is not assigned on this path
                    // before the request.
                    LoadProfileClass loadProfileClass = multiBillingProfileClass.activeProfile;

                    if (loadProfileClass.GetProfileList(dlmsOper, dcurd, true, false))
                    {
                        FillListView(loadProfileClass);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadBillDataFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            #endregion

            #region//by range
            else if (tc_SelectAccess.SelectedTab == tab_Range)
            {
                // Range read. The class, attribute and data index come from hidden boxes prefilled
                // with 7, 2 and 0, and the OBIS comes from the hidden box the constructor filled.
                // A dotted OBIS is converted to hex first; any other text is sent as typed. An
                // empty capture-object list is passed in.
                List<CaptureObject> captureobject = new List<CaptureObject>();
                LoadProfileClass loadProfileClass = multiBillingProfileClass.activeProfile;
                // Both meter-number boxes must be non-empty. Otherwise an error status is shown
                // and IsReadProfile is cleared, so btn_read_Click can end the button.
                if (tb_fromMeterNo.Text != "" && tb_toMeterNo.Text != "" && tb_fromMeterNo.Text != "")
                {
                    // Both range bounds use the same layout: the meter number as an octet string,
                    // then the start or end date and time as hex fields (year 4 digits, month,
                    // day, day of week 1 (Monday) to 7 (Sunday), hour, minute, second, 2 digits
                    // each), then the fixed suffix "00800000". Example: 2021-01-01 00:00:00, a Friday, gives "07E5" "01"
                    // "01" "05" "00" "00" "00". Non-numeric text in tb_class, tb_Attribute or
                    // tb_dataindex throws, and btn_read_Click catches it.
                    loadProfileClass.GetProfileList(dlmsOper,
                        new CaptureObject() { ClassId = Convert.ToUInt16(tb_class.Text), AttributeIndex = Convert.ToSByte(tb_Attribute.Text), OBIS = tb_obis.Text.Contains(".") ? Common.Common.OBISCode2Hex(tb_obis.Text) : tb_obis.Text, DataIndex = Convert.ToUInt16(tb_dataindex.Text) },
                        captureobject,
                        Global.StringToOctetString(tb_fromMeterNo.Text) + dp_StartTime.SelectedDateTime.Year.ToString("X4") +
                       dp_StartTime.SelectedDateTime.Month.ToString("X2") + dp_StartTime.SelectedDateTime.Day.ToString("X2")
                       + Global.GetDayOfWeekByDlms(dp_StartTime.SelectedDateTime.DayOfWeek).ToString("X2") + dp_StartTime.SelectedDateTime.Hour.ToString("X2") +
                       dp_StartTime.SelectedDateTime.Minute.ToString("X2") + dp_StartTime.SelectedDateTime.Second.ToString("X2") + "00800000",
                       Global.StringToOctetString(tb_toMeterNo.Text) + dp_EndTime.SelectedDateTime.Year.ToString("X4") +
                       dp_EndTime.SelectedDateTime.Month.ToString("X2") + dp_EndTime.SelectedDateTime.Day.ToString("X2")
                      + Global.GetDayOfWeekByDlms(dp_EndTime.SelectedDateTime.DayOfWeek).ToString("X2") + dp_EndTime.SelectedDateTime.Hour.ToString("X2") +
                       dp_EndTime.SelectedDateTime.Minute.ToString("X2") + dp_EndTime.SelectedDateTime.Second.ToString("X2") + "00800000", true);
                    FillListView(loadProfileClass);
                }
                else
                {
                    ShowStatusText("Please input right parameters!", en_state.en_error);
                    Global.IsReadProfile = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Converts each checked display name back to an octet string, the reverse of what
        /// FillLogicalDeviceNoListBox shows. The result keeps the checked order and is empty when
        /// nothing is checked.
        /// </summary>
        private List<string> GetSelectLogicalDevices()
        {
            var temp = new List<string>();
            foreach (var item in this.clb_LogicalDeviceNo.CheckedItems)
            {
                temp.Add(Global.StringToOctetString(item.ToString()));
            }
            return temp;
        }

        /// <summary>
        /// Date check for the device tab. Only the calendar dates of fdp_FromTime and fdp_ToTime
        /// are compared, so equal days pass and times of day are ignored.
        /// </summary>
        private bool CheckTime2Valid()
        {
            DateTime datetimeStart = fdp_FromTime.SelectedDateTime;
            datetimeStart = datetimeStart.Date;
            if (datetimeStart.CompareTo(fdp_ToTime.SelectedDateTime.Date) > 0)
            {
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Renders the profile's profilelists into the list views. The columns are rebuilt
        /// synchronously first, then a background thread builds the rows. profilelists is
        /// column-major: profilelists[j][i] is column j of row i, and profilelists[0].Count is the
        /// row count. When the worker ends, whether it succeeded or threw, it clears IsReadProfile,
        /// re-enables btn_read and restores the cursor.
        /// </summary>
        private void FillListView(LoadProfileClass loadProfileClass)
        {
            //先清除初始化databox的数据
            InitColumns(this.ColumnCount, this.lv_DCU);
            // All three views are cleared, including those whose tabs were removed at Load, so
            // none of them keeps rows from an earlier read.
            InitColumns(this.ColumnCount, this.lv_CT);
            InitColumns(this.ColumnCount, this.lv_WC);
            Thread thread = new Thread((ThreadStart)(() =>
            {
                try
                {
                    // lengthMax tracks the widest row built, starting at 2.
                    int lengthMax = 2; //记录集合中最长的长度
                    if (loadProfileClass != null && loadProfileClass.DefCaptureObjects != null && loadProfileClass.profilelists != null)
                    {
                        // Sets BillHistoryCount, which decides below whether any rows are built,
                        // and shows the row count in the status bar.
                        ShowBillingCountInfo(loadProfileClass);

                        //Fill list view
                        if (BillHistoryCount > 0)
                        {
                            // Fixed layout for this OBIS. Each row takes column 0 as a formatted
                            // date-time, columns 9 and 10 as unsigned 64-bit numbers and column 11
                            // as a signed 64-bit number, and skips columns 1 to 8, giving four
                            // cells. A value that does not parse as a number throws and ends the
                            // worker through the catch below. These rows go to lv_DCU.
                            if (Global.ProjectVersion == "Camel" && loadProfileClass.OBIS == "010063022EFF")
                            {
                                for (int i = 0; i < loadProfileClass.profilelists[0].Count; i++)
                                {
                                    List<String> listString = new List<string>();
                                    for (int j = 0; j < 12; j++)
                                    {
                                        CapturePoint capturePoint = loadProfileClass.profilelists[j][i];
                                        if (j == 0)
                                        {
                                            CustomDateTime time = Global.OctStringToCustomDateTime(capturePoint.Value);
                                            listString.Add(Global.CustomDateTimeToDateTimeFormatString(time));
                                        }
                                        else if (j == 10 || j == 9)  //energyvalue
                                        {
                                            listString.Add(Convert.ToUInt64(capturePoint.Value.ToString()).ToString());
                                        }
                                        else if (j == 11) //demand
                                        {
                                            listString.Add(Convert.ToInt64(capturePoint.Value.ToString()).ToString());
                                        }
                                    }
                                    this.lv_DCU.Items.Add(new ListViewItem(listString.ToArray()));
                                    if (listString.Count > lengthMax)
                                    {
                                        lengthMax = listString.Count;
                                    }
                                }

                            }
                            else
                            {
                                // Generic layout: one row per index i, with one or more cells per
                                // column j. A column without a matching DefCaptureObjects entry
                                // adds no cell.
                                for (int i = 0; i < loadProfileClass.profilelists[0].Count; i++)
                                {
                                    List<String> capValueList = new List<string>();

                                    for (int j = 0; j < loadProfileClass.profilelists.Count; j++)
                                    {
                                        if (loadProfileClass.DefCaptureObjects.Count > j)
                                        {
                                            SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(loadProfileClass.DefCaptureObjects[j].UnitID);
                                            CapturePoint capturePoint = loadProfileClass.profilelists[j][i];
                                            // The column's class id decides how its value becomes
                                            // cells. "7" expands one nested value into many cells,
                                            // "8" is parsed as a date, "1" is shown as text or
                                            // raw, and any other value is shown raw.
                                            string classId = loadProfileClass.DefCaptureObjects[j].ClassID;
                                            switch (classId)
                                            {
                                                case "7":
                                                    string capValue = capturePoint.Value;

                                                    // The meter type is read from the first cell already
                                                    // in this row, so a class-7 column must come after
                                                    // one that produced cell 0. Prefixes KFM20208 and
                                                    // KFM20207 give WC, KFM20206 gives CT, and anything
                                                    // else gives DCU. The shared Global.CamelMeterType
                                                    // then decides which view gets the row.
                                                    if (Global.ProjectVersion == "Camel")
                                                    {
                                                        if (capValueList[0].StartsWith("KFM20208") || capValueList[0].StartsWith("KFM20207"))
                                                            Global.CamelMeterType = EN_CamelMeterType.WC;
                                                        else if (capValueList[0].StartsWith("KFM20206"))
                                                            Global.CamelMeterType = EN_CamelMeterType.CT;
                                                        else
                                                            Global.CamelMeterType = EN_CamelMeterType.DCU;
                                                    }


                                                    // For the two meter-type profiles, the capture list
                                                    // is loaded for the detected type from
                                                    // Configure\DCU\<type>\; every other profile uses
                                                    // the DCU list. This list must match the one
                                                    // InitColumns used for the same view, so the cells
                                                    // line up under the headers.
                                                    List<DefineCaptureObject> captureObjectList = null;
                                                    //Get Capture List
                                                    if (multiBillingProfileClass.activeProfile.OBIS == "0000630103FF" || multiBillingProfileClass.activeProfile.OBIS == "0000630102FF")
                                                    {
                                                        captureObjectList = LoadImportCaptureList(Global.CamelMeterType.ToString());
                                                    }
                                                    else
                                                    {
                                                        captureObjectList = LoadImportCaptureList("DCU");
                                                    }

                                                    if (captureObjectList != null && captureObjectList.Count > 0)
                                                    {
                                                        //Split DCU LoadProfile Value
                                                        string[] bufParts = capValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                                                        // Parts are split on '|' with empty parts dropped,
                                                        // so an empty field shifts every later part one
                                                        // place left. index is the next unread part:
                                                        // attribute 0 of class 3 or 4 advances it by 4 or 6
                                                        // through FillListViewWhenAttr0, and every other
                                                        // object uses one part.
                                                        int index = 0;
                                                        foreach (DefineCaptureObject defineCaptureObject in captureObjectList)
                                                        {
                                                            if (FillListViewWhenAttr0(Convert.ToUInt16(defineCaptureObject.ClassID), Convert.ToSByte(defineCaptureObject.AttributeID), defineCaptureObject, capValueList, bufParts, ref index))
                                                            {
                                                                continue;
                                                            }
                                                            else
                                                            {
                                                                // When attribute 0 could not be expanded, because
                                                                // the parts ran out or the OBIS did not match in
                                                                // scaled mode, blank cells are added: three for
                                                                // class 3 and five for class 4. These match the
                                                                // headers from InitColumnsWhenAttr0, so later cells
                                                                // stay under their columns. Attribute 0 of any other
                                                                // class adds no cell.
                                                                if (Convert.ToSByte(defineCaptureObject.AttributeID) == 0)
                                                                {
                                                                    if (Convert.ToUInt16(defineCaptureObject.ClassID) == 3)
                                                                    {
                                                                        capValueList.Add("");
                                                                        capValueList.Add("");
                                                                        capValueList.Add("");
                                                                    }
                                                                    else if (Convert.ToUInt16(defineCaptureObject.ClassID) == 4)
                                                                    {
                                                                        capValueList.Add("");
                                                                        capValueList.Add("");
                                                                        capValueList.Add("");
                                                                        capValueList.Add("");
                                                                        capValueList.Add("");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Any other attribute uses one part through
                                                                    // LoadProfile_ParseValue. Running out of parts here
                                                                    // throws IndexOutOfRangeException, and the worker's
                                                                    // catch shows it as an error status.
                                                                    capValueList.Add(LoadProfile_ParseValue(defineCaptureObject.OBISCode, defineCaptureObject.ClassID, defineCaptureObject.AttributeID, bufParts[index++]));
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        //Not Import Capture List, by default
                                                        string[] bufParts = capValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

                                                        //time show as Year/month/day hh:mm:ss
                                                        try
                                                        {
                                                            // Without a capture list, the first part is shown as
                                                            // a formatted date when CustomDateTime.Parse accepts
                                                            // it, and raw otherwise. The remaining parts follow
                                                            // unchanged, one cell each.
                                                            if (bufParts.Length > 0)
                                                            {
                                                                capValueList.Add(Global.CustomDateTimeToDateTimeFormatString(CustomDateTime.Parse(bufParts[0])));
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            capValueList.Add(bufParts[0].ToString());
                                                        }

                                                        for (int parts = 1; parts < bufParts.Length; parts++)
                                                        {
                                                            capValueList.Add(bufParts[parts]);
                                                        }
                                                    }

                                                    break;

                                                case "8":
                                                    capValueList.Add(Global.ParseDate(capturePoint.Value));
                                                    break;

                                                case "1":
                                                    // When ProjectVersion contains "Leo", the value is
                                                    // shown as received. Otherwise it is decoded from an
                                                    // octet string into readable text.
                                                    if (Global.ProjectVersion.Contains("Leo"))
                                                    {
                                                        capValueList.Add(capturePoint.Value);
                                                    }
                                                    else
                                                    {
                                                        capValueList.Add(Global.OctetStringToString(capturePoint.Value));
                                                    }
                                                    break;

                                                default:
                                                    capValueList.Add(capturePoint.Value);
                                                    break;
                                            }
                                        }

                                    }

                                    // Outside the two meter-type profiles the type is forced back
                                    // to DCU, so every such row lands in lv_DCU whatever a class-7
                                    // column detected.
                                    if (multiBillingProfileClass.activeProfile.OBIS != "0000630103FF" && multiBillingProfileClass.activeProfile.OBIS != "0000630102FF")
                                    {
                                        Global.CamelMeterType = EN_CamelMeterType.DCU;
                                    }

                                    // Rows are added through Invoke because WinForms controls may
                                    // only be changed on the thread that created them. The target
                                    // view follows Global.CamelMeterType as it stands after this
                                    // row.
                                    this.Invoke((Action)(() =>
                                    {
                                        if (Global.CamelMeterType == EN_CamelMeterType.DCU)
                                        {
                                            this.lv_DCU.Items.Add(new ListViewItem(capValueList.ToArray()));
                                        }
                                        else if (Global.CamelMeterType == EN_CamelMeterType.CT)
                                        {
                                            this.lv_CT.Items.Add(new ListViewItem(capValueList.ToArray()));
                                        }
                                        else if (Global.CamelMeterType == EN_CamelMeterType.WC)
                                        {
                                            this.lv_WC.Items.Add(new ListViewItem(capValueList.ToArray()));
                                        }
                                    }));

                                    if (capValueList.Count > lengthMax)
                                    {
                                        lengthMax = capValueList.Count;
                                    }
                                }
                            }
                        }
                    }

                    // After all rows are in, the columns are resized to their header text unless
                    // isreadall is set.
                    this.Invoke((Action)(() =>
                    {
                        if (!this.isreadall)
                        {
                            lv_DCU.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                            lv_WC.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                            lv_CT.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                        }
                    }));
                }
                catch (Exception exp)
                {
                    // Any exception while building rows, including parse failures, is shown as an
                    // error status and ends the fill. Rows already added stay in the views.
                    ShowStatusText(exp.Message, en_state.en_error);
                }
                finally
                {
                    // Runs whether or not the fill succeeded, so a failed parse does not leave
                    // btn_read disabled. The re-enable is also marshalled through Invoke.
                    Global.IsReadProfile = false;
                    btn_read.Invoke((Action)(() =>
                    {
                        this.btn_read.Enabled = true;
                        this.Cursor = Cursors.Arrow;
                    }));
                }
            }));
            // A background thread does not keep the process alive if the application exits in the
            // middle of a fill.
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Expands an object captured with attribute 0 into several cells. Class 3 uses four parts
        /// (OBIS, value, scaler, unit) and adds three cells; class 4 uses six parts and adds five.
        /// It returns true after adding cells and advancing index. It returns false with index
        /// unchanged for a nonzero attribute, another class, no parts left, or an OBIS mismatch in
        /// scaled mode.
        /// </summary>
        protected bool FillListViewWhenAttr0(ushort ClassID, sbyte AttributeID, DefineCaptureObject defineCaptureObject, List<String> capValueList, string[] bufParts, ref int index)
        {
            if (AttributeID == 0)
            {
                // The saved position lets a mismatched OBIS roll index back, so the caller adds
                // blanks and the parts stay available.
                int _index = index;
                // Only one remaining part is checked here. Array.Copy below throws
                // ArgumentException when fewer than four or six parts remain.
                if (index >= bufParts.Length)
                {
                    return false;
                }

                switch (ClassID)
                {
                    case (3):
                        string[] split3 = new string[4];
                        Array.Copy(bufParts, index, split3, 0, 4);
                        index += 4;
                        // Scaled mode shows value × 10^scaler with three decimals, followed by the
                        // unit name. For example, value 12345 and scaler -2 give "123.450 " plus
                        // Global.GetUnitName for the unit part, and the next cell shows "(-2,"
                        // plus that name and ")". A hex OBIS is converted to dotted form first and
                        // must equal the object's OBISCode.
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            string split3obis = split3[0];
                            if (!split3obis.Contains("."))
                            {
                                split3obis = Common.Common.Hex2OBISCode(split3obis);
                            }
                            if (split3obis != defineCaptureObject.OBISCode)
                            {
                                index = _index;
                                return false;
                            }
                            capValueList.Add(split3.Length >= 1 ? split3obis : "");
                            capValueList.Add(split3.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(split3[1])) * Math.Pow(10, Convert.ToSByte(split3[2]))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(split3[3]).ToString()) : "");
                            capValueList.Add(split3.Length >= 4 ? String.Format("({0},{1})", Convert.ToSByte(split3[2]), Global.GetUnitName(Convert.ToByte(split3[3]).ToString())) : "");
                        }
                        else
                        {
                            // Unscaled mode does not check the OBIS. It shows the OBIS as given,
                            // the integer value and "(scaler,unit)". A non-numeric value or scaler
                            // throws FormatException.
                            capValueList.Add(split3.Length >= 1 ? split3[0] : "");
                            capValueList.Add(split3.Length >= 2 ? Convert.ToInt64(split3[1]).ToString() : "");
                            capValueList.Add(split3.Length >= 4 ? String.Format("({0},{1})", Convert.ToSByte(split3[2]), Global.GetUnitName(Convert.ToByte(split3[3]).ToString())) : "");
                        }
                        break;

                    case (4):
                        // Class 4 adds the same three cells, then the fifth part unchanged, then
                        // the sixth part decoded from an octet string into a formatted date-time.
                        string[] split4 = new string[6];
                        Array.Copy(bufParts, index, split4, 0, 6);
                        index += 6;
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            string split4obis = split4[0];
                            if (!split4obis.Contains("."))
                            {
                                split4obis = Common.Common.Hex2OBISCode(split4obis);
                            }
                            if (split4obis != defineCaptureObject.OBISCode)
                            {
                                index = _index;
                                return false;
                            }
                            capValueList.Add(split4.Length >= 1 ? split4obis : "");
                            capValueList.Add(split4.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(split4[1])) * Math.Pow(10, Convert.ToSByte(split4[2]))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(split4[3]).ToString()) : "");
                            capValueList.Add(split4.Length >= 4 ? String.Format("({0},{1})", Convert.ToSByte(split4[2]), Global.GetUnitName(Convert.ToByte(split4[3]).ToString())) : "");
                            capValueList.Add(split4.Length >= 5 ? split4[4] : "");
                            capValueList.Add(split4.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(split4[5])) : "");
                        }
                        else
                        {
                            capValueList.Add(split4.Length >= 1 ? split4[0] : "");
                            capValueList.Add(split4.Length >= 2 ? Convert.ToInt64(split4[1]).ToString() : "");
                            capValueList.Add(split4.Length >= 4 ? String.Format("({0},{1})", Convert.ToSByte(split4[2]), Global.GetUnitName(Convert.ToByte(split4[3]).ToString())) : "");
                            capValueList.Add(split4.Length >= 5 ? split4[4] : "");
                            capValueList.Add(split4.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(split4[5])) : "");
                        }
                        break;

                    default:
                        return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns one nested part into display text through Global.LoadProfile_ParseValue. The
        /// active OBIS is passed as the last argument only with IsBeryl06Version and one of the
        /// three listed OBIS values; every other case passes "". The method is virtual, so a
        /// derived form can replace the parsing.
        /// </summary>
        protected virtual string LoadProfile_ParseValue(string obis, string classId, string attrId, string value)
        {
            string capValue = value;
            if (Global.IsBeryl06Version)
            {
                string selectedObis = this.multiBillingProfileClass.activeProfile.OBIS;
                if (selectedObis == "0000150001FF" || selectedObis == "0000150002FF" || selectedObis == "0000150003FF")
                {
                    capValue = Global.LoadProfile_ParseValue(obis, classId, attrId, value, multiBillingProfileClass.activeProfile.OBIS);
                }
                else
                {
                    capValue = Global.LoadProfile_ParseValue(obis, classId, attrId, value, "");
                }
            }
            else
            {
                capValue = Global.LoadProfile_ParseValue(obis, classId, attrId, value, "");
            }
            return capValue;
        }

        /// <summary>
        /// Header-text variant. It adds three or five 100-pixel columns named
        /// "&lt;description&gt;-LogicalName", "-value" and "-ScalerUnit", plus "-Status" and
        /// "-CaptureTime" for class 4. It returns false without adding anything for a nonzero
        /// attribute or another class, and the caller then adds a single column instead.
        /// </summary>
        protected bool InitColumnsWhenAttr0(ushort ClassID, sbyte AttributeID, string s, ListView lv)
        {
            if (AttributeID == 0)
            {
                switch (ClassID)
                {
                    case (3):
                        lv.Columns.Add(s + "-" + "LogicalName", 100);
                        lv.Columns.Add(s + "-" + "value", 100);
                        lv.Columns.Add(s + "-" + "ScalerUnit", 100);
                        break;

                    case (4):
                        lv.Columns.Add(s + "-" + "LogicalName", 100);
                        lv.Columns.Add(s + "-" + "value", 100);
                        lv.Columns.Add(s + "-" + "ScalerUnit", 100);
                        lv.Columns.Add(s + "-" + "Status", 100);
                        lv.Columns.Add(s + "-" + "CaptureTime", 100);
                        break;

                    default:
                        return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Caption-row variant, used when Global.IsInitColumnsByItems is set. The headers are blank
        /// and the same captions go into listviewitem's subitems, one per added column, so the
        /// caption row lines up with the cells FillListViewWhenAttr0 adds.
        /// </summary>
        protected bool InitColumnsWhenAttr0(ushort ClassID, sbyte AttributeID, string s, ListViewItem listviewitem, ListView lv)
        {
            if (AttributeID == 0)
            {
                switch (ClassID)
                {
                    case (3):
                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "LogicalName");

                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "value");

                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "ScalerUnit");
                        break;

                    case (4):
                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "LogicalName");

                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "value");

                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "ScalerUnit");

                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "Status");

                        lv.Columns.Add("    ", 100);
                        listviewitem.SubItems.Add(s + "-" + "CaptureTime");
                        break;

                    default:
                        return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the caption for a capture object. With IsBeryl06Version, the lookup uses a
        /// use-type id chosen by the active OBIS: 21 for the three listed values, 98 for
        /// 0001620100FF and 0 otherwise. Without that flag it is a plain id-and-attribute lookup.
        /// An empty result falls back to Global.GetDescription through the DLMS operator.
        /// </summary>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            string s = obis;
            if (Global.IsBeryl06Version)
            {
                switch (multiBillingProfileClass.activeProfile.OBIS)
                {
                    case "0000150001FF":
                    case "0000150002FF":
                    case "0000150003FF":
                        s = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 21);
                        break;
                    case "0001620100FF":
                        s = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 98);
                        break;
                    default:
                        s = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), attrIndex, 0);
                        break;
                }
            }
            else
            {
                s = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), attrIndex);
            }
            if (String.IsNullOrEmpty(s))
            {
                s = Global.GetDescription(dlmsOper, obis, Convert.ToUInt16(classId));
            }

            return s;
        }

        /// <summary>
        /// Loads capture-object definitions from a spreadsheet under Configure in the application
        /// directory. For example, "Camel", type "WC" and OBIS 0000630103FF give
        /// Configure\DCU\WC\0000630103FF_CaptureObjectList.xls. Other profiles with type "DCU" give
        /// Configure\DCU\&lt;OBIS&gt;_CaptureObjectList.xls. A missing file returns an empty list,
        /// not null, so callers fall back to the default layout.
        /// </summary>
        private List<DefineCaptureObject> LoadImportCaptureList(string type)
        {
            if (Global.ProjectVersion == "Camel")
            {
                if (multiBillingProfileClass.activeProfile.OBIS == "0000630103FF" || multiBillingProfileClass.activeProfile.OBIS == "0000630102FF")
                {
                    type = @"DCU\" + type;
                }
            }
            string path = AppDomain.CurrentDomain.BaseDirectory + string.Format(@"Configure\{0}\", type) + multiBillingProfileClass.activeProfile.OBIS + "_CaptureObjectList.xls";
            List<DefineCaptureObject> captureObjectList = new List<DefineCaptureObject>();

            if (File.Exists(path))
            {
                var dt = NPOIExportExcel.ReadExcel(path);

                // Row 0 is skipped as the header, and rows with an empty first cell are ignored.
                // The DefineCaptureObject constructor gets sheet columns 2, 1, 3 and 4 in that
                // order, plus an empty string.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    if (!String.IsNullOrEmpty(String.Format("{0}", dt.Rows[i].ItemArray[0])))
                    {
                        DefineCaptureObject dco = new DefineCaptureObject(dt.Rows[i][2].ToString(), dt.Rows[i][1].ToString(), dt.Rows[i][3].ToString(), dt.Rows[i][4].ToString(), "");
                        captureObjectList.Add(dco);
                    }
                }
            }
            return captureObjectList;
        }

        /// <summary>
        /// Clears and rebuilds one list view. Its capture list is chosen by the view's name:
        /// lv_DCU, lv_CT and lv_WC give the types DCU, CT and WC. With Global.IsInitColumnsByItems
        /// the headers are blank and item 0 carries the captions; otherwise the captions become the
        /// headers.
        /// </summary>
        private void InitColumns(int columnCount, ListView lv)
        {
            List<DefineCaptureObject> captureObjectList = LoadImportCaptureList(lv.Name.Replace("lv_", ""));
            lv.Columns.Clear();
            lv.Items.Clear();

            // The caption row is item 0, so the data rows FillListView adds come after it, and it
            // counts toward Items.Count.
            ListViewItem listviewitem = new ListViewItem();
            if (Global.IsInitColumnsByItems)
            {
                //设置列首
                if (captureObjectList != null && captureObjectList.Count > 0)
                {
                    lv.Columns.Add("    ", 100);
                    listviewitem.Text = "MeterNo";

                    // A MeterNo column comes first, then one column per capture object, or three
                    // or five for attribute 0 of class 3 or 4. In this mode an object whose class
                    // or attribute fails to convert is skipped.
                    foreach (DefineCaptureObject defineCaptureObject in captureObjectList)
                    {
                        try
                        {
                            string s = GetOBISDescription(Common.Common.OBISCode2Hex(defineCaptureObject.OBISCode), Convert.ToUInt16(defineCaptureObject.ClassID), Convert.ToSByte(defineCaptureObject.AttributeID));
                            if (InitColumnsWhenAttr0(Convert.ToUInt16(defineCaptureObject.ClassID), Convert.ToSByte(defineCaptureObject.AttributeID), s, listviewitem, lv))
                            {
                                continue;
                            }
                            else
                            {
                                lv.Columns.Add("    ", 130);
                                listviewitem.SubItems.Add(s);
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    // Default layout when there is no capture list. For example, a columnCount of
                    // 6 gives MeterNo at 100 px, TimeStamp at 130 px, then columns 1, 2, 3 and 4
                    // at 60 px.
                    for (int i = 0; i < columnCount; i++)
                    {
                        if (i == 0)
                        {
                            lv.Columns.Add("    ", 100);
                            listviewitem.Text = "MeterNo";
                        }
                        else if (i == 1)
                        {
                            lv.Columns.Add("    ", 130);
                            listviewitem.SubItems.Add("TimeStamp");
                        }
                        else
                        {
                            lv.Columns.Add("    ", 60);
                            listviewitem.SubItems.Add((i - 1).ToString());
                        }
                    }
                }

                lv.Items.Add(listviewitem);
            }
            else
            {
                //设置列首
                if (captureObjectList != null && captureObjectList.Count > 0)
                {
                    // Header mode has no try around each object, so a conversion failure throws
                    // out of InitColumns and reaches the read handler's catch.
                    lv.Columns.Add("MeterNo", 100);

                    foreach (DefineCaptureObject defineCaptureObject in captureObjectList)
                    {
                        string s = GetOBISDescription(Common.Common.OBISCode2Hex(defineCaptureObject.OBISCode), Convert.ToUInt16(defineCaptureObject.ClassID), Convert.ToSByte(defineCaptureObject.AttributeID));
                        if (InitColumnsWhenAttr0(Convert.ToUInt16(defineCaptureObject.ClassID), Convert.ToSByte(defineCaptureObject.AttributeID), s, lv))
                        {
                            continue;
                        }
                        else
                        {
                            lv.Columns.Add(s, 130);
                        }
                    }
                }
                else
                {
                    // Same default layout in header mode, except that the columns after TimeStamp
                    // use the ListView's default width.
                    for (int i = 0; i < columnCount; i++)
                    {
                        if (i == 0)
                        {
                            lv.Columns.Add("MeterNo", 100);
                        }
                        else if (i == 1)
                        {
                            lv.Columns.Add("TimeStamp", 130);
                        }
                        else
                        {
                            lv.Columns.Add((i - 1).ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the shared BillHistoryCount from the first column's length and shows "count | n",
        /// so five rows show "count | 5". With no columns it shows 0. When profilelists is null
        /// nothing changes, and BillHistoryCount keeps its previous value. FillListView calls this
        /// from its worker thread.
        /// </summary>
        void ShowBillingCountInfo(LoadProfileClass loadProfileClass)
        {
            if (loadProfileClass != null && loadProfileClass.profilelists != null)
            {
                if (loadProfileClass.profilelists.Count > 0)
                {
                    BillHistoryCount = loadProfileClass.profilelists[0].Count;
                    StatusText = "count | " + BillHistoryCount;
                }
                else
                {
                    BillHistoryCount = 0;
                    StatusText = "count | " + 0;
                }

                ShowStatusText(StatusText);
            }
        }

        /// <summary>
        /// Date check for the By Time tab. Only the dates of fdp_from and fdp_to are compared: the
        /// same day passes, and a From after To shows a message and returns false.
        /// </summary>
        private bool CheckTimeValid()
        {
            DateTime datetimeStart = fdp_from.SelectedDateTime;
            datetimeStart = datetimeStart.Date;
            if (datetimeStart.CompareTo(fdp_to.SelectedDateTime.Date) > 0)
            {
                SmartSet.Common.Forms.DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exports the list view that opened the menu. Its parent's Text, the tab caption such as
        /// WC or CT, goes to ExportListViewToExcelorCSVorTXT together with the view. The test
        /// compares the exact type name, so a ListView subclass is not exported.
        /// </summary>
        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView" &&
                new ExportExcelClass(onDelegateProgress).ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text))
            {
                ShowStatusText("Export OK");
            }
        }

        /// <summary>
        /// The export item is enabled only over a list view that has items. In caption-row mode the
        /// caption row counts as an item, so the export stays enabled even with no data rows.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" &&
                                       ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0);
        }

        /// <summary>
        /// Toggles the menu item's check mark and applies it to every device, so successive clicks
        /// alternate between checking all and clearing all.
        /// </summary>
        private void tsmi_CheckAll_Click(object sender, EventArgs e)
        {
            this.tsmi_CheckAll.Checked = !this.tsmi_CheckAll.Checked;
            for (int i = 0; i < this.clb_LogicalDeviceNo.Items.Count; i++)
            {
                this.clb_LogicalDeviceNo.SetItemChecked(i, tsmi_CheckAll.Checked);
            }
        }

        /// <summary>
        /// Rebuilds the device list from the profile's current meter parameters, which clears all
        /// checks.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FillLogicalDeviceNoListBox();
        }

        /// <summary>
        /// Header click handler. Clicking the current sort column flips the order; clicking another
        /// column sorts it ascending. The designer wires this only to lv_WC, but the sorter state
        /// is shared with lv_DCU and lv_CT.
        /// </summary>
        private void lv_LoadProflie_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine whether the column is the same as the last column clicked.
            if (e.Column == listViewSorterClass.SortColumn)
            {
                // Reverse the current sort direction for this column.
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
                // Set the column number that is to be sorted; default to ascending.
                listViewSorterClass.SortColumn = e.Column;
                listViewSorterClass.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            if (sender is ListView)
            {
                ((ListView)sender).Sort();
            }
        }

        /// <summary>
        /// Reads the active profile's capture objects from the meter with FillCaptureObject and
        /// reports the outcome. On failure it returns early, and the finally block still ends the
        /// button. On success it gathers each capture object's OBIS from Global.CapObjIndex onward.
        /// </summary>
        private void bt_Refresh_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                //Read CaptureObject
                if (multiBillingProfileClass.activeProfile != null)
                {
                    ShowStatusText("Read Capture Object ......", en_state.en_tip);
                    if (multiBillingProfileClass.activeProfile.FillCaptureObject(dlmsOper, multiBillingProfileClass.activeProfile.OBIS))
                    {
                        ShowStatusText(Const.S_ReadCapObjSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadCapObjFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                }

                List<string> templist = new List<string>();
                for (int i = Global.CapObjIndex; i < multiBillingProfileClass.activeProfile.CaptureObjects.Count; i++)
                {
                    CaptureObject co = multiBillingProfileClass.activeProfile.CaptureObjects[i];
                    templist.Add(co.OBIS);
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Read All first gets a list of meter numbers. With a device object, ChooseTwoForm decides
        /// the source: ChooseIndex 1 reads the meter table, and any other index imports a text
        /// file. Without a device object the file dialog opens directly. For each non-blank line it
        /// sets both range boxes to that number, runs ReadBillingData and exports lv_WC to CSV. A
        /// cancelled dialog or a failed table read returns without reading, except that a cancelled
        /// dialog without a device object still shows "Read All Finish".
        /// </summary>
        private void bt_ReadAll_Click(object sender, EventArgs e)
        {
            string[] filelines = new string[0];
            try
            {
                if (deviceClassObj != null)
                {
                    ChooseTwoForm ctf = new ChooseTwoForm("Read", "Import");
                    if (ctf.ShowDialog() == DialogResult.OK)
                    {
                        if (ctf.ChooseIndex == 1)
                        {
                            if (deviceClassObj.ReadMeterTable(dlmsOper))
                            {
                                if (deviceClassObj != null && deviceClassObj.meterParamList != null)
                                {
                                    filelines = new string[deviceClassObj.meterParamList.Count];
                                    for (int i = 0; i < deviceClassObj.meterParamList.Count; i++)
                                    {
                                        // Each meter's logical device name is converted to
                                        // readable text, giving one entry per meter.
                                        filelines[i] = Global.OctetStringToString(deviceClassObj.meterParamList[i].LogicalDevName);
                                    }
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                        else
                        {
                            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                            {
                                // The file holds one meter number per line. Blank or
                                // whitespace-only lines are skipped by the loop below.
                                filelines = File.ReadAllLines(this.openFileDialog1.FileName);
                            }
                            else
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        filelines = File.ReadAllLines(this.openFileDialog1.FileName);
                    }
                }

                this.isreadall = false;
                for (int i = 0; i < filelines.Length; i++)
                {
                    if (!string.IsNullOrEmpty(filelines[i].Trim()))
                    {
                        tb_fromMeterNo.Text = filelines[i];
                        tb_toMeterNo.Text = filelines[i];
                        // ReadBillingData acts on the selected access tab, so the per-meter
                        // numbers take effect only when Access by Range is selected.
                        this.ReadBillingData();
                        ShowStatusText("Read" + filelines[i] + " Finish:" + DateTime.Now.ToString("HH:mm:ss"));
                        ExportExcelClass excel = new ExportExcelClass(onDelegateProgress);

                        // Files go to DcuData in the application directory, in a subfolder named
                        // after the form's Text unless that Text is "BasicForm". For example,
                        // meter 12345678, OBIS 0000630103FF and form text Load give
                        // DcuData\Load\12345678_0000630103FF_<yyyyMMdd_HHmmss>.csv.
                        string excelPath = this.Text == "BasicForm" ? "" : this.Text + @"\";

                        if (excel.ExportListViewToCSVorTXT(lv_WC, AppDomain.CurrentDomain.BaseDirectory + @"DcuData\" + excelPath + tb_fromMeterNo.Text + "_" + multiBillingProfileClass.activeProfile.OBIS + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv"))
                        {
                            ShowStatusText("Export OK:" + tb_fromMeterNo.Text + "_" + multiBillingProfileClass.activeProfile.OBIS + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".csv");
                        }
                    }
                }

                ShowStatusText("Read All Finish");
                this.isreadall = false;
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Same per-meter read loop as bt_ReadAll_Click, without the export. The argument must be a
        /// string array, or the cast throws InvalidCastException. It writes the range boxes
        /// directly, so it has to run on the UI thread.
        /// </summary>
        private void ReadAll(object _meterlist)
        {
            string[] filelines = (string[])_meterlist;
            for (int i = 0; i < filelines.Length; i++)
            {
                if (!string.IsNullOrEmpty(filelines[i].Trim()))
                {
                    tb_fromMeterNo.Text = filelines[i];
                    tb_toMeterNo.Text = filelines[i];
                    this.ReadBillingData();
                    ShowStatusText("Read" + filelines[i] + " Finish:" + DateTime.Now.ToString("HH:mm:ss"));
                }
            }

            ShowStatusText("Read All Finish");
        }
    }
}
