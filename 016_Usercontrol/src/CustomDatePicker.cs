/*
 * Builds a row of combo boxes for year, month, day, day of week, hour, minute and second, where a
 * field may be a wildcard or, for day and month, an FD/FE code. The Fill methods load each list
 * with ComboBoxItem entries. GetDate reads those values back into the string fields of a
 * CustDateTime and writes "FF" ("FFFF" for year) for a wildcard. SetDate goes the other way,
 * selecting entries by text or index. The year and month boxes share one handler that resizes the
 * day list to the month's length, and each refill resets the day selection, so year and month must
 * be set before day.
 */
using System;
using System.Windows.Forms;

namespace Usercontrol {
    public class CustomDatePicker : UserControl {
        /// <summary>
        /// Shared by GetDate, SetDate and the ispersion property. CustDateTime is a struct, so the
        /// date getter returns a copy and edits to it never reach the control.
        /// </summary>
        private CustDateTime _date;
        private ComboBox cb_day;
        private ComboBox cb_hour;
        private ComboBox cb_min;
        private ComboBox cb_month;
        private ComboBox cb_sec;
        private ComboBox cb_week;
        private ComboBox cb_year;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Whether cb_day starts with a " * " entry. GetDate finds "2nd last" by index from this
        /// flag, and the DayWildCard setter refills the list so the flag and the list agree.
        /// </summary>
        private bool bDayWildCard = true;
        private bool bHourWildCard = true;
        private bool bMinWildCard = true;
        private bool bShowDay = true;
        private bool bShowMonth = true;
        private bool bShowTime = true;
        private bool bShowWeek = true;
        private bool bShowYear = true;
        /// <summary>
        /// Add optional "FE" and "FD" month entries (values 0xfe and 0xfd) right after the
        /// wildcard; both start off.
        /// </summary>
        private bool bShowMonthFE = false;
        private bool bShowMonthFD = false;
        private Label lab_day;
        private Label lab_hour;
        private Label lab_min;
        private Label lab_month;
        private Label lab_persian;
        private Label lab_sec;
        private Label lab_week;
        private Label label1;
        private Panel panel1;
        private Panel pnl_day;
        private Panel pnl_month;
        private Panel pnl_time;
        private Panel pnl_week;
        private Panel pnl_year;
        /// <summary>
        /// How many consecutive years Fillyear lists after the wildcard entry.
        /// </summary>
        private int iYearNumber = 20;
        /// <summary>
        /// SetDate selects day entries by these texts, and the Fill methods write the same strings
        /// as literals, so they must stay identical.
        /// </summary>
        public const string s_2nd = "2nd last";
        public const string s_lastday = "last";
        public const string s_wildcard = " * ";
        /// <summary>
        /// 0 means "use the default for the current calendar". Fillyear lists from that default
        /// without storing it.
        /// </summary>
        private int iYearStart = 0;
        /// <summary>
        /// Count of numbered day entries. It stays 31 until the month handler or MaxDay changes it.
        /// </summary>
        private int maxday = 31;

        /// <summary>
        /// The controls must exist before FillInterface fills them. Layout is suspended while every
        /// list is loaded.
        /// </summary>
        public CustomDatePicker() {
            this.InitializeComponent();
            _date.ispersion = false;
            this.SuspendLayout();
            this.FillInterface();
            this.ResumeLayout();
        }

        /// <summary>
        /// Handles SelectedIndexChanged for both cb_year and cb_month. With ispersion off and a
        /// year chosen, a numbered month sets MaxDay from DateTime.DaysInMonth: month 2 of a leap
        /// year gives 29. A wildcard month, an FE/FD code (value above 12) or a wildcard year
        /// returns the list to 31 days. With ispersion on, nothing changes. Each MaxDay assignment
        /// refills cb_day and moves its selection to the first entry.
        /// </summary>
        private void cb_month_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // cb_year accepts typed text, so a non-numeric entry makes Convert.ToInt32 throw
                // here, and the catch below leaves the day list as it is.
                if (!_date.ispersion && (cb_year.SelectedIndex != 0) && (!string.IsNullOrEmpty(cb_year.Text.Trim()))) {
                    int year = Convert.ToInt32(cb_year.Text.Trim());
                    if (cb_month.SelectedIndex > 0) {
                        try {
                            // If the selected item is not a ComboBoxItem, the cast throws and the
                            // catch parses the item's text as the month number.
                            int month = ((ComboBoxItem)cb_month.SelectedItem).value;
                            if (month <= 12) {
                                // This is assigned even when the count is unchanged, so picking
                                // another month of equal length still resets the day selection.
                                this.MaxDay = DateTime.DaysInMonth(year, month);
                            }
                            else if (this.maxday != 31) {
                                this.MaxDay = 31;
                            }
                        }
                        catch {
                            int month = Convert.ToInt32(cb_month.SelectedItem.ToString());
                            this.MaxDay = DateTime.DaysInMonth(year, month);
                        }
                    }
                    else if (this.maxday != 31) {
                        this.MaxDay = 31;
                    }
                }
                else if (!_date.ispersion && (this.maxday != 31)) {
                    this.MaxDay = 31;
                }
            }
            catch (Exception) {
                // A year box holding no valid year keeps the day list; GetDate still refuses it.
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order is fixed: optional " * " (0xff), "2nd last" (0xfd), "last" (0xfe), then 1 to
        /// maxday. With the wildcard and maxday 30 that is 33 entries, and index 3 holds day 1.
        /// GetDate and SetDate depend on this order. A maxday below 1 lists no numbered days.
        /// </summary>
        private void Fillday() {
            this.cb_day.Items.Clear();
            if (this.bDayWildCard) {
                ComboBoxItem item = new ComboBoxItem();
                item.text = " * ";
                item.value = 0xff;
                this.cb_day.Items.Add(item);
            }
            ComboBoxItem item2 = new ComboBoxItem();
            item2.text = "2nd last";
            item2.value = 0xfd;
            this.cb_day.Items.Add(item2);
            ComboBoxItem item3 = new ComboBoxItem();
            item3.text = "last";
            item3.value = 0xfe;
            this.cb_day.Items.Add(item3);
            for (int i = 1; i <= this.maxday; i++) {
                ComboBoxItem item4 = new ComboBoxItem();
                item4.text = i.ToString();
                item4.value = i;
                this.cb_day.Items.Add(item4);
            }
            this.cb_day.SelectedIndex = 0;
        }

        /// <summary>
        /// An optional wildcard comes first, then hours 0 through 23 (0x17). Index 0 is the
        /// wildcard only while HourWildCard is set.
        /// </summary>
        private void Fillhour() {
            this.cb_hour.Items.Clear();
            if (this.bHourWildCard) {
                ComboBoxItem item = new ComboBoxItem();
                item.text = " * ";
                item.value = 0xff;
                this.cb_hour.Items.Add(item);
            }
            for (int i = 0; i <= 0x17; i++) {
                ComboBoxItem item2 = new ComboBoxItem();
                item2.text = i.ToString();
                item2.value = i;
                this.cb_hour.Items.Add(item2);
            }
            this.cb_hour.SelectedIndex = 0;
        }

        /// <summary>
        /// Month and day are always filled. Year, week and time are filled only when their Show
        /// flag is on at this point, and each Show flag starts true.
        /// </summary>
        private void FillInterface() {
            this.pnl_year.Visible = this.bShowYear;
            if (this.pnl_year.Visible) {
                this.Fillyear();
            }
            this.Fillmonth();
            this.Fillday();
            this.pnl_week.Visible = this.bShowWeek;
            if (this.pnl_week.Visible) {
                this.Fillweek();
            }
            this.pnl_time.Visible = this.bShowTime;
            if (this.pnl_time.Visible) {
                this.Fillhour();
                this.Fillmin();
                this.Fillsec();
            }
        }

        /// <summary>
        /// Works like Fillhour, with minutes 0 through 59 (0x3b) after the optional wildcard.
        /// </summary>
        private void Fillmin() {
            this.cb_min.Items.Clear();
            if (this.bMinWildCard) {
                ComboBoxItem item = new ComboBoxItem();
                item.text = " * ";
                item.value = 0xff;
                this.cb_min.Items.Add(item);
            }
            for (int i = 0; i <= 0x3b; i++) {
                ComboBoxItem item2 = new ComboBoxItem();
                item2.text = i.ToString();
                item2.value = i;
                this.cb_min.Items.Add(item2);
            }
            this.cb_min.SelectedIndex = 0;
        }

        /// <summary>
        /// The wildcard is always first, followed by FE and FD when enabled, so month 1 sits at
        /// index 1, 2 or 3. GetDate reads the item value rather than the index, so this shift does
        /// not change its output.
        /// </summary>
        private void Fillmonth() {
            this.cb_month.Items.Clear();
            ComboBoxItem item = new ComboBoxItem();
            item.text = " * ";
            item.value = 0xff;
            this.cb_month.Items.Add(item);
            if (this.bShowMonthFE) {
                item = new ComboBoxItem();
                item.text = "FE";
                item.value = 0xfe;
                this.cb_month.Items.Add(item);
            }
            if (this.bShowMonthFD) {
                item = new ComboBoxItem();
                item.text = "FD";
                item.value = 0xfd;
                this.cb_month.Items.Add(item);
            }
            for (int i = 1; i <= 12; i++) {
                item = new ComboBoxItem();
                item.text = i.ToString();
                item.value = i;
                this.cb_month.Items.Add(item);
            }
            this.cb_month.SelectedIndex = 0;
        }

        /// <summary>
        /// Unlike hour and minute, the seconds wildcard cannot be turned off, so index 0 is always
        /// " * ".
        /// </summary>
        private void Fillsec() {
            this.cb_sec.Items.Clear();
            ComboBoxItem item = new ComboBoxItem();
            item.text = " * ";
            item.value = 0xff;
            this.cb_sec.Items.Add(item);
            for (int i = 0; i <= 0x3b; i++) {
                item = new ComboBoxItem();
                item.text = i.ToString();
                item.value = i;
                this.cb_sec.Items.Add(item);
            }
            this.cb_sec.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the wildcard followed by day numbers 1 to 7.
        /// </summary>
        private void Fillweek() {
            this.cb_week.Items.Clear();
            ComboBoxItem item = new ComboBoxItem();
            item.text = " * ";
            item.value = 0xff;
            this.cb_week.Items.Add(item);
            for (int i = 1; i <= 7; i++) {
                item = new ComboBoxItem();
                item.text = i.ToString();
                item.value = i;
                this.cb_week.Items.Add(item);
            }
            this.cb_week.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists yearStart through yearStart + iYearNumber - 1 after a " * " entry valued 0xffff,
        /// so by default 20 years. It shows "P" in lab_persian when ispersion is on and clears it
        /// otherwise, then resets the selection to the wildcard.
        /// </summary>
        private void Fillyear() {
            ComboBoxItem item;
            // A start that is set is kept when the calendar switches. The default is not stored,
            // so a switch lists the new calendar's default.
            int yearStart = this.iYearStart;
            if (yearStart == 0) {
                if (_date.ispersion) {
                    yearStart = 0x56d;
                }
                else {
                    yearStart = 0x7dc;
                }
            }
            if (_date.ispersion) {
                this.lab_persian.Text = "P";
            }
            else {
                this.lab_persian.Text = "";
            }
            this.cb_year.Items.Clear();
            item = new ComboBoxItem();
            item.text = " * ";
            item.value = 0xffff;
            this.cb_year.Items.Add(item);
            for (int i = yearStart; i < (yearStart + this.iYearNumber); i++) {
                item = new ComboBoxItem();
                item.text = i.ToString();
                item.value = i;
                this.cb_year.Items.Add(item);
            }
            this.cb_year.SelectedIndex = 0;
        }

        /// <summary>
        /// Reads every combo box into _date. Month and day come from item values: FE/FD codes
        /// become hex text and numbers are padded to two digits, so month 3 gives "03". Hidden
        /// panels are still read.
        /// </summary>
        private void GetDate() {
            // cb_year is editable, so the year is taken from its Text and can lie outside the
            // listed range. An empty box or the wildcard entry gives "FFFF". A text that is not an
            // integer throws out of the date getter. Round-tripping through Convert.ToInt32 drops
            // leading zeros, so "0042" becomes "42".
            if ((cb_year.SelectedIndex != 0) && (!string.IsNullOrEmpty(cb_year.Text.Trim()))) {
                try {
                    _date.year = Convert.ToInt32(cb_year.Text.Trim()).ToString();
                }
                catch (Exception exception) {
                    throw exception;
                }
            }
            else {
                _date.year = "FFFF";
            }
            if (cb_month.SelectedIndex > 0) {
                try {
                    if ((((ComboBoxItem)cb_month.SelectedItem).value == 0xfe) || (((ComboBoxItem)cb_month.SelectedItem).value == 0xfd)) {
                        // X2 turns 0xfe into "FE" and 0xfd into "FD".
                        _date.month = ((ComboBoxItem)cb_month.SelectedItem).value.ToString("X2");
                    }
                    else {
                        _date.month = ((ComboBoxItem)cb_month.SelectedItem).value.ToString("D2");
                    }
                }
                catch {
                    _date.month = cb_month.SelectedItem.ToString().PadLeft(2, '0');
                }
            }
            else {
                _date.month = "FF";
            }
            int secondLastIndex = 0;
            // "2nd last" sits at index 1 when a day wildcard precedes it and at 0 otherwise.
            if (this.bDayWildCard) {
                secondLastIndex = 1;
            }
            // Without the wildcard this test passes for any selection, so only an empty selection
            // (-1) gives "FF". With the wildcard, index 0 gives "FF", index 1 gives "FD" and index
            // 3 (day 1) gives "01".
            if (cb_day.SelectedIndex >= secondLastIndex) {
                try {
                    if (cb_day.SelectedIndex < (2 + secondLastIndex)) {
                        // "2nd last" and "last" hold the codes 0xfd/0xfe. Base 16 with ToUpper
                        // gives "FD"/"FE".
                        _date.dayofmonth = Convert.ToString(((ComboBoxItem)cb_day.SelectedItem).value, 16).ToUpper();
                    }
                    else {
                        _date.dayofmonth = ((ComboBoxItem)cb_day.SelectedItem).value.ToString("D2");
                    }
                }
                catch {
                    _date.dayofmonth = cb_day.SelectedItem.ToString().PadLeft(2, '0');
                }
            }
            else {
                _date.dayofmonth = "FF";
            }
            if (cb_week.SelectedIndex > 0) {
                try {
                    // Day of week is not padded, so value 3 gives "3", unlike the two-digit
                    // fields.
                    _date.dayofweek = ((ComboBoxItem)cb_week.SelectedItem).value.ToString();
                }
                catch {
                    _date.dayofweek = cb_week.SelectedItem.ToString().PadLeft(2, '0');
                }
            }
            else {
                _date.dayofweek = "FF";
            }
            // Without the hour wildcard there is no "FF" choice, and an empty selection leaves
            // _date.hour as it was.
            if (this.HourWildCard) {
                if (cb_hour.SelectedIndex > 0) {
                    try {
                        _date.hour = ((ComboBoxItem)cb_hour.SelectedItem).value.ToString("D2");
                    }
                    catch {
                        _date.hour = cb_hour.SelectedItem.ToString().PadLeft(2, '0');
                    }
                }
                else {
                    _date.hour = "FF";
                }
            }
            else if (cb_hour.SelectedIndex > -1) {
                _date.hour = ((ComboBoxItem)cb_hour.SelectedItem).value.ToString("D2");
            }
            // Follows the same rule as hour: with the wildcard off, no selection keeps the
            // previous minute.
            if (this.MinWildCard) {
                if (cb_min.SelectedIndex > 0) {
                    try {
                        _date.minute = ((ComboBoxItem)cb_min.SelectedItem).value.ToString("D2");
                    }
                    catch {
                        _date.minute = cb_min.SelectedItem.ToString().PadLeft(2, '0');
                    }
                }
                else {
                    _date.minute = "FF";
                }
            }
            else if (cb_min.SelectedIndex > -1) {
                try {
                    _date.minute = ((ComboBoxItem)cb_min.SelectedItem).value.ToString("D2");
                }
                catch {
                    _date.minute = cb_min.SelectedItem.ToString().PadLeft(2, '0');
                }
            }
            if (cb_sec.SelectedIndex > 0) {
                try {
                    _date.seconds = ((ComboBoxItem)cb_sec.SelectedItem).value.ToString("D2");
                }
                catch {
                    _date.seconds = cb_sec.SelectedItem.ToString().PadLeft(2, '0');
                }
            }
            else {
                _date.seconds = "FF";
            }
        }

        /// <summary>
        /// Each panel docks left. The last-added control docks first, so panel1 (added last) sits
        /// leftmost, followed by year, month, day, week and time, matching their Location values.
        /// Only cb_year is editable with autocomplete; the other boxes are drop-down lists. cb_year
        /// and cb_month both route SelectedIndexChanged to cb_month_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent() {
            this.panel1 = new Panel();
            this.lab_persian = new Label();
            this.pnl_year = new Panel();
            this.label1 = new Label();
            this.cb_year = new ComboBox();
            this.pnl_month = new Panel();
            this.lab_month = new Label();
            this.cb_month = new ComboBox();
            this.pnl_day = new Panel();
            this.lab_day = new Label();
            this.cb_day = new ComboBox();
            this.pnl_week = new Panel();
            this.lab_week = new Label();
            this.cb_week = new ComboBox();
            this.pnl_time = new Panel();
            this.lab_sec = new Label();
            this.cb_sec = new ComboBox();
            this.lab_min = new Label();
            this.cb_min = new ComboBox();
            this.lab_hour = new Label();
            this.cb_hour = new ComboBox();
            this.panel1.SuspendLayout();
            this.pnl_year.SuspendLayout();
            this.pnl_month.SuspendLayout();
            this.pnl_day.SuspendLayout();
            this.pnl_week.SuspendLayout();
            this.pnl_time.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.lab_persian);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(15, 0x25);
            this.panel1.TabIndex = 24;
            this.lab_persian.AutoSize = true;
            this.lab_persian.Font = new System.Drawing.Font("Arial", 8f, System.Drawing.FontStyle.Bold);
            this.lab_persian.ForeColor = System.Drawing.Color.Red;
            this.lab_persian.Location = new System.Drawing.Point(0, 0x13);
            this.lab_persian.Name = "lab_persian";
            this.lab_persian.Size = new System.Drawing.Size(14, 14);
            this.lab_persian.TabIndex = 11;
            this.lab_persian.Text = "P";
            this.lab_persian.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pnl_year.Controls.Add(this.label1);
            this.pnl_year.Controls.Add(this.cb_year);
            this.pnl_year.Dock = DockStyle.Left;
            this.pnl_year.Location = new System.Drawing.Point(15, 0);
            this.pnl_year.Name = "pnl_year";
            this.pnl_year.Size = new System.Drawing.Size(0x37, 0x25);
            this.pnl_year.TabIndex = 0x19;
            this.label1.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x2d, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "Year";
            this.cb_year.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb_year.FormattingEnabled = true;
            this.cb_year.Location = new System.Drawing.Point(1, 0x10);
            this.cb_year.Name = "cb_year";
            this.cb_year.Size = new System.Drawing.Size(0x35, 20);
            this.cb_year.TabIndex = 12;
            this.cb_year.SelectedIndexChanged += new EventHandler(this.cb_month_SelectedIndexChanged);
            this.pnl_month.Controls.Add(this.lab_month);
            this.pnl_month.Controls.Add(this.cb_month);
            this.pnl_month.Dock = DockStyle.Left;
            this.pnl_month.Location = new System.Drawing.Point(70, 0);
            this.pnl_month.Name = "pnl_month";
            this.pnl_month.Size = new System.Drawing.Size(0x38, 0x25);
            this.pnl_month.TabIndex = 0x1a;
            this.lab_month.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_month.Location = new System.Drawing.Point(2, 1);
            this.lab_month.Name = "lab_month";
            this.lab_month.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_month.TabIndex = 15;
            this.lab_month.Text = "Month";
            this.cb_month.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_month.FormattingEnabled = true;
            this.cb_month.Location = new System.Drawing.Point(2, 0x10);
            this.cb_month.Name = "cb_month";
            this.cb_month.Size = new System.Drawing.Size(0x35, 20);
            this.cb_month.TabIndex = 14;
            this.cb_month.SelectedIndexChanged += new EventHandler(this.cb_month_SelectedIndexChanged);
            this.pnl_day.Controls.Add(this.lab_day);
            this.pnl_day.Controls.Add(this.cb_day);
            this.pnl_day.Dock = DockStyle.Left;
            this.pnl_day.Location = new System.Drawing.Point(0x7e, 0);
            this.pnl_day.Name = "pnl_day";
            this.pnl_day.Size = new System.Drawing.Size(0x38, 0x25);
            this.pnl_day.TabIndex = 0x1b;
            this.lab_day.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_day.Location = new System.Drawing.Point(2, 1);
            this.lab_day.Name = "lab_day";
            this.lab_day.Size = new System.Drawing.Size(0x34, 14);
            this.lab_day.TabIndex = 0x11;
            this.lab_day.Text = "Day";
            this.cb_day.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_day.FormattingEnabled = true;
            this.cb_day.Location = new System.Drawing.Point(2, 0x10);
            this.cb_day.Name = "cb_day";
            this.cb_day.Size = new System.Drawing.Size(0x35, 20);
            this.cb_day.TabIndex = 0x10;
            this.pnl_week.Controls.Add(this.lab_week);
            this.pnl_week.Controls.Add(this.cb_week);
            this.pnl_week.Dock = DockStyle.Left;
            this.pnl_week.Location = new System.Drawing.Point(0xb6, 0);
            this.pnl_week.Name = "pnl_week";
            this.pnl_week.Size = new System.Drawing.Size(0x37, 0x25);
            this.pnl_week.TabIndex = 0x1c;
            this.lab_week.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_week.Location = new System.Drawing.Point(1, 1);
            this.lab_week.Name = "lab_week";
            this.lab_week.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_week.TabIndex = 0x13;
            this.lab_week.Text = "Week";
            this.cb_week.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_week.FormattingEnabled = true;
            this.cb_week.Location = new System.Drawing.Point(1, 0x10);
            this.cb_week.Name = "cb_week";
            this.cb_week.Size = new System.Drawing.Size(0x35, 20);
            this.cb_week.TabIndex = 0x12;
            this.pnl_time.Controls.Add(this.lab_sec);
            this.pnl_time.Controls.Add(this.cb_sec);
            this.pnl_time.Controls.Add(this.lab_min);
            this.pnl_time.Controls.Add(this.cb_min);
            this.pnl_time.Controls.Add(this.lab_hour);
            this.pnl_time.Controls.Add(this.cb_hour);
            this.pnl_time.Dock = DockStyle.Left;
            this.pnl_time.Location = new System.Drawing.Point(0xed, 0);
            this.pnl_time.Name = "pnl_time";
            this.pnl_time.Size = new System.Drawing.Size(0xa6, 0x25);
            this.pnl_time.TabIndex = 0x1d;
            this.lab_sec.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_sec.Location = new System.Drawing.Point(0x70, 1);
            this.lab_sec.Name = "lab_sec";
            this.lab_sec.Size = new System.Drawing.Size(0x31, 14);
            this.lab_sec.TabIndex = 0x1d;
            this.lab_sec.Text = "Second";
            this.cb_sec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_sec.FormattingEnabled = true;
            this.cb_sec.Location = new System.Drawing.Point(0x70, 0x10);
            this.cb_sec.Name = "cb_sec";
            this.cb_sec.Size = new System.Drawing.Size(0x35, 20);
            this.cb_sec.TabIndex = 0x1c;
            this.lab_min.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_min.Location = new System.Drawing.Point(0x38, 1);
            this.lab_min.Name = "lab_min";
            this.lab_min.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_min.TabIndex = 0x1b;
            this.lab_min.Text = "Minute";
            this.cb_min.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_min.FormattingEnabled = true;
            this.cb_min.Location = new System.Drawing.Point(0x39, 0x10);
            this.cb_min.Name = "cb_min";
            this.cb_min.Size = new System.Drawing.Size(0x35, 20);
            this.cb_min.TabIndex = 0x1a;
            this.lab_hour.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_hour.Location = new System.Drawing.Point(2, 1);
            this.lab_hour.Name = "lab_hour";
            this.lab_hour.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_hour.TabIndex = 0x19;
            this.lab_hour.Text = "Hour";
            this.cb_hour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_hour.FormattingEnabled = true;
            this.cb_hour.Location = new System.Drawing.Point(2, 0x10);
            this.cb_hour.Name = "cb_hour";
            this.cb_hour.Size = new System.Drawing.Size(0x35, 20);
            this.cb_hour.TabIndex = 0x18;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.pnl_time);
            base.Controls.Add(this.pnl_week);
            base.Controls.Add(this.pnl_day);
            base.Controls.Add(this.pnl_month);
            base.Controls.Add(this.pnl_year);
            base.Controls.Add(this.panel1);
            base.Name = "CustomDatePicker";
            base.Size = new System.Drawing.Size(0x198, 0x25);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl_year.ResumeLayout(false);
            this.pnl_month.ResumeLayout(false);
            this.pnl_day.ResumeLayout(false);
            this.pnl_week.ResumeLayout(false);
            this.pnl_time.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Writes _date back into the boxes. "FFFF" or "FF" selects index 0, and "FD"/"FE" pick the
        /// month codes or the "2nd last"/"last" day entries. A number is parsed and re-printed, so
        /// "07" selects "7". A null field leaves its box untouched, and text that does not parse
        /// clears the selection to -1. Year and month come before day because changing them runs
        /// the shared handler, which refills cb_day and would discard a day set earlier.
        /// </summary>
        private void SetDate() {
            if (_date.year != null) {
                if (_date.year.ToUpper().CompareTo("FFFF") != 0) {
                    // Typed into the editable box, so a year outside the listed range is still
                    // shown and later read back by GetDate.
                    cb_year.Text = _date.year;
                }
                else {
                    cb_year.SelectedIndex = 0;
                }
            }
            if (_date.month != null) {
                if (_date.month.ToUpper().Equals("FF")) {
                    cb_month.SelectedIndex = 0;
                }
                else if (_date.month.ToUpper().Equals("FE") || _date.month.ToUpper().Equals("FD")) {
                    // These entries exist only while ShowMonthFE or ShowMonthFD is on.
                    cb_month.Text = _date.month.ToUpper();
                }
                else {
                    try {
                        cb_month.Text = Convert.ToInt16(_date.month).ToString();
                    }
                    catch {
                        cb_month.SelectedIndex = -1;
                    }
                }
            }
            if (_date.dayofmonth != null) {
                if (_date.dayofmonth.ToUpper().CompareTo("FF") != 0) {
                    if (_date.dayofmonth.ToUpper().CompareTo("FD") == 0) {
                        cb_day.Text = "2nd last";
                    }
                    else if (_date.dayofmonth.ToUpper().CompareTo("FE") == 0) {
                        cb_day.Text = "last";
                    }
                    else {
                        try {
                            cb_day.Text = Convert.ToInt16(_date.dayofmonth).ToString();
                        }
                        catch {
                            cb_day.SelectedIndex = -1;
                        }
                    }
                }
                else {
                    // Without the day wildcard, index 0 is "2nd last", so "FF" selects that entry.
                    cb_day.SelectedIndex = 0;
                }
            }
            if (_date.dayofweek != null) {
                if (_date.dayofweek.ToUpper().CompareTo("FF") != 0) {
                    try {
                        cb_week.Text = Convert.ToInt16(_date.dayofweek).ToString();
                    }
                    catch {
                        cb_week.SelectedIndex = -1;
                    }
                }
                else {
                    cb_week.SelectedIndex = 0;
                }
            }
            if (_date.hour != null) {
                if (_date.hour.ToUpper().CompareTo("FF") != 0) {
                    try {
                        cb_hour.Text = Convert.ToInt16(_date.hour).ToString();
                    }
                    catch {
                        cb_hour.SelectedIndex = -1;
                    }
                }
                else {
                    // Without the hour wildcard, index 0 is hour 0, so "FF" then shows hour 0.
                    cb_hour.SelectedIndex = 0;
                }
            }
            if (_date.minute != null) {
                if (_date.minute.ToUpper().CompareTo("FF") != 0) {
                    try {
                        cb_min.Text = Convert.ToInt16(_date.minute).ToString();
                    }
                    catch {
                        cb_min.SelectedIndex = -1;
                    }
                }
                else {
                    // Likewise, with MinWildCard off, "FF" selects minute 0.
                    cb_min.SelectedIndex = 0;
                }
            }
            if (_date.seconds != null) {
                if (_date.seconds.ToUpper().CompareTo("FF") != 0) {
                    try {
                        cb_sec.Text = Convert.ToInt16(_date.seconds).ToString();
                    }
                    catch {
                        cb_sec.SelectedIndex = -1;
                    }
                }
                else {
                    cb_sec.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// The getter refreshes _date from the boxes first. The setter rebuilds the year list and
        /// the "P" label when ispersion changes, before SetDate types the year. It then stores the
        /// whole struct and writes it to the boxes.
        /// </summary>
        public CustDateTime date {
            get {
                this.GetDate();
                return _date;
            }
            set {
                if (_date.ispersion != value.ispersion) {
                    this.ispersion = value.ispersion;
                }
                _date = value;
                this.SetDate();
            }
        }

        /// <summary>
        /// Refilling shifts the day indices by one and resets the day selection; GetDate reads the
        /// new positions through bDayWildCard.
        /// </summary>
        public bool DayWildCard {
            get {
                return this.bDayWildCard;
            }
            set {
                this.bDayWildCard = value;
                this.Fillday();
            }
        }

        public bool HourWildCard {
            get {
                return this.bHourWildCard;
            }
            set {
                this.bHourWildCard = value;
                this.Fillhour();
            }
        }

        /// <summary>
        /// Only the year list and its label change. The day list keeps its current length, because
        /// the month handler skips resizing while ispersion is on.
        /// </summary>
        public bool ispersion {
            get {
                return _date.ispersion;
            }
            set {
                _date.ispersion = value;
                this.Fillyear();
            }
        }

        /// <summary>
        /// Any assignment, even of the same number, rebuilds the day list and resets its selection.
        /// </summary>
        public int MaxDay {
            get {
                return this.maxday;
            }
            set {
                this.maxday = value;
                this.Fillday();
            }
        }

        public bool MinWildCard {
            get {
                return this.bMinWildCard;
            }
            set {
                this.bMinWildCard = value;
                this.Fillmin();
            }
        }

        /// <summary>
        /// The Show properties only toggle panel visibility. GetDate and SetDate still use hidden
        /// boxes.
        /// </summary>
        public bool ShowDay {
            get {
                return this.bShowDay;
            }
            set {
                this.bShowDay = value;
                this.pnl_day.Visible = value;
            }
        }

        public bool ShowMonth {
            get {
                return this.bShowMonth;
            }
            set {
                this.bShowMonth = value;
                this.pnl_month.Visible = this.bShowMonth;
            }
        }

        public bool ShowTime {
            get {
                return this.bShowTime;
            }
            set {
                this.bShowTime = value;
                this.pnl_time.Visible = value;
            }
        }

        public bool ShowWeek {
            get {
                return this.bShowWeek;
            }
            set {
                this.bShowWeek = value;
                this.pnl_week.Visible = this.bShowWeek;
            }
        }

        public bool ShowYear {
            get {
                return this.bShowYear;
            }
            set {
                this.bShowYear = value;
                this.pnl_year.Visible = this.bShowYear;
            }
        }

        /// <summary>
        /// Rebuilding the month list moves the month selection back to the wildcard; ShowMonthFD
        /// does the same.
        /// </summary>
        public bool ShowMonthFE {
            get {
                return this.bShowMonthFE;
            }
            set {
                this.bShowMonthFE = value;
                this.Fillmonth();
            }
        }

        public bool ShowMonthFD {
            get {
                return this.bShowMonthFD;
            }
            set {
                this.bShowMonthFD = value;
                this.Fillmonth();
            }
        }

        /// <summary>
        /// Takes effect only when Fillyear runs again. After construction, only the ispersion
        /// setter triggers that, either directly or through the date setter when the flag changes.
        /// </summary>
        public int YearNumber {
            get {
                return this.iYearNumber;
            }
            set {
                this.iYearNumber = value;
            }
        }

        /// <summary>
        /// A value of 0 makes Fillyear use the default for the current ispersion setting. Like
        /// YearNumber, a new value appears only after the next Fillyear.
        /// </summary>
        public int YearStart {
            get {
                return this.iYearStart;
            }
            set {
                this.iYearStart = value;
            }
        }
    }
}
