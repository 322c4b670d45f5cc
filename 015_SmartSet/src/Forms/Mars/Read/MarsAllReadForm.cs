/*
 * Reads a full snapshot from a Mars meter over a DLMS connection when the read button is pressed,
 * then shows it as a report and saves it as an Excel file. The click handler calls the read steps
 * in a fixed order and stops at the first one that returns false. Each step adds a progress row to
 * the list view, fetches objects through the shared DLMSOperator, and appends either plain strings
 * to listStrVal or tables to listDataItem. After the last step the handler passes both collections
 * to MarsReportBll, together with column-filter flags taken from the XML Mars configuration. The
 * report viewer is built in the Load handler, so the form must be loaded before a read runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Melsazo.DLMS;
using BLL;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Drawing;
using SmartSet.Forms.Mars.ClassLib;
using System.Data;
using System.Globalization;
using FarsiLibrary.Resources;
using SmartSet.XML;
using SmartSet.Common;

namespace SmartSet.Forms.Mars.Read
{
    /// <summary>
    /// Builds on TabPageForm and uses its btn_read, btn_Set, tabControl1, tabPage1 and panel1
    /// controls and its status helpers ShowStatusText, StatusText and onDelegateProgress.
    /// InitializeComponent only adjusts those inherited controls and adds the progress list.
    /// </summary>
    public class MarsAllReadForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// 最后在report中的str值ok
        /// </summary>
        List<string> listStrVal = new List<string>();
        /// <summary>
        /// 最后在report添加的数据源
        /// </summary>
        List<ClassDataSetItem> listDataItem = new List<ClassDataSetItem>();

        /// <summary>
        /// These fields are set from the meter given to the second constructor. They stay null when
        /// the parameterless constructor is used.
        /// </summary>
        MarsBasicStatusClass marsBasicStatusClass;
        MarsDemandClass marsDemand;

        BLL.DLMSOperator dlmsOperator;
        MarsMeterClass meter;


        ActiveCalendar activecalendar;
        protected LoadProfileExtend loadprofile;
        protected EventLogsClass eventlogs;
        protected LoadProfileExtend monthbillprofile;
        /// <summary>
        /// Created in InitReportForm when the form loads, not in InitializeComponent, so
        /// reportViewerMars is null until the Load event has run.
        /// </summary>
        private TabPage tabPageReportMars;
        private ReportViewer reportViewerMars;
        private IContainer components;
        private ListView listViewDetail;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Sets up only the designer controls. The operator, the meter and every field taken from
        /// the meter stay null, so the read steps need the other constructor.
        /// </summary>
        public MarsAllReadForm()
        {
            this.InitializeComponent();


        }

        #region initreportform

        /// <summary>
        /// Builds the report tab and a ReportViewer docked to fill it, then adds the tab to the
        /// inherited tabControl1. It runs from MarsAllReadForm_Load, and btn_read_Click later hands
        /// reportViewerMars to MarsReportBll.
        /// </summary>
        private void InitReportForm()
        {
            this.reportViewerMars = new ReportViewer();
            this.tabPageReportMars = new TabPage();
            // 
            // tabPageMarsReport
            // 
            this.tabPageReportMars.Controls.Add(this.reportViewerMars);
            this.tabPageReportMars.Location = new System.Drawing.Point(4, 25);
            this.tabPageReportMars.Name = "tabPageReportMars";
            this.tabPageReportMars.Size = new System.Drawing.Size(642, 490);
            this.tabPageReportMars.TabIndex = 1;
            this.tabPageReportMars.Text = "Report";
            this.tabPageReportMars.UseVisualStyleBackColor = true;
            // 
            // reportViewerMars
            // 
            this.reportViewerMars.Dock = DockStyle.Fill;
            this.reportViewerMars.Location = new System.Drawing.Point(0, 0);
            this.reportViewerMars.Name = "reportViewerMars";
            this.reportViewerMars.Size = new System.Drawing.Size(642, 490);
            this.reportViewerMars.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(tabPageReportMars);
            // Moves the new tab to child index 0 of the tab control's collection instead of
            // leaving it after the inherited pages.
            this.tabControl1.Controls.SetChildIndex(this.tabPageReportMars, 0);
        }
        #endregion


        /// <summary>
        /// Caches the operator and the Mars meter's sub-objects in fields for the read steps. The
        /// same meter object is cast again below to reach its monthly billing profile.
        /// </summary>
        public MarsAllReadForm(BLL.DLMSOperator _dlmsOper, MeterClass _meter)
        {
            this.InitializeComponent();
            this.dlmsOperator = _dlmsOper;
            // _meter must be a MarsMeterClass. For any other type the as-cast yields null, and the
            // member access on the next line then throws NullReferenceException.
            this.meter = _meter as MarsMeterClass;
            this.marsBasicStatusClass = this.meter.marsBasicStatusClass;
            this.marsDemand = this.meter.marsDemandClass;
            this.activecalendar = this.meter.tariff;
            this.loadprofile = this.meter.loadprofile;
            this.eventlogs = this.meter.eventlogs;
            this.monthbillprofile = (_meter as MarsMeterClass).marsMonthlyBillingData;

        }

        #region get data string from dlms object
        /// <summary>
        /// Formats one day-schedule action as hour:minute, then T and the low byte of the script
        /// selector; some meter types also get M and the high byte. Minutes are not zero-padded.
        /// Example: a start of 6:05 with selector 0x0203 on an Opal meter gives 6:5 T3 M2, while an
        /// Opal meter of subtype DoryHK gives 6:5 T3. The meter type comes from Global.metertype
        /// and Global.meterSubType, not from this form's meter.
        /// </summary>
        protected string GetDayTariffActionString(DayProfileAction action)
        {
            string s = action.StartTime.Hour + ":" + action.StartTime.Minute + " T" + (action.scriptSelector & 0xFF).ToString();
            // This check must stay ahead of the switch, because Opal also appears there and would
            // otherwise get the M part.
            if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK)
            {
                return s;
            }
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_DiB://2009-07-24 add diab diy meter
                    switch (Global.meterSubType)
                    {
                        case EN_MeterSubType.ms_DiB:
                        case EN_MeterSubType.ms_Diamond:
                            // Masking with 0xFF00 and shifting right by 8 takes the high byte; for
                            // 0x0203 that is 2.
                            s += " M" + ((action.scriptSelector & 0xFF00) >> 8).ToString();
                            break;
                    }
                    break;
                case EN_MeterType.Mt_India:
                case EN_MeterType.Mt_Opal:
                    s += " M" + ((action.scriptSelector & 0xFF00) >> 8).ToString();
                    break;
            }
            return s;
        }
        /// <summary>
        /// Maps a status bit number, counted from the least significant bit, to its label. Bits 2
        /// and 4 and any bit above 12 give an empty string, which GetMarsStatus still follows with
        /// a comma.
        /// </summary>
        protected string GetProfileStatusBitDescription(int bit)
        {
            switch (bit)
            {
                case 0:
                    return "Critical error";
                case 1:
                    return "Clock invalid";
                case 3:
                    return "Daylight saving";
                case 5:
                    return "Power up";
                case 6:
                    return "Power down";
                case 7:
                    return "Parameter changed";
                case 8:
                    return "Clock synchronized ";
                case 9:
                    return "Power down L1-2-3";
                case 10:
                    return "Power up L1-2-3";
                case 11:
                    return "MCO detection";
                case 12:
                    return "MF detection";
                default:
                    return "";
            }
        }
        #endregion


        #region ---Get Mars data

        /// <summary>
        /// Adds one progress row showing the item name, a status text and the percentage per in P2
        /// format, in the given colour. The row is returned so each read step can later overwrite
        /// its status cell (index 1) and its progress cell (index 2).
        /// </summary>
        private ListViewItem AddResultText(string name, string status, double per, Color c)
        {
            ListViewItem i = new ListViewItem(name);
            i.ForeColor = c;
            i.SubItems.Add(status);
            i.SubItems.Add(per.ToString("P2"));
            this.listViewDetail.Items.Add(i);
            return i;
        }

        /// <summary>
        /// GetTariffColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetTariffCols()
        {
            // Columns for the day-profile tables: an ID followed by eight action slots.
            // ReadTariffData_Active_Passive supplies the cells in this order.
            List<string> list = new List<string>();
            list.Add("ID");
            list.Add("TOD1");
            list.Add("TOD2");
            list.Add("TOD3");
            list.Add("TOD4");
            list.Add("TOD5");
            list.Add("TOD6");
            list.Add("TOD7");
            list.Add("TOD8");

            return list;
        }
        /// <summary>
        /// GetTariffWeekColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetTariffWeekCols()
        {
            // Columns for the week-profile tables: the profile name, then one column per weekday
            // starting with Monday, matching the order in which ReadTariffData_Active_Passive adds
            // the WeekProfile fields.
            List<string> list = new List<string>();
            list.Add("Week_name");
            list.Add("Monday");
            list.Add("Tuesday");
            list.Add("Wednesday");
            list.Add("Thursday");
            list.Add("Friday");
            list.Add("Saturday");
            list.Add("Sunday");
            return list;
        }

        /// <summary>
        /// GetMonthBillColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetMonthBillDataCols()
        {

            // Columns for the monthly billing table: a row number, then 34 named columns.
            // GetBillFilter returns 34 flags, the same count.
            List<string> list = new List<string>();
            list.Add("NO");
            list.Add("Clock");
            list.Add("Interval_A_Plus");
            list.Add("Plus_A_Active_Delta_E_T1");
            list.Add("Plus_A_Active_Delta_E_T2");
            list.Add("Plus_A_Active_Delta_E_T3");
            list.Add("Maxmum_Demand_Active_Import_PA");
            list.Add("Maxmum_Demand_Active_Import_PB");
            list.Add("Plus_P_Demand_Tariff_T1A");
            list.Add("Plus_P_Demand_Tariff_T1B");
            list.Add("Plus_P_Demand_Tariff_T2A");
            list.Add("Plus_P_Demand_Tariff_T2B");
            list.Add("Plus_P_Demand_Tariff_T3A");
            list.Add("Plus_P_Demand_Tariff_T3C");
            list.Add("Plus_P_Cumulative_Maxmun_Tariff_T0");
            list.Add("Plus_P_Cumulative_Maxmun_Tariff_T1");
            list.Add("Plus_P_Cumulative_Maxmun_Tariff_T2");
            list.Add("Plus_P_Cumulative_Maxmun_Tariff_T3");
            list.Add("IntervalR1");
            list.Add("R1_Reactive_Delta_E_Tariff_T1");
            list.Add("R1_Reactive_Delta_E_Tariff_T2");
            list.Add("R1_Reactive_Delta_E_Tariff_T3");
            list.Add("Q1_Demand_Tariff_T0A");
            list.Add("Q1_Demand_Tariff_T0B");
            list.Add("Q1_Demand_Tariff_T1A");
            list.Add("Q1_Demand_Tariff_T1B");
            list.Add("Q1_Demand_Tariff_T2A");
            list.Add("Q1_Demand_Tariff_T2B");
            list.Add("Q1_Demand_Tariff_T3A");
            list.Add("Q1_Demand_Tariff_T3B");
            list.Add("Q1_Cumulative_Maxmun_Tariff_T0");
            list.Add("Q1_Cumulative_Maxmun_Tariff_T1");
            list.Add("Q1_Cumulative_Maxmun_Tariff_T2");
            list.Add("Q1_Cumulative_Maxmun_Tariff_T3");
            list.Add("Status");
            return list;

        }

        /// <summary>
        /// GetEnergyLoadProfileColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetEnergyLoadProfileCols()
        {
            // Columns for the energy load profile table: a row number and 18 named columns.
            // GetLoadFilter returns 18 flags, the same count. ReadEnergyLoadProfile and
            // ReadTariffData both fill this layout.
            List<string> list = new List<string>();
            list.Add("NO");
            list.Add("Clock");
            list.Add("Interval_A_Plus");
            list.Add("Interval_A_Sub");
            list.Add("Interval_R1");
            list.Add("Interval_R3");
            list.Add("Voltage_VRN");
            list.Add("Voltage_VYN");
            list.Add("Voltage_VBN");
            list.Add("Current_IR");
            list.Add("Current_IY");
            list.Add("Current_IB");
            list.Add("AngleV1");
            list.Add("AngleV2");
            list.Add("AngleV3");
            list.Add("AngleL1");
            list.Add("AngleL2");
            list.Add("AngleL3");
            list.Add("Status");
            return list;

        }
        /// <summary>
        /// GetEventLogColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetEventLogCols()
        {
            // Columns for each event table: a running number, the event time parsed from capture
            // column 0, and the raw value of capture column 1, as ReadEvent builds them.
            List<string> list = new List<string>();
            list.Add("NO");
            list.Add("Time");
            list.Add("Duration");
            return list;

        }
        /// <summary>
        /// GetTariffSeasonColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetTariffSeasonCols()
        {
            // Columns for the season tables: the season name, its month-day start from
            // GetSeasonStartString, and the name of the week profile it uses.
            List<string> list = new List<string>();
            list.Add("Season_name");
            list.Add("Season_start");
            list.Add("Week_name");
            return list;

        }
        /// <summary>
        /// GetTariffEnergyColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetTariffEnergyCols()
        {
            // Columns for the tariff energy table: the item name and one result for each tariff T1
            // to T8, matching the nine cells Read_BasicStatus_TariffEnergy adds per row.
            List<string> list = new List<string>();
            list.Add("Item");
            list.Add("T1");
            list.Add("T2");
            list.Add("T3");
            list.Add("T4");
            list.Add("T5");
            list.Add("T6");
            list.Add("T7");
            list.Add("T8");
            return list;
        }
        /// <summary>
        /// GetColList
        /// </summary>
        /// <returns></returns>
        private List<string> GetDemandCols()
        {
            // Columns for the demand table. ReadDemandData adds exactly five cells per register,
            // with -- in the last three when the register read fails.
            List<string> list = new List<string>();
            list.Add("NO");
            list.Add("Name");
            list.Add("Time");
            list.Add("Value");
            list.Add("Status");
            return list;

        }
        /// <summary>
        /// Two-column name/result layout shared by the meter-info, instantaneous, total energy and
        /// other-info tables.
        /// </summary>
        private List<string> GetItemValueCols()
        {
            List<string> list = new List<string>();
            list.Add("Item");
            list.Add("Value");
            return list;

        }
        #endregion

        #region read methods
        /// <summary>
        /// SetViewItemText(0, "20", tv);
        /// </summary>
        /// <param name="i"></param>
        /// <param name="s"></param>
        /// <param name="lv"></param>
        private void SetViewItemText(int i, string s, ListViewItem lv)
        {
            // Sets sub-item i of the row to s and does nothing when the row is null. An index
            // beyond the row's sub-items throws ArgumentOutOfRangeException; the catch then writes
            // the message into the row's first text and turns the row red.
            try
            {
                if (lv != null)
                {
                    lv.SubItems[i].Text = s;
                }
            }
            catch (Exception ex)
            {
                lv.Text = ex.Message;
                lv.ForeColor = Color.Red;
            }
        }
        #region profile date time condition,now hardcode
        /// <summary>
        /// Upper bound for profile reads. The all-F year, month, day and weekday are the DLMS "not
        /// specified" values, so only the time 23:59:59 is fixed. The load and billing reads pass
        /// this bound to GetProfileList together with the one from GetDateTimeFrom.
        /// </summary>
        protected CustomDateTime GetDateTimeTo()
        {
            string year = "FFFF";
            string month = "FF";
            string dayofmonth = "FF";
            string dayofweek = "FF";
            string hour = "23";
            string minute = "59";
            string second = "59";

            return new CustomDateTime(year, month, dayofmonth, dayofweek, hour, minute, second);
        }

        /// <summary>
        /// Lower bound that pairs with GetDateTimeTo: the same unspecified date parts, with time
        /// 0:0:0.
        /// </summary>
        protected CustomDateTime GetDateTimeFrom()
        {
            string year = "FFFF";
            string month = "FF";
            string dayofmonth = "FF";
            string dayofweek = "FF";
            string hour = "0";
            string minute = "0";
            string second = "0";
            return new CustomDateTime(year, month, dayofmonth, dayofweek, hour, minute, second);
        }
        #endregion
        /// <summary>
        /// Reads the meter clock, stores it as text at listStrVal index 0, and marks its progress
        /// row OK or Fail. Any exception is shown on the status bar and gives false, and
        /// btn_read_Click then stops before any other read. This includes a clock part that is not
        /// numeric or a date the DateTime constructor rejects.
        /// </summary>
        private bool ReadMeterLocalTime()
        {
            bool res = false;
            ListViewItem t = null;
            Forms.Configure.TimeClock tc = this.meter.timeclock;
            try
            {
                t = AddResultText("Date time", "Reading...", 0, Color.Black);
                DateTime dt;
                dt = new DateTime();
                // FillDateTime fetches the clock through the operator into tc.meterdatetime. A
                // null TimeClock or a failed fetch leaves res false without raising an exception.
                if (tc != null && tc.FillDateTime(dlmsOperator))
                {
                    // These FarsiLibrary localize manager settings are static, so the English
                    // culture and localizer stay in effect after this method returns.
                    FarsiLibrary.Resources.FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("en-GB");
                    FarsiLibrary.Resources.FALocalizeManager.CustomLocalizer = new FarsiLibrary.Resources.ENLocalizer();
                    CustomDateTime cdt = tc.meterdatetime;
                    // Each CustomDateTime part is text and is parsed with Convert.ToInt32. For
                    // example, Month "7" gives 7, while a part such as "FF" throws FormatException
                    // and lands in the catch.
                    dt = new DateTime(Convert.ToInt32(cdt.Year), Convert.ToInt32(cdt.Month), Convert.ToInt32(cdt.Dayofmonth), Convert.ToInt32(cdt.Hour), Convert.ToInt32(cdt.Minute), Convert.ToInt32(cdt.Seconds));

                    // This text reaches the report unchanged through
                    // MarsReportBll.SetMeterLocalTime.
                    this.listStrVal.Add(dt.ToString() + " (Day/Month/Year)");
                    res = true;
                }
                
            }
            catch (Exception ex) { ShowStatusText(ex.Message, en_state.en_error); }
            // The progress text 100.0% is written literally here rather than through the P2 format
            // the loop-based steps use.
            if (t != null & res)
            {
                t.SubItems[1].Text = "OK";
                t.SubItems[2].Text = "100.0%";
            }
            else
            {
                t.SubItems[1].Text = "Fail";
                t.ForeColor = Color.Red;
            }
            return res;
        }

        /// <summary>
        /// Reads the serial number into meter.serialno and stores it at listStrVal index 1.
        /// btn_read_Click uses it both in the report and in the Excel file name. On failure the row
        /// is marked Fail and the method returns false.
        /// </summary>
        private bool ReadSerialNo()
        {
            bool res = false;
            ListViewItem t = null;
            try
            {
                t = AddResultText("Serial No", "Reading...", 0, Color.Black);
                if (meter.ReadMeterNo(dlmsOperator, true))
                {
                    this.listStrVal.Add(meter.serialno);
                    res = true;
                }
            }
            catch (Exception e)
            { ShowStatusText(e.Message, en_state.en_error); }
            if (t != null & res)
            {
                t.SubItems[1].Text = "OK";
                t.SubItems[2].Text = "100.0%";
            }
            else
            {
                t.SubItems[1].Text = "Fail";
                t.ForeColor = Color.Red;
            }
            return res;
        }

        /// <summary>
        /// Reads every event log listed in eventlogs.EventTypes, using each key to look up the
        /// profile in EventLogList and to name the table through GetTableNameByOBis. Each type
        /// yields one table with NO, Time and Duration columns. The table is added even when the
        /// log is missing or its read fails, so there is one table per type. Exceptions are not
        /// caught here; Read_EventLog catches them.
        /// </summary>
        private void ReadEvent()
        {

            Dictionary<string, string> eventTypes = eventlogs.EventTypes;

            // With no EventTypes dictionary nothing is read, no progress row appears and no event
            // tables are added, and Read_EventLog still returns true.
            if (eventTypes != null)
            {
                string fromyear = "FFFF";
                string frommonth = "FF";
                string fromdayofmonth = "FF";
                string toyear = "FFFF";
                string tomonth = "FF";
                string todayofmonth = "FF";
                ListViewItem t = null;
                t = AddResultText("Event Log", "Reading...", 0, Color.Black);
                double s = 0;
                int count = eventTypes.Count;
                int curCount = 1;
                // The same whole-range window as GetDateTimeFrom and GetDateTimeTo, built inline.
                CustomDateTime dtfrom = new CustomDateTime(fromyear, frommonth, fromdayofmonth, "FF", "0", "0", "0");
                CustomDateTime dtto = new CustomDateTime(toyear, tomonth, todayofmonth, "FF", "23", "59", "59");
                foreach (KeyValuePair<string, string> keyvalue in eventTypes)
                {
                    string strKey = keyvalue.Key;
                    ClassDataSetItem dsitem = new ClassDataSetItem();

                    // A key that is not in GetTableNameByOBis's switch gives an empty table name.
                    // An empty or blank key throws there and ends the whole event read.
                    dsitem.Name = GetTableNameByOBis(strKey);
                    dsitem.dtable = new DataTable();
                    dsitem.AddColums(GetEventLogCols());
                    if (eventlogs != null && eventlogs.EventLogList != null && eventlogs.EventTypes != null)
                    {
                        EventLogProfile logprofile;
                        if (eventlogs.EventLogList.TryGetValue(strKey, out logprofile))
                        {
                            if (logprofile != null)
                            { 
                                // Requests attribute 2, the profile buffer. The fetched rows are
                                // then read from logprofile.LogProfile.profilelists.
                                if (logprofile.GetProfileList(dlmsOperator, dtfrom, dtto, strKey, 0x02))
                                {
                                    string des = "";
                                    this.eventlogs.EventTypes.TryGetValue(strKey, out des);

                                    if (logprofile != null && dlmsOperator != null)
                                    {
                                        LoadProfileClass ldpf = logprofile.LogProfile;
                                        List<List<CapturePoint>> capturepoints = ldpf.profilelists;
                                        List<DefineCaptureObject> defobj = ldpf.DefCaptureObjects;
                                        List<int> scales = new List<int>();


                                        // profilelists is grouped by capture column:
                                        // capturepoints[c][r] is column c of row r, so the row
                                        // count comes from column 0. Only columns 0 and 1 are
                                        // used, which requires at least two capture columns
                                        // whenever there are rows.
                                        if (capturepoints.Count > 0)
                                        {
                                            int iColIndex = 1;
                                            for (int u = 0; u < capturepoints[0].Count; u++)
                                            {
                                                List<string> listrow = new List<string>();
                                                listrow.Add(iColIndex.ToString());
                                                listrow.Add(Global.ParseDate(capturepoints[0][u].Value));
                                                listrow.Add(capturepoints[1][u].Value);
                                                dsitem.AddRows(listrow);
                                                iColIndex += 1;
                                            }

                                        }
                                    }
                                    ShowStatusText(this.btn_read.Text + " " + Const.S_Succ);
                                }
                                else
                                {
                                    ShowStatusText(this.btn_read.Text + " " + Const.S_Fail);
                                }

                            }
                        }
                    }
                    // Added after the read attempt whatever its outcome, which keeps one table per
                    // event type for the report.
                    this.listDataItem.Add(dsitem);

                    // Progress counts event types, not rows. With 4 types the cell shows 25%, 50%,
                    // 75% and 100%. Application.DoEvents lets the list view repaint during this
                    // long synchronous read.
                    s = curCount * 1d / count;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                    curCount++;
                }
                t.SubItems[1].Text = "OK";
            }
        }

        /// <summary>
        /// Wraps ReadEvent so that any exception from it, such as a blank key, is shown on the
        /// status bar and returned to btn_read_Click as false.
        /// </summary>
        bool Read_EventLog()
        {
            try
            {
                ReadEvent();
                return true;
            }
            catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }
        }

        /// <summary>
        /// Reads each basic parameter and builds the DataSetMeterInfo name/value table. The first
        /// exception shows its message and returns false at once, which leaves the row at
        /// Reading... and the table not added. Results of ClassID 1 are decoded from octet-string
        /// form: four OBIS codes as date-time, two kept raw, and the rest as text.
        /// </summary>
        bool Read_BasicStatus_MeterInfo()
        {
            ClassDataSetItem dsitem = new ClassDataSetItem();

            dsitem.Name = "DataSetMeterInfo";
            dsitem.dtable = new DataTable();
            dsitem.AddColums(GetItemValueCols());
            ListViewItem t = null;
            t = AddResultText("Meter Information", "Reading...", 0, Color.Black);
            double s = 0;
            // With an empty list the loop never runs and an empty table is still added.
            int count = marsBasicStatusClass.meterBasicParametersList.Count;
            int curCount = 1;
            foreach (var v in marsBasicStatusClass.meterBasicParametersList)
            {
                try
                {
                    v.Read(dlmsOperator, true);
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }
                s = curCount * 1d / count;
                Application.DoEvents();
                t.SubItems[2].Text = s.ToString("P2");
                curCount++;
                string text = v.Result;
                // Values of other classes are shown exactly as v.Result gives them.
                if (v.ClassID == 1)
                {
                    // Values of 1.0.0.2.8.255 and 0.0.94.34.40.255 keep their raw Result text.
                    if (v.OBIS != "1.0.0.2.8.255" && v.OBIS != "0.0.94.34.40.255")
                    {
                        // These four codes are decoded with Global.OctStringToDateTimeString;
                        // every other ClassID 1 value is decoded with Global.OctetStringToString.
                        if (v.OBIS == "0.0.96.2.12.255" || v.OBIS == "0.0.96.20.1.255" || v.OBIS == "0.0.96.20.16.255" || v.OBIS == "0.0.0.1.10.255" /*Clock*/)
                        {
                            text = Global.OctStringToDateTimeString(text);
                        }
                        else
                            text = Global.OctetStringToString(text);
                    }
                }

                List<string> list = new List<string>();
                list.Add(v.Name);
                list.Add(text);
                dsitem.AddRows(list);
            }
            t.SubItems[1].Text = "OK";
            this.listDataItem.Add(dsitem);
            return true;
        }

        /// <summary>
        /// Reads every instantaneous parameter and stores its name and unchanged v.Result in
        /// DataSetInstParams. Progress is updated only after a successful read. The first exception
        /// returns false without adding the table.
        /// </summary>
        bool Read_BasicStatus_InstParams()
        {
            ListViewItem t = null;
            t = AddResultText("Instantaneous Parameters", "Reading...", 0, Color.Black);
            double s = 0;
            int count = marsBasicStatusClass.meterInstantaneousPatametersList.Count;
            int curCount = 1;
            ClassDataSetItem dsitem = new ClassDataSetItem();
            dsitem.Name = "DataSetInstParams";
            dsitem.dtable = new DataTable();
            dsitem.AddColums(GetItemValueCols());
            foreach (var v in marsBasicStatusClass.meterInstantaneousPatametersList)
            {
                try
                {
                    v.Read(dlmsOperator, true);
                    string res = v.Result;
                    s = curCount * 1d / count;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                    curCount++;
                    List<string> list = new List<string>();
                    list.Add(v.Name);
                    list.Add(res);
                    dsitem.AddRows(list);
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }
            }
            t.SubItems[1].Text = "OK";
            this.listDataItem.Add(dsitem);
            return true;
        }

        /// <summary>
        /// Follows the same pattern as Read_BasicStatus_InstParams for the total energy list,
        /// building DataSetTotalEnergy.
        /// </summary>
        bool Read_BasicStatus_TotalEnergy()
        {
            ClassDataSetItem dsitem = new ClassDataSetItem();
            dsitem.Name = "DataSetTotalEnergy";
            dsitem.dtable = new DataTable();
            dsitem.AddColums(GetItemValueCols());
            ListViewItem t = null;
            t = AddResultText("Instantaneous Total Energy", "Reading...", 0, Color.Black);
            double s = 0;
            int count = marsBasicStatusClass.meterTotalEnergyList.Count;
            int curCount = 1;
            foreach (var v in marsBasicStatusClass.meterTotalEnergyList)
            {
                
                try
                {
                    v.Read(dlmsOperator, true);
                    string res = v.Result;
                    s = curCount * 1d / count;
                    curCount++;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                    List<string> list = new List<string>();
                    list.Add(v.Name);
                    list.Add(res);
                    dsitem.AddRows(list);
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }

            }
            t.SubItems[1].Text = "OK";
            this.listDataItem.Add(dsitem);
            return true;
        }
        /// <summary>
        /// Builds DataSetTariffEnergy with six rows of eight tariff results each.
        /// meterTariffEnergyList is read as eight blocks of six entries, one block per tariff, and
        /// row pos takes the pos-th entry of every block. An empty list skips the rows but still
        /// adds the empty table and returns true.
        /// </summary>
        bool Read_BasicStatus_TariffEnergy()
        {
            ClassDataSetItem dsitem = new ClassDataSetItem();
            dsitem.Name = "DataSetTariffEnergy";
            dsitem.dtable = new DataTable();
            dsitem.AddColums(GetTariffEnergyCols());
            ListViewItem t = null;
            t = AddResultText("Instantaneous Tariff Energy", "Reading...", 0, Color.Black);
            double s = 0;
            int count = marsBasicStatusClass.meterTotalEnergyList.Count;
            int curCount = 1;
            if (marsBasicStatusClass.meterTariffEnergyList.Count > 0)
            {
                // Example: pos 2 uses entries 2, 8, 14, 20, 26, 32, 38 and 44. The list needs at
                // least 48 entries; otherwise an index throws and the method returns false at that
                // row.
                for (int pos = 0; pos < 6; pos++)
                {
                    try
                    {
                        _ = marsBasicStatusClass.meterTariffEnergyList[pos];
                        TariffEnergyModel mode = new TariffEnergyModel();
                        //hard code parse
                        mode.T1 = marsBasicStatusClass.meterTariffEnergyList[pos];
                        mode.T2 = marsBasicStatusClass.meterTariffEnergyList[pos + 6];
                        mode.T3 = marsBasicStatusClass.meterTariffEnergyList[pos + 12];
                        mode.T4 = marsBasicStatusClass.meterTariffEnergyList[pos + 18];
                        mode.T5 = marsBasicStatusClass.meterTariffEnergyList[pos + 24];
                        mode.T6 = marsBasicStatusClass.meterTariffEnergyList[pos + 30];
                        mode.T7 = marsBasicStatusClass.meterTariffEnergyList[pos + 36];
                        mode.T8 = marsBasicStatusClass.meterTariffEnergyList[pos + 42];
                        // Reads all eight objects of this row through the operator before their
                        // Result texts are taken below. The row name comes from the T1 object.
                        mode.ReadTariffEnergy(dlmsOperator);
                        s = curCount * 1d / count;
                        Application.DoEvents();
                        t.SubItems[2].Text = s.ToString("P2");
                        curCount++;

                        List<string> list = new List<string>();
                        list.Add(mode.T1.Name);
                        list.Add(mode.T1.Result);
                        list.Add(mode.T2.Result);
                        list.Add(mode.T3.Result);
                        list.Add(mode.T4.Result);
                        list.Add(mode.T5.Result);
                        list.Add(mode.T6.Result);
                        list.Add(mode.T7.Result);
                        list.Add(mode.T8.Result);
                        dsitem.AddRows(list);
                    }
                    catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }
                }
            }
            t.SubItems[1].Text = "OK";
            this.listDataItem.Add(dsitem);
            return true;
        }


        /// <summary>
        /// Builds DataSetOther. Only two OBIS codes get a value; every other entry becomes a row
        /// with its name and an empty value. Any exception returns false without adding the table.
        /// </summary>
        bool Read_BasicStatus_Other()
        {
            ClassDataSetItem dsitem = new ClassDataSetItem();
            dsitem.Name = "DataSetOther";
            dsitem.dtable = new DataTable();
            dsitem.AddColums(GetItemValueCols());
            ListViewItem t = null;
            t = AddResultText("Instantaneous Other", "Reading...", 0, Color.Black);
            double s = 0;
            int count = marsBasicStatusClass.meterOtherInfoList.Count;
            int curCount = 1;
            foreach (var v in marsBasicStatusClass.meterOtherInfoList)
            {
                try
                {
                    string res = "";
                    // This object is fetched with a raw GET of attribute 2 through the operator's
                    // shared ClassData instead of v.Read. A failed GetRequest leaves the value
                    // empty.
                    if (v.OBIS == "0.0.96.99.2.255")
                    {
                        dlmsOperator.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.99.2.255");
                        dlmsOperator.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x02;
                        if (dlmsOperator.GetClassDLMS._classDLMS.ClassData.GetRequest())
                        {
                            // A ValueObject result is shown as its OBIS code converted back to
                            // dotted form, its class ID and its attribute index. Any other value
                            // is shown with ToString.
                            if (dlmsOperator.GetClassDLMS._classDLMS.ClassData.Value is ValueObject)
                            {
                                ValueObject valueObject = (ValueObject)dlmsOperator.GetClassDLMS._classDLMS.ClassData.Value;
                                res = "OBIS:  " + Common.Common.Hex2OBISCode(valueObject.OBIS.ToString())
                                    + " ,  Class: " + valueObject.ClassId.ToString()
                                    + " , Attribute: " + valueObject.AttributeIndex.ToString() + " ";
                            }
                            else
                            {
                                res = dlmsOperator.GetClassDLMS._classDLMS.ClassData.Value.ToString();
                            }
                        }
                    }
                    // An empty result, or the -- and / markers, is shown as it is. Anything else
                    // is decoded as an octet-string date-time and shown as year-month-day
                    // hour:minute:seconds without padding.
                    if (v.OBIS == "0.0.96.2.1.255")
                    {
                        v.Read(dlmsOperator, true);
                        if (!string.IsNullOrEmpty(v.ResultNoUnit) && v.ResultNoUnit != "--" && v.ResultNoUnit != "/")
                        {
                            CustomDateTime cdt = Global.OctStringToCustomDateTime(v.ResultNoUnit);
                            res = cdt.Year + "-" + cdt.Month + "-" + cdt.Dayofmonth + " " + cdt.Hour + ":" + cdt.Minute + ":" + cdt.Seconds;
                        }
                        else
                        {
                            res = v.ResultNoUnit;
                        }
                    }
                    s = curCount * 1d / count;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                    curCount++;
                    List<string> list = new List<string>();
                    list.Add(v.Name);
                    list.Add(res);
                    dsitem.AddRows(list);
                }
                catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }
            }
            t.SubItems[1].Text = "OK";
            this.listDataItem.Add(dsitem);
            return true;
        }
        /// <summary>
        /// Reads each demand register into DataSetDemandData with its number, name, capture time,
        /// value and status. A missing demand object or operator returns false, which ends the
        /// whole read sequence. A register whose Read returns false still gets a row, with -- in
        /// its last three cells. An exception returns false and the table is not added.
        /// </summary>
        bool ReadDemandData()
        {
            if (marsDemand != null && dlmsOperator != null)
            {
                try
                {
                    ClassDataSetItem dsitem = new ClassDataSetItem();
                    dsitem.Name = "DataSetDemandData";
                    dsitem.dtable = new DataTable();
                    dsitem.AddColums(GetDemandCols());
                    int index = 1;
                    ListViewItem t = null;
                    t = AddResultText("Demand Data", "Reading...", 0, Color.Black);
                    double s = 0;
                    int count = marsDemand.marsDemandList.Count;
                    int curCount = 1;
                    foreach (SmartSet.Forms.ClassTemplate.ExtendedRegisterClass r in marsDemand.marsDemandList)
                    {
                        
                        List<string> list = new List<string>();
                        list.Add(index.ToString());
                        list.Add(r.Name);
                        index++;
                        if (r.Read(dlmsOperator))
                        {
                            // A capture-time month of 15 and a day of 127 are rewritten as 0F and
                            // 7F, the same numbers in hex, before
                            // Global.CustomDateTimeToDateTimeFormatString formats the time.
                            if (r.CaptureTime.Month == "15")
                                r.CaptureTime.Month = "0F";
                            if (r.CaptureTime.Dayofmonth == "127")
                                r.CaptureTime.Dayofmonth = "7F";
                            list.Add(Global.CustomDateTimeToDateTimeFormatString(r.CaptureTime));
                            list.Add(r.Value.ToString());
                            list.Add(r.Status.ToString());
                        }
                        else
                        {
                            list.Add("--");
                            list.Add("--");
                            list.Add("--");
                        }
                        dsitem.AddRows(list);
                        s = curCount * 1d / count;
                        curCount++;
                        Application.DoEvents();
                        t.SubItems[2].Text = s.ToString("P2");
                    }
                    t.SubItems[1].Text = "OK";
                    this.listDataItem.Add(dsitem);
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                    return false;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads the active and passive calendar names and always appends exactly two strings,
        /// leaving a name empty when its calendar is missing. This keeps the names at listStrVal
        /// indexes 2 and 3. An exception returns false before either string is appended.
        /// </summary>
        bool ReadTariffData_Name()
        {
            string activename = "";
            string passivename = "";
            TariffClass ac = null;
            try
            {
                ListViewItem t = AddResultText("Tariff Name", "Reading...", 0, Color.Black);
                double s = 0;
                ac = activecalendar.ActiveTariff;
                if (ac != null)
                {
                    ac.GetCalendarName(dlmsOperator);
                    activename = ac.CalendarName;
                }
                ac = activecalendar.PassiveTariff;
                if (ac != null)
                {
                    ac.GetCalendarName(dlmsOperator);
                    passivename = ac.CalendarName;
                }
                listStrVal.Add(activename);
                listStrVal.Add(passivename);

                s = 1;
                Application.DoEvents();
                t.SubItems[2].Text = s.ToString("P2");
                t.SubItems[1].Text = "OK";
            }
            catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }

            return true;
        }


        /// <summary>
        /// Loads both calendars with activecalendar.ReadTariff, then builds six tables in this
        /// order: active day, week and season profiles, then passive day, week and season profiles.
        /// One progress row covers all six. An exception returns false, leaving any tables already
        /// built in listDataItem.
        /// </summary>
        bool ReadTariffData_Active_Passive()
        {
            try
            {
                // Hands the form's progress callback to the calendar so ReadTariff can report its
                // own progress while it reads.
                this.activecalendar.onDelegateProgress = this.onDelegateProgress;
                this.activecalendar.ReadTariff(dlmsOperator);
                TariffClass ac = activecalendar.ActiveTariff;
                ClassDataSetItem dsitem = new ClassDataSetItem();
                dsitem.Name = "DataSetActiveTariffDay";
                dsitem.dtable = new DataTable();
                dsitem.AddColums(GetTariffCols());

                ListViewItem t =null;
                t = AddResultText("Active & Passive Tariff ", "Reading...", 0, Color.Black);
                double s = 0;
                // The total is twice the active calendar's combined day, week and season counts.
                // Example: 3 days, 2 weeks and 4 seasons give 18 steps of about 5.56% each; the
                // bar reaches 100% only when the passive calendar has the same counts.
                int count = ac.DayList.Count + ac.WeekList.Count + ac.SeasonList.Count;
                count = count * 2;
                int curCount = 1;
                int dayNo = 0;
                foreach (DayProfile dp in ac.DayList)
                {
                    {
                        // A day profile with no schedule adds no row and does not advance dayNo,
                        // so IDs stay consecutive, but it still counts as a progress step.
                        if (dp.Schedule != null)
                        {
                            List<string> list = new List<string>();
                            // Each day profile becomes one row: its ID, numbered from 1, then one
                            // action text per column. A schedule longer than the columns
                            // GetTariffCols defines gives a row wider than the table.
                            list.Add((++dayNo).ToString());
                            for (int i = 1; i <= dp.Schedule.Count; i++)
                            {
                                

                                DayProfileAction dpa = dp.Schedule[i-1];
                                list.Add(GetDayTariffActionString(dpa));
                            }
                            dsitem.AddRows(list);
                        }
                    }
                    s = curCount * 1d / count;
                    curCount++;
                    
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                }
                
                this.listDataItem.Add(dsitem);

                ClassDataSetItem dsitem2 = new ClassDataSetItem();
                dsitem2.Name = "DataSetActiveTariffWeek";
                dsitem2.dtable = new DataTable();
                dsitem2.AddColums(GetTariffWeekCols());
                # region Week
                // Each weekday cell is the text of that WeekProfile field as it is stored in the
                // calendar.
                foreach (WeekProfile wp in ac.WeekList)
                {
                    {
                        List<string> list = new List<string>();
                        list.Add(wp.Name);
                        list.Add(wp.Monday.ToString());
                        list.Add(wp.Tuesday.ToString());
                        list.Add(wp.Wednesday.ToString());
                        list.Add(wp.Thursday.ToString());
                        list.Add(wp.Friday.ToString());
                        list.Add(wp.Saturday.ToString());
                        list.Add(wp.Sunday.ToString());
                        dsitem2.AddRows(list);
                       
                    }
                    s = curCount * 1d / count;
                    curCount++;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                }
                this.listDataItem.Add(dsitem2);
                #endregion
                ClassDataSetItem dsitem3 = new ClassDataSetItem();
                dsitem3.Name = "DataSetActiveTariffSeason";
                dsitem3.dtable = new DataTable();
                dsitem3.AddColums(GetTariffSeasonCols());
                foreach (SeasonProfile sp in ac.SeasonList)
                {
                    List<string> list = new List<string>();
                    list.Add(sp.Name);
                    string strStart = GetSeasonStartString(sp);
                    list.Add(strStart);
                    list.Add(sp.WeekProfileName);
                    dsitem3.AddRows(list);
                    s = curCount * 1d / count;
                    curCount++;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                }
                this.listDataItem.Add(dsitem3);
                // The passive tables repeat the active ones. curCount carries on from the active
                // steps, so the same progress row keeps rising.
                TariffClass pas = activecalendar.PassiveTariff;
                ClassDataSetItem dsitem4 = new ClassDataSetItem();
                dsitem4.Name = "DataSetPassiveTariffDay";
                dsitem4.dtable = new DataTable();
                dsitem4.AddColums(GetTariffCols());

                // Restarts day numbering at 1 for the passive calendar.
                dayNo = 0;
                foreach (DayProfile dp in pas.DayList)
                {
                    {
                        if (dp.Schedule != null)
                        {
                            List<string> list = new List<string>();
                            list.Add((++dayNo).ToString());
                            for (int i = 1; i <= dp.Schedule.Count; i++)
                            {
                      
                                DayProfileAction dpa = dp.Schedule[i - 1];
                          
                                list.Add(GetDayTariffActionString(dpa));
                               
                            }
                            dsitem4.AddRows(list);
                        }
                    }
                    s = curCount * 1d / count;
                    curCount++;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                }
                this.listDataItem.Add(dsitem4);

                ClassDataSetItem dsitem5 = new ClassDataSetItem();
                dsitem5.Name = "DataSetPassiveTariffWeek";
                dsitem5.dtable = new DataTable();
                dsitem5.AddColums(GetTariffWeekCols());

                #region Week
                foreach (WeekProfile wp in pas.WeekList)
                {
                    {
                        List<string> list = new List<string>();
                        list.Add(wp.Name);
                        list.Add(wp.Monday.ToString());
                        list.Add(wp.Tuesday.ToString());
                        list.Add(wp.Wednesday.ToString());
                        list.Add(wp.Thursday.ToString());
                        list.Add(wp.Friday.ToString());
                        list.Add(wp.Saturday.ToString());
                        list.Add(wp.Sunday.ToString());
                        dsitem5.AddRows(list);

                    }
                    s = curCount * 1d / count;
                    curCount++;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                }
                this.listDataItem.Add(dsitem5);
                #endregion
                ClassDataSetItem dsitem6 = new ClassDataSetItem();
                dsitem6.Name = "DataSetPassiveTariffSeason";
                dsitem6.dtable = new DataTable();
                dsitem6.AddColums(GetTariffSeasonCols());

                foreach (SeasonProfile sp in pas.SeasonList)
                {
                    List<string> list = new List<string>();
                    list.Add(sp.Name);
                    string strStart = GetSeasonStartString(sp);
                    list.Add(strStart);
                    list.Add(sp.WeekProfileName);
                    dsitem6.AddRows(list);
                    s = curCount * 1d / count;
                    curCount++;
                    Application.DoEvents();
                    t.SubItems[2].Text = s.ToString("P2");
                }
                // OK is written only after all six tables have been built.
                t.SubItems[1].Text = "OK";
                this.listDataItem.Add(dsitem6);
            }
            catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }
           
            return true;
        }
        /// <summary>
        /// Reads the energy load profile over the whole-range window and builds
        /// DataSetEnergyLoadProfile. Each row holds a row number and one cell per capture column
        /// from Global.CapObjIndex on. If FillCaptureObject fails, no progress row is added, but
        /// the empty table is still added and the method returns true.
        /// </summary>
        bool ReadEnergyLoadProfile()
        {
            ClassDataSetItem dsitem2 = new ClassDataSetItem();
            dsitem2.Name = "DataSetEnergyLoadProfile";
            dsitem2.dtable = new DataTable();
            dsitem2.AddColums(GetEnergyLoadProfileCols());
            try
            {
                // The profile is fetched only when FillCaptureObject returns true.
                if (this.loadprofile.FillCaptureObject(dlmsOperator, false))
                {
                    CustomDateTime dtfrom = this.GetDateTimeFrom();
                    CustomDateTime dtto = this.GetDateTimeTo();
                    ListViewItem t = null;
                    t = AddResultText("Energy Load Profile", "Reading...", 0, Color.Black);
                    double s = 0;
                    // The return value is not used; whether rows arrived is judged from
                    // profilelists below.
                    this.loadprofile.GetProfileList(dlmsOperator, dtfrom, dtto, (List<CaptureObject>)null, 0x02);
                    if (this.loadprofile.profilelists != null)
                    {
                        if (this.loadprofile.profilelists.Count > 0)
                        {
                            List<List<CapturePoint>> capturepoints = loadprofile.profilelists;
                            List<DefineCaptureObject> defobj = loadprofile.DefCaptureObjects;

                            // Rows are counted from capture column 0. With 96 rows, each row adds
                            // about 1.04% of progress.
                            int count = capturepoints[0].Count;
                            int curCount = 1;
                            for (int i = 0; i < capturepoints[0].Count; i++)
                            {
                                List<string> list = new List<string>();
                                list.Add((i + 1).ToString());

                                // Columns before Global.CapObjIndex are skipped. Example: with
                                // CapObjIndex 0 and 18 capture columns, each row has 19 cells, the
                                // width GetEnergyLoadProfileCols defines.
                                for (int j = Global.CapObjIndex; j < capturepoints.Count; j++)
                                {
                                    // Columns that have a definition go through ParseScaleUnit,
                                    // which rewrites only the two status OBIS codes into bit
                                    // labels. Columns beyond the definitions are copied raw.
                                    if (defobj.Count > j)
                                    {
                                        list.Add(ParseScaleUnit(capturepoints[j][i].Value,
                                            defobj[j]));
                                    }
                                    else
                                    {
                                        list.Add(capturepoints[j][i].Value);
                                    }
                                }

                                dsitem2.AddRows(list);
                                s = curCount * 1d / count;
                                Application.DoEvents();
                                t.SubItems[2].Text = s.ToString("P2");
                                curCount++;
                            }
                        }
                        else
                        {
                            // An empty buffer is reported as a successful read with a count of 0
                            // and still gives an empty table.
                            StatusText = Const.S_ReadBlockProfileSucc + " | Count:0";
                            ShowStatusText(StatusText);
                        }
                    }
                    t.SubItems[1].Text = "OK";
                }
                this.listDataItem.Add(dsitem2);
            }
            catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }
            return true;
        }

        /// <summary>
        /// Reads the monthly billing profile the same way ReadEnergyLoadProfile reads its profile,
        /// into DataSetMonthBillingProfile with the billing column layout. Values of capture object
        /// 0000600A03FF are decoded into status labels by ParseScaleUnit.
        /// </summary>
        bool ReadMonthBillData()
        {
            ClassDataSetItem dsitem2 = new ClassDataSetItem();
            dsitem2.Name = "DataSetMonthBillingProfile";
            dsitem2.dtable = new DataTable();
            dsitem2.AddColums(GetMonthBillDataCols());
            try
            {
               
                // A failed FillCaptureObject skips the read and the progress row but still adds an
                // empty table.
                if (this.monthbillprofile.FillCaptureObject(dlmsOperator, false))
                {
                    CustomDateTime dtfrom = this.GetDateTimeFrom();
                    CustomDateTime dtto = this.GetDateTimeTo();
                    ListViewItem t = null;
                    t = AddResultText("Month Bill Data", "Reading...", 0, Color.Black);
                    double s = 0;
                    this.monthbillprofile.GetProfileList(dlmsOperator, dtfrom, dtto, (List<CaptureObject>)null, 0x02);
                    if (this.monthbillprofile.profilelists != null)
                    {
                        if (this.monthbillprofile.profilelists.Count > 0)
                        {
                            
                            List<List<CapturePoint>> capturepoints = monthbillprofile.profilelists;
                            List<DefineCaptureObject> defobj = monthbillprofile.DefCaptureObjects;

                            // jCount is the row count used for progress. For example, 12 rows
                            // advance the bar by about 8.33% each.
                            int jCount = monthbillprofile.profilelists[0].Count;
                            int curCount = 1;
                            for (int i = 0; i < capturepoints[0].Count; i++)
                            {
                                List<string> list = new List<string>();
                                list.Add((i+1).ToString());
                                for (int j = Global.CapObjIndex; j < capturepoints.Count; j++)
                                {
                                    if (defobj.Count > j)
                                    {
                                        list.Add(ParseScaleUnit(capturepoints[j][i].Value,
                                            defobj[j]));
                                    }
                                    else
                                    {
                                        list.Add(capturepoints[j][i].Value);
                                    }

                                }
                                dsitem2.AddRows(list);
                                s = curCount * 1d / jCount;
                                Application.DoEvents();
                                t.SubItems[2].Text = s.ToString("P2");
                                curCount++;
                            }

                        }
                        else
                        {
                            StatusText = Const.S_ReadBlockProfileSucc + " | Count:0";
                            ShowStatusText(StatusText);
                        }
                    }
                    t.SubItems[1].Text = "OK";
                }
                this.listDataItem.Add(dsitem2);

            }
            catch (Exception e) { ShowStatusText(e.Message, en_state.en_error); return false; }
            return true;
        }


        /// <summary>
        /// Builds another DataSetEnergyLoadProfile table from loadprofile. When Global.CapObjIndex
        /// skips leading columns, it also adds column 0 as a parsed date and, when the index is
        /// above 1, column 1 decoded by Global.ParseStatus. It adds no progress row, catches no
        /// exception, and appends the table even when FillCaptureObject fails.
        /// </summary>
        void ReadTariffData()
        {
            ClassDataSetItem dsitem2 = new ClassDataSetItem();
            dsitem2.Name = "DataSetEnergyLoadProfile";
            dsitem2.dtable = new DataTable();
            dsitem2.AddColums(GetEnergyLoadProfileCols());
            if (this.loadprofile.FillCaptureObject(dlmsOperator, false))
            {
                CustomDateTime dtfrom = GetDateTimeFrom();
                CustomDateTime dtto = GetDateTimeTo();
                this.loadprofile.GetProfileList(dlmsOperator, dtfrom, dtto, (List<CaptureObject>)null, 0x02);
                if (this.loadprofile.profilelists != null)
                {
                    if (this.loadprofile.profilelists.Count > 0)
                    {
                        List<List<CapturePoint>> capturepoints = this.loadprofile.profilelists;
                        List<DefineCaptureObject> defobj = this.loadprofile.DefCaptureObjects;
                        for (int i = 0; i < capturepoints[0].Count; i++)
                        {
                            List<string> list = new List<string>();
                            list.Add((i + 1).ToString());

                            // Example: with CapObjIndex 2, a row holds the number, the date from
                            // column 0, the values from column 2 onward, and finally the status
                            // from column 1.
                            if (Global.CapObjIndex > 0)
                            {
                                list.Add(Global.ParseDate(capturepoints[0][i].Value));
                            }
                           
                                for (int j = Global.CapObjIndex; j < capturepoints.Count; j++)
                                {
                                    if (defobj.Count > j)
                                    {
                                        list.Add(ParseScaleUnit(capturepoints[j][i].Value,
                                            defobj[j]));
                                    }
                                    else
                                    {
                                        list.Add(capturepoints[j][i].Value);
                                    }
                                }

                            // defobj[1] must exist here, because its OBIS code is passed to
                            // Global.ParseStatus along with the value.
                            if (Global.CapObjIndex > 1 && capturepoints.Count > 1)
                            {
                                list.Add(Global.ParseStatus(capturepoints[1][i].Value, defobj[1].OBISCode));
                            }

                            dsitem2.AddRows(list);

                        }

                    }
                    else
                    {
                        StatusText = Const.S_ReadBlockProfileSucc + " | Count:0";
                        ShowStatusText(StatusText);
                    }
                }
            }

            this.listDataItem.Add(dsitem2);

        }

   
        #endregion

        #region ---DLT/MARS convert object

        #region event log obis to table
        /// <summary>
        /// Maps a trimmed event log key to the dataset name its table uses in the report. A blank
        /// key throws SystemException; a key not in the switch gives an empty name.
        /// </summary>
        private string GetTableNameByOBis(string obis)
        {
            string id = obis.Trim();
            string tablename = "";
            if (string.IsNullOrEmpty(id))
            {
                throw new System.SystemException("GetTableNameByOBis");
            }
            switch (id)
            {
                case "0000636200FF":
                    tablename = "DataSetEventLogRamError";
                    break;
                case "0000636201FF":
                    tablename = "DataSetEventLogEEPError";
                    break;
                case "0000636202FF":
                    tablename = "DataSetEventLogCRCError";
                    break;
                case "0000636203FF":
                    tablename = "DataSetEventLogTimeError";
                    break;
                case "0000636204FF":
                    tablename = "DataSetEventLogFaceOpen";
                    break;
                case "0000636206FF":
                    tablename = "DataSetEventLogMicError";
                    break;
                case "0000636207FF":
                    tablename = "DataSetEventLogDisError";
                    break;
                case "0000636208FF":
                    tablename = "DataSetEventLogLowBat";
                    break;
                case "0000636209FF":
                    tablename = "DataSetEventWdogError";
                    break;
                case "000063620AFF":
                    tablename = "DataSetEnentLogBufFull";
                    break;
                case "000063620BFF":
                    tablename = "DataSetEventLogVolLow1";
                    break;
                case "000063620CFF":
                    tablename = "DataSetEventLogVolLow2";
                    break;
                case "000063620DFF":
                    tablename = "DataSetEventLogVolLow3";
                    break;
                case "000063620EFF":
                    tablename = "DataSetEventLogVolHigh1";
                    break;
                case "000063620FFF":
                    tablename = "DataSetEventLogVolHigh2";
                    break;
                case "0000636210FF":
                    tablename = "DataSetEventLogVolHigh3";
                    break;
                case "0000636211FF":
                    tablename = "DataSetEventLogUnBalance";
                    break;
                case "0000636212FF":
                    tablename = "DataSetEventLogCurLost1";
                    break;
                case "0000636213FF":
                    tablename = "DataSetEventLogCurLost2";
                    break;
                case "0000636214FF":
                    tablename = "DataSetEventLogCurLost3";
                    break;
                case "0000636215FF":
                    tablename = "DataSetEventLogCurUnbalance";
                    break;
                case "0000636216FF":
                    tablename = "DataSetEventLogCurReverseL1";
                    break;
                case "0000636217FF":
                    tablename = "DataSetEventLogCurReverseL2";
                    break;
                case "0000636218FF":
                    tablename = "DataSetEventLogCurReverseL3";
                    break;
                case "0000636219FF":
                    tablename = "DataSetEventLogPWRLow";
                    break;
                case "000063621AFF":
                    tablename = "DataSetEventLogFRBError";
                    break;
                case "000063621BFF":
                    tablename = "DataSetEventLogPowerFactorL1";
                    break;
                case "000063621CFF":
                    tablename = "DataSetEventLogPowerFactorL2";
                    break;
                case "000063621DFF":
                    tablename = "DataSetEventLogPowerFactorL3";
                    break;
                case "0000636222FF":
                    tablename = "DataSetEventLogPWROffL1";
                    break;
                case "0000636223FF":
                    tablename = "DataSetEventLogPWROffL2";
                    break;
                case "0000636224FF":
                    tablename = "DataSetEventLogPWROffL3";
                    break;

            }
            return tablename;
        }
        #endregion
       
        #region mars status
        /// <summary>
        /// Turns a bit string into labels, each followed by a comma, reading from right to left so
        /// the last character is bit 0. Example: 0000000100001 marks bits 0 and 5 and gives
        /// Critical error,Power up,. Bits without a label still add a lone comma. A null or empty
        /// string gives an empty result.
        /// </summary>
        private string GetMarsStatus(string status)
        {
            StringBuilder builder = new StringBuilder();
            if (!string.IsNullOrEmpty(status))
            {
                for (int i = status.Length - 1; i >= 0; i--)
                {
                    if (status[i] == '1')
                    {
                        builder.Append(GetProfileStatusBitDescription((status.Length - i) - 1));
                        builder.Append(",");
                    }
                }
            }
            return builder.ToString();
        }
        /// <summary>
        /// Writes all 32 bits of value, most significant first, by testing the top bit and shifting
        /// left on each pass. Example: 5 gives 29 zeros followed by 101.
        /// </summary>
        public string ConvertToBitString(uint value)
        {
            StringBuilder builder = new StringBuilder();
            for (byte i = 0; i < 32; i++)
            {
                if ((value & 0x80000000) == 0x80000000)
                {
                    builder.Append("1");
                }
                else
                {
                    builder.Append("0");
                }
                value = value << 1;
            }
            return builder.ToString();
        }

        #endregion


        /// <summary>
        /// Mars, 读取Event Log
        /// </summary>
        /// <param name="dtfrom">开始时间</param>
        /// <param name="dtto">结束时间</param>
        /// <param name="obis">Event Log OBIS</param>
        /// <returns></returns>
        private bool ReadEventLog(CustomDateTime dtfrom, CustomDateTime dtto, string obis)
        {
            // Unlike ReadEvent, this only fetches the log into its profile object and builds no
            // table. It returns false without a status message when a dictionary is missing or the
            // key has no profile. When the fetch runs, it shows success or failure on the status
            // bar.
            if (this.eventlogs != null && this.eventlogs.EventLogList != null && this.eventlogs.EventTypes != null)
            {
                EventLogProfile logprofile;
                if (this.eventlogs.EventLogList.TryGetValue(obis, out logprofile))
                {
                    if (logprofile != null)
                    {
                        if (logprofile.GetProfileList(dlmsOperator, dtfrom, dtto, obis, 0x02))
                        {
                            ShowStatusText(this.btn_read.Text + " " + Const.S_Succ);
                            return true;
                        }
                        else
                        {
                            ShowStatusText(this.btn_read.Text + " " + Const.S_Fail);
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// For the two status capture objects, parses the decimal value as a uint, keeps the last
        /// 13 of its 32 bits (Substring(19, 13)), and hands them to GetMarsStatus. Example: 33
        /// keeps bits 0 and 5 and gives Critical error,Power up,. Other objects and empty values
        /// return the text unchanged. A non-numeric value makes uint.Parse throw, and the calling
        /// read step catches it.
        /// </summary>
        protected string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            if (defineCaptureObject.OBISCode == "0000600A01FF" || defineCaptureObject.OBISCode == "0000600A03FF")
            {
                if (!string.IsNullOrEmpty(value))
                {
                    uint nList = uint.Parse(value);
                    string status = ConvertToBitString(nList);
                    return GetMarsStatus(status.Substring(19, 13));
                }
            }
            return value;
        }

        private void ShowProfileList(List<List<CapturePoint>> list,
            List<DefineCaptureObject> defcapobj)
        {

        }

        /// <summary>
        /// Formats a season start as the month, a dash and the day of month, both as stored in
        /// StartTime, with no year or time.
        /// </summary>
        protected string GetSeasonStartString(SeasonProfile seasonprofile)
        {
            return seasonprofile.StartTime.Month + "-" + seasonprofile.StartTime.Dayofmonth;
        }
        #endregion


        #region ---Mars Filter
        /// <summary>
        /// 初始化LoadProfile过滤字段
        /// </summary>
        /// <returns></returns>
        private List<string> GetLoadFilter()
        {
            // Gives one flag per OBIS code in st, in the same order: 0 when
            // _LoadProfileSetup.IsCaptureObisExits reports the code and 1 when it does not. Its 18
            // entries match the count of the columns after NO in GetEnergyLoadProfileCols.
            // btn_read_Click passes the list to MarsReportBll.SetFilterLoad.
            string[] st =new string[]{ "0000010000FF", "0100010900FF", "0100020900FF", "0100050900FF",
            "0100070900FF", "0100200700FF", "0100340700FF", "0100480700FF", "01001F0700FF", "0100330700FF", "0100470700FF", 
            "0100510700FF", "0100510701FF", "0100510702FF", "0100510704FF", "0100510705FF", "0100510706FF", "0000600A01FF" };
            List<string> res = new List<string>();
            // The flags follow the stored configuration from SmartSetXML.GetInstant(), not the
            // capture objects the meter returned.
            SmartMarsConfig config = SmartSetXML.GetInstant().MarsConfig;
            foreach (var v in st)
            {
                if (config._LoadProfileSetup.IsCaptureObisExits(v))
                {
                    res.Add("0");
                }
                else
                    res.Add("1");

            }
            return res;
        }
        /// <summary>
        /// 初始化MonthBill filter
        /// </summary>
        /// <returns></returns>
        private List<string> GetBillFilter()
        {
            // Applies the same rule as GetLoadFilter, checked against _MonthBillingSetup. Repeated
            // codes each add their own flag, so the 34 entries give 34 flags, matching the count
            // of the columns after NO in GetMonthBillDataCols.
            string[] st = new string[] { "0000010000FF",
            "0100010900FF","0100010901FF", "0100010902FF", "0100010903FF",
            "0100010600FF", "0100010600FF","0100010601FF","0100010601FF", "0100010602FF","0100010602FF", "0100010603FF","0100010603FF",
            "0100010200FF", "0100010201FF", "0100010202FF", "0100010203FF",
            "0100050900FF","0100050901FF", "0100050902FF", "0100050903FF",
            "0100050600FF", "0100050600FF","0100050601FF","0100050601FF", "0100050602FF","0100050602FF", "0100050603FF","0100050603FF",
            "0100050200FF", "0100050201FF", "0100050202FF", "0100050203FF",
            "0000600A03FF"};
            List<string> res = new List<string>();
            SmartMarsConfig config = SmartSetXML.GetInstant().MarsConfig;
            foreach (var v in st)
            {
                if (config._MonthBillingSetup.IsCaptureObisExits(v))
                {
                    res.Add("0");
                }
                else
                    res.Add("1");

            }
            return res;
        }
        #endregion 

        /// <summary>
        /// Runs the whole read-and-report sequence between Global.Start and Global.End; the finally
        /// block makes sure End runs however the handler exits. The read steps run in a fixed
        /// order, and the first false return ends the handler with no report, leaving the progress
        /// rows as they are. After all reads succeed, MarsReportBll receives the strings, filters
        /// and tables, refreshes the viewer, and saves an Excel copy.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_ReadMeterNO);
            try
            {
                // Clears the previous results so listStrVal indexes 0 to 3 and the table list
                // start fresh. The progress list is not cleared, so each press adds a new set of
                // rows.
                listStrVal.Clear();
                listDataItem.Clear();
                // ReadMeterLocalTime and ReadSerialNo must run first, and ReadTariffData_Name must
                // run once, because the report setup below reads listStrVal by fixed index.
                if (!ReadMeterLocalTime())
                {
                    return;
                }
                if (!ReadSerialNo())
                {
                    return;
                }
                if (!Read_BasicStatus_MeterInfo())
                {
                    return;
                }
                if (!Read_BasicStatus_InstParams())
                {
                    return;
                }
                if (!Read_BasicStatus_TotalEnergy())
                {
                    return;
                }
                if (!Read_BasicStatus_TariffEnergy())
                {
                    return;
                }
                if (!ReadDemandData())
                {
                    return;
                }
                if (!ReadTariffData_Name())
                {
                    return;
                }
                if (!ReadTariffData_Active_Passive())
                {
                    return;
                }
                if (!ReadEnergyLoadProfile())
                {
                    return;
                }

                if (!Read_EventLog())
                {
                    return;
                }
                if (!ReadMonthBillData())
                {
                    return;
                }
                // The report build gets its own progress row, with an empty progress cell.
                ListViewItem t = null;
                t = AddResultText("Init Report View", "Procedure...", 0, Color.Black);
                t.SubItems[2].Text ="";

                // The viewer comes from InitReportForm, so the form must have been loaded before
                // this line runs.
                MarsReportBll mb = new MarsReportBll(reportViewerMars);
                mb.Clear();
                // Indexes 0 to 3 are the meter time, the serial number, and the active and passive
                // calendar names, in the order the reads appended them.
                mb.SetMeterLocalTime(listStrVal[0].ToString());
                mb.SetSerialNo(listStrVal[1].ToString());
                mb.SetActiveName(listStrVal[2].ToString());
                mb.SetPassiveName(listStrVal[3].ToString());
                mb.SetFilterLoad(GetLoadFilter());
                mb.SetFilterBill(GetBillFilter());
                // Tables go to the report in the order the read steps appended them.
                foreach (var v in listDataItem)
                {
                    mb.SetTableData(v);
                }
                mb.Refresh();
                //do export excel
                try
                {
                    // The Excel file is saved under logs in the application base directory, named
                    // with the serial number, an underscore and a timestamp (the year, then
                    // two-digit month, day, hour, minute and second). A failed save shows the
                    // error, but the report row is still marked OK.
                    String strDir = AppDomain.CurrentDomain.BaseDirectory;//获取路径

                    //export path
                    string s = "";
                    DateTime timenow = DateTime.Now;
                    String strTime = timenow.Year.ToString() + timenow.Month.ToString("D2") + timenow.Day.ToString("D2") + timenow.Hour.ToString("D2") + timenow.Minute.ToString("D2") + timenow.Second.ToString("D2");
                    // Adds a backslash only when the base directory does not already end in one,
                    // so the path never gets a doubled separator.
                    if (strDir.Substring(strDir.Length - 1, 1) == @"\")
                        s = strDir + @"logs\" + this.listStrVal[1] + "_" + strTime + ".xls";
                    else
                        s = strDir + @"\logs\" + this.listStrVal[1] + "_" + strTime + ".xls";

                    mb.SaveToExcel(s);
                    // The message shows the base directory, not the full file path.
                    ShowStatusText("Save " + strDir + "OK");
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                t.SubItems[1].Text = "OK";
                // Switches the tab control to its page at index 1 once the report is ready.
                tabControl1.SelectedIndex = 1;

            }
            catch (SystemException)
            { 
                
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Creates the report tab and viewer when the form loads; btn_read_Click depends on them.
        /// </summary>
        private void MarsAllReadForm_Load(object sender, EventArgs e)
        {
            InitReportForm();
        }

        #region windows designer

        /// <summary>
        /// Disposes the components container when one exists, then lets the base form dispose its
        /// controls.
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
        /// Adjusts the inherited controls rather than creating them: it moves btn_read and wires it
        /// to btn_read_Click, relabels and hides btn_Set, and renames tabPage1. It also adds
        /// listViewDetail in Details view with Item, Status and Progress columns, the three cells
        /// AddResultText fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewDetail = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read  overide
            // 
            this.btn_read.Location = new System.Drawing.Point(395, 4);
            this.btn_read.Click+=new System.EventHandler(btn_read_Click);
            // 
            // btn_Set overide
            // 
            this.btn_Set.Location = new System.Drawing.Point(35, 4);
            this.btn_Set.Text = "Export";
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewDetail);
            this.tabPage1.Text = "Read All";
            // 
            // listViewDetail
            // 
            this.listViewDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listViewDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDetail.Location = new System.Drawing.Point(3, 3);
            this.listViewDetail.Name = "listViewDetail";
            this.listViewDetail.Size = new System.Drawing.Size(636, 484);
            this.listViewDetail.TabIndex = 0;
            this.listViewDetail.UseCompatibleStateImageBehavior = false;
            this.listViewDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Item";
            this.columnHeader1.Width = 240;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Status";
            this.columnHeader2.Width = 300;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Progress";
            this.columnHeader3.Width = 90;
            // 
            // AllReadForm  overide
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsAllReadForm";
            this.Text = "MarsAllReadForm";
            this.Load += new System.EventHandler(this.MarsAllReadForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
