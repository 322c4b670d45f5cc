/*
 * A WinForms control edits a date-time pattern in separate combo boxes: year, month, day of month,
 * day of week, hour, minute, second and hundredths. Each part can also be a wildcard. The
 * constructor fills the lists. The date property moves data both ways. Reading it runs GetDate,
 * which turns the selections into strings on the CustDateTime field: "FF" or "FFFF" for a
 * wildcard, usually two decimal digits otherwise. Writing it stores the value and runs SetDate,
 * which selects the matching items. Picking a year or month resizes the day list for the
 * non-Persian calendar, and most option setters refill or hide their combo at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Usercontrol
{
    public class CustomDateHundPicker : UserControl
    {
        /// <summary>
        /// Text of the day item with value 253; GetDate writes that item as hex "fd", and SetDate
        /// selects this item by its text when it reads FD.
        /// </summary>
        public const string s_2nd = "2nd last";
        /// <summary>
        /// Text of the day item with value 254; GetDate writes it as hex "fe", and SetDate selects
        /// it by text when it reads FE.
        /// </summary>
        public const string s_lastday = "last";

        /// <summary>
        /// Holds the calendar flag and the last value written or read; GetDate overwrites its parts
        /// from the combos, so the date getter returns the current selection rather than the stored
        /// value.
        /// </summary>
        private CustDateTime _date;

        /// <summary>
        /// The day, hour and minute wildcard items can be switched off; the month, year, week,
        /// second and hundredths lists add a wildcard item at index 0 every time they are filled.
        /// </summary>
        private bool bDayWildCard = true;
        private bool bHourWildCard = true;
        private bool bMinWildCard = true;
        /// <summary>
        /// After construction the show flags only hide or show their panels; they neither fill nor
        /// clear the lists.
        /// </summary>
        private bool bShowDay = true;
        private bool bShowMonth = true;
        private bool bShowTime = true;
        private bool bShowWeek = true;
        private bool bShowYear = true;
        private bool bShowHundredths = true;

        /// <summary>
        /// Count of years listed and the first year; a start of 0 makes Fillyear use the current
        /// calendar's default start.
        /// </summary>
        private int iYearNumber = 20;
        private int iYearStart = 0;

        /// <summary>
        /// Number of numeric days Fillday lists after the special items; the month handler sets it
        /// from DaysInMonth through MaxDay.
        /// </summary>
        private int maxday = 31;

        /// <summary>
        /// The padding only affects display; GetDate trims the hundredths text before comparing it
        /// with "*".
        /// </summary>
        public const string s_wildcard = " * ";

        /// <summary>
        /// ispersion is set before FillInterface because Fillyear picks its default start year and
        /// marker text from it; layout is suspended while all lists are filled.
        /// </summary>
        public CustomDateHundPicker()
        {
            InitializeComponent();
            _date.ispersion = false;
            SuspendLayout();
            FillInterface();
            ResumeLayout();
        }

        /// <summary>
        /// Runs for both the year and the month combo. With the Gregorian calendar, a year and a
        /// real month chosen, year 2016 and month 2 give DaysInMonth 29, so MaxDay rebuilds the day
        /// list with days 1..29. Fillday then reselects index 0, so any chosen day is dropped. With
        /// the Persian flag or the month wildcard the day list keeps its length.
        /// </summary>
        private void cb_month_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_date.ispersion == false)
                {
                    // The year combo can be typed into, so its SelectedIndex can be -1 with a
                    // typed value. The text is parsed instead of the item. Non-numeric text makes
                    // Convert.ToInt32 throw, and the catch below leaves the day list as it is.
                    if (cb_year.SelectedIndex != 0 && string.IsNullOrEmpty(cb_year.Text.Trim()) == false)
                    {
                        int temp = Convert.ToInt32(cb_year.Text.Trim());
                        if (cb_month.SelectedIndex > 0)
                        {
                            // Index 0 is the wildcard and is excluded above, so value here is a
                            // month number 1..12.
                            int month = ((ComboBoxItem)cb_month.SelectedItem).value;

                            MaxDay = DateTime.DaysInMonth(temp, month);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A year box holding no valid year keeps the day list; GetDate still refuses it.
            }
        }

        /// <summary>
        /// Item order is the optional wildcard (255), then 2nd last (253), last (254), then
        /// 1..maxday. GetDate tells the two special items from numbered days by their index alone,
        /// so any item added before the numbers must be matched there.
        /// </summary>
        private void Fillday()
        {
            cb_day.Items.Clear();

            ComboBoxItem item;

            if (bDayWildCard == true)
            {
                item = new ComboBoxItem { text = s_wildcard, value = 255 };
                cb_day.Items.Add(item);
            }

            item = new ComboBoxItem { text = s_2nd, value = 253 };
            cb_day.Items.Add(item);

            item = new ComboBoxItem { text = s_lastday, value = 254 };
            cb_day.Items.Add(item);

            for (var i = 1; i <= maxday; i++)
            {
                item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_day.Items.Add(item);
            }

            // Index 0 is the wildcard when it is enabled, and "2nd last" when it is not.
            cb_day.SelectedIndex = 0;
        }

        /// <summary>
        /// Hours 0..23 after an optional wildcard; with the wildcard off, index 0 is hour 0, which
        /// is why GetDate reads the hour differently in that case.
        /// </summary>
        private void Fillhour()
        {
            cb_hour.Items.Clear();

            if (bHourWildCard == true)
            {
                var item = new ComboBoxItem { text = s_wildcard, value = 255 };
                cb_hour.Items.Add(item);
            }

            for (var i = 0; i <= 23; i++)
            {
                var item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_hour.Items.Add(item);
            }

            cb_hour.SelectedIndex = 0;
        }

        /// <summary>
        /// Month and day lists are filled whatever their show flags say. Year, week and time lists
        /// are filled only when their panels are visible, and hundredths only when that flag is
        /// also set.
        /// </summary>
        private void FillInterface()
        {
            pnl_year.Visible = bShowYear;
            if (pnl_year.Visible)
            {
                Fillyear();
            }

            Fillmonth();
            Fillday();

            pnl_week.Visible = bShowWeek;
            if (pnl_week.Visible)
            {
                Fillweek();
            }

            pnl_time.Visible = bShowTime;
            if (pnl_time.Visible)
            {
                Fillhour();
                Fillmin();
                Fillsec();
                lab_Hundredths.Visible = cb_Hundredths.Visible = bShowHundredths;
                if (bShowHundredths)
                {
                    FillHundredths();
                }
            }
        }

        /// <summary>
        /// Same pattern as Fillhour, with minutes 0..59 after an optional wildcard.
        /// </summary>
        private void Fillmin()
        {
            cb_min.Items.Clear();

            if (bMinWildCard == true)
            {
                var item = new ComboBoxItem { text = s_wildcard, value = 255 };
                cb_min.Items.Add(item);
            }

            for (var i = 0; i <= 59; i++)
            {
                var item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_min.Items.Add(item);
            }

            cb_min.SelectedIndex = 0;
        }

        /// <summary>
        /// The month wildcard is always item 0, so GetDate and the resize handler treat index 0 as
        /// no month.
        /// </summary>
        private void Fillmonth()
        {
            cb_month.Items.Clear();

            var item = new ComboBoxItem { text = s_wildcard, value = 255 };
            cb_month.Items.Add(item);

            for (var i = 1; i <= 12; i++)
            {
                item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_month.Items.Add(item);
            }
            cb_month.SelectedIndex = 0;
        }

        private void Fillsec()
        {
            cb_sec.Items.Clear();

            var item = new ComboBoxItem { text = s_wildcard, value = 255 };
            cb_sec.Items.Add(item);

            for (var i = 0; i <= 59; i++)
            {
                item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_sec.Items.Add(item);
            }

            cb_sec.SelectedIndex = 0;
        }

        /// <summary>
        /// Hundredths 0..99 after the wildcard; this combo is editable, so GetDate also accepts
        /// text typed into it.
        /// </summary>
        private void FillHundredths()
        {
            cb_Hundredths.Items.Clear();

            var item = new ComboBoxItem { text = s_wildcard, value = 255 };
            cb_Hundredths.Items.Add(item);

            for (var i = 0; i <= 99; i++)
            {
                item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_Hundredths.Items.Add(item);
            }

            cb_Hundredths.SelectedIndex = 0;
        }

        /// <summary>
        /// Days of week are listed as the numbers 1..7 after the wildcard.
        /// </summary>
        private void Fillweek()
        {
            cb_week.Items.Clear();

            var item = new ComboBoxItem { text = s_wildcard, value = 255 };
            cb_week.Items.Add(item);

            for (var i = 1; i <= 7; i++)
            {
                item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_week.Items.Add(item);
            }
            cb_week.SelectedIndex = 0;
        }

        /// <summary>
        /// The start year falls back to the current calendar's default, not stored, while YearStart
        /// is 0. Once it is non-zero, switching calendars keeps that start. The list runs from the
        /// start to start + YearNumber - 1, for example 2012..2031 for the Gregorian defaults.
        /// </summary>
        private void Fillyear()
        {
            var yearStart = iYearStart;
            if (yearStart == 0)
            {
                if (_date.ispersion == true)
                {
                    yearStart = 1389;
                }
                else
                {
                    yearStart = 2012;
                }
            }

            if (_date.ispersion == true)
            {
                // The marker label beside the year shows P for the Persian calendar and is blank
                // otherwise.
                lab_persian.Text = "P";
            }
            else
            {
                lab_persian.Text = "";
            }

            cb_year.Items.Clear();

            // The wildcard year item carries 65535, but GetDate never reads year item values;
            // index 0 or empty text makes it write "FFFF".
            ComboBoxItem item = new ComboBoxItem { text = s_wildcard, value = 65535 };
            cb_year.Items.Add(item);

            // A YearNumber of 0 or less lists only the wildcard item.
            for (var i = yearStart; i < (yearStart + iYearNumber); i++)
            {
                item = new ComboBoxItem { text = i.ToString(), value = i };
                cb_year.Items.Add(item);
            }
            cb_year.SelectedIndex = 0;
        }

        private void GetDate()
        {
            // The year comes from the text, so a typed year outside the list is kept. Parsing
            // normalises it: " 02015 " becomes "2015". Text that is not a number throws, and the
            // exception reaches the caller of the date getter.
            if (cb_year.SelectedIndex != 0 && string.IsNullOrEmpty(cb_year.Text.Trim()) == false)
                try
                {
                    _date.year = Convert.ToInt32(cb_year.Text.Trim()).ToString();
                }
                catch (Exception Exc)
                {
                    throw Exc;
                }
            else
            {
                _date.year = "FFFF";
            }

            if (cb_month.SelectedIndex > 0)
            {
                _date.month = ((ComboBoxItem)cb_month.SelectedItem).value.ToString("D2");
            }
            else
            {
                _date.month = "FF";
            }

            // temp is the index of the first item after the wildcard. With the wildcard on (temp
            // 1), indexes 1 and 2 are 2nd last and last, written in hex as "fd" and "fe". Index 3
            // and above are days in two digits, so day 7 gives "07". With it off (temp 0), indexes
            // 0 and 1 are the special items, and only an empty selection (-1) gives "FF".
            int temp = 0;

            if (bDayWildCard)
            {
                temp = 1;
            }

            if (cb_day.SelectedIndex >= temp)
            {
                if (cb_day.SelectedIndex < 2 + temp)
                {
                    _date.dayofmonth = Convert.ToString(((ComboBoxItem)cb_day.SelectedItem).value, 16);
                }
                else
                {
                    _date.dayofmonth = ((ComboBoxItem)cb_day.SelectedItem).value.ToString("D2");
                }
            }
            else
            {
                _date.dayofmonth = "FF";
            }

            if (cb_week.SelectedIndex > 0)
            {
                // The day of week is written without padding, for example "3", unlike the
                // two-digit parts.
                _date.dayofweek = ((ComboBoxItem)cb_week.SelectedItem).value.ToString();
            }
            else
            {
                _date.dayofweek = "FF";
            }

            // With the hour wildcard on, index 0 gives "FF". With it off every item is a real
            // hour, and an empty selection leaves _date.hour as it was.
            if (HourWildCard)
            {
                if (cb_hour.SelectedIndex > 0)
                {
                    _date.hour = ((ComboBoxItem)cb_hour.SelectedItem).value.ToString("D2");
                }
                else
                {
                    _date.hour = "FF";
                }
            }
            else
            {
                if (cb_hour.SelectedIndex > -1)
                {
                    _date.hour = ((ComboBoxItem)cb_hour.SelectedItem).value.ToString("D2");
                }
            }

            // Minutes follow the same rule as hours.
            if (MinWildCard)
            {
                if (cb_min.SelectedIndex > 0)
                {
                    _date.minute = ((ComboBoxItem)cb_min.SelectedItem).value.ToString("D2");
                }
                else
                {
                    _date.minute = "FF";
                }
            }
            else
            {
                if (cb_min.SelectedIndex > -1)
                {
                    _date.minute = ((ComboBoxItem)cb_min.SelectedItem).value.ToString("D2");
                }
            }

            // The seconds list always starts with its wildcard, so index 0 or no selection gives
            // "FF".
            if (cb_sec.SelectedIndex > 0)
            {
                _date.seconds = ((ComboBoxItem)cb_sec.SelectedItem).value.ToString("D2");
            }
            else
            {
                _date.seconds = "FF";
            }

            // A selected item gives two digits. Otherwise typed text other than the wildcard is
            // stored trimmed as typed, so "5" stays "5", not "05". Only empty text or the wildcard
            // gives "FF".
            if (cb_Hundredths.SelectedIndex > 0)
            {
                _date.hundredofseconds = ((ComboBoxItem)cb_Hundredths.SelectedItem).value.ToString("D2");
            }
            else if (!(string.IsNullOrEmpty(cb_Hundredths.Text)) && ((cb_Hundredths.Text.Trim()) != "*"))
            {
                _date.hundredofseconds = cb_Hundredths.Text.Trim();
            }
            else
            {
                _date.hundredofseconds = "FF";
            }
        }

        /// <summary>
        /// Applies each non-null part of _date to its combo; a null part leaves that combo
        /// untouched. The comparisons upper-case the text first, so the lowercase hex from GetDate
        /// matches FD and FE. Numbers are parsed and printed without leading zeros, so "07" becomes
        /// "7" to match the item text.
        /// </summary>
        private void SetDate()
        {
            if (_date.year != null)
            {
                if (_date.year.ToUpper().CompareTo("FFFF") != 0)
                {
                    // The year text is set as it stands, so a year outside the listed range still
                    // shows in the editable box.
                    cb_year.Text = _date.year;
                }
                else
                {
                    cb_year.SelectedIndex = 0;
                }
            }

            // Month is applied before day because a month change runs the resize handler, which
            // can rebuild the day list and reset its selection; setting the day afterwards keeps
            // it.
            if (_date.month != null)
            {
                if (_date.month.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        cb_month.Text = Convert.ToInt16(_date.month).ToString();
                    }
                    catch
                    {
                        // Text that does not parse leaves no month selected, which GetDate reads
                        // back as "FF".
                        cb_month.SelectedIndex = -1;
                    }
                }
                else
                {
                    cb_month.SelectedIndex = 0;
                }
            }

            if (_date.dayofmonth != null)
            {
                if (_date.dayofmonth.ToUpper().CompareTo("FF") != 0)
                {
                    // The hex codes of the special day items are checked first, since FD and FE
                    // would fail the Int16 parse below.
                    if (_date.dayofmonth.ToUpper().CompareTo("FD") == 0)
                    {
                        cb_day.Text = s_2nd;
                    }
                    else if (_date.dayofmonth.ToUpper().CompareTo("FE") == 0)
                    {
                        cb_day.Text = s_lastday;
                    }
                    else
                    {
                        try
                        {
                            cb_day.Text = Convert.ToInt16(_date.dayofmonth).ToString();
                        }
                        catch
                        {
                            cb_day.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    cb_day.SelectedIndex = 0;
                }
            }

            if (_date.dayofweek != null)
            {
                if (_date.dayofweek.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        cb_week.Text = Convert.ToInt16(_date.dayofweek).ToString();
                    }
                    catch
                    {
                        cb_week.SelectedIndex = -1;
                    }
                }
                else
                {
                    cb_week.SelectedIndex = 0;
                }
            }

            if (_date.hour != null)
            {
                if (_date.hour.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        cb_hour.Text = Convert.ToInt16(_date.hour).ToString();
                    }
                    catch
                    {
                        cb_hour.SelectedIndex = -1;
                    }
                }
                else
                {
                    cb_hour.SelectedIndex = 0;
                }
            }

            if (_date.minute != null)
            {
                if (_date.minute.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        cb_min.Text = Convert.ToInt16(_date.minute).ToString();
                    }
                    catch
                    {
                        cb_min.SelectedIndex = -1;
                    }
                }
                else
                {
                    cb_min.SelectedIndex = 0;
                }
            }
            if (_date.seconds != null)
            {
                if (_date.seconds.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        cb_sec.Text = Convert.ToInt16(_date.seconds).ToString();
                    }
                    catch
                    {
                        cb_sec.SelectedIndex = -1;
                    }
                }
                else
                {
                    cb_sec.SelectedIndex = 0;
                }
            }

            if (_date.hundredofseconds != null)
            {
                if (_date.hundredofseconds.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        cb_Hundredths.Text = Convert.ToInt16(_date.hundredofseconds).ToString();
                    }
                    catch
                    {
                        cb_Hundredths.SelectedIndex = -1;
                    }
                }
                else
                {
                    cb_Hundredths.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Reading refreshes _date from the combos before returning it. Writing first changes the
        /// calendar through ispersion when it differs, so the year list and marker are rebuilt
        /// before SetDate writes the year text. The whole value then replaces _date and the combos
        /// are set from it.
        /// </summary>
        public CustDateTime date
        {
            get
            {
                GetDate();
                return _date;
            }
            set
            {
                if (_date.ispersion != value.ispersion)
                {
                    ispersion = value.ispersion;
                }

                _date = value;

                SetDate();
            }
        }

        /// <summary>
        /// Setting it rebuilds the day list, which shifts the item indexes and resets the selection
        /// to index 0.
        /// </summary>
        public bool DayWildCard
        {
            get
            {
                return bDayWildCard;
            }
            set
            {
                bDayWildCard = value;
                Fillday();
            }
        }

        /// <summary>
        /// Setting it rebuilds the hour list and resets the hour to index 0.
        /// </summary>
        public bool HourWildCard
        {
            get
            {
                return bHourWildCard;
            }
            set
            {
                bHourWildCard = value;
                Fillhour();
            }
        }

        /// <summary>
        /// The calendar flag is stored on _date. Changing it rebuilds the year list, which resets
        /// the year to the wildcard, and the default start year follows the flag while YearStart is
        /// 0.
        /// </summary>
        public bool ispersion
        {
            get
            {
                return _date.ispersion;
            }
            set
            {
                _date.ispersion = value;
                Fillyear();
            }
        }

        /// <summary>
        /// Setting it always rebuilds the day list, even with the same value, so the chosen day
        /// goes back to index 0.
        /// </summary>
        public int MaxDay
        {
            get
            {
                return maxday;
            }
            set
            {
                maxday = value;
                Fillday();
            }
        }

        /// <summary>
        /// Setting it rebuilds the minute list and resets the minute to index 0.
        /// </summary>
        public bool MinWildCard
        {
            get
            {
                return bMinWildCard;
            }
            set
            {
                bMinWildCard = value;
                Fillmin();
            }
        }

        /// <summary>
        /// Only visibility changes. The combo keeps its selection and GetDate still reads it, so a
        /// hidden part is not forced to a wildcard.
        /// </summary>
        public bool ShowDay
        {
            get
            {
                return bShowDay;
            }
            set
            {
                bShowDay = value;
                pnl_day.Visible = value;
            }
        }

        public bool ShowMonth
        {
            get
            {
                return bShowMonth;
            }
            set
            {
                bShowMonth = value;
                pnl_month.Visible = bShowMonth;
            }
        }

        public bool ShowTime
        {
            get
            {
                return bShowTime;
            }
            set
            {
                bShowTime = value;
                pnl_time.Visible = value;
            }
        }

        public bool ShowWeek
        {
            get
            {
                return bShowWeek;
            }
            set
            {
                bShowWeek = value;
                pnl_week.Visible = bShowWeek;
            }
        }

        public bool ShowYear
        {
            get
            {
                return bShowYear;
            }
            set
            {
                bShowYear = value;
                pnl_year.Visible = bShowYear;
            }
        }

        /// <summary>
        /// Shows or hides the hundredths label and combo together; the list is not refilled.
        /// </summary>
        public bool ShowHundredths
        {
            get
            {
                return bShowHundredths;
            }
            set
            {
                bShowHundredths = value;
                lab_Hundredths.Visible = cb_Hundredths.Visible = bShowHundredths;
            }
        }

        /// <summary>
        /// Only stored; a new count or start shows in the year list the next time Fillyear runs,
        /// which happens when ispersion is set.
        /// </summary>
        public int YearNumber
        {
            get
            {
                return iYearNumber;
            }
            set
            {
                iYearNumber = value;
            }
        }

        public int YearStart
        {
            get
            {
                return iYearStart;
            }
            set
            {
                iYearStart = value;
            }
        }

        /// <summary>
        /// Releases the component container when disposing from managed code, then lets the base
        /// control dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private ComboBox cb_day;
        private ComboBox cb_hour;
        private ComboBox cb_min;
        private ComboBox cb_month;
        private ComboBox cb_sec;
        private ComboBox cb_week;
        private ComboBox cb_year;
        private ComboBox cb_Hundredths;
        private Label lab_day;
        private Label lab_hour;
        private Label lab_min;
        private Label lab_month;
        private Label lab_persian;
        private Label lab_sec;
        private Label lab_week;
        private Label lab_Hundredths;
        private Label label1;
        private Panel panel1;
        private Panel pnl_day;
        private Panel pnl_month;
        private Panel pnl_time;
        private Panel pnl_week;
        private Panel pnl_year;

        /// <summary>
        /// Panels are docked left, so the strip reads marker, year, month, day, week, time, as
        /// their locations show. Only cb_year and cb_Hundredths are editable with autocomplete,
        /// which is why GetDate reads their text; the other combos are drop-down lists. The year
        /// and month combos share the day-resize handler.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.cb_Hundredths = new ComboBox();
            this.lab_Hundredths = new Label();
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
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.Controls.Add(this.lab_persian);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(15, 37);
            this.panel1.TabIndex = 24;
            //
            // lab_persian
            //
            this.lab_persian.AutoSize = true;
            this.lab_persian.Font = new Font("Arial", 8F, FontStyle.Bold);
            this.lab_persian.ForeColor = Color.Red;
            this.lab_persian.Location = new Point(0, 19);
            this.lab_persian.Name = "lab_persian";
            this.lab_persian.Size = new Size(14, 14);
            this.lab_persian.TabIndex = 11;
            this.lab_persian.Text = "P";
            this.lab_persian.TextAlign = ContentAlignment.MiddleCenter;
            //
            // pnl_year
            //
            this.pnl_year.Controls.Add(this.label1);
            this.pnl_year.Controls.Add(this.cb_year);
            this.pnl_year.Dock = DockStyle.Left;
            this.pnl_year.Location = new Point(15, 0);
            this.pnl_year.Name = "pnl_year";
            this.pnl_year.Size = new Size(55, 37);
            this.pnl_year.TabIndex = 25;
            //
            // label1
            //
            this.label1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "Year";
            //
            // cb_year
            //
            this.cb_year.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb_year.FormattingEnabled = true;
            this.cb_year.Location = new Point(1, 16);
            this.cb_year.Name = "cb_year";
            this.cb_year.Size = new Size(53, 20);
            this.cb_year.TabIndex = 12;
            this.cb_year.SelectedIndexChanged += new EventHandler(this.cb_month_SelectedIndexChanged);
            //
            // pnl_month
            //
            this.pnl_month.Controls.Add(this.lab_month);
            this.pnl_month.Controls.Add(this.cb_month);
            this.pnl_month.Dock = DockStyle.Left;
            this.pnl_month.Location = new Point(70, 0);
            this.pnl_month.Name = "pnl_month";
            this.pnl_month.Size = new Size(56, 37);
            this.pnl_month.TabIndex = 26;
            //
            // lab_month
            //
            this.lab_month.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_month.Location = new Point(2, 1);
            this.lab_month.Name = "lab_month";
            this.lab_month.Size = new Size(45, 14);
            this.lab_month.TabIndex = 15;
            this.lab_month.Text = "Month";
            //
            // cb_month
            //
            this.cb_month.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_month.FormattingEnabled = true;
            this.cb_month.Location = new Point(2, 16);
            this.cb_month.Name = "cb_month";
            this.cb_month.Size = new Size(53, 20);
            this.cb_month.TabIndex = 14;
            this.cb_month.SelectedIndexChanged += new EventHandler(this.cb_month_SelectedIndexChanged);
            //
            // pnl_day
            //
            this.pnl_day.Controls.Add(this.lab_day);
            this.pnl_day.Controls.Add(this.cb_day);
            this.pnl_day.Dock = DockStyle.Left;
            this.pnl_day.Location = new Point(126, 0);
            this.pnl_day.Name = "pnl_day";
            this.pnl_day.Size = new Size(56, 37);
            this.pnl_day.TabIndex = 27;
            //
            // lab_day
            //
            this.lab_day.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_day.Location = new Point(2, 1);
            this.lab_day.Name = "lab_day";
            this.lab_day.Size = new Size(52, 14);
            this.lab_day.TabIndex = 17;
            this.lab_day.Text = "Day";
            //
            // cb_day
            //
            this.cb_day.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_day.FormattingEnabled = true;
            this.cb_day.Location = new Point(2, 16);
            this.cb_day.Name = "cb_day";
            this.cb_day.Size = new Size(53, 20);
            this.cb_day.TabIndex = 16;
            //
            // pnl_week
            //
            this.pnl_week.Controls.Add(this.lab_week);
            this.pnl_week.Controls.Add(this.cb_week);
            this.pnl_week.Dock = DockStyle.Left;
            this.pnl_week.Location = new Point(182, 0);
            this.pnl_week.Name = "pnl_week";
            this.pnl_week.Size = new Size(55, 37);
            this.pnl_week.TabIndex = 28;
            //
            // lab_week
            //
            this.lab_week.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_week.Location = new Point(1, 1);
            this.lab_week.Name = "lab_week";
            this.lab_week.Size = new Size(45, 14);
            this.lab_week.TabIndex = 19;
            this.lab_week.Text = "Week";
            //
            // cb_week
            //
            this.cb_week.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_week.FormattingEnabled = true;
            this.cb_week.Location = new Point(1, 16);
            this.cb_week.Name = "cb_week";
            this.cb_week.Size = new Size(53, 20);
            this.cb_week.TabIndex = 18;
            //
            // pnl_time
            //
            this.pnl_time.Controls.Add(this.cb_Hundredths);
            this.pnl_time.Controls.Add(this.lab_Hundredths);
            this.pnl_time.Controls.Add(this.lab_sec);
            this.pnl_time.Controls.Add(this.cb_sec);
            this.pnl_time.Controls.Add(this.lab_min);
            this.pnl_time.Controls.Add(this.cb_min);
            this.pnl_time.Controls.Add(this.lab_hour);
            this.pnl_time.Controls.Add(this.cb_hour);
            this.pnl_time.Dock = DockStyle.Left;
            this.pnl_time.Location = new Point(237, 0);
            this.pnl_time.Name = "pnl_time";
            this.pnl_time.Size = new Size(228, 37);
            this.pnl_time.TabIndex = 29;
            //
            // cb_Hundredths
            //
            this.cb_Hundredths.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cb_Hundredths.FormattingEnabled = true;
            this.cb_Hundredths.Location = new Point(168, 16);
            this.cb_Hundredths.Name = "cb_Hundredths";
            this.cb_Hundredths.Size = new Size(53, 20);
            this.cb_Hundredths.TabIndex = 31;
            //
            // lab_Hundredths
            //
            this.lab_Hundredths.AutoSize = true;
            this.lab_Hundredths.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_Hundredths.Location = new Point(159, 1);
            this.lab_Hundredths.Name = "lab_Hundredths";
            this.lab_Hundredths.Size = new Size(72, 15);
            this.lab_Hundredths.TabIndex = 30;
            this.lab_Hundredths.Text = "Hundredths";
            //
            // lab_sec
            //
            this.lab_sec.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_sec.Location = new Point(112, 1);
            this.lab_sec.Name = "lab_sec";
            this.lab_sec.Size = new Size(49, 14);
            this.lab_sec.TabIndex = 29;
            this.lab_sec.Text = "Second";
            //
            // cb_sec
            //
            this.cb_sec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_sec.FormattingEnabled = true;
            this.cb_sec.Location = new Point(112, 16);
            this.cb_sec.Name = "cb_sec";
            this.cb_sec.Size = new Size(53, 20);
            this.cb_sec.TabIndex = 28;
            //
            // lab_min
            //
            this.lab_min.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_min.Location = new Point(56, 1);
            this.lab_min.Name = "lab_min";
            this.lab_min.Size = new Size(45, 14);
            this.lab_min.TabIndex = 27;
            this.lab_min.Text = "Minute";
            //
            // cb_min
            //
            this.cb_min.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_min.FormattingEnabled = true;
            this.cb_min.Location = new Point(57, 16);
            this.cb_min.Name = "cb_min";
            this.cb_min.Size = new Size(53, 20);
            this.cb_min.TabIndex = 26;
            //
            // lab_hour
            //
            this.lab_hour.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lab_hour.Location = new Point(2, 1);
            this.lab_hour.Name = "lab_hour";
            this.lab_hour.Size = new Size(45, 14);
            this.lab_hour.TabIndex = 25;
            this.lab_hour.Text = "Hour";
            //
            // cb_hour
            //
            this.cb_hour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_hour.FormattingEnabled = true;
            this.cb_hour.Location = new Point(2, 16);
            this.cb_hour.Name = "cb_hour";
            this.cb_hour.Size = new Size(53, 20);
            this.cb_hour.TabIndex = 24;
            //
            // CustomDateHundPicker
            //
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnl_time);
            this.Controls.Add(this.pnl_week);
            this.Controls.Add(this.pnl_day);
            this.Controls.Add(this.pnl_month);
            this.Controls.Add(this.pnl_year);
            this.Controls.Add(this.panel1);
            this.Name = "CustomDateHundPicker";
            this.Size = new Size(463, 37);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnl_year.ResumeLayout(false);
            this.pnl_month.ResumeLayout(false);
            this.pnl_day.ResumeLayout(false);
            this.pnl_week.ResumeLayout(false);
            this.pnl_time.ResumeLayout(false);
            this.pnl_time.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
