using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using Usercontrol;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The tariff editor's controls and state: page 0 the tariff (day, week and season profiles
    /// of the active or passive calendar, and the passive calendar's activation time), page 1
    /// the holidays (fixed dates and recurring ones), page 2 the default tariffs.
    /// </summary>
    public partial class TariffForm
    {
        private System.ComponentModel.IContainer components = null;
        protected ActiveCalendar activecalendar;
        protected DLMSOperator dlmsoper;
        protected new ShowType showType = ShowType.st_Tab;
        protected EN_ShowType iShowType = EN_ShowType.ST_All;
        protected bool bEditPassiveTariff;
        protected bool bEditHoliday;
        protected bool bEditDefaultTariff;
        protected bool bEditSwitchTime;
        protected bool IsShowSaveToBinFile_6_CalendarName;
        protected bool IsShowSaveToBinFile_7_SeasonProfilePassive;
        protected bool IsShowSaveToBinFile_8_WeekProfileTablePassive;
        protected bool IsShowSaveToBinFile_9_DayProfileTblePassive;
        protected bool IsShowSaveToBinFile_10_ActivatePassiveCalendarTime;

        protected TabControl tabControl1 = new TabControl();
        protected TabPage tab_activecalendar;
        protected Panel pnl_seltariff = new Panel();
        protected Label label16 = new Label();
        protected Panel pnl_tariff = new Panel();
        protected GroupBox gb_weektype = new GroupBox();
        protected GroupBox gb_seasontype = new GroupBox();
        protected TabControl tc_tariff = new TabControl();
        protected TabControl tabControlHoliday = new TabControl();
        protected internal ComboBox cb_seltariff = new ComboBox();
        protected ListView lv_daytariff = Lv("Day ID", "Switching times");
        protected ListView lv_week = Lv("Name", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun");
        protected ListView lv_season = Lv("Name", "Start (month-day)", "Week profile");
        protected ListView lv_holiday = Lv("Index", "Day ID", "Year", "Month", "Day");
        protected ListView lv_holidayRec = Lv("Index", "Day ID", "Year", "Month", "Day");
        protected TextBox tb_weekname = new TextBox();
        protected TextBox tb_seasonname = new TextBox();
        protected ComboBox cb_w1 = new ComboBox(), cb_w2 = new ComboBox(), cb_w3 = new ComboBox(), cb_w4 = new ComboBox(),
            cb_w5 = new ComboBox(), cb_w6 = new ComboBox(), cb_w7 = new ComboBox();
        protected ComboBox cb_week = new ComboBox();
        protected ComboBox cb_day = new ComboBox();
        protected CustomDatePicker cdp_start = new CustomDatePicker();
        protected CustomDatePicker cdp_holiday = new CustomDatePicker();
        protected Panel pnl_acttime = new Panel();
        protected CheckBox ck_actdate = new CheckBox();
        protected FarsiLibrary.Win.Controls.FADatePicker fdp_actdate = new FarsiLibrary.Win.Controls.FADatePicker();
        protected DateTimePicker dtp_acttime = new DateTimePicker();
        protected ComboBox cbTariffEnergy = new ComboBox();
        protected ComboBox cbTariffDemand = new ComboBox();
        protected Button btn_daynew, btn_dayacpt, btn_daydel, btn_setday, btn_readday;
        protected Button btn_weeknew, btn_weekacpt, btn_weekdel, btn_setweek, btn_readweek;
        protected Button btn_seasonnew, btn_seasonacpt, btn_seasondel, btn_setseason, btn_readseason;
        protected internal Button btn_read, btn_Set, btn_load, btn_save, btn_exit, btn_Method1;
        protected Button btn_new, btn_modify, btn_del, btn_accepttometer, btn_delfrommeter;
        protected Button btn_readholiday, btn_setholiday, btn_loadholiday, btn_saveHoliday, btn_holexit;
        protected Button btnReadTariff, btnSetTariff, btn_Exit02;
        protected ContextMenuStrip cMSExport = new ContextMenuStrip();
        protected ContextMenuStrip cMSImport = new ContextMenuStrip();
        protected ContextMenuStrip cmsSetOption_6_CalendarName = new ContextMenuStrip();
        protected ContextMenuStrip cmsSetOption_7_SeasonProfilePassive = new ContextMenuStrip();
        protected ContextMenuStrip cmsSetOption_8_WeekProfileTablePassive = new ContextMenuStrip();
        protected ContextMenuStrip cmsSetOption_9_DayProfileTblePassive = new ContextMenuStrip();
        protected ContextMenuStrip cmsSetOption_10_ActivatePassiveCalendarTime = new ContextMenuStrip();
        protected ToolStripMenuItem tsSetOption_SetToMeter_6_CalendarName = new ToolStripMenuItem(), tsSetOption_SaveToBinFile_6_CalendarName = new ToolStripMenuItem();
        protected ToolStripMenuItem tsSetOption_SetToMeter_7_SeasonProfilePassive = new ToolStripMenuItem(), tsSetOption_SaveToBinFile_7_SeasonProfilePassive = new ToolStripMenuItem();
        protected ToolStripMenuItem tsSetOption_SetToMeter_8_WeekProfileTablePassive = new ToolStripMenuItem(), tsSetOption_SaveToBinFile_8_WeekProfileTablePassive = new ToolStripMenuItem();
        protected ToolStripMenuItem tsSetOption_SetToMeter_9_DayProfileTblePassive = new ToolStripMenuItem(), tsSetOption_SaveToBinFile_9_DayProfileTblePassive = new ToolStripMenuItem();
        protected ToolStripMenuItem tsSetOption_SetToMeter_10_ActivatePassiveCalendarTime = new ToolStripMenuItem(), tsSetOption_SaveToBinFile_10_ActivatePassiveCalendarTime = new ToolStripMenuItem();

        public TariffForm()
        {
            InitializeComponent();
        }

        public TariffForm(DLMSOperator _dlmsoper, ActiveCalendar _activecalendar)
            : this()
        {
            dlmsoper = _dlmsoper;
            activecalendar = _activecalendar;
            cb_seltariff.SelectedIndex = 1;
        }

        /// <summary>Shows page 0 (tariff), 1 (holidays) or 2 (default tariffs).</summary>
        public void ShowTabPage(int index)
        {
            if (index >= 0 && index < tabControl1.TabPages.Count)
                tabControl1.SelectedIndex = index;
        }

        private static ListView Lv(params string[] columns)
        {
            ListView lv = new ListView();
            lv.View = View.Details;
            lv.FullRowSelect = true;
            lv.HideSelection = false;
            lv.MultiSelect = false;
            lv.Dock = DockStyle.Fill;
            foreach (string c in columns)
                lv.Columns.Add(c, 90);
            return lv;
        }

        private static Button Btn(FlowLayoutPanel row, string text, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            b.AutoSize = true;
            b.Click += click;
            row.Controls.Add(b);
            return b;
        }

        private static FlowLayoutPanel Row(Control parent, DockStyle dock)
        {
            FlowLayoutPanel row = new FlowLayoutPanel();
            row.Dock = dock;
            row.AutoSize = true;
            parent.Controls.Add(row);
            return row;
        }

        private static TabPage Page(TabControl tc, string text)
        {
            TabPage page = new TabPage(text);
            tc.TabPages.Add(page);
            return page;
        }

        private static void Labelled(FlowLayoutPanel row, string text, Control c)
        {
            Label lab = new Label();
            lab.Text = text;
            lab.AutoSize = true;
            lab.Margin = new Padding(3, 8, 0, 0);
            row.Controls.Add(lab);
            row.Controls.Add(c);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            Text = "Tariff";
            Name = "TariffForm";
            ClientSize = new Size(760, 560);
            tabControl1.Dock = DockStyle.Fill;
            Controls.Add(tabControl1);

            // Page 0: the tariff.
            tab_activecalendar = Page(tabControl1, "Tariff");
            tc_tariff.Dock = DockStyle.Fill;
            pnl_tariff.Dock = DockStyle.Fill;
            pnl_tariff.Controls.Add(tc_tariff);
            tab_activecalendar.Controls.Add(pnl_tariff);
            pnl_seltariff.Dock = DockStyle.Top;
            pnl_seltariff.Height = 34;
            tab_activecalendar.Controls.Add(pnl_seltariff);
            FlowLayoutPanel top = Row(pnl_seltariff, DockStyle.Fill);
            cb_seltariff.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_seltariff.Items.AddRange(new object[] { "Active tariff", "Passive tariff" });
            cb_seltariff.SelectedIndexChanged += cb_seltariff_SelectedIndexChanged;
            label16.Text = "Tariff";
            label16.AutoSize = true;
            label16.Margin = new Padding(3, 8, 0, 0);
            top.Controls.Add(label16);
            top.Controls.Add(cb_seltariff);
            btn_read = Btn(top, "Read", btn_read_Click);
            btn_Set = Btn(top, "Set", btn_Set_Click);
            btn_load = Btn(top, "Load", btn_load_Click);
            btn_save = Btn(top, "Save", btn_save_Click);
            btn_Method1 = Btn(top, "Activate passive calendar", btn_Method1_Click);
            btn_exit = Btn(top, "Exit", btn_exit_Click);
            pnl_acttime.Dock = DockStyle.Bottom;
            pnl_acttime.Height = 34;
            FlowLayoutPanel act = Row(pnl_acttime, DockStyle.Fill);
            ck_actdate.Text = "Activate passive calendar at";
            ck_actdate.AutoSize = true;
            ck_actdate.CheckedChanged += ck_actdate_CheckedChanged;
            fdp_actdate.SelectedDateTimeChanged += fdp_actdate_SelectedDateTimeChanged;
            dtp_acttime.Format = DateTimePickerFormat.Time;
            dtp_acttime.ShowUpDown = true;
            dtp_acttime.Width = 90;
            act.Controls.Add(ck_actdate);
            act.Controls.Add(fdp_actdate);
            act.Controls.Add(dtp_acttime);
            tab_activecalendar.Controls.Add(pnl_acttime);

            TabPage dayPage = Page(tc_tariff, "Day profiles");
            dayPage.Controls.Add(lv_daytariff);
            lv_daytariff.SelectedIndexChanged += lv_daytariff_SelectedIndexChanged;
            lv_daytariff.KeyDown += lv_daytariff_KeyDown;
            FlowLayoutPanel dayRow = Row(dayPage, DockStyle.Bottom);
            btn_daynew = Btn(dayRow, "New", btn_daynew_Click);
            btn_dayacpt = Btn(dayRow, "Modify", btn_dayacpt_Click);
            btn_daydel = Btn(dayRow, "Delete", btn_daydel_Click);
            btn_readday = Btn(dayRow, "Read", btn_readday_Click);
            btn_setday = Btn(dayRow, "Set", btn_setday_Click);

            TabPage weekPage = Page(tc_tariff, "Week profiles");
            weekPage.Controls.Add(lv_week);
            lv_week.SelectedIndexChanged += lv_week_SelectedIndexChanged;
            lv_week.KeyDown += lv_week_KeyDown;
            gb_weektype.Text = "Week profile";
            gb_weektype.Dock = DockStyle.Bottom;
            gb_weektype.Height = 84;
            weekPage.Controls.Add(gb_weektype);
            FlowLayoutPanel weekEdit = Row(gb_weektype, DockStyle.Fill);
            Labelled(weekEdit, "Name", tb_weekname);
            ComboBox[] days = { cb_w1, cb_w2, cb_w3, cb_w4, cb_w5, cb_w6, cb_w7 };
            string[] dayNames = { "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Sun" };
            for (int i = 0; i < days.Length; i++)
            {
                days[i].Width = 50;
                Labelled(weekEdit, dayNames[i], days[i]);
            }
            FlowLayoutPanel weekRow = Row(weekPage, DockStyle.Bottom);
            btn_weeknew = Btn(weekRow, "New", btn_weeknew_Click);
            btn_weekacpt = Btn(weekRow, "Modify", btn_weekacpt_Click);
            btn_weekdel = Btn(weekRow, "Delete", btn_weekdel_Click);
            btn_readweek = Btn(weekRow, "Read", btn_readweek_Click);
            btn_setweek = Btn(weekRow, "Set", btn_setweek_Click);

            TabPage seasonPage = Page(tc_tariff, "Season profiles");
            seasonPage.Controls.Add(lv_season);
            lv_season.SelectedIndexChanged += lv_season_SelectedIndexChanged;
            lv_season.KeyDown += lv_season_KeyDown;
            gb_seasontype.Text = "Season profile";
            gb_seasontype.Dock = DockStyle.Bottom;
            gb_seasontype.Height = 112;
            seasonPage.Controls.Add(gb_seasontype);
            FlowLayoutPanel seasonEdit = Row(gb_seasontype, DockStyle.Fill);
            Labelled(seasonEdit, "Name", tb_seasonname);
            Labelled(seasonEdit, "Start", cdp_start);
            Labelled(seasonEdit, "Week profile", cb_week);
            FlowLayoutPanel seasonRow = Row(seasonPage, DockStyle.Bottom);
            btn_seasonnew = Btn(seasonRow, "New", btn_seasonnew_Click);
            btn_seasonacpt = Btn(seasonRow, "Modify", btn_seasonacpt_Click);
            btn_seasondel = Btn(seasonRow, "Delete", btn_seasondel_Click);
            btn_readseason = Btn(seasonRow, "Read", btn_readseason_Click);
            btn_setseason = Btn(seasonRow, "Set", btn_setseason_Click);

            // Page 1: the holidays.
            TabPage holidayPage = Page(tabControl1, "Holiday");
            tabControlHoliday.Dock = DockStyle.Fill;
            holidayPage.Controls.Add(tabControlHoliday);
            Page(tabControlHoliday, "Holidays").Controls.Add(lv_holiday);
            Page(tabControlHoliday, "Recurring holidays").Controls.Add(lv_holidayRec);
            lv_holidayRec.SelectedIndexChanged += lv_holidayRec_SelectedIndexChanged;
            FlowLayoutPanel holidayEdit = Row(holidayPage, DockStyle.Bottom);
            Labelled(holidayEdit, "Date", cdp_holiday);
            cdp_holiday.Enter += cdp_holiday_Enter;
            Labelled(holidayEdit, "Day ID", cb_day);
            FlowLayoutPanel holidayRow = Row(holidayPage, DockStyle.Bottom);
            btn_new = Btn(holidayRow, "New", btn_new_Click);
            btn_modify = Btn(holidayRow, "Modify", btn_modify_Click);
            btn_del = Btn(holidayRow, "Delete", btn_del_Click);
            btn_accepttometer = Btn(holidayRow, "Modify in meter", btn_accepttometer_Click);
            btn_delfrommeter = Btn(holidayRow, "Delete from meter", btn_delfrommeter_Click);
            btn_readholiday = Btn(holidayRow, "Read", btn_readholiday_Click);
            btn_setholiday = Btn(holidayRow, "Set", btn_setholiday_Click);
            btn_loadholiday = Btn(holidayRow, "Load", btn_loadholiday_Click);
            btn_saveHoliday = Btn(holidayRow, "Save", btn_saveHoliday_Click);
            btn_holexit = Btn(holidayRow, "Exit", btn_holexit_Click);

            // Page 2: the default tariffs.
            TabPage defaultPage = Page(tabControl1, "Default tariff");
            FlowLayoutPanel defaultRow = Row(defaultPage, DockStyle.Top);
            cbTariffEnergy.DropDownStyle = ComboBoxStyle.DropDownList;
            cbTariffDemand.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int t = 1; t <= 8; t++)
            {
                cbTariffEnergy.Items.Add(t.ToString());
                cbTariffDemand.Items.Add(t.ToString());
            }
            cbTariffEnergy.SelectedIndexChanged += cbTariffEnergy_SelectedIndexChanged;
            cbTariffDemand.SelectedIndexChanged += cbTariffDemand_SelectedIndexChanged;
            Labelled(defaultRow, "Energy", cbTariffEnergy);
            Labelled(defaultRow, "Demand", cbTariffDemand);
            btnReadTariff = Btn(defaultRow, "Read", btnReadTariff_Click);
            btnSetTariff = Btn(defaultRow, "Set", btnSetTariff_Click);
            btn_Exit02 = Btn(defaultRow, "Exit", btn_Exit02_Click);

            Leave += TariffForm_Leave;
            ResumeLayout(false);
        }

        /// <summary>Shows the calendar selected in cb_seltariff (0 active, 1 passive).</summary>
        protected void LoadTariff()
        {
            if (activecalendar == null) return;
            LoadTariff(cb_seltariff.SelectedIndex == 0 ? activecalendar.ActiveTariff : activecalendar.PassiveTariff);
        }

        protected void LoadTariff(TariffClass tariff)
        {
            FillDayView(tariff);
            FillWeekView(tariff);
            FillSeasonView(tariff);
            if (tariff != null && tariff.DayList != null)
                RefreshDayIDCombox(tariff.DayList);
            if (tariff != null && tariff.WeekList != null)
                RefreshWeekCombox(tariff.WeekList);
        }

        /// <summary>Shows everything the calendar holds: the tariff, the holidays, the activation time and the default tariffs.</summary>
        protected void LoadActiveCalendar()
        {
            if (activecalendar == null) return;
            LoadTariff();
            LoadHoliday(activecalendar.Holiday);
            LoadActivatePassiveTime(activecalendar.ActivatePassiveTime);
            if (activecalendar.DefaultTariffEnergy > 0 && activecalendar.DefaultTariffEnergy <= cbTariffEnergy.Items.Count)
                cbTariffEnergy.SelectedIndex = activecalendar.DefaultTariffEnergy - 1;
            if (activecalendar.DefaultTariffDemand > 0 && activecalendar.DefaultTariffDemand <= cbTariffDemand.Items.Count)
                cbTariffDemand.SelectedIndex = activecalendar.DefaultTariffDemand - 1;
            bEditPassiveTariff = bEditHoliday = bEditDefaultTariff = bEditSwitchTime = false;
        }

        private void FillDayView(TariffClass tariff)
        {
            lv_daytariff.Items.Clear();
            if (tariff == null || tariff.DayList == null) return;
            foreach (DayProfile dayprofile in tariff.DayList)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = dayprofile;
                lv_daytariff.Items.Add(item);
                FillListItem(item);
            }
        }

        private void FillWeekView(TariffClass tariff)
        {
            lv_week.Items.Clear();
            if (tariff == null || tariff.WeekList == null) return;
            foreach (WeekProfile week in tariff.WeekList)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = week;
                lv_week.Items.Add(item);
                FillWeekListItem(item);
            }
        }

        private void FillWeekListItem(ListViewItem item)
        {
            if (item.Tag == null) return;
            WeekProfile week = (WeekProfile)item.Tag;
            item.SubItems.Clear();
            item.Text = week.Name;
            foreach (byte day in new[] { week.Monday, week.Tuesday, week.Wednesday, week.Thursday, week.Friday, week.Saturday, week.Sunday })
                item.SubItems.Add(day.ToString());
        }

        private void FillSeasonView(TariffClass tariff)
        {
            lv_season.Items.Clear();
            if (tariff == null || tariff.SeasonList == null) return;
            foreach (SeasonProfile season in tariff.SeasonList)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = season;
                lv_season.Items.Add(item);
                FillSeasonListItem(item);
            }
        }

        private void FillSeasonListItem(ListViewItem item)
        {
            if (item.Tag == null) return;
            SeasonProfile season = (SeasonProfile)item.Tag;
            item.SubItems.Clear();
            item.Text = season.Name;
            item.SubItems.Add(season.StartTime.Month + "-" + season.StartTime.Dayofmonth);
            item.SubItems.Add(season.WeekProfileName);
        }

        private void LoadHoliday(Holiday holiday)
        {
            FillHolidayView(holiday == null ? null : holiday.spec_day_entry);
        }

        /// <summary>Index, day ID, year, month and day of a holiday; a wildcard (FF/FFFF) shows as " * ".</summary>
        private void FillHolidayItem(ListViewItem item)
        {
            if (item.Tag == null) return;
            SpecialDay day = (SpecialDay)item.Tag;
            item.SubItems.Clear();
            item.Text = day.Index.ToString();
            item.SubItems.Add(day.DayId.ToString());
            item.SubItems.Add(day.Year.ToUpper() == "FFFF" ? " * " : day.Year);
            item.SubItems.Add(day.Month.ToUpper() == "FF" ? " * " : day.Month);
            item.SubItems.Add(day.DayOfMonth.ToUpper() == "FF" ? " * " : day.DayOfMonth);
        }

        /// <summary>A holiday needs its day ID chosen before it is added or changed.</summary>
        private bool CheckValid()
        {
            if (cb_day.Text.Trim() == "")
            {
                DialogForm.Msg("Please select the day ID");
                cb_day.Focus();
                return false;
            }
            return true;
        }

        /// <summary>Puts the selected holiday into the date picker and the day ID list.</summary>
        private void ShowItemContent(ListViewItem item)
        {
            if (item == null || item.Tag == null) return;
            SpecialDay sd = (SpecialDay)item.Tag;
            CustDateTime cd = new CustDateTime();
            cd.year = sd.Year;
            cd.month = sd.Month;
            cd.dayofmonth = sd.DayOfMonth;
            cd.dayofweek = sd.DayOfWeek;
            cdp_holiday.date = cd;
            cb_day.Text = sd.DayId.ToString();
        }

        /// <summary>An activation time of all FF means none: the box is unchecked.</summary>
        protected void LoadActivatePassiveTime(CustomDateTime time)
        {
            try
            {
                bool set = time.Year != null && (time.Year.ToUpper() != "FFFF" || time.Month.ToUpper() != "FF" || time.Dayofmonth.ToUpper() != "FF");
                ck_actdate.Checked = set;
                if (set)
                {
                    DateTime dt = activecalendar.calendar == 1
                        ? FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(new FarsiLibrary.Utils.PersianDate(Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth), 0, 0, 0))
                        : new DateTime(Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth));
                    fdp_actdate.SelectedDateTime = dt;
                    dtp_acttime.Value = dt.Date.AddHours(Convert.ToInt32(time.Hour)).AddMinutes(Convert.ToInt32(time.Minute));
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Show activate passive tariff time failed: " + ex.Message, en_state.en_error);
            }
        }
    }
}
