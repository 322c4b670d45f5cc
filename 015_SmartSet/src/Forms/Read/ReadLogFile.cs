/*
 * Shows a meter's event logs in a list view. The user picks an event type and either a date range
 * or an entry range, and Read fetches the matching profile rows through the DLMS operator. Event
 * types come from the EventLogsClass given to the constructor. Each type's key also indexes that
 * object's EventLogList of cached profiles, so a read fills the cache and ShowEventLog redraws
 * from it. Headers and value formatting depend on Global.metertype and the key: InitColumns builds
 * the headers and records which capture indices to scale or parse as dates, and FillListView
 * applies them. Date ranges can be saved to and restored from the INI file, and the list can be
 * exported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Excel = Microsoft.Office.Interop.Excel;
using SmartSet.Forms.DbAcs;
using System.Xml;
using Melsazo.DLMS;
using FarsiLibrary.Utils;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Read
{
    public partial class ReadLogFile : DateTimePickerForm
    {
        /// <summary>
        /// Connection used for every device read and for turning event codes into text; the
        /// row-filling methods skip their work when it is null.
        /// </summary>
        protected BLL.DLMSOperator dlmsoper = null;
        /// <summary>
        /// Read only by FillEventType, which looks for an event-type section among the children of
        /// its root element.
        /// </summary>
        private XMLConfig xmlconfig = null;
        private LoadProfileClass logprofile = null;

        /// <summary>
        /// Map from event value to display name, filled by FillEventType and read by the list-based
        /// FillListView; only the load-profile constructor creates it.
        /// </summary>
        protected Dictionary<string, string> eventtypes = null;
        /// <summary>
        /// Sort state shared across refills: lv_event_ColumnClick changes the column and direction,
        /// and the profile-based FillListView puts the column back to 0 on each redraw.
        /// </summary>
        protected ListViewColumnSorter lvColumnSorter;
        /// <summary>
        /// Holds the event-type names (EventTypes) and the cached profile for each key
        /// (EventLogList); most read and display paths do nothing when it is null.
        /// </summary>
        protected EventLogsClass eventlogs = null;       

        /// <summary>
        /// Leaves every field null, so Load adds no event types and a Read click finds no eventlogs
        /// to work with.
        /// </summary>
        public ReadLogFile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the XML config and a profile, creates the eventtypes map that FillEventType writes
        /// into, and starts sorting on the first column.
        /// </summary>
        public ReadLogFile(BLL.DLMSOperator _dlmsoper, LoadProfileClass _logprofile, XMLConfig _xmlconfig)
        {
            InitializeComponent();
            this.dlmsoper = _dlmsoper;
            this.logprofile = _logprofile;
            this.xmlconfig = _xmlconfig;

            eventtypes = new Dictionary<string, string>();
            lvColumnSorter = new ListViewColumnSorter();
            lvColumnSorter.SortColumn = 0;
            this.lv_event.ListViewItemSorter = lvColumnSorter;
        }

        /// <summary>
        /// InitEventLog runs here, before Load reads eventlogs.EventTypes to fill the combo box; a
        /// null _eventlogs throws at this call.
        /// </summary>
        public ReadLogFile(BLL.DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
        {
            InitializeComponent();
            this.dlmsoper = _dlmsoper;
            this.eventlogs = _eventlogs;

            this.eventlogs.InitEventLog();
            lvColumnSorter = new ListViewColumnSorter();
            this.lv_event.ListViewItemSorter = lvColumnSorter;
        }

        /// <summary>
        /// Lays out the filter area for the current meter type once the form loads; any exception
        /// is shown in the status bar instead of leaving the Load event.
        /// </summary>
        private void ReadLogFile_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from running the Global lookups and
            // meter-specific layout below.
            if (!DesignMode)
            {
                try
                {
                    // Moves the access tab control into the filter group and places it 25 pixels
                    // below the event-type label, above the list.
                    tc_SelectAccess.Parent = Grp_Filter;
                    tc_SelectAccess.Location = new Point(lab_EventTy.Location.X, lab_EventTy.Location.Y + 25);
                    // Setting SelectedIndex inside this call raises cb_type_SelectedIndexChanged
                    // at this point, while both access tabs are still present.
                    FillEventTypeCombox();
                    // India meters keep only the entry-range tab; DiB, DoryHK and IvoryHK keep
                    // only the time tab; other types keep both. Every non-India type starts with a
                    // range from seven days ago to now.
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        tc_SelectAccess.TabPages.Remove(tab_ByTime);

                    }
                    else
                    {
                        if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            tc_SelectAccess.TabPages.Remove(tab_ByEntry);
                        }
                        Global.SetCalendarTime(fdp_from, DateTime.Now.AddDays(-7));
                        Global.SetCalendarTime(fdp_to, DateTime.Now);
                    }

                    // In view mode Read is hidden, so the form only shows what eventlogs already
                    // holds.
                    btn_read.Visible = (showType == EN_ShowType.ST_View ? false : true);
                    ShowTitle();
                    // Hiding the daylight checkbox also switches off the clock-status change in
                    // btn_read_Click, which checks Visible as well as Checked.
                    if (Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType ==EN_MeterSubType.MeterSubType_Single)
                    {
                        ck_daylightactive.Visible = false;
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Uses tItle as the tab caption when it is set. The caption also names the INI section for
        /// saved ranges and becomes the export title when exporting from the context menu.
        /// </summary>
        private void ShowTitle()
        {
            if (!string.IsNullOrEmpty(tItle))
            {
                tabPage1.Text = tItle;
            }
        }

        /// <summary>
        /// Shows the entry count already cached in the profile for this key, with no device read; a
        /// missing key, a null profile or a count of zero leaves tb_totalentry as it is.
        /// </summary>
        private void LoadTotalEntry(string obis)
        {
            EventLogProfile eventLogProfile = null;
            this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
            if (eventLogProfile != null)
            {
                LoadProfileClass loadprofile = eventLogProfile.LogProfile;
                if (loadprofile != null && loadprofile.TotalEntry > 0)
                {
                    ShowTotalEntry(loadprofile.TotalEntry);
                }
            }
        }

        /// <summary>
        /// tb_totalentry is the upper limit in CheckEntryValid and the base for the latest-entries
        /// range in btn_read_Click.
        /// </summary>
        private void ShowTotalEntry(uint entrycount)
        {
            tb_totalentry.Text = entrycount.ToString();
        }

        /// <summary>
        /// Draws the cached profile for the selected key. The "[All]" choice has an empty key, so
        /// nothing is drawn.
        /// </summary>
        private void LoadEventLogs()
        {
            
            if (eventlogs != null 
                && eventlogs.EventLogList != null
                && eventlogs.EventTypes != null)
            {
                string obis = GetSelectedEventType();
                if (obis != "")
                {
                    FillListView(obis);
                }
            }
        }

        /// <summary>
        /// Finds the cached profile and its display name for one key, then appends its rows through
        /// the EventLogProfile overload; a key missing from EventTypes yields a null description.
        /// </summary>
        private void FillListView(string obis)
        {
            if (eventlogs != null
                && eventlogs.EventLogList != null
                && eventlogs.EventTypes != null)
            {
                EventLogProfile eventLogProfile = null;
                this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
                if (eventLogProfile != null)
                {
                    string description = "";
                    eventlogs.EventTypes.TryGetValue(obis, out description);
                    FillListView(eventLogProfile.LogProfile, description);
                }
            }
        }

        /// <summary>
        /// Appends the rows of each cached profile in turn. TryGetValue overwrites description with
        /// null when a profile's key has no name.
        /// </summary>
        private void FillListView(Dictionary<string, EventLogProfile> eventLogList, Dictionary<string,string> eventTypes)
        {
            if (eventLogList != null
                && eventTypes != null)
            {
                foreach (KeyValuePair<string, EventLogProfile> kv in eventLogList)
                {
                    EventLogProfile elp = kv.Value;
                    string description = "";
                    eventTypes.TryGetValue(elp.OBIS, out description);
                    FillListView(elp, description);
                }
            }
        }

        /// <summary>
        /// Appends rows without clearing lv_event and numbers each one as the current item count
        /// plus one, so repeated calls continue a single sequence. Rows are drawn only when the
        /// profile has at least two capture columns; the length of column 0 sets the row count.
        /// </summary>
        private void FillListView(EventLogProfile logprofile, string desription)
        {
            if (logprofile != null
                && logprofile.LogProfile != null
                && dlmsoper != null)
            {
                List<List<CapturePoint>> list = logprofile.LogProfile.profilelists;
                // DiB layout: InitColumns(string) replaces the headers. Capture column 0 becomes
                // the time, column 1 goes through GetEventCodeDescription, and later columns fill
                // the extra headers in order until either runs out.
                if (Global.metertype == EN_MeterType.Mt_DiB)
                {
                    InitColumns(logprofile.OBIS);
                    if (list.Count > 1)
                    {
                        for (int i = 0; i < list[0].Count; i++)
                        {
                            int index = 0;
                            ListViewItem item = new ListViewItem();
                            item.Text = (lv_event.Items.Count + 1).ToString();
                            item.SubItems.Add(list[index++][i].Value);
                            item.SubItems.Add(desription);
                            item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[index++][i].Value, "2"));
                            // For key 0100636207FF there are six headers, so j takes 4 and 5 and
                            // copies list[2] and list[3] when they exist.
                            for (int j = 4; j < lv_event.Columns.Count; j++)
                            {
                                if (list.Count > index)
                                {
                                    item.SubItems.Add(list[index++][i].Value);
                                }
                            }
                            lv_event.Items.Add(item);
                        }
                    }
                }
                else
                {
                    // Other meter types: for the two keys tested below, column 0 holds the code
                    // and column 1 the time, so the two are swapped for display; every other key
                    // has the time first.
                    if (list.Count > 1)
                    {
                        for (int i = 0; i < list[0].Count; i++)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Text = (lv_event.Items.Count + 1).ToString();
                            if (logprofile.OBIS == "0000636202FF" || logprofile.OBIS == "0000636203FF")
                            {
                                item.SubItems.Add(list[1][i].Value);
                                item.SubItems.Add(desription);
                                item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[0][i].Value, "1"));
                            }
                            else
                            {
                                item.SubItems.Add(list[0][i].Value);
                                item.SubItems.Add(desription);
                                item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[1][i].Value, "1"));
                            }
                            lv_event.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 初始化标题
        /// </summary>  
        private void InitColumns(string obis)
        {
            // The four fixed headers come first, then the extras for the key.
            // FillListView(EventLogProfile) copies one capture column per extra header, so the
            // count added here sets how many values each row shows. An unknown key gets only the
            // four.
            lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time",135);
            lv_event.Columns.Add("Event type",167);
            lv_event.Columns.Add("Description", 200);

            switch (obis)
            {
                case "0100636201FF":
                case "0100636209FF":
                    lv_event.Columns.Add("Voltage", 100);
                    lv_event.Columns.Add("Current", 100);
                    lv_event.Columns.Add("Power Factor", 100);
                    lv_event.Columns.Add("Active Energy", 100);
                    break;
                case "0100636202FF":
                    lv_event.Columns.Add("Duration", 80);
                    break;
                case "0100636203FF":
                    lv_event.Columns.Add("Port", 80);
                    break;
                case "0100636204FF":
                case "0100636205FF":
                    lv_event.Columns.Add("Active Energy", 100);
                    break;
                case "0100636207FF":
                    lv_event.Columns.Add("Min voltage", 100);
                    lv_event.Columns.Add("Max voltage", 100);
                    break;
                case "010063620BFF":
                    lv_event.Columns.Add("Time after change", 100);
                    break;
                case "0000636200FF":
                case "0000636201FF":
                case "0000636204FF":
                case "0000636205FF":
                    lv_event.Columns.Add("I-L1", 52);
                    lv_event.Columns.Add("I-L2", 52);
                    lv_event.Columns.Add("I-L3", 52);
                    lv_event.Columns.Add("U-L1", 52);
                    lv_event.Columns.Add("U-L2", 52);
                    lv_event.Columns.Add("U-L3", 52);
                    lv_event.Columns.Add("Pf-L1",45);
                    lv_event.Columns.Add("Pf-L2", 45);
                    lv_event.Columns.Add("Pf-L3", 45);
                    lv_event.Columns.Add("Cumulative Energy", 100);
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// Fills the combo box from eventlogs.EventTypes. Without eventlogs, the designer's plain
        /// string items stay in place.
        /// </summary>
        private void FillEventTypeCombox()
        {
            if(eventlogs != null)
            {
                FillEventTypeCombox(eventlogs.EventTypes);
            }
        }

        /// <summary>
        /// Replaces the items with ComboBoxItem objects whose value is the key and whose text is
        /// the name, then selects the first, which raises SelectedIndexChanged. A null or empty
        /// dictionary leaves the box empty with no selection, and GetSelectedEventType then returns
        /// an empty string. Derived forms can override this to supply another list.
        /// </summary>
        protected virtual void FillEventTypeCombox(Dictionary<string, string> dictionary)
        {
            cb_type.Items.Clear();
            if (dictionary != null)
            {
                if (dictionary.Count > 0)
                {
                    foreach (KeyValuePair<string, string> kv in dictionary)
                    {
                        ComboBoxItem item = new ComboBoxItem();
                        item.text = kv.Value;
                        item.value = kv.Key;
                        cb_type.Items.Add(item);
                    }
                    cb_type.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Builds the list from XML instead: an "[All]" entry with an empty value, then each child
        /// of the root section named for the meter type that has both a name and a value attribute.
        /// Each pair also goes into eventtypes, where Dictionary.Add throws on a repeated value.
        /// </summary>
        private void FillEventType()
        {                    
            cb_type.Items.Clear();
            ComboBoxItem cbitem = new ComboBoxItem();
            cbitem.text = "[All]";
            cbitem.value = "";
            cb_type.Items.Add(cbitem);
            if (xmlconfig != null && xmlconfig.RootElement != null)
            {
                string type = "";
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    type = "IndiaEventType";
                }
                else
                {
                    type = "DubaiEventType";
                }
                foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
                {
                    if (node.Name == type)
                    {
                        foreach (XmlNode childnode in node.ChildNodes)
                        {
                            XmlAttribute nameattr = childnode.Attributes["name"];
                            if (nameattr != null)
                            {
                                XmlAttribute valattr = childnode.Attributes["value"];
                                if (valattr != null)
                                {
                                    cbitem = new ComboBoxItem();
                                    cbitem.text = nameattr.Value;
                                    cbitem.value = valattr.Value;
                                    cb_type.Items.Add(cbitem);

                                    eventtypes.Add(valattr.Value, nameattr.Value);
                                }
                            }
                        }
                    }
                }
            }
            // Always selects "[All]", which exists even when the XML has no matching section.
            cb_type.SelectedIndex = 0;
        }

        /// <summary>
        /// Previous calendar month. If today is the 15th, dt is the 15th of last month and dt1 is
        /// its 1st; adding one month and taking away one day gives last month's final day.
        /// </summary>
        private void rb_lastmonth_Click(object sender, EventArgs e)
        {
            DateTime dt = DateTime.Today.AddMonths(-1);
            DateTime dt1 = new DateTime(dt.Year, dt.Month, 1, 0, 0, 0);

            Global.SetCalendarTime(fdp_from, dt1);
            Global.SetCalendarTime(fdp_to, dt1.AddMonths(1).AddDays(-1));

            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// DayOfWeek counts from Sunday as 0. On a Wednesday (3) the start is today minus 10 days,
        /// the Sunday of the week before, and adding six days ends on that Saturday.
        /// </summary>
        private void rb_lastweek_Click(object sender, EventArgs e)
        {
            int week = Convert.ToInt32(DateTime.Today.DayOfWeek);
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-7 + -1 * week));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime.AddDays(7 - 1));

            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// The date pickers are enabled only for the user-defined choice; every preset handler
        /// calls this after setting its dates.
        /// </summary>
        private void TimeControlEnable(bool Val)
        {
            this.fdp_from.Enabled = Val;
            this.fdp_to.Enabled = Val;
        }

        /// <summary>
        /// Restores a range saved by btn_Save_Click from the INI section named by the tab caption;
        /// a missing key falls back to the built-in default string. Convert.ToDateTime uses the
        /// current culture, the same one used by ToString when saving.
        /// </summary>
        protected override void rb_storevalue_Click(object sender, System.EventArgs e)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DateTime dt = Convert.ToDateTime(ini.ReadString(tabPage1.Text, "StartTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_from, dt);
                dt = Convert.ToDateTime(ini.ReadString(tabPage1.Text, "EndTime", "2010-1-1"));
                Global.SetCalendarTime(fdp_to, dt);
            }
            finally
            {
                ini = null;
            }
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Start and end fall on the same day. btn_read_Click sends 0:00:00 to 23:59:59, so the
        /// whole of yesterday is read.
        /// </summary>
        private void rb_yesterday_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today.AddDays(-1));
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);

            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Same as the yesterday preset, but for today.
        /// </summary>
        private void rb_today_Click(object sender, EventArgs e)
        {
            Global.SetCalendarTime(fdp_from, DateTime.Today);
            Global.SetCalendarTime(fdp_to, fdp_from.SelectedDateTime);

            TimeControlEnable(rb_userdefine.Checked);
        }
        #region 读表操作
        /// <summary>
        /// Main read path. Global.Start and Global.End bracket the click, IsReadProfile is true
        /// only while it runs, and the finally block resets progress even after an early return or
        /// an exception. The list is cleared first. The selected access tab then picks a date-range
        /// read or an entry-range read, and each reads either one key or, for "[All]", every key in
        /// EventTypes.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            Global.IsReadProfile = true;
            try
            {
                lv_event.Items.Clear();
                if (eventlogs != null)
                {
                    if (tc_SelectAccess.SelectedTab == tab_ByTime)
                    {
                        // A start date after the end date shows a message and returns; the finally
                        // block still restores the button and progress.
                        if (!CheckTimeValid())
                        {
                            return;
                        }
                        // These wildcard parts are sent unchanged when the whole-log option is
                        // checked, so neither bound carries a real date.
                        string syear = "FFFF";
                        string smonth = "FF";
                        string sday = "FF";
                        string eyear = "FFFF";
                        string emonth = "FF";
                        string eday = "FF";
                        if (!this.rb_total.Checked)
                        {
                            // With calendar set to 1, both picker dates are converted to the
                            // Persian calendar before being split into parts; any other value uses
                            // the Gregorian parts.
                            if (eventlogs.calendar == 1)
                            {
                                PersianDate persian = PersianDateConverter.ToPersianDate(this.fdp_from.SelectedDateTime);
                                syear = (persian.Year).ToString();
                                smonth = (persian.Month).ToString();
                                sday = (persian.Day).ToString();

                                persian = PersianDateConverter.ToPersianDate(this.fdp_to.SelectedDateTime);
                                eyear = (persian.Year).ToString();
                                emonth = (persian.Month).ToString();
                                eday = (persian.Day).ToString();
                            }
                            else
                            {
                                syear = (this.fdp_from.SelectedDateTime.Year).ToString();
                                smonth = (this.fdp_from.SelectedDateTime.Month).ToString();
                                sday = (this.fdp_from.SelectedDateTime.Day).ToString();

                                eyear = (this.fdp_to.SelectedDateTime.Year).ToString();
                                emonth = (this.fdp_to.SelectedDateTime.Month).ToString();
                                eday = (this.fdp_to.SelectedDateTime.Day).ToString();
                            }
                        }
                        // The start bound is 0:00:00 and the end bound 23:59:59 on the chosen
                        // days, so a one-day range covers that whole day. The fourth field is "FF"
                        // in both bounds.
                        CustomDateTime dtfrom = new CustomDateTime(syear, smonth, sday, "FF", "0", "0", "0");
                        CustomDateTime dtto = new CustomDateTime(eyear, emonth, eday, "FF", "23", "59", "59");

                        // Both bounds get the same clock-status change, and only when the daylight
                        // box is visible and checked.
                        if (ck_daylightactive.Visible == true && ck_daylightactive.Checked == true)
                        {
                            dtfrom.ClockStatus = Global.GetClockStatus(dtfrom.ClockStatus, 7, true);
                            dtto.ClockStatus = Global.GetClockStatus(dtto.ClockStatus, 7, true);
                        }

                        ShowStatusText(Const.S_Reading);
                        try
                        {
                            string obis = GetSelectedEventType();
                            // One key: read it, and draw only if the read succeeded. Empty key
                            // ("[All]"): read each type in turn and ask after each failure whether
                            // to go on. Answering No ends the loop, and ShowEventLog() runs either
                            // way.
                            if (obis != "")
                            {
                                if (ReadEventLog(dtfrom, dtto, obis))
                                {
                                    ShowEventLog(obis);
                                }

                            }
                            else
                            {
                                if (eventlogs.EventTypes != null)
                                {
                                    foreach (KeyValuePair<string, string> kv in eventlogs.EventTypes)
                                    {
                                        if (!ReadEventLog(dtfrom, dtto, kv.Key))
                                        {
                                            // The prompt names the failed type by its display name
                                            // from EventTypes, not by its key.
                                            if (!Global.GetAnswered(Const.S_Warn, Const.S_Read + kv.Value + " " + Const.S_Fail + " \r\n Do you want to continue reading next event type?"
                                                   , "Yes", "No"))
                                            {
                                                break;
                                            }
                                        }
                                    }
                                    ShowEventLog();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ShowStatusText(ex.Message, en_state.en_error);
                        }
                    }
                    else
                    {
                        // Entry-range path. The total count is read from the meter first, because
                        // CheckEntryValid and the latest-entries range both use tb_totalentry. If
                        // it stays empty, CheckEntryValid returns false and nothing is read.
                        LoadProfileClass logpro =  GetSelectedLoadProfile();
                        ReadShowTotalEntry(logpro);
                        
                        if (CheckEntryValid())
                        {
                            // All entries uses ReadEventLog(string), which sends no range
                            // descriptor and does not clear the cached rows beforehand.
                            if (rb_allentry.Checked)
                            {
                                string obis = GetSelectedEventType();
                                if (string.IsNullOrEmpty(obis))
                                {
                                    if (eventlogs.EventTypes != null)
                                    {
                                        foreach (KeyValuePair<string, string> kv in eventlogs.EventTypes)
                                        {
                                            if (!ReadEventLog(kv.Key))
                                            {
                                                if (!Global.GetAnswered(Const.S_Warn, Const.S_Read + kv.Value + " " + Const.S_Fail + " \r\n Do you want to continue reading next event type?"
                                                    , "Yes", "No"))
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        ShowEventLog();
                                    }
                                }
                                else
                                {
                                    if (ReadEventLog(obis))
                                    {
                                        ShowEventLog(obis);
                                    }
                                }
                            }
                            else
                            {
                                // Builds a range descriptor from the text boxes. Latest N with a
                                // total of 100 and N = 10 gives From 91 and To 100; N equal to the
                                // total gives 1 to 100. Earliest N gives 1 to N, and the from/to
                                // option copies both boxes as typed. Both selection values are
                                // "0".
                                if (tb_totalentry.Text.Trim() != "")
                                {
                                    uint totalcnt = Convert.ToUInt32(tb_totalentry.Text.Trim());
                                    EntryDescriptor entry = new EntryDescriptor();
                                    entry.From_select_value = "0";
                                    entry.To_select_value = "0";
                                    if (rb_lateentry.Checked)
                                    {
                                        entry.From_entry = (totalcnt - Convert.ToUInt32(tb_lateentry.Text) + 1).ToString();
                                        entry.To_entry = totalcnt.ToString();
                                    }
                                    else if (rb_earlyentry.Checked)
                                    {
                                        entry.From_entry = "1";
                                        entry.To_entry = tb_earlyentry.Text;
                                    }
                                    else
                                    {
                                        entry.From_entry = tb_fromentry.Text;
                                        entry.To_entry = tb_toentry.Text;
                                    }

                                    ShowStatusText(Const.S_Reading);
                                    try
                                    {
                                        string obis = GetSelectedEventType();
                                        if (string.IsNullOrEmpty(obis))
                                        {
                                            if (eventlogs.EventTypes != null)
                                            {
                                                foreach (KeyValuePair<string, string> kv in eventlogs.EventTypes)
                                                {
                                                    // The same descriptor is reused for every event
                                                    // type, so each type is read over the same entry
                                                    // numbers, which were checked against the selected
                                                    // type's total.
                                                    if (!ReadEventLog(dlmsoper, entry, kv.Key))
                                                    {
                                                        if (!Global.GetAnswered(Const.S_Warn, Const.S_Read + kv.Value + " " + Const.S_Fail + " \r\n Do you want to continue reading next event type?"
                                                            , "Yes", "No"))
                                                        {
                                                            break;
                                                        }
                                                    }
                                                }
                                                ShowEventLog();
                                            }
                                        }
                                        else
                                        {
                                            if (ReadEventLog(dlmsoper, entry, obis))
                                            {
                                                ShowEventLog(obis);
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        ShowStatusText(ex.Message, en_state.en_error);
                                    }
                                }                                
                            }
                        }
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
                Global.IsReadProfile = false;
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// Hook for the "[All]" choice, called after reading every type and whenever "[All]" is
        /// selected. It is empty here, so this form draws nothing for it unless a derived form
        /// overrides it.
        /// </summary>
        protected virtual void ShowEventLog()
        {
            
        }

        /// <summary>
        /// Redraws lv_event from the profile cached for the key; an unknown key leaves the list
        /// unchanged.
        /// </summary>
        protected virtual void ShowEventLog(string obis)
        {
            if(eventlogs != null && eventlogs.EventLogList != null)
            {
                EventLogProfile eventLogProfile = null;
                this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
                if (eventLogProfile != null)
                {
                    ShowProfileResult(eventLogProfile.LogProfile, obis);
                }
            }
        }

        /// <summary>
        /// Returns the cached profile for the selected key, or null for "[All]" or a key with no
        /// profile.
        /// </summary>
        private LoadProfileClass GetSelectedLoadProfile()
        {
            string obis = GetSelectedEventType();
            EventLogProfile eventLogProfile = null;
            this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
            if (eventLogProfile != null)
            {
               return eventLogProfile.LogProfile;
            }
            return null;
        }

        /// <summary>
        /// Only the dates are compared, so the same day on both sides passes and the time of day is
        /// ignored.
        /// </summary>
        private bool CheckTimeValid()
        {
            DateTime dt = this.fdp_from.SelectedDateTime;
            dt = dt.Date;
            if (dt.CompareTo(this.fdp_to.SelectedDateTime.Date) > 0)
            {
                DialogForm.Msg(Const.S_StartTime + " should be earlier than " + Const.S_EndTime + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entry-range read. Empties the cached rows, then asks the profile for the descriptor's
        /// entries. It uses the dlmsoper argument, which hides the field, and shows either success
        /// or the DLMS error message.
        /// </summary>
        private bool ReadEventLog(BLL.DLMSOperator dlmsoper,EntryDescriptor entry,string obis)
        {
            EventLogProfile eventLogProfile = null;
            this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
            if (eventLogProfile != null && dlmsoper !=null)
            {
                LoadProfileClass logprofile = eventLogProfile.LogProfile;
                if (logprofile != null)
                {
                    logprofile.ClearProfileList();
                    if (logprofile.GetProfileList(dlmsoper, entry))
                    {
                        ShowStatusText(btn_read.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                    {
                        ShowStatusText(btn_read.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// All-entries read through the EventLogProfile itself. An unknown key returns false
        /// without a status message; a failed read shows the DLMS error text.
        /// </summary>
        private bool ReadEventLog(string obis)
        {
            EventLogProfile eventLogProfile = null;
            this.eventlogs.EventLogList.TryGetValue(obis, out eventLogProfile);
            if (eventLogProfile != null)
            {
                if (eventLogProfile.GetProfileList(dlmsoper))
                {
                    ShowStatusText(btn_read.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_read.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the entry inputs against tb_totalentry (max). A count equal to max passes; a
        /// larger one, a blank box, or a from value above the to value shows a message and returns
        /// false. Parse errors inside the try blocks go to the status bar. The max parse sits
        /// outside them, so its exception reaches the outer catch in btn_read_Click.
        /// </summary>
        private bool CheckEntryValid()
        {
            if (string.IsNullOrEmpty(tb_totalentry.Text.Trim()))
            {
                return false;
            }
            uint max = Convert.ToUInt32(tb_totalentry.Text);
            if (rb_lateentry.Checked)
            {
                if (tb_lateentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_lateentry.Text.ToLower());
                    return false;
                }
                try
                {
                    if (Convert.ToInt32(tb_lateentry.Text.Trim()) > max)
                    {
                        DialogForm.Msg(rb_lateentry.Text + " should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else if (rb_earlyentry.Checked)
            {
                if (tb_earlyentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_earlyentry.Text.ToLower());
                    return false;
                }
                try
                {
                    if (Convert.ToInt32(tb_earlyentry.Text.Trim()) > max)
                    {
                        DialogForm.Msg(rb_earlyentry.Text + " should be less than " + rb_allentry.Text.ToLower());
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            else if (rb_fromto.Checked)
            {
                if (tb_fromentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter " + rb_fromto.Text.ToLower());
                    tb_fromentry.Focus();
                    return false;
                }
                if (tb_toentry.Text.Trim() == "")
                {
                    DialogForm.Msg("Please enter to entry");
                    tb_toentry.Focus();
                    return false;
                }
                try
                {
                    int i = Convert.ToInt32(tb_fromentry.Text.Trim());
                    int j = Convert.ToInt32(tb_toentry.Text.Trim());
                    // For the from/to option only the upper end is checked against the total; the
                    // lower end is checked only against the to value.
                    if (j > max)
                    {
                        DialogForm.Msg("To entry should be less than " + rb_allentry.Text.ToLower());
                        tb_toentry.Focus();
                        return false;
                    }
                    if (i > j)
                    {
                        DialogForm.Msg(rb_fromto.Text + " should be less than To entery");
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false; 
                }
            }
            return true;
        }

        /// <summary>
        /// Date-range read. It needs eventlogs and both of its maps, and passes the bounds, the key
        /// and the value 2 to GetProfileList. On failure the record count is set to 0 and the
        /// status shows a failure with no detail.
        /// </summary>
        private bool ReadEventLog(CustomDateTime dtfrom, CustomDateTime dtto, string obis)
        {
            if (eventlogs != null
                && eventlogs.EventLogList != null
                && eventlogs.EventTypes != null)
            {
                                
                EventLogProfile eventLogProfile = null;
                this.eventlogs.EventLogList.TryGetValue(obis,out eventLogProfile);
                if (eventLogProfile != null)
                {
                    if (eventLogProfile.GetProfileList(dlmsoper, dtfrom, dtto, obis, 2))
                    {
                        ShowStatusText(btn_read.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                    {
                        ShowRecordCnt(0);
                        ShowStatusText(btn_read.Text + " " + Const.S_Fail);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Looks up the display name for the key, null when absent, and redraws the list from the
        /// given profile.
        /// </summary>
        private void ShowProfileResult(LoadProfileClass loadProfileClass, string obis)
        {
            string description = "";
            eventlogs.EventTypes.TryGetValue(obis, out description);
            FillListView(loadProfileClass, description);
        }

        /// <summary>
        /// Clears the list, shows the row count (the entries in capture column 0), rebuilds the
        /// headers, resets the sort column and fills the rows. Headers are resized to their text
        /// even when nothing was filled.
        /// </summary>
        protected virtual void FillListView(LoadProfileClass loadProfileClass, string description)
        {
            lv_event.Items.Clear();
            if (loadProfileClass != null
                && dlmsoper != null)
            {
                List<List<CapturePoint>> list = loadProfileClass.profilelists;
                List<DefineCaptureObject> defcapobj = loadProfileClass.DefCaptureObjects;
                if (list != null && list.Count > 0)
                {
                    ShowRecordCnt(loadProfileClass.profilelists[0].Count);
                }
                else
                {
                    ShowRecordCnt(0);
                }

                // The names cross here. InitColumns returns the indices to divide by 1000, stored
                // in timelist, and fills its ref argument, unitlist, with the indices to parse as
                // dates. The five-argument FillListView takes timelist and unitlist in the
                // opposite order, so inside it unitlist again holds the scaled indices and
                // timelist the date indices.
                List<int> unitlist = new List<int>();
                List<int> timelist = InitColumns(loadProfileClass.OBIS, defcapobj, ref unitlist);

                if (lvColumnSorter != null)
                {
                    // Only the column is reset; Order keeps whatever direction the last header
                    // click set.
                    lvColumnSorter.SortColumn = 0;
                }

                FillListView(loadProfileClass, description, list, unitlist, timelist);
            }

            lv_event.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Row layout by meter type. Capture column 0 is the row time, formatted by
        /// Global.ParseDate. A later capture index may be in unitlist (divided by 1000) or in
        /// timelist (parsed as a date). Meter types not matched below add no rows, although the
        /// record count was already shown.
        /// </summary>
        protected virtual void FillListView(LoadProfileClass loadProfileClass, string description, List<List<CapturePoint>> list, List<int> timelist, List<int> unitlist)
        {
            if (loadProfileClass != null 
                && list != null
                && timelist != null
                && unitlist != null)
            {
                // DiB: the type name goes in the third column, the code text from capture column 1
                // in the fourth, and later capture columns fill the extra headers starting at
                // index 2.
                if (Global.metertype == EN_MeterType.Mt_DiB)
                {
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < list[0].Count; i++)
                        {
                            int index = 1;
                            string temp = string.Empty;
                            ListViewItem item = new ListViewItem();
                            item.Text = (lv_event.Items.Count + 1).ToString();
                            item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                            item.SubItems.Add(description);
                            item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[index++][i].Value, "2"));

                            for (int j = 4; j < lv_event.Columns.Count; j++)
                            {
                                if (list.Count > index)
                                {
                                    string tmp = list[index++][i].Value;                                   
                                    // index has just been advanced, so index - 1 is the capture
                                    // column of tmp, the same index InitColumns recorded. A raw
                                    // 12345 in a scaled column shows as 12.345.
                                    if (unitlist != null && unitlist.Contains(index - 1))
                                    {
                                        tmp = (Convert.ToDouble(tmp) / Math.Pow(10,3)).ToString();                                      
                                    }
                                    else if( timelist != null && timelist.Contains(index - 1))
                                    {
                                        tmp = Global.ParseDate(tmp);
                                    }
                                    temp = tmp.ToString();                                                                      
                                    if (loadProfileClass.OBIS == "0100636203FF")
                                    {
                                        continue;
                                    }
                                    else
                                    {
                                        item.SubItems.Add(tmp);
                                    }
                                }
                            }

                            // Adds the gap in seconds between the row time and temp, the last
                            // value read in the loop; DateTime.Parse throws if either text is not
                            // a date.
                            if (loadProfileClass.OBIS == "010063620BFF")
                            {
                                DateTime changeTime = DateTime.Parse(Global.ParseDate(list[0][i].Value));
                                DateTime processTime = DateTime.Parse(temp);
                                item.SubItems.Add((processTime - changeTime).TotalSeconds + " s");
                            }
                            lv_event.Items.Add(item);
                        }
                    }
                }
                else if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Mars)
                {
                    // Amber/Mars: capture column 1 is the event code. Key 0100636100FF has only a
                    // Duration header, so column 1 goes there and no code text is looked up. Other
                    // keys add the code text with type "3" and, when present, capture column 2.
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < list[0].Count; i++)
                        {
                            int index = 1;
                            ListViewItem item = new ListViewItem();
                            item.Text = (lv_event.Items.Count + 1).ToString();
                            item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                            if (list.Count > index)
                            {
                                item.SubItems.Add(list[index][i].Value);
                            }
                            if (loadProfileClass.OBIS != "0100636100FF")
                            {
                                item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[index++][i].Value, "3"));
                                if (list.Count > index)
                                {
                                    item.SubItems.Add(list[index][i].Value);
                                }
                            }
                            lv_event.Items.Add(item);
                        }
                    }
                }
                else if (Global.metertype == EN_MeterType.Mt_India || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                {
                    // India, DoryHK and IvoryHK: column 1 is shown both raw and as text from
                    // GetEventDescriptinType, and the extra headers take capture columns from 2
                    // onward. Scaled values also go through Global.ParseThusandPos after the
                    // division.
                    if (list.Count > 0)
                    {
                        for (int i = 0; i < list[0].Count; i++)
                        {
                            int index = 2;                            
                            ListViewItem item = new ListViewItem();
                            item.Text = (lv_event.Items.Count + 1).ToString();
                            item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                            item.SubItems.Add(list[1][i].Value);
                            item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(list[1][i].Value, GetEventDescriptinType()));
                            for (int j = 4; j < lv_event.Columns.Count; j++)
                            {
                                if (list.Count > index)
                                {
                                    string tmp = list[index++][i].Value;
                                    if (unitlist != null && unitlist.Contains(index - 1))
                                    {
                                        tmp = (Convert.ToDouble(tmp) / Math.Pow(10,3)).ToString();
                                        tmp = Global.ParseThusandPos(tmp);
                                    }
                                    else if (timelist != null && timelist.Contains(index - 1))
                                    {
                                        tmp = Global.ParseDate(tmp);
                                    }                                   

                                    item.SubItems.Add(tmp);
                                }
                            }
                            lv_event.Items.Add(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Second argument for GetEventCodeDescription, chosen by meter type; unlisted types get
        /// "2", the same as DiB.
        /// </summary>
        private static string GetEventDescriptinType()
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_India:
                    return "1";
                case EN_MeterType.Mt_DiB:
                    return "2";
                case EN_MeterType.Mt_TuNa:
                    return "4";
                case EN_MeterType.Mt_IvoryHK:
                    return "6";
                case EN_MeterType.Mt_DoryHK:
                    return "7";
                default:
                    return "2";
            }
        }

        /// <summary>
        /// Builds the headers and returns the capture indices whose values are rescaled; the ref
        /// list collects indices to parse as dates. Amber/Mars headers depend only on the key and
        /// record no indices. Other types add a code or type header and Description, then walk the
        /// capture objects from index 2, the first after time and code, so each header's index
        /// matches the capture column FillListView reads for it.
        /// </summary>
        protected virtual List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            List<int> unitlist = new List<int>();
            string unit = "";
            lv_event.Columns.Clear();
            lv_event.Columns.Add("NO.", 41);
            lv_event.Columns.Add("Time", 135);
            if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Mars)
            {
                switch (obis)
                {
                    case "0000636200FF":
                    case "0000636201FF":                    
                    case "0000636203FF":
                    case "0001180500FF":
                    case "0002180500FF":
                    case "0003180500FF":
                    case "0004180500FF":
                        lv_event.Columns.Add("Event code", 80);
                        lv_event.Columns.Add("Description", 200);
                        break;
                    case "0000636202FF":
                        lv_event.Columns.Add("Event code", 80);
                        lv_event.Columns.Add("Description", 200);
                        lv_event.Columns.Add("Limiter threshold", 100);
                        break;
                    case "0000636204FF":
                        lv_event.Columns.Add("Event code", 80);
                        lv_event.Columns.Add("Description", 200);
                        lv_event.Columns.Add("Counter",80);
                        break;
                    case "0100636100FF":
                        lv_event.Columns.Add("Duration of long power failures", 100);
                        break;                    
                    default:
                        break;
                }
            }
            else
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_India:
                    case EN_MeterType.Mt_IvoryHK:
                    case EN_MeterType.Mt_DoryHK:
                        lv_event.Columns.Add("Event code", 80);
                        break;                    
                    default:
                        lv_event.Columns.Add("Event type", 167);
                        break;
                }
                lv_event.Columns.Add("Description", 200);
                int index = 2;
                switch (obis)
                {
                    case "0100636201FF":
                    case "0100636209FF":
                        // Voltage, current, power factor and energy use indices 2, 3, 4 and 5;
                        // power factor only advances index. If defcapobj[5] has unit ID "30", 5 is
                        // added to unitlist and the header gets the bracketed unit with a "k"
                        // prefix.
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        
                        lv_event.Columns.Add("Voltage" + unit, 100);

                        // else unit = "" clears the previous header's unit when the capture object
                        // is missing. The first Voltage check has no else because unit starts
                        // empty.
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Current" + unit, 100);
                        index++;
                        lv_event.Columns.Add("Power factor", 100);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Active energy" + unit, 120);
                        break;
                    case "0100636202FF":
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Duration" + unit, 100);
                        break;
                    case "0100636204FF":
                    case "0100636205FF":
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Active energy" + unit, 120);
                        break;
                    case "0100636207FF":
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Min voltage" + unit, 120);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit, index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Max voltage" + unit, 120);
                        break;
                    case "010063620BFF":
                        lv_event.Columns.Add("Time after change", 120);
                        lv_event.Columns.Add("Seconds", 120);
                        // Index 2 is recorded as a date column, so FillListView parses that
                        // capture value before the Seconds column is worked out from it.
                        if (timelist != null)
                            timelist.Add(index);
                        break;
                    case "010063620CFF":
                        lv_event.Columns.Add("Tariff before change", 120);
                        lv_event.Columns.Add("Tariff after change", 120);
                        break;
                    case "010063620DFF":
                    case "010063620EFF":
                        lv_event.Columns.Add("Communication port", 120);
                        break;
                    case "010063620FFF":
                        lv_event.Columns.Add("Demand", 120);
                        break;
                    case "0100636211FF":
                        lv_event.Columns.Add("Firmware version", 120);
                        lv_event.Columns.Add("Old firmware version", 120);
                        lv_event.Columns.Add("Communication port", 120);
                        break;
                    case "0100636212FF":
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Duration" + unit,100);
                        break;
                    case "0100636213FF":
                        // No capture objects are read for this key, so unit is still the empty
                        // string it started as.
                        lv_event.Columns.Add("UTRN"+ unit, 100);
                        lv_event.Columns.Add("Add credit value" + unit, 120);
                        break;
                    case "0000636200FF":
                    case "0000636201FF":                    
                    case "0000636204FF":
                    case "0000636205FF":
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Current-Rph" + unit, 52);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Current-Yph" + unit, 52);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Current-Bph" + unit, 52);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Voltage-Rph" + unit, 52);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Voltage-Yph" + unit, 52);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Voltage-Bph" + unit, 52);
                        // Power-factor columns get no unit handling but still advance index. When
                        // every capture object is present, this keeps the energy header on capture
                        // index 11.
                        index++;
                        lv_event.Columns.Add("PF-Rph",45);
                        index++;
                        lv_event.Columns.Add("PF-Yph", 45);
                        index++;
                        lv_event.Columns.Add("PF-Bph", 45);
                        if (defcapobj.Count > index)
                        {
                            ProcUnit(defcapobj[index++].UnitID, unitlist, ref unit,index - 1);
                        }
                        else unit = "";
                        lv_event.Columns.Add("Cumulative Energy"+unit, 120);
                        break;
                    default:
                        break;
                }                
            }

            return unitlist;
        }

        /// <summary>
        /// Gets the unit text for unitID; an empty result leaves unit empty and records nothing.
        /// Unit ID "30" also adds index to list, so its values are divided by 1000, and gets a "k"
        /// prefix. Any non-empty unit is then passed through Global.Bracketed.
        /// </summary>
        protected static void ProcUnit(string unitID, List<int> list, ref string unit,int index)
        {
            unit = DbAcsClass.GetUnit(unitID);           
            if (unit.CompareTo("") != 0)
            {
                if (unitID.CompareTo("30") == 0)
                {
                    list.Add(index);
                    unit ="k"+ unit;
                }
                unit = Global.Bracketed(unit);
            }
        }

        /// <summary>
        /// Sets the record-count label below the filter controls.
        /// </summary>
        protected void ShowRecordCnt(int count)
        {
            lab_cntval.Text = count.ToString();
        }

        /// <summary>
        /// List-based fill that uses the eventtypes map. It needs two capture columns and appends
        /// without clearing. For the two dotted keys it shows column 1 as the time and column 0 as
        /// the code; other keys use the reverse.
        /// </summary>
        private void FillListView(List<List<CapturePoint>> list,string obis)
        {
            if (list.Count > 1)
            {
                string description = "";
                eventtypes.TryGetValue(obis, out description);
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (lv_event.Items.Count + 1).ToString();
                    if (obis != "0.0.99.98.2.255" && obis != "0.0.99.98.3.255")
                    {
                        item.SubItems.Add(list[0][i].Value);
                        item.SubItems.Add(description);
                        item.SubItems.Add(list[1][i].Value);
                    }
                    else
                    {
                        item.SubItems.Add(list[1][i].Value);
                        item.SubItems.Add(description);
                        item.SubItems.Add(list[0][i].Value);
                    }
                    lv_event.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Value of the selected ComboBoxItem, or "" when nothing is selected. The cast needs
        /// ComboBoxItem entries, which the fill methods add after clearing the designer's string
        /// items.
        /// </summary>
        protected virtual string GetSelectedEventType()
        {
            if (cb_type.SelectedIndex > -1)
            { 
                return ((ComboBoxItem)cb_type.SelectedItem).value.ToString();
            }            
            return "";
        }

        #endregion

        /// <summary>
        /// Relies on lvColumnSorter, which only the two constructors with parameters assign.
        /// </summary>
        private void lv_event_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == lvColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvColumnSorter.Order == SortOrder.Ascending)
                {
                    lvColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvColumnSorter.SortColumn = e.Column;
                lvColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.lv_event.Sort();
        }


        /// <summary>
        /// Whole-log choice disables the pickers, because btn_read_Click sends wildcard dates for
        /// it.
        /// </summary>
        private void rb_total_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Enables the pickers only while this option is checked.
        /// </summary>
        private void rb_userdefine_Click(object sender, EventArgs e)
        {
            TimeControlEnable(rb_userdefine.Checked);
        }

        /// <summary>
        /// Closing is left to whatever handler was assigned to onDelagateClose; with none assigned,
        /// Exit does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Runs on every selection change, including the one FillEventTypeCombox makes. "[All]"
        /// goes to the ShowEventLog() hook. For one key on the entry tab outside view mode, the
        /// total count is read from the meter each time, and then the cached rows for that key are
        /// drawn.
        /// </summary>
        private void cb_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            string obis = GetSelectedEventType();
            if (string.IsNullOrEmpty(obis))
            {
                ShowEventLog();
                return;
            }
            LoadProfileClass logpro = GetSelectedLoadProfile();
            if (tc_SelectAccess.SelectedTab == tab_ByEntry && showType != EN_ShowType.ST_View)
            {
                ReadShowTotalEntry(logpro);
            }
            
            ShowEventLog(obis);
            
        }

        /// <summary>
        /// Display name of the selected type, or null when its key is absent from EventTypes.
        /// </summary>
        private string GetSelectedEventDescription()
        {
            string obis = GetSelectedEventType();
            string description = "";
            eventlogs.EventTypes.TryGetValue(obis, out description);
            return description;
        }

        /// <summary>
        /// Asks the meter for the profile's entry count and shows it only when the read succeeds;
        /// exceptions go to the status bar, and a null profile does nothing.
        /// </summary>
        private void ReadShowTotalEntry(LoadProfileClass loadprofile)
        {
            try
            {
                if(loadprofile != null)
                {
                    if (loadprofile.GetTotalEntry(dlmsoper))
                    {
                        ShowTotalEntry(loadprofile.TotalEntry);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Each range option enables only its own text box; the from/to option enables both of its
        /// boxes.
        /// </summary>
        private void rb_earlyentry_CheckedChanged(object sender, EventArgs e)
        {
            tb_earlyentry.Enabled = rb_earlyentry.Checked;
        }

        private void rb_lateentry_CheckedChanged(object sender, EventArgs e)
        {
            tb_lateentry.Enabled = rb_lateentry.Checked;
        }

        private void rb_fromto_CheckedChanged(object sender, EventArgs e)
        {
            tb_fromentry.Enabled = rb_fromto.Checked;
            tb_toentry.Enabled = rb_fromto.Checked;
        }

        /// <summary>
        /// Saves the current picker values under the tab caption's section, for rb_storevalue_Click
        /// to load later.
        /// </summary>
        protected override void btn_Save_Click(object sender, System.EventArgs e)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteString(tabPage1.Text, "StartTime", fdp_from.SelectedDateTime.ToString());
                ini.WriteString(tabPage1.Text, "EndTime", fdp_to.SelectedDateTime.ToString());
            }
            finally 
            { 
                ini = null; 
            }
        }

        /// <summary>
        /// Exports whichever list view opened the menu, using its parent's text as the title; for
        /// lv_event that is tabPage1's caption.
        /// </summary>
        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {            
            if (this.contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                ExportExcelClass export = new ExportExcelClass(onDelegateProgress);
                if (export.ExportListViewToExcelorCSVorTXT((ListView)this.contextMenuStrip1.SourceControl, this.contextMenuStrip1.SourceControl.Parent.Text))
                    ShowStatusText("Export OK");
            }
        }

        /// <summary>
        /// The export item is enabled only when the menu opened over a list view that has at least
        /// one row.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            cms_ExportExcel.Enabled = (this.contextMenuStrip1.SourceControl.GetType().Name == "ListView") && (((ListView)this.contextMenuStrip1.SourceControl).Items.Count > 0);
        }

        /// <summary>
        /// Exports lv_event under the fixed name "Log File" and reports the result either way;
        /// exceptions go to the status bar, and the finally block restores the button.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ExportExcelClass export = new ExportExcelClass(onDelegateProgress);
                string strExportFileName = "Log File";
                if (export.ExportListViewToExcelorCSVorTXT(lv_event, strExportFileName))
                {
                    ShowStatusText(strExportFileName + " export OK");
                }
                else
                {
                    ShowStatusText(strExportFileName + " export Failed");
                }
            }            
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender,this);
            }
        }

    }
}
