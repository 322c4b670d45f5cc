/*
 * Extends the load-profile reading form with a tab where the user checks logical devices and a
 * date span. From these it builds a range descriptor and calls GetProfileList. InitColumns and
 * LoadCaptureChannel build the channel list and the column headers from the profile's capture
 * objects. FillListView then turns the returned capture points into rows. Values of class 7
 * entries are split into fields, scaled and spread over the current, voltage or demand columns
 * that InitColumns adds for two profile OBIS codes. The Load handler fills the device list from
 * the profile's meter and sets the span to the last seven days.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SmartSet.Forms.Read;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.DbAcs;
using FarsiLibrary.Win.Controls;
using FarsiLibrary.Resources;

namespace SmartSet.Forms.Dcu
{
    public class DcuLoadProfileForm : ReadProfleForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        /// <summary>
        /// This is the only access tab on which ReadOtherLoadProfile issues a read; on any other
        /// selected tab it returns false.
        /// </summary>
        private System.Windows.Forms.TabPage tab_AccessByTimeAndDevice;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Holds the logical device names as readable text; GetSelectLogicalDevices converts the
        /// checked ones back to octet strings.
        /// </summary>
        private System.Windows.Forms.CheckedListBox clb_LogicalDeviceNo;
        public System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// The designer leaves this checked and hidden, so the read always uses the picked dates
        /// unless code unchecks it.
        /// </summary>
        private System.Windows.Forms.CheckBox ck_AccessByTime;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_FromTime;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_ToTime;
        private System.Windows.Forms.ContextMenuStrip cms_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmi_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;

        public DcuLoadProfileForm():base()
        {
            InitializeComponent();
        }
        public DcuLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();            
        }      

        /// <summary>
        /// Adds one checked row per capture object, numbered from 1, with Tag holding its index in
        /// CaptureObjects. This lets a checked row be traced back to its object. If the profile or
        /// its capture list is null, the list is only cleared and ck_sel keeps its state.
        /// </summary>
        protected override void LoadCaptureChannel()
        {
            lv_channel.Items.Clear();
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                for (int i = 0; i < loadprofile.CaptureObjects.Count; i++)
                {
                    CaptureObject captureObj = loadprofile.CaptureObjects[i];

                    ListViewItem item = new ListViewItem();
                    item.Checked = true;
                    item.Text = (lv_channel.Items.Count + 1).ToString();
                    item.SubItems.Add(Common.Common.Hex2OBISCode(captureObj.OBIS));
                    string objectname = Global.GetDescription(dlmsOper, captureObj.OBIS, (UInt16)(captureObj.ClassId));
                    item.SubItems.Add(objectname);
                    item.Tag = i;

                    lv_channel.Items.Add(item);
                }

                // Selects all channels only when there is at least one; an empty capture list
                // leaves ck_sel unchecked.
                ck_sel.Checked = loadprofile.CaptureObjects.Count > 0;
            }
        }

        /// <summary>
        /// Builds the headers FillListView fills: NO., then one column per defined capture object
        /// except the last one (the loop stops at Count-1). The two OBIS checks append the columns
        /// that FillListView fills from a class 7 entry.
        /// </summary>
        protected override void InitColumns()
        {
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
         
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = 0; i < loadprofile.DefCaptureObjects.Count-1; i++)
                {
                    DefineCaptureObject defineCaptureobj = loadprofile.DefCaptureObjects[i];
                    ///获取通道描述
                    string objDescription = Global.GetDescription(dlmsOper, defineCaptureobj.OBISCode, Convert.ToUInt16(defineCaptureobj.ClassID));

                    /// 如果没有找到描述，就以Obis作为通道的描述
                    if (objDescription == "")
                        objDescription = defineCaptureobj.OBISCode;

                    // A unit is appended in brackets only when GetUnit returns a non-empty string,
                    // so unitless channels show the bare description.
                    string str_unit = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (str_unit.CompareTo("") != 0)
                        str_unit = Global.Bracketed(str_unit);
                    lv_loadprofile.Columns.Add(objDescription + str_unit, 100);
                }
            }

            // These three headers match the three subitems FillListView adds for a four-field
            // class 7 value of this profile.
            if (loadprofile != null && loadprofile.oBis == "0100630232FF")
            {
                lv_loadprofile.Columns.Add("Active Demand + ", 100);
                lv_loadprofile.Columns.Add("Reactive Demand +", 100);
                lv_loadprofile.Columns.Add("State", 100);
                
            }
            // These seven headers match the seven subitems FillListView adds here. For a
            // four-field value, the L2 and L3 cells are left blank.
            if (loadprofile != null && loadprofile.oBis == "0100630233FF")
            {
                lv_loadprofile.Columns.Add("Current L1", 100);
                lv_loadprofile.Columns.Add("Current L2", 100);
                lv_loadprofile.Columns.Add("Current L3", 100);

                lv_loadprofile.Columns.Add("Voltage L1", 100);
                lv_loadprofile.Columns.Add("Voltage L2", 100);
                lv_loadprofile.Columns.Add("Voltage L3", 100);
                    
                lv_loadprofile.Columns.Add("State", 100);

            }

        }
        /// <summary>
        /// The outer list is indexed by channel (j) and the inner lists by row (i). The row count
        /// is taken from list[0], so list must hold at least one channel, and each channel list
        /// must be at least as long as the first. Channels past the end of defcapobj always show
        /// their raw value.
        /// </summary>
        protected override void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            //把list值用到ListView中去
            if (list != null && defcapobj != null)
            {
                lv_loadprofile.Items.Clear();
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i+1).ToString();
                    for (int j = 0; j < list.Count; j++)
                    {
                        // A class 7 value is a PDU whose elements GetProfileString joins with '|'.
                        // Element 1 is passed to ParseStatus as the state, and elements from index
                        // 2 on are scaled numbers. Any other field count adds no cells for this
                        // channel, so that row comes out shorter.
                        if (defcapobj.Count > j && defcapobj[j].ClassID == "7")
                        {
                            string[] s = GetProfileString(list[j][i].Value).Split('|');
                            if (loadprofile != null && loadprofile.oBis == "0100630233FF")
                            {
                                // Four fields carry one current and one voltage. For example,
                                // fields x|st|1234|2301 give a current of 1.234 (times 10^-3) and
                                // a voltage of 230.1 (times 10^-1). The blank cells keep Voltage
                                // L1 and State under their headers.
                                if (s.Length == 4)
                                {
                                    string content = (Convert.ToDouble(s[2])*Math.Pow(10,-3)).ToString();
                                    item.SubItems.Add(content);
                                    item.SubItems.Add("");
                                    item.SubItems.Add("");
                                    content = (Convert.ToDouble(s[3])*Math.Pow(10,-1)).ToString();
                                    item.SubItems.Add(content);
                                    item.SubItems.Add("");
                                    item.SubItems.Add("");

                                    item.SubItems.Add(Global.ParseStatus(defcapobj[j].OBISCode, defcapobj[j].ClassID,
                                        defcapobj[j].AttributeID, s[1],""));
                                }
                                // Eight fields carry three currents (indexes 2 to 4, times 10^-3)
                                // and three voltages (indexes 5 to 7, times 10^-1), filling all
                                // six measurement columns before State.
                                if (s.Length == 8)
                                {
                                    string content = (Convert.ToDouble(s[2]) * Math.Pow(10, -3)).ToString();
                                    item.SubItems.Add(content);
                                    content = (Convert.ToDouble(s[3]) * Math.Pow(10, -3)).ToString();
                                    item.SubItems.Add(content);
                                    content = (Convert.ToDouble(s[4]) * Math.Pow(10, -3)).ToString();
                                    item.SubItems.Add(content);

                                    content = (Convert.ToDouble(s[5]) *Math.Pow(10,-1)).ToString();
                                    item.SubItems.Add(content);
                                    content = (Convert.ToDouble(s[6]) *Math.Pow(10,-1)).ToString();
                                    item.SubItems.Add(content);
                                    content = (Convert.ToDouble(s[7]) *Math.Pow(10,-1)).ToString();
                                    item.SubItems.Add(content);
                                    item.SubItems.Add(Global.ParseStatus(defcapobj[j].OBISCode, defcapobj[j].ClassID,
                                     defcapobj[j].AttributeID, s[1],""));
                                }
                            }
                            if (loadprofile != null && loadprofile.oBis == "0100630232FF")
                            {
                                // Both demand fields are scaled by 10^-3; for example, 1500
                                // becomes 1.5.
                                if (s.Length == 4)
                                {
                                    string content = (Convert.ToDouble(s[2])*Math.Pow(10,-3)).ToString();
                                    item.SubItems.Add(content);
                                    content = (Convert.ToDouble(s[3])*Math.Pow(10,-3)).ToString();
                                    item.SubItems.Add(content);
                                    item.SubItems.Add(Global.ParseStatus(defcapobj[j].OBISCode, defcapobj[j].ClassID,
                                     defcapobj[j].AttributeID, s[1],""));
                                }

                            }
                        }
                        else if (defcapobj.Count > j && defcapobj[j].ClassID == "1")
                        {
                            // Class 1 values are shown as text decoded from their octet string
                            // instead of raw.
                            item.SubItems.Add(Global.OctetStringToString(list[j][i].Value));
                        }
                        else
                        {
                            item.SubItems.Add(list[j][i].Value);
                        }
                    }

                    lv_loadprofile.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Joins the parsed PDU elements with '|' and drops the trailing separator. For example, a,
        /// b, c becomes "a|b|c", and an empty parse result gives "". FillListView splits on the
        /// same character to index the fields.
        /// </summary>
        private string GetProfileString(string pduString)
        {
            List<string> l = Global.ParsePduToList(pduString);
            string str = "";

            foreach (string s in l)
                str = str + s + "|";

            if (str.Length > 0)
                str = str.Substring(0, str.Length - 1);
            return str;
        }
        protected override void SetGrphicBtnVisible()
        {
            // This form offers no graph, so the button stays hidden whatever the base form would
            // show.
            btn_graph.Visible = false;
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            ExportExcelClass export = new ExportExcelClass(onDelegateProgress);
            // The test is on the exact type name, so only a plain ListView source is exported; the
            // status text appears only when the export reports success.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                ListView lv = contextMenuStrip1.SourceControl as ListView;
                if (export.ExportListViewToExcelorCSVorTXT(lv, tab_Read.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Export is enabled only on a ListView that has at least one row, so an empty view
            // cannot be exported.
            cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && 
                (contextMenuStrip1.SourceControl as ListView).Items.Count > 0);

        }

        #region CUSTOME METHOD
        protected override bool ReadOtherLoadProfile(DLMSOperator dlmsOper, bool IsSelectAllChannel)
        {
            if (tc_SelectAccess.SelectedTab == tab_AccessByTimeAndDevice)
            {
                // The date order is checked even when ck_AccessByTime is off, although the dates
                // are unused in that case.
                if (!CheckTime2Valid())   // 检查日期输入是否正确
                {
                    return false;
                }
                // These wildcard defaults are sent when time access is off, so the range is not
                // narrowed by date.
                string year_from = "FFFF";
                string month_from = "FF";
                string day_from = "FF";
                string year_to = "FFFF";
                string month_to = "FF";
                string day_to = "FF";
                if (ck_AccessByTime.Checked)
                {
                    year_from = fdp_FromTime.SelectedDateTime.Year.ToString();
                    month_from = fdp_FromTime.SelectedDateTime.Month.ToString();
                    day_from = fdp_FromTime.SelectedDateTime.Day.ToString();

                    year_to = fdp_ToTime.SelectedDateTime.Year.ToString();
                    month_to = fdp_ToTime.SelectedDateTime.Month.ToString();
                    day_to = fdp_ToTime.SelectedDateTime.Day.ToString();
                }
                // The from time starts at 0:0:0 and the to time ends at 23:59:59, so both end days
                // are included in full.
                CustomDateTime fromTime = new CustomDateTime(year_from, month_from, day_from, "FF", "0", "0", "0");
                CustomDateTime toTime = new CustomDateTime(year_to, month_to, day_to, "FF", "23", "59", "59");

                // The range is keyed on the clock object (class 8, attribute 2), and the devices
                // are restricted through a class 1 data object at attribute 2.
                DCURangeDescriptor CondParameter = default(DCURangeDescriptor);
                CondParameter.MustBeClockObject.OBIS = "0000010000FF";
                CondParameter.MustBeClockObject.ClassId = 8;
                CondParameter.MustBeClockObject.AttributeIndex = 2;
                CondParameter.MustBeClockObject.DataIndex = 0;
                CondParameter.MustBeLogicalName.OBIS = "00002A0000FF";
                CondParameter.MustBeLogicalName.AttributeIndex = 2;
                CondParameter.MustBeLogicalName.ClassId = 1;
                CondParameter.MustBeLogicalName.DataIndex = 0;
                CondParameter.FromDate = fromTime;
                CondParameter.ToDate = toTime;
                CondParameter.LogicalDeviceList = GetSelectLogicalDevices();
                // When every channel is wanted, SelectedObjects stays unset; otherwise the base
                // form's selectobjs list limits the columns read.
                if (!IsSelectAllChannel)
                {
                    CondParameter.SelectedObjects = selectobjs.ToArray();
                }
                return loadprofile.GetProfileList(dlmsOper, CondParameter);
            }
            return false;
        }
        private List<string> GetSelectLogicalDevices()
        {
            // The reverse of FillLogicalDeviceNoListBox's conversion. It returns an empty list
            // when nothing is checked.
            List<string> logicaldevncs = new List<string>();
            foreach (string logcialDev in clb_LogicalDeviceNo.CheckedItems)
            {
                logicaldevncs.Add(Global.StringToOctetString(logcialDev));
            }
            return logicaldevncs;
        }
        private bool CheckTime2Valid()
        {
            // Only the date parts are compared, so a range that starts and ends on the same day is
            // accepted.
            DateTime from = fdp_FromTime.SelectedDateTime;
            from = from.Date;
            if(from.CompareTo(fdp_ToTime.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            
            return true;
        }

        #endregion

        private void DcuLoadProfileForm_Load(object sender, EventArgs e)
        {
            FillLogicalDeviceNoListBox();
            
          
            // These calls replace the designer's fixed picker values with a span from seven days
            // ago up to now.
            Global.SetCalendarTime(fdp_ToTime, DateTime.Now);
            Global.SetCalendarTime(fdp_FromTime, DateTime.Now.AddDays(-7));
        }

        private void FillLogicalDeviceNoListBox()
        {
            clb_LogicalDeviceNo.Items.Clear();
            // The list is filled only when the profile's meter is a DeviceClass. One entry is
            // added per meterParamList item, and any other meter leaves the list empty.
            if(loadprofile != null)
            {
                MeterClass meter = loadprofile.MeterClass;
                if (meter is DeviceClass)
                {
                    DeviceClass dev = meter as DeviceClass;
                    foreach (MeterParamEntry mpe in dev.meterParamList)
                    {
                        clb_LogicalDeviceNo.Items.Add(Global.OctetStringToString(mpe.LogicalDevName));
                    }
                }
            }
        }

        private void tsmi_CheckAll_Click(object sender, EventArgs e)
        {
            // The menu item's own check state drives the toggle: the first click checks every
            // device and the next unchecks them all.
            tsmi_CheckAll.Checked = !tsmi_CheckAll.Checked;
            for (int i = 0; i < clb_LogicalDeviceNo.Items.Count; i++)
            {
                clb_LogicalDeviceNo.SetItemChecked(i, tsmi_CheckAll.Checked);
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rebuilding the list clears the items, so all current checks are lost.
            FillLogicalDeviceNoListBox();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the device-and-time tab to the base form's tc_SelectAccess and orders the tabs with
        /// SetChildIndex. It hooks both context menus and wires DcuLoadProfileForm_Load, which
        /// fills the device list and replaces the pickers' fixed dates.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_AccessByTimeAndDevice = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.clb_LogicalDeviceNo = new System.Windows.Forms.CheckedListBox();
            this.cms_CheckAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_CheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fdp_FromTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_ToTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tabControl1.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_AccessByTimeAndDevice.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cms_CheckAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.ContextMenuStrip = this.contextMenuStrip1;
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Controls.Add(this.tab_AccessByTimeAndDevice);
            this.tc_SelectAccess.Location = new System.Drawing.Point(14, 264);
            this.tc_SelectAccess.Size = new System.Drawing.Size(611, 201);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_AccessByTimeAndDevice, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByEntry, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByTime, 0);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(603, 172);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(372, 147);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(105, 5);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(372, 110);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(96, 11);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(237, 147);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(237, 110);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(102, 147);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(102, 110);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(603, 172);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(332, 12);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(71, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(223, 15);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(71, 59);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(379, 143);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(71, 140);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(223, 143);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(71, 102);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(223, 102);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(349, 148);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(223, 59);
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
            // tab_AccessByTimeAndDevice
            // 
            this.tab_AccessByTimeAndDevice.Controls.Add(this.splitContainer1);
            this.tab_AccessByTimeAndDevice.Location = new System.Drawing.Point(4, 25);
            this.tab_AccessByTimeAndDevice.Name = "tab_AccessByTimeAndDevice";
            this.tab_AccessByTimeAndDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AccessByTimeAndDevice.Size = new System.Drawing.Size(603, 172);
            this.tab_AccessByTimeAndDevice.TabIndex = 2;
            this.tab_AccessByTimeAndDevice.Text = "Access by device & time";
            this.tab_AccessByTimeAndDevice.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.clb_LogicalDeviceNo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(597, 166);
            this.splitContainer1.SplitterDistance = 351;
            this.splitContainer1.TabIndex = 2;
            // 
            // clb_LogicalDeviceNo
            // 
            this.clb_LogicalDeviceNo.ContextMenuStrip = this.cms_CheckAll;
            this.clb_LogicalDeviceNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_LogicalDeviceNo.FormattingEnabled = true;
            this.clb_LogicalDeviceNo.Location = new System.Drawing.Point(0, 0);
            this.clb_LogicalDeviceNo.Name = "clb_LogicalDeviceNo";
            this.clb_LogicalDeviceNo.Size = new System.Drawing.Size(351, 157);
            this.clb_LogicalDeviceNo.TabIndex = 0;
            // 
            // cms_CheckAll
            // 
            this.cms_CheckAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_CheckAll,
            this.refreshToolStripMenuItem});
            this.cms_CheckAll.Name = "cms_CheckAll";
            this.cms_CheckAll.Size = new System.Drawing.Size(125, 48);
            // 
            // tsmi_CheckAll
            // 
            this.tsmi_CheckAll.Name = "tsmi_CheckAll";
            this.tsmi_CheckAll.Size = new System.Drawing.Size(124, 22);
            this.tsmi_CheckAll.Text = "Check all";
            this.tsmi_CheckAll.Click += new System.EventHandler(this.tsmi_CheckAll_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ck_AccessByTime);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.fdp_FromTime);
            this.groupBox2.Controls.Add(this.fdp_ToTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(242, 166);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Checked = true;
            this.ck_AccessByTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_AccessByTime.Location = new System.Drawing.Point(10, -1);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(121, 20);
            this.ck_AccessByTime.TabIndex = 9;
            this.ck_AccessByTime.Text = "Access by Time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            this.ck_AccessByTime.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(30, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(30, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "From:";
            // 
            // fdp_FromTime
            // 
            this.fdp_FromTime.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_FromTime.IsNull = false;
            this.fdp_FromTime.Location = new System.Drawing.Point(95, 41);
            this.fdp_FromTime.Name = "fdp_FromTime";
            this.fdp_FromTime.Readonly = true;
            this.fdp_FromTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_FromTime.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_FromTime.Size = new System.Drawing.Size(117, 20);
            this.fdp_FromTime.TabIndex = 7;
            this.fdp_FromTime.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // fdp_ToTime
            // 
            this.fdp_ToTime.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_ToTime.IsNull = false;
            this.fdp_ToTime.Location = new System.Drawing.Point(95, 105);
            this.fdp_ToTime.Name = "fdp_ToTime";
            this.fdp_ToTime.Readonly = true;
            this.fdp_ToTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_ToTime.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_ToTime.Size = new System.Drawing.Size(117, 20);
            this.fdp_ToTime.TabIndex = 8;
            this.fdp_ToTime.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // DcuLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "DcuLoadProfileForm";
            this.Load += new System.EventHandler(this.DcuLoadProfileForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tabControl1.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_AccessByTimeAndDevice.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cms_CheckAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
