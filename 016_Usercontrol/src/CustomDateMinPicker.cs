/*
 * A WinForms control for picking a date-and-time pattern from drop-down lists for year, month, day
 * of month, day of week, hour, minute and second; most fields offer a " * " wildcard, and the day
 * can also be "last" or "2nd last". The Fill methods rebuild each list as optional marker items
 * followed by numeric values, then select the first entry. Reading the date property runs GetDate,
 * which turns the selections into strings in _date, with "FF" or "FFFF" for wildcards. Assigning
 * it runs SetDate, which selects the entries matching those strings. For the non-Persian calendar,
 * a change of year or month resizes the day list to that month's length.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Usercontrol
{
    public class CustomDateMinPicker : UserControl
    {
        /// <summary>
        /// Holds the calendar flag between calls; the field strings are written only by GetDate or
        /// by assigning the date property.
        /// </summary>
        private CustDateTime _date;
        private ComboBox cb_day;
        private ComboBox cb_hour;
        private ComboBox cb_min;
        private ComboBox cb_month;
        private ComboBox cb_sec;
        private ComboBox cb_week;
        private ComboBox cb_year;
        private IContainer components;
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
        /// These texts match the literals used by Fillday and SetDate, so changing one without the
        /// others breaks the day lookup.
        /// </summary>
        public const string s_2nd = "2nd last";
        public const string s_lastday = "last";
        public const string s_wildcard = " * ";

        /// <summary>
        /// The three wildcard flags decide whether index 0 of the day, hour and minute lists is " *
        /// ", which shifts every later index that GetDate relies on.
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
        /// Number of consecutive years Fillyear lists after the " * " entry.
        /// </summary>
        private int iYearNumber = 20;
        /// <summary>
        /// Zero means unset, and Fillyear then uses a fixed default for the current calendar.
        /// </summary>
        private int iYearStart;
        /// <summary>
        /// Highest day number Fillday lists; it starts at 31 and is lowered by the month handler.
        /// </summary>
        private int maxday = 0x1f;

        public CustomDateMinPicker()
        {
            this.InitializeComponent();
            // Set before FillInterface so that Fillyear picks the non-Persian default start year
            // and clears the "P" mark shown in the designer.
            this._date.ispersion = false;
            base.SuspendLayout();
            this.FillInterface();
            base.ResumeLayout();
        }

        /// <summary>
        /// Handles selection changes on both the year and month lists. When a year and a month are
        /// chosen, it sets MaxDay to that month's length. Otherwise it restores 31, but only when
        /// the value differs, since every MaxDay assignment refills the day list and resets it to
        /// index 0.
        /// </summary>
        private void cb_month_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 of the year list is " * ", and an empty typed year counts as a wildcard
                // too. For the Persian calendar, the day list is left as it is.
                if (!this._date.ispersion && ((this.cb_year.SelectedIndex != 0) && !string.IsNullOrEmpty(this.cb_year.Text.Trim())))
                {
                    int year = Convert.ToInt32(this.cb_year.Text.Trim());
                    if (this.cb_month.SelectedIndex > 0)
                    {
                        try
                        {
                            int month = ((ComboBoxItem)this.cb_month.SelectedItem).value;
                            // Example: year 2024 and month 2 give 29, so the day list ends at 29.
                            // Any chosen day is lost here even when the length stays the same.
                            this.MaxDay = DateTime.DaysInMonth(year, month);
                        }
                        catch
                        {
                            // Reached if the cast or DaysInMonth throws. The month is then re-read
                            // from the item's string form, and if that fails as well, the outer
                            // catch ends the handler.
                            int i = Convert.ToInt32(this.cb_month.SelectedItem.ToString());
                            this.MaxDay = DateTime.DaysInMonth(year, i);
                        }
                    }
                    else if (this.maxday != 0x1f)
                    {
                        this.MaxDay = 0x1f;
                    }
                }
                else if (!this._date.ispersion && (this.maxday != 0x1f))
                {
                    this.MaxDay = 0x1f;
                }
            }
            catch (Exception)
            {
                // A year box holding no valid year keeps the day list; GetDate still refuses it.
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the list as an optional " * " (0xff), then "2nd last" (0xfd) and "last" (0xfe),
        /// then 1 to maxday. GetDate locates the day by index in exactly this order.
        /// </summary>
        private void Fillday()
        {
            this.cb_day.Items.Clear();
            if (this.bDayWildCard)
            {
                ComboBoxItem item = new ComboBoxItem
                {
                    text = " * ",
                    value = 0xff
                };
                this.cb_day.Items.Add(item);
            }
            ComboBoxItem item2 = new ComboBoxItem
            {
                text = "2nd last",
                value = 0xfd
            };
            this.cb_day.Items.Add(item2);
            item2 = new ComboBoxItem
            {
                text = "last",
                value = 0xfe
            };
            this.cb_day.Items.Add(item2);
            // Example: with the wildcard and maxday 30, the list has 33 entries, and index 3 is
            // day 1.
            for (int i = 1; i <= this.maxday; i++)
            {
                item2 = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_day.Items.Add(item2);
            }
            // Selecting index 0 discards the previous choice, so a refill through MaxDay or
            // DayWildCard always resets the day.
            this.cb_day.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists hours 0 to 23, preceded by " * " only when HourWildCard is set.
        /// </summary>
        private void Fillhour()
        {
            this.cb_hour.Items.Clear();
            if (this.bHourWildCard)
            {
                ComboBoxItem item = new ComboBoxItem
                {
                    text = " * ",
                    value = 0xff
                };
                this.cb_hour.Items.Add(item);
            }
            for (int i = 0; i <= 0x17; i++)
            {
                ComboBoxItem item2 = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_hour.Items.Add(item2);
            }
            this.cb_hour.SelectedIndex = 0;
        }

        /// <summary>
        /// Fills the lists at construction. Year, week and time are filled only when their panels
        /// are shown, while month and day are always filled.
        /// </summary>
        private void FillInterface()
        {
            this.pnl_year.Visible = this.bShowYear;
            if (this.pnl_year.Visible)
            {
                this.Fillyear();
            }
            // The month list is filled before the day list. Selecting its " * " entry fires the
            // month handler, which finds maxday already at 31 and leaves the day list alone.
            this.Fillmonth();
            this.Fillday();
            this.pnl_week.Visible = this.bShowWeek;
            if (this.pnl_week.Visible)
            {
                this.Fillweek();
            }
            this.pnl_time.Visible = this.bShowTime;
            if (this.pnl_time.Visible)
            {
                this.Fillhour();
                this.Fillmin();
                this.Fillsec();
            }
        }

        /// <summary>
        /// Lists minutes 0 to 59, preceded by " * " only when MinWildCard is set.
        /// </summary>
        private void Fillmin()
        {
            this.cb_min.Items.Clear();
            if (this.bMinWildCard)
            {
                ComboBoxItem item = new ComboBoxItem
                {
                    text = " * ",
                    value = 0xff
                };
                this.cb_min.Items.Add(item);
            }
            for (int i = 0; i <= 0x3b; i++)
            {
                ComboBoxItem item2 = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_min.Items.Add(item2);
            }
            this.cb_min.SelectedIndex = 0;
        }

        private void Fillmonth()
        {
            this.cb_month.Items.Clear();
            ComboBoxItem item = new ComboBoxItem
            {
                text = " * ",
                value = 0xff
            };
            this.cb_month.Items.Add(item);
            for (int i = 1; i <= 12; i++)
            {
                item = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_month.Items.Add(item);
            }
            this.cb_month.SelectedIndex = 0;
        }

        /// <summary>
        /// Unlike hour and minute, the seconds list always starts with " * ", so index 0 always
        /// means a wildcard.
        /// </summary>
        private void Fillsec()
        {
            this.cb_sec.Items.Clear();
            ComboBoxItem item = new ComboBoxItem
            {
                text = " * ",
                value = 0xff
            };
            this.cb_sec.Items.Add(item);
            for (int i = 0; i <= 0x3b; i++)
            {
                item = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_sec.Items.Add(item);
            }
            this.cb_sec.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists days of the week 1 to 7 after an unconditional " * ".
        /// </summary>
        private void Fillweek()
        {
            this.cb_week.Items.Clear();
            ComboBoxItem item = new ComboBoxItem
            {
                text = " * ",
                value = 0xff
            };
            this.cb_week.Items.Add(item);
            for (int i = 1; i <= 7; i++)
            {
                item = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_week.Items.Add(item);
            }
            this.cb_week.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the year list and the "P" mark from the current calendar flag. It runs at
        /// construction and whenever ispersion is assigned.
        /// </summary>
        private void Fillyear()
        {
            // A YearStart of 0 means no start year has been set, so the current calendar's default
            // is listed. It is not stored, so a later switch of calendar lists that calendar's
            // default. A start that is set is kept when the calendar is switched.
            int yearStart = this.iYearStart;
            if (yearStart == 0)
            {
                if (this._date.ispersion)
                {
                    yearStart = 0x56d;
                }
                else
                {
                    yearStart = 0x7dc;
                }
            }
            if (this._date.ispersion)
            {
                this.lab_persian.Text = "P";
            }
            else
            {
                this.lab_persian.Text = "";
            }
            this.cb_year.Items.Clear();
            ComboBoxItem item = new ComboBoxItem
            {
                text = " * ",
                value = 0xffff
            };
            this.cb_year.Items.Add(item);
            // Example: with YearStart 2000 and YearNumber 20, the list holds " * " followed by
            // 2000 through 2019, 21 entries in all.
            for (int i = yearStart; i < (yearStart + this.iYearNumber); i++)
            {
                item = new ComboBoxItem
                {
                    text = i.ToString(),
                    value = i
                };
                this.cb_year.Items.Add(item);
            }
            this.cb_year.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the current selections into _date as strings. Wildcards become "FF", or "FFFF"
        /// for the year. Month, day, hour, minute and second are padded to two digits, and the day
        /// of the week is written unpadded.
        /// </summary>
        private void GetDate()
        {
            // The year list accepts typed text, so a typed year has index -1 and is parsed here.
            // Text that is not an integer makes the exception escape to the caller of the date
            // getter.
            if ((this.cb_year.SelectedIndex != 0) && !string.IsNullOrEmpty(this.cb_year.Text.Trim()))
            {
                try
                {
                    // Parsing and reformatting drops the surrounding spaces, so " 2015 " is stored
                    // as "2015".
                    this._date.year = Convert.ToInt32(this.cb_year.Text.Trim()).ToString();
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
            else
            {
                this._date.year = "FFFF";
            }
            if (this.cb_month.SelectedIndex > 0)
            {
                this._date.month = ((ComboBoxItem)this.cb_month.SelectedItem).value.ToString("D2");
            }
            else
            {
                this._date.month = "FF";
            }
            // i is the offset added by the optional " * " entry. Indexes i and i+1 are "2nd last"
            // and "last", and any index from i+2 on is a numbered day.
            int i = 0;
            if (this.bDayWildCard)
            {
                i = 1;
            }
            if (this.cb_day.SelectedIndex >= i)
            {
                if (this.cb_day.SelectedIndex < (2 + i))
                {
                    // Convert.ToString with base 16 writes 0xfd and 0xfe as "fd" and "fe". SetDate
                    // upper-cases them before comparing.
                    this._date.dayofmonth = Convert.ToString(((ComboBoxItem)this.cb_day.SelectedItem).value, 0x10);
                }
                else
                {
                    this._date.dayofmonth = ((ComboBoxItem)this.cb_day.SelectedItem).value.ToString("D2");
                }
            }
            else
            {
                // Covers the " * " entry and also no selection (-1), which both become "FF".
                this._date.dayofmonth = "FF";
            }
            if (this.cb_week.SelectedIndex > 0)
            {
                this._date.dayofweek = ((ComboBoxItem)this.cb_week.SelectedItem).value.ToString();
            }
            else
            {
                this._date.dayofweek = "FF";
            }
            if (this.HourWildCard)
            {
                if (this.cb_hour.SelectedIndex > 0)
                {
                    this._date.hour = ((ComboBoxItem)this.cb_hour.SelectedItem).value.ToString("D2");
                }
                else
                {
                    this._date.hour = "FF";
                }
            }
            else if (-1 < this.cb_hour.SelectedIndex)
            {
                this._date.hour = ((ComboBoxItem)this.cb_hour.SelectedItem).value.ToString("D2");
            }
            if (this.MinWildCard)
            {
                if (this.cb_min.SelectedIndex > 0)
                {
                    this._date.minute = ((ComboBoxItem)this.cb_min.SelectedItem).value.ToString("D2");
                }
                else
                {
                    this._date.minute = "FF";
                }
            }
            else if (-1 < this.cb_min.SelectedIndex)
            {
                this._date.minute = ((ComboBoxItem)this.cb_min.SelectedItem).value.ToString("D2");
            }
            if (this.cb_sec.SelectedIndex > 0)
            {
                this._date.seconds = ((ComboBoxItem)this.cb_sec.SelectedItem).value.ToString("D2");
            }
            else
            {
                this._date.seconds = "FF";
            }
        }

        /// <summary>
        /// Creates and lays out the panels, labels and lists. The year list is left editable, while
        /// the other lists are DropDownList. Both the year and month lists are wired to
        /// cb_month_SelectedIndexChanged.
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
            this.panel1.TabIndex = 0x18;
            this.lab_persian.AutoSize = true;
            this.lab_persian.Font = new System.Drawing.Font("Arial", 8f, FontStyle.Bold);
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
            this.label1.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x2d, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "Year";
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
            this.pnl_month.Size = new System.Drawing.Size(0x27, 0x25);
            this.pnl_month.TabIndex = 0x1a;
            this.lab_month.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_month.Location = new System.Drawing.Point(0, 1);
            this.lab_month.Name = "lab_month";
            this.lab_month.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_month.TabIndex = 15;
            this.lab_month.Text = "Month";
            this.cb_month.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_month.FormattingEnabled = true;
            this.cb_month.Location = new System.Drawing.Point(0, 0x10);
            this.cb_month.Name = "cb_month";
            this.cb_month.Size = new System.Drawing.Size(0x26, 20);
            this.cb_month.TabIndex = 14;
            this.cb_month.SelectedIndexChanged += new EventHandler(this.cb_month_SelectedIndexChanged);
            this.pnl_day.Controls.Add(this.lab_day);
            this.pnl_day.Controls.Add(this.cb_day);
            this.pnl_day.Dock = DockStyle.Left;
            this.pnl_day.Location = new System.Drawing.Point(0x6d, 0);
            this.pnl_day.Name = "pnl_day";
            this.pnl_day.Size = new System.Drawing.Size(0x26, 0x25);
            this.pnl_day.TabIndex = 0x1b;
            this.lab_day.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_day.Location = new System.Drawing.Point(1, 1);
            this.lab_day.Name = "lab_day";
            this.lab_day.Size = new System.Drawing.Size(0x34, 14);
            this.lab_day.TabIndex = 0x11;
            this.lab_day.Text = "Day";
            this.cb_day.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_day.FormattingEnabled = true;
            this.cb_day.Location = new System.Drawing.Point(0, 0x10);
            this.cb_day.Name = "cb_day";
            this.cb_day.Size = new System.Drawing.Size(0x26, 20);
            this.cb_day.TabIndex = 0x10;
            this.pnl_week.Controls.Add(this.lab_week);
            this.pnl_week.Controls.Add(this.cb_week);
            this.pnl_week.Dock = DockStyle.Left;
            this.pnl_week.Location = new System.Drawing.Point(0x93, 0);
            this.pnl_week.Name = "pnl_week";
            this.pnl_week.Size = new System.Drawing.Size(40, 0x25);
            this.pnl_week.TabIndex = 0x1c;
            this.lab_week.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_week.Location = new System.Drawing.Point(1, 1);
            this.lab_week.Name = "lab_week";
            this.lab_week.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_week.TabIndex = 0x13;
            this.lab_week.Text = "Week";
            this.cb_week.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_week.FormattingEnabled = true;
            this.cb_week.Location = new System.Drawing.Point(1, 0x10);
            this.cb_week.Name = "cb_week";
            this.cb_week.Size = new System.Drawing.Size(0x26, 20);
            this.cb_week.TabIndex = 0x12;
            this.pnl_time.Controls.Add(this.lab_sec);
            this.pnl_time.Controls.Add(this.cb_sec);
            this.pnl_time.Controls.Add(this.lab_min);
            this.pnl_time.Controls.Add(this.cb_min);
            this.pnl_time.Controls.Add(this.lab_hour);
            this.pnl_time.Controls.Add(this.cb_hour);
            this.pnl_time.Dock = DockStyle.Left;
            this.pnl_time.Location = new System.Drawing.Point(0xbb, 0);
            this.pnl_time.Name = "pnl_time";
            this.pnl_time.Size = new System.Drawing.Size(0x7e, 0x25);
            this.pnl_time.TabIndex = 0x1d;
            this.lab_sec.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_sec.Location = new System.Drawing.Point(0x4f, 1);
            this.lab_sec.Name = "lab_sec";
            this.lab_sec.Size = new System.Drawing.Size(0x31, 14);
            this.lab_sec.TabIndex = 0x1d;
            this.lab_sec.Text = "Second";
            this.cb_sec.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_sec.FormattingEnabled = true;
            this.cb_sec.Location = new System.Drawing.Point(0x4f, 0x10);
            this.cb_sec.Name = "cb_sec";
            this.cb_sec.Size = new System.Drawing.Size(0x26, 20);
            this.cb_sec.TabIndex = 0x1c;
            this.lab_min.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_min.Location = new System.Drawing.Point(0x27, 1);
            this.lab_min.Name = "lab_min";
            this.lab_min.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_min.TabIndex = 0x1b;
            this.lab_min.Text = "Minute";
            this.cb_min.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_min.FormattingEnabled = true;
            this.cb_min.Location = new System.Drawing.Point(40, 0x10);
            this.cb_min.Name = "cb_min";
            this.cb_min.Size = new System.Drawing.Size(0x26, 20);
            this.cb_min.TabIndex = 0x1a;
            this.lab_hour.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lab_hour.Location = new System.Drawing.Point(2, 1);
            this.lab_hour.Name = "lab_hour";
            this.lab_hour.Size = new System.Drawing.Size(0x2d, 14);
            this.lab_hour.TabIndex = 0x19;
            this.lab_hour.Text = "Hour";
            this.cb_hour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_hour.FormattingEnabled = true;
            this.cb_hour.Location = new System.Drawing.Point(1, 0x10);
            this.cb_hour.Name = "cb_hour";
            this.cb_hour.Size = new System.Drawing.Size(0x26, 20);
            this.cb_hour.TabIndex = 0x18;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            base.Controls.Add(this.pnl_time);
            base.Controls.Add(this.pnl_week);
            base.Controls.Add(this.pnl_day);
            base.Controls.Add(this.pnl_month);
            base.Controls.Add(this.pnl_year);
            base.Controls.Add(this.panel1);
            base.Name = "CustomDateMinPicker";
            base.Size = new System.Drawing.Size(0x13f, 0x25);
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
        /// Selects list entries from the strings in _date and skips null fields. Year is applied
        /// before month and month before day: a month change can fire the month handler, which
        /// refills the day list and would wipe out a day chosen earlier.
        /// </summary>
        private void SetDate()
        {
            if (this._date.year != null)
            {
                if (this._date.year.ToUpper().CompareTo("FFFF") != 0)
                {
                    // The year is written as text, so a year outside the listed range still shows
                    // in the editable box.
                    this.cb_year.Text = this._date.year;
                }
                else
                {
                    this.cb_year.SelectedIndex = 0;
                }
            }
            if (this._date.month != null)
            {
                if (this._date.month.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        // Round-tripping through Int16 strips padding, so "05" becomes "5" and
                        // matches the item text. Strings that cannot be parsed clear the
                        // selection.
                        this.cb_month.Text = Convert.ToInt16(this._date.month).ToString();
                    }
                    catch
                    {
                        this.cb_month.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cb_month.SelectedIndex = 0;
                }
            }
            if (this._date.dayofmonth != null)
            {
                if (this._date.dayofmonth.ToUpper().CompareTo("FF") != 0)
                {
                    // "FD" and "FE" are the hex codes GetDate writes for "2nd last" and "last".
                    if (this._date.dayofmonth.ToUpper().CompareTo("FD") == 0)
                    {
                        this.cb_day.Text = "2nd last";
                    }
                    else if (this._date.dayofmonth.ToUpper().CompareTo("FE") == 0)
                    {
                        this.cb_day.Text = "last";
                    }
                    else
                    {
                        try
                        {
                            this.cb_day.Text = Convert.ToInt16(this._date.dayofmonth).ToString();
                        }
                        catch
                        {
                            this.cb_day.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    // Index 0 is " * " only while DayWildCard is set; otherwise "FF" selects "2nd
                    // last".
                    this.cb_day.SelectedIndex = 0;
                }
            }
            if (this._date.dayofweek != null)
            {
                if (this._date.dayofweek.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        this.cb_week.Text = Convert.ToInt16(this._date.dayofweek).ToString();
                    }
                    catch
                    {
                        this.cb_week.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cb_week.SelectedIndex = 0;
                }
            }
            if (this._date.hour != null)
            {
                if (this._date.hour.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        this.cb_hour.Text = Convert.ToInt16(this._date.hour).ToString();
                    }
                    catch
                    {
                        this.cb_hour.SelectedIndex = -1;
                    }
                }
                else
                {
                    // Without HourWildCard, index 0 is hour 0, so "FF" shows as 0.
                    this.cb_hour.SelectedIndex = 0;
                }
            }
            if (this._date.minute != null)
            {
                if (this._date.minute.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        this.cb_min.Text = Convert.ToInt16(this._date.minute).ToString();
                    }
                    catch
                    {
                        this.cb_min.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cb_min.SelectedIndex = 0;
                }
            }
            if (this._date.seconds != null)
            {
                if (this._date.seconds.ToUpper().CompareTo("FF") != 0)
                {
                    try
                    {
                        this.cb_sec.Text = Convert.ToInt16(this._date.seconds).ToString();
                    }
                    catch
                    {
                        this.cb_sec.SelectedIndex = -1;
                    }
                }
                else
                {
                    this.cb_sec.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Reading this runs GetDate and can throw on a typed year that is not a number. Assigning
        /// it loads the value into the lists.
        /// </summary>
        public CustDateTime date
        {
            get
            {
                this.GetDate();
                return this._date;
            }
            set
            {
                // A calendar change rebuilds the year list for that calendar before SetDate writes
                // the year into it. With the same calendar, the year list is not rebuilt.
                if (this._date.ispersion != value.ispersion)
                {
                    this.ispersion = value.ispersion;
                }
                this._date = value;
                this.SetDate();
            }
        }

        /// <summary>
        /// Assigning this refills the day list, which adds or removes the leading " * " and resets
        /// the day selection.
        /// </summary>
        public bool DayWildCard
        {
            get
            {
                return this.bDayWildCard;
            }
            set
            {
                this.bDayWildCard = value;
                this.Fillday();
            }
        }

        /// <summary>
        /// Assigning this refills the hour list and resets the selection to index 0.
        /// </summary>
        public bool HourWildCard
        {
            get
            {
                return this.bHourWildCard;
            }
            set
            {
                this.bHourWildCard = value;
                this.Fillhour();
            }
        }

        /// <summary>
        /// Assigning this refills only the year list and the "P" mark; the day list keeps its
        /// current length.
        /// </summary>
        public bool ispersion
        {
            get
            {
                return this._date.ispersion;
            }
            set
            {
                this._date.ispersion = value;
                this.Fillyear();
            }
        }

        /// <summary>
        /// Exposes the base class's AutoScaleMode as a settable property.
        /// </summary>
        public AutoScaleMode CtrAutoScaleMode
        {
            get
            {
                return base.AutoScaleMode;
            }
            set
            {
                base.AutoScaleMode = value;
            }
        }

        /// <summary>
        /// Any assignment rebuilds the day list with 1 to value, even when the value is unchanged.
        /// </summary>
        public int MaxDay
        {
            get
            {
                return this.maxday;
            }
            set
            {
                this.maxday = value;
                this.Fillday();
            }
        }

        /// <summary>
        /// Assigning this refills the minute list and resets the selection to index 0.
        /// </summary>
        public bool MinWildCard
        {
            get
            {
                return this.bMinWildCard;
            }
            set
            {
                this.bMinWildCard = value;
                this.Fillmin();
            }
        }

        /// <summary>
        /// This and the other Show setters only toggle panel visibility. GetDate still reads hidden
        /// lists, which report their current selection, usually the wildcard.
        /// </summary>
        public bool ShowDay
        {
            get
            {
                return this.bShowDay;
            }
            set
            {
                this.bShowDay = value;
                this.pnl_day.Visible = value;
            }
        }

        public bool ShowMonth
        {
            get
            {
                return this.bShowMonth;
            }
            set
            {
                this.bShowMonth = value;
                this.pnl_month.Visible = this.bShowMonth;
            }
        }

        public bool ShowTime
        {
            get
            {
                return this.bShowTime;
            }
            set
            {
                this.bShowTime = value;
                this.pnl_time.Visible = value;
            }
        }

        public bool ShowWeek
        {
            get
            {
                return this.bShowWeek;
            }
            set
            {
                this.bShowWeek = value;
                this.pnl_week.Visible = this.bShowWeek;
            }
        }

        public bool ShowYear
        {
            get
            {
                return this.bShowYear;
            }
            set
            {
                this.bShowYear = value;
                this.pnl_year.Visible = this.bShowYear;
            }
        }

        /// <summary>
        /// Stored only; it takes effect the next time Fillyear runs.
        /// </summary>
        public int YearNumber
        {
            get
            {
                return this.iYearNumber;
            }
            set
            {
                this.iYearNumber = value;
            }
        }

        /// <summary>
        /// Stored only; as with YearNumber, the list changes only when ispersion is next assigned.
        /// </summary>
        public int YearStart
        {
            get
            {
                return this.iYearStart;
            }
            set
            {
                this.iYearStart = value;
            }
        }
    }
}
