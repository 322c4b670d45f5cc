/*
 * Shows status values read from a data concentrator over DLMS in a tabbed form: basic information
 * (clock, logical device name, firmware version and disk space with a pie chart), GPRS statistics,
 * collecting progress and collecting status. Pressing Read reads only the tab that is selected.
 * Each Read* method fills deviceClass, a field of this form or the shared DLMS object and reports
 * progress on the status bar. The matching Show* method then rebuilds that tab's list view from
 * the values now stored. On Load the form shows whatever deviceClass already holds, without
 * reading the device, and removes tabs for some project builds.
 */
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Not declared partial, so panel1, tabControl1, tabPage1, btn_read, btn_Set and ShowStatusText
    /// come from TabPageForm; InitializeComponent here only configures them.
    /// </summary>
    public class BasicStatusForm : TabPageForm
    {
        #region Field

        /// <summary>
        /// Every Read* method uses this connection, and failure messages take their text from its
        /// GetClassDLMS.ErrorMessage.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the values that the Read* methods fill and the Show* methods display; when it is
        /// null, the Show* methods add no rows.
        /// </summary>
        private DeviceClass deviceClass;
        /// <summary>
        /// Assigned only after a successful ReadCollectingProccess, and btn_read_Click calls
        /// ShowCollectingProccess only in that case, so it is not read while still null.
        /// </summary>
        private CollectDataSchedule collectDataSchedule;

        #endregion

        #region Constuctor

        /// <summary>
        /// Leaves dlmsOper and deviceClass null, so the Load handler shows an empty
        /// basic-information list.
        /// </summary>
        public BasicStatusForm()
        {
            this.InitializeComponent();
        }

        public BasicStatusForm(BLL.DLMSOperator dlms, DeviceClass device)
        {
            this.InitializeComponent();


            this.dlmsOper = dlms;
            this.deviceClass = device;
        }

        #endregion

        #region Override

        /// <summary>
        /// The DesignMode check keeps the designer from running ShowBasicInfo. Once a tab is
        /// removed, btn_read_Click can never select it, so its read is never attempted.
        /// </summary>
        private void BasicStatusForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                ShowBasicInfo();

                if (Global.IsRoseVersion && Global.IsRoseVersion_Custom)
                {
                    this.tabControl1.Controls.Remove(this.tab_GPRS);
                    this.tabControl1.Controls.Remove(this.tab_CollectingProcess);
                    this.tabControl1.Controls.Remove(this.tab_CollectStatus);
                }
                else if (Global.IsDolphinFCCVersion)
                {
                    this.tabControl1.Controls.Remove(this.tab_GPRS);
                    this.tabControl1.Controls.Remove(this.tab_CollectingProcess);
                    this.tabControl1.Controls.Remove(this.tab_CollectStatus);
                }
                else if (Global.ProjectVersion == "Camel")
                {
                    tab_GPRS.Text = "4G LTE";
                }
            }
        }

        /// <summary>
        /// Shared by all four list views. Even column indices (0 is the Item column) get a light
        /// yellow fill inset by one pixel, which leaves the grid lines visible; column 1 keeps the
        /// default background. In both cases the text is then drawn vertically centred.
        /// </summary>
        private void lv_meterinfo_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Draw the correct text for the subitem.
            TextFormatFlags flags = TextFormatFlags.VerticalCenter;

            if (e.ColumnIndex % 2 == 0)
            {
                Rectangle rc = e.Bounds;
                rc.Inflate(-1, -1);
                e.Graphics.FillRectangle(Brushes.LightYellow, rc);
            }

            e.DrawText(flags);
        }

        /// <summary>
        /// Global.Start and Global.End bracket the read with the pressed button; the finally block
        /// makes sure End runs even when a read or a parse throws. Any exception, including
        /// conversion errors from the Show* methods, ends up as an error message on the status bar.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // ReadBasicInfo ignores the result of each read and ShowBasicInfo always runs, so
                // an item whose read failed shows whatever value it held before.
                if (this.tabControl1.SelectedTab == this.tabPage1)
                {
                    ReadBasicInfo();
                    ShowBasicInfo();
                }
                else if (this.tabControl1.SelectedTab == this.tab_GPRS)
                {
                    // The list is cleared before reading, so a failed read leaves the tab empty
                    // rather than showing stale rows.
                    this.lv_GPRS.Items.Clear();
                    if (ReadGPRSInfo())
                    {
                        ShowGPRSInfo();
                    }
                }
                else if (this.tabControl1.SelectedTab == this.tab_CollectingProcess)
                {
                    this.lv_CollectingProccess.Items.Clear();
                    if (ReadCollectingProccess())
                    {
                        ShowCollectingProccess();
                    }
                }
                else if (this.tabControl1.SelectedTab == this.tab_CollectStatus)
                {
                    this.lv_CollectStatus.Items.Clear();
                    if (ReadCollectStatus())
                    {
                        ShowCollectStatus();
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        #endregion

        /// <summary>
        /// ShowCollectStatus treats a ResultNoUnit of "--" or Const.S_ReadNullValue as having no
        /// value.
        /// </summary>
        private DataItem collectStatus= new DataItem("Collecting status", "0.0.96.10.6.255", 3, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// Decodes the status word bit by bit, and a set bit means Stop: bit 0 is 485, bit 4 is PLC
        /// and bit 5 is PRIME. The shift binds tighter than the &amp;, so value &gt;&gt; 4 &amp; 1
        /// is (value &gt;&gt; 4) &amp; 1. For example, 0x11 (17) gives 485 Stop, PLC Stop and PRIME
        /// Run; other bits are ignored. A non-numeric result makes Convert.ToUInt32 throw, and the
        /// caller reports that error.
        /// </summary>
        private void ShowCollectStatus()
        {
            if (this.collectStatus != null)
            {
                this.lv_CollectStatus.Items.Clear();
                if (this.collectStatus.ResultNoUnit.CompareTo("--") != 0 && this.collectStatus.ResultNoUnit.CompareTo(Const.S_ReadNullValue) != 0)
                {
                    UInt32 value = Convert.ToUInt32(this.collectStatus.ResultNoUnit);
                    this.lv_CollectStatus.Items.Add(new ListViewItem(new string[] { "485", ((value & 0x00000001) > 0 ? "Stop" : "Run") }));
                    this.lv_CollectStatus.Items.Add(new ListViewItem(new string[] { "PLC",  ((value >> 4 & 0x00000001) > 0 ? "Stop" : "Run")}));
                    this.lv_CollectStatus.Items.Add(new ListViewItem(new string[] { "PRIME", ((value >> 5 & 0x00000001) > 0 ? "Stop" : "Run")}));
                }
                else {
                    // Without a usable value, the raw Result is shown on a single row.
                    this.lv_CollectStatus.Items.Add(new ListViewItem(new string[] { "Collect status", this.collectStatus.Result }));
                }
            }
        }

        /// <summary>
        /// Reads the collectStatus item through dlmsOper; a successful read updates the
        /// ResultNoUnit and Result values that ShowCollectStatus uses.
        /// </summary>
        private bool ReadCollectStatus()
        {
            bool ret = false;
            string strText = "Read CollectStatus ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.collectStatus != null)
            {
                ret = collectStatus.Read(dlmsOper,true);
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        /// <summary>
        /// Uses the DLMS object's shared classData. OBISCode and AttributeID must be set before
        /// Get, and they stay set afterwards for whatever uses classData next. If Value is not a
        /// CollectDataSchedule, the cast throws and btn_read_Click reports it.
        /// </summary>
        private bool ReadCollectingProccess()
        {
            bool ret = false;
            string strText = "Read CollectingProccess ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.dlmsOper != null)
            {
                this.dlmsOper.GetClassDLMS.classData.OBISCode = "0000603289FF";
                this.dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (this.dlmsOper.GetClassDLMS.classData.Get())
                {
                    collectDataSchedule = (CollectDataSchedule)this.dlmsOper.GetClassDLMS.classData.Value;
                    ret = true;
                }
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        /// <summary>
        /// Two rows, taken from the Success and All counters of the last schedule read.
        /// </summary>
        private void ShowCollectingProccess()
        {
            this.lv_CollectingProccess.Items.Clear();
            this.lv_CollectingProccess.Items.Add(new ListViewItem(new string[] { "Success", collectDataSchedule.Success.ToString() }));
            this.lv_CollectingProccess.Items.Add(new ListViewItem(new string[] { "Total", collectDataSchedule.All.ToString() }));
        }

        /// <summary>
        /// The signal row appends a quality label to the raw value. Under a header row, each
        /// statistics entry adds one row for its month label and four indented counter rows; a null
        /// list leaves only the header.
        /// </summary>
        private void ShowGPRSInfo()
        {
            this.lv_GPRS.Items.Clear();
            if (this.deviceClass != null)
            {
                this.lv_GPRS.Items.Add(new ListViewItem(new string[] { this.deviceClass.gPRSParamClass.GPRSSignal.Name, this.deviceClass.gPRSParamClass.GPRSSignal.Result + GprsQuality(this.deviceClass.gPRSParamClass.GPRSSignal.Result) }));
                this.lv_GPRS.Items.Add(new ListViewItem(new string[] { "GPRS communication statistics", "" }));
                if (this.deviceClass.gPRSParamClass.gprsCommunicationStatisticsList != null)
                {
                    foreach (GprsCommunicationStatistics gprsStat in this.deviceClass.gPRSParamClass.gprsCommunicationStatisticsList)
                    {
                        this.lv_GPRS.Items.Add(new ListViewItem(new string[] { "     " + GetDataSignDescript(gprsStat.DataSign), "" }));
                        this.lv_GPRS.Items.Add(new ListViewItem(new string[] { "          Gprs_down_flux", gprsStat.GprsDownFlux.ToString() }));
                        this.lv_GPRS.Items.Add(new ListViewItem(new string[] { "          Gprs_up_flux", gprsStat.GprsUpFlux.ToString() }));
                        this.lv_GPRS.Items.Add(new ListViewItem(new string[] { "          Total_dail_count", gprsStat.TotalDailCount.ToString() }));
                        this.lv_GPRS.Items.Add(new ListViewItem(new string[] { "          Success_dail_count", gprsStat.SuccessDailCount.ToString() }));
                    }
                }
            }
        }

        /// <summary>
        /// 0 maps to the current month and 1 to the last month; any other value gives an empty
        /// label, so that entry's header row is blank.
        /// </summary>
        private string GetDataSignDescript(byte dataSign)
        {
            if (dataSign == 0)
            {
                return "Current month";
            }
            else if (dataSign == 1)
            {
                return "Last month";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Thresholds: below 15 is Bad, 15 to 21 is Not so good, and 22 or more is Good. For
        /// example, "18" returns " ( Not so good )". A non-numeric value such as "--" throws a
        /// FormatException and gets no label; a null string converts to 0 and gives Bad.
        /// </summary>
        private string GprsQuality(string value)
        {
            try
            {
                int val = Convert.ToInt32(value);
                if (val < 15)
                {
                    return " ( Bad ) ";
                }
                else if (val >= 15 && val < 22)
                {
                    return " ( Not so good )";
                }
                else
                {
                    return " ( Good )";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Clearing removes the placeholder rows that the designer adds. Rows are then appended in
        /// a fixed order; ShowDateTime can add zero, one or two of them.
        /// </summary>
        private void ShowBasicInfo()
        {
            this.lv_meterinfo.Items.Clear();
            this.ShowDateTime();
            this.ShowLogicalDeviceName();
            this.ShowFirmwareVersion();
            this.ShowDiskSpace();
        }

        /// <summary>
        /// Both sizes are divided by 1024 for display; for example, Free 2048 shows "2". The pie is
        /// shown only when Total &gt; 0 and Total &gt; Free. For Total 1000 and Free 250, the
        /// slices are 250 Free and 750 Used, labelled 25% and 75%. Its points, including the
        /// designer placeholders, are replaced on every call.
        /// </summary>
        private void ShowDiskSpace()
        {
            if (this.deviceClass != null)
            {
                this.lv_meterinfo.Items.Add(new ListViewItem(new string[] { 
                    "Disk space (MB)", 
                    "Free : "+((float)this.deviceClass.diskSpace.Free/1024f).ToString()+"   Total : "+((float)this.deviceClass.diskSpace.Total/1024f).ToString()
                }));

                this.chartDiskSpace.Visible = this.deviceClass.diskSpace.Total > 0
                    && this.deviceClass.diskSpace.Total > this.deviceClass.diskSpace.Free;
                if (this.chartDiskSpace.Visible)
                {
                    this.chartDiskSpace.Series[0].Points.Clear();
                    DataPoint dp0 = new DataPoint(0, this.deviceClass.diskSpace.Free);
                    dp0.IsValueShownAsLabel = true;
                    dp0.Label = "#PERCENT";
                    dp0.LegendText = "Free";
                    this.chartDiskSpace.Series[0].Points.Add(dp0);
                    DataPoint dp = new DataPoint(0, (this.deviceClass.diskSpace.Total - this.deviceClass.diskSpace.Free));
                    dp.IsValueShownAsLabel = true;
                    dp.Label = "#PERCENT";
                    dp.LegendText = "Used";
                    this.chartDiskSpace.Series[0].Points.Add(dp);
                }
            }
        }

        /// <summary>
        /// Adds one row from the name and result held by meterparam.
        /// </summary>
        private void ShowFirmwareVersion()
        {
            if (this.deviceClass != null)
            {
                this.lv_meterinfo.Items.Add(new ListViewItem(new string[] { this.deviceClass.meterparam.FirmwareVersin.Name, this.deviceClass.meterparam.FirmwareVersin.Result }));
            }
        }

        /// <summary>
        /// A real value is converted with Global.OctetStringToString; the "--" and null-read
        /// placeholders are shown as they are.
        /// </summary>
        private void ShowLogicalDeviceName()
        {
            if (this.deviceClass != null)
            {
                string name = this.deviceClass.meterparam.COSEMLogicalDeviceName.Result;
                if (name.CompareTo("--") != 0 && name.CompareTo(Const.S_ReadNullValue) != 0)
                {
                    name = Global.OctetStringToString(name);
                }
                this.lv_meterinfo.Items.Add(new ListViewItem(new string[] { this.deviceClass.meterparam.COSEMLogicalDeviceName.Name, name }));
            }
        }

        /// <summary>
        /// With an empty or null Year, the method returns before adding anything, so the calendar
        /// row is skipped as well. Outside the Camel project, Global.CustomDateTimeToString formats
        /// the value. In Camel, calendar 1 means the fields are a Persian date that is converted to
        /// Gregorian; any other value builds a Gregorian DateTime directly. Non-numeric or
        /// out-of-range fields throw.
        /// </summary>
        private void ShowDateTime()
        {
            if (this.deviceClass != null)
            {
                CustomDateTime cdt = this.deviceClass.metertime;
                if (cdt.Year == null || cdt.Year == "")
                {
                    return;
                }
                ListViewItem itme = new ListViewItem();
                itme.Text = "DCU datetime(" + Global.dateymd+")";

                if (Global.ProjectVersion != "Camel")
                {
                    itme.SubItems.Add(Global.CustomDateTimeToString(false, cdt, this.deviceClass.calendar));
                }
                else
                {
                    // Only a starting value; both branches below assign dt before it is formatted.
                    DateTime dt = new DateTime();
                    if (this.deviceClass.calendar == 1)
                    {
                        FarsiLibrary.Utils.PersianDate perDate = new FarsiLibrary.Utils.PersianDate(
                            Convert.ToInt32(cdt.Year),
                            Convert.ToInt16(cdt.Month),
                            Convert.ToInt16(cdt.Dayofmonth),
                            Convert.ToInt16(cdt.Hour),
                            Convert.ToInt16(cdt.Minute),
                            Convert.ToInt16(cdt.Seconds)
                            );
                        // These are static settings, so they stay in effect for every other
                        // FarsiLibrary use until they are set again.
                        FarsiLibrary.Resources.FALocalizeManager.CustomCulture = new CultureInfo("fa-IR");
                        FarsiLibrary.Resources.FALocalizeManager.CustomLocalizer = new FarsiLibrary.Resources.FALocalizer();
                        dt = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(perDate);
                    }
                    else
                    {
                            FarsiLibrary.Resources.FALocalizeManager.CustomCulture = new CultureInfo("en-GB");
                            FarsiLibrary.Resources.FALocalizeManager.CustomLocalizer = new FarsiLibrary.Resources.ENLocalizer();
                            dt = new DateTime(Convert.ToInt32(cdt.Year),Convert.ToInt32(cdt.Month), Convert.ToInt32(cdt.Dayofmonth), Convert.ToInt32(cdt.Hour), Convert.ToInt32(cdt.Minute), Convert.ToInt32(cdt.Seconds));
                    }
                    
                    itme.SubItems.Add(dt.ToString("yyyy/MM/dd HH:mm:ss"));
                }

                this.lv_meterinfo.Items.Add(itme);
                // The calendar row is added only for Mt_DiB meters.
                if (Global.metertype == EN_MeterType.Mt_DiB)
                {
                    this.lv_meterinfo.Items.Add(new ListViewItem(new string[] { 
                "DCU calendar", 
                Global.GetMeterCalendarName(deviceClass.calendar)
            }));
                }
               
            }
        }

        /// <summary>
        /// The four reads run in sequence whatever each returns, so a failure does not stop the
        /// later ones; the status bar ends up showing the message from the disk-space read.
        /// </summary>
        private void ReadBasicInfo()
        {
            this.ReadDateTime();
            this.ReadLogicalDeviceName();
            this.ReadFirmwareVersion();
            ReadDiskSpace();
        }

        /// <summary>
        /// Same pattern as the other Read* methods: show a progress tip, read only if deviceClass
        /// exists, then show the outcome, which counts as a failure when deviceClass is null.
        /// </summary>
        private bool ReadDiskSpace()
        {
            bool ret = false;
            string strText = "Read DiskSpace ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.deviceClass != null)
            {
                ret = this.deviceClass.ReadDiskSpace(this.dlmsOper);
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        private bool ReadFirmwareVersion()
        {
            bool ret = false;
            string strText = "Read FirmwareVersion ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.deviceClass != null)
            {
                ret = this.deviceClass.meterparam.ReadFirmwareVersion(this.dlmsOper);
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        /// <summary>
        /// Reads through deviceClass.timeclock. ShowDateTime, however, displays
        /// deviceClass.metertime.
        /// </summary>
        private bool ReadDateTime()
        {
            bool ret = false;
            string strText = "Read DateTime ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.deviceClass != null)
            {
                ret = this.deviceClass.timeclock.FillDateTime(this.dlmsOper);
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        private bool ReadLogicalDeviceName()
        {
            bool ret = false;
            string strText = "Read LogicalDeviceName ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.deviceClass != null)
            {
                // Passes true as the second argument, the same as ReadCollectStatus does.
                ret = this.deviceClass.meterparam.COSEMLogicalDeviceName.Read(this.dlmsOper, true);
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        private bool ReadGPRSInfo()
        {
            bool ret = false;
            string strText = "Read GPRSInfo ";
            ShowStatusText(strText + "...", en_state.en_tip);
            if (this.deviceClass != null)
            {
                // ShowGPRSInfo then reads the signal and the statistics list from this same
                // gPRSParamClass object.
                ret = this.deviceClass.gPRSParamClass.Read(dlmsOper);
            }
            ShowStatusText(strText + (ret ? "Success" : "Failed:" + this.dlmsOper.GetClassDLMS.ErrorMessage), (ret ? en_state.en_normal : en_state.en_error));
            return ret;
        }

        /// <summary>
        /// Draws every header of all four list views in bold 10-point Arial, and creates a new Font
        /// on each call.
        /// </summary>
        private void lv_meterinfo_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.Graphics.DrawString(e.Header.Text, new Font(new FontFamily("Arial"), 10, FontStyle.Bold), Brushes.Black, e.Bounds);
        }

        /// <summary>
        /// Releases the components container, which holds imageList1, before the base form disposes
        /// itself.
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
        /// Adds the three extra tabs to the inherited tabControl1. The SetChildIndex calls leave
        /// tabPage1 first, followed by GPRS, Collecting Proccess and Collecting Status. The chart
        /// is placed on tabPage1 only outside DesignMode. All four list views share the same two
        /// owner-draw handlers. The placeholder rows and the two chart points are replaced by the
        /// Show* methods.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Datetime");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Logical device name");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Firmware version");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Disk space");
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint1 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 50D);
            System.Windows.Forms.DataVisualization.Charting.DataPoint dataPoint2 = new System.Windows.Forms.DataVisualization.Charting.DataPoint(0D, 40D);
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.lv_meterinfo = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tab_GPRS = new System.Windows.Forms.TabPage();
            this.lv_GPRS = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.chartDiskSpace = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tab_CollectingProcess = new System.Windows.Forms.TabPage();
            this.lv_CollectingProccess = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tab_CollectStatus = new System.Windows.Forms.TabPage();
            this.lv_CollectStatus = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_GPRS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartDiskSpace)).BeginInit();
            this.tab_CollectingProcess.SuspendLayout();
            this.tab_CollectStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(413, 5);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_GPRS);
            this.tabControl1.Controls.Add(this.tab_CollectingProcess);
            this.tabControl1.Controls.Add(this.tab_CollectStatus);
            this.tabControl1.Controls.SetChildIndex(this.tab_CollectStatus, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_CollectingProcess, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_GPRS, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitter1);
            this.tabPage1.Controls.Add(this.lv_meterinfo);
            if (!this.DesignMode && this.chartDiskSpace != null)
            {
                this.tabPage1.Controls.Add(this.chartDiskSpace);
            }
            this.tabPage1.Text = "Basic Information";
            // 
            // lv_meterinfo
            // 
            this.lv_meterinfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10});
            this.lv_meterinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_meterinfo.FullRowSelect = true;
            this.lv_meterinfo.GridLines = true;
            this.lv_meterinfo.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.lv_meterinfo.Location = new System.Drawing.Point(3, 3);
            this.lv_meterinfo.Name = "lv_meterinfo";
            this.lv_meterinfo.OwnerDraw = true;
            this.lv_meterinfo.Size = new System.Drawing.Size(636, 156);
            this.lv_meterinfo.SmallImageList = this.imageList1;
            this.lv_meterinfo.TabIndex = 3;
            this.lv_meterinfo.UseCompatibleStateImageBehavior = false;
            this.lv_meterinfo.View = System.Windows.Forms.View.Details;
            this.lv_meterinfo.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_meterinfo_DrawColumnHeader);
            this.lv_meterinfo.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_meterinfo_DrawSubItem);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Item";
            this.columnHeader9.Width = 270;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Value";
            this.columnHeader10.Width = 318;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tab_GPRS
            // 
            this.tab_GPRS.Controls.Add(this.lv_GPRS);
            this.tab_GPRS.Location = new System.Drawing.Point(4, 25);
            this.tab_GPRS.Name = "tab_GPRS";
            this.tab_GPRS.Padding = new System.Windows.Forms.Padding(3);
            this.tab_GPRS.Size = new System.Drawing.Size(642, 490);
            this.tab_GPRS.TabIndex = 1;
            this.tab_GPRS.Text = "GPRS";
            this.tab_GPRS.UseVisualStyleBackColor = true;
            // 
            // lv_GPRS
            // 
            this.lv_GPRS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_GPRS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_GPRS.FullRowSelect = true;
            this.lv_GPRS.GridLines = true;
            this.lv_GPRS.Location = new System.Drawing.Point(3, 3);
            this.lv_GPRS.Name = "lv_GPRS";
            this.lv_GPRS.OwnerDraw = true;
            this.lv_GPRS.Size = new System.Drawing.Size(636, 484);
            this.lv_GPRS.SmallImageList = this.imageList1;
            this.lv_GPRS.TabIndex = 4;
            this.lv_GPRS.UseCompatibleStateImageBehavior = false;
            this.lv_GPRS.View = System.Windows.Forms.View.Details;
            this.lv_GPRS.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_meterinfo_DrawColumnHeader);
            this.lv_GPRS.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_meterinfo_DrawSubItem);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 248;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 318;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(3, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(636, 3);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // chartDiskSpace
            // 
            if (this.chartDiskSpace != null)
            {
                this.chartDiskSpace.BackColor = System.Drawing.SystemColors.Control;
                this.chartDiskSpace.BackImageTransparentColor = System.Drawing.SystemColors.Control;
                chartArea1.BackColor = System.Drawing.SystemColors.Control;
                chartArea1.Name = "ChartArea1";
                this.chartDiskSpace.ChartAreas.Add(chartArea1);
                this.chartDiskSpace.Dock = System.Windows.Forms.DockStyle.Bottom;
                legend1.BackColor = System.Drawing.SystemColors.Control;
                legend1.Name = "Legend1";
                this.chartDiskSpace.Legends.Add(legend1);
                this.chartDiskSpace.Location = new System.Drawing.Point(3, 159);
                this.chartDiskSpace.Name = "chartDiskSpace";
                series1.ChartArea = "ChartArea1";
                series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Pie;
                series1.Legend = "Legend1";
                series1.Name = "Series1";
                dataPoint1.IsValueShownAsLabel = true;
                dataPoint1.Label = "#PERCENT";
                dataPoint1.LegendText = "Used";
                dataPoint2.IsValueShownAsLabel = true;
                dataPoint2.Label = "#PERCENT";
                dataPoint2.LabelFormat = "";
                dataPoint2.LegendText = "Free";
                series1.Points.Add(dataPoint1);
                series1.Points.Add(dataPoint2);
                this.chartDiskSpace.Series.Add(series1);
                this.chartDiskSpace.Size = new System.Drawing.Size(636, 328);
                this.chartDiskSpace.TabIndex = 5;
                this.chartDiskSpace.Text = "Disk space";
                title1.DockedToChartArea = "ChartArea1";
                title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                title1.IsDockedInsideChartArea = false;
                title1.Name = "Disk space";
                title1.Text = "Disk space";
                this.chartDiskSpace.Titles.Add(title1);
            }
            // 
            // tab_CollectingProcess
            // 
            this.tab_CollectingProcess.BackColor = System.Drawing.SystemColors.Control;
            this.tab_CollectingProcess.Controls.Add(this.lv_CollectingProccess);
            this.tab_CollectingProcess.Location = new System.Drawing.Point(4, 25);
            this.tab_CollectingProcess.Name = "tab_CollectingProcess";
            this.tab_CollectingProcess.Padding = new System.Windows.Forms.Padding(3);
            this.tab_CollectingProcess.Size = new System.Drawing.Size(642, 490);
            this.tab_CollectingProcess.TabIndex = 2;
            this.tab_CollectingProcess.Text = "Collecting Proccess";
            // 
            // lv_CollectingProccess
            // 
            this.lv_CollectingProccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_CollectingProccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CollectingProccess.FullRowSelect = true;
            this.lv_CollectingProccess.GridLines = true;
            this.lv_CollectingProccess.Location = new System.Drawing.Point(3, 3);
            this.lv_CollectingProccess.Name = "lv_CollectingProccess";
            this.lv_CollectingProccess.OwnerDraw = true;
            this.lv_CollectingProccess.Size = new System.Drawing.Size(636, 484);
            this.lv_CollectingProccess.SmallImageList = this.imageList1;
            this.lv_CollectingProccess.TabIndex = 5;
            this.lv_CollectingProccess.UseCompatibleStateImageBehavior = false;
            this.lv_CollectingProccess.View = System.Windows.Forms.View.Details;
            this.lv_CollectingProccess.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_meterinfo_DrawColumnHeader);
            this.lv_CollectingProccess.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_meterinfo_DrawSubItem);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Item";
            this.columnHeader3.Width = 248;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 318;
            // 
            // tab_CollectStatus
            // 
            this.tab_CollectStatus.BackColor = System.Drawing.SystemColors.Control;
            this.tab_CollectStatus.Controls.Add(this.lv_CollectStatus);
            this.tab_CollectStatus.Location = new System.Drawing.Point(4, 25);
            this.tab_CollectStatus.Name = "tab_CollectStatus";
            this.tab_CollectStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tab_CollectStatus.Size = new System.Drawing.Size(642, 490);
            this.tab_CollectStatus.TabIndex = 3;
            this.tab_CollectStatus.Text = "Collecting Status";
            // 
            // lv_CollectStatus
            // 
            this.lv_CollectStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv_CollectStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CollectStatus.FullRowSelect = true;
            this.lv_CollectStatus.GridLines = true;
            this.lv_CollectStatus.Location = new System.Drawing.Point(3, 3);
            this.lv_CollectStatus.Name = "lv_CollectStatus";
            this.lv_CollectStatus.OwnerDraw = true;
            this.lv_CollectStatus.Size = new System.Drawing.Size(636, 484);
            this.lv_CollectStatus.SmallImageList = this.imageList1;
            this.lv_CollectStatus.TabIndex = 6;
            this.lv_CollectStatus.UseCompatibleStateImageBehavior = false;
            this.lv_CollectStatus.View = System.Windows.Forms.View.Details;
            this.lv_CollectStatus.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_meterinfo_DrawColumnHeader);
            this.lv_CollectStatus.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_meterinfo_DrawSubItem);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Item";
            this.columnHeader5.Width = 248;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 318;
            // 
            // BasicStatusForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "BasicStatusForm";
            this.Load += new System.EventHandler(this.BasicStatusForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tab_GPRS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartDiskSpace)).EndInit();
            this.tab_CollectingProcess.ResumeLayout(false);
            this.tab_CollectStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.ListView lv_meterinfo;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tab_GPRS;
        private System.Windows.Forms.ListView lv_GPRS;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Docked at the bottom of tabPage1; ShowDiskSpace switches its Visible property according
        /// to the disk-space values.
        /// </summary>
        private System.Windows.Forms.DataVisualization.Charting.Chart chartDiskSpace;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TabPage tab_CollectingProcess;
        private System.Windows.Forms.ListView lv_CollectingProccess;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tab_CollectStatus;
        private System.Windows.Forms.ListView lv_CollectStatus;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;


    }
}
