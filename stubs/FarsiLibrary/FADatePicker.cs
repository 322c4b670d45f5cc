// Stands in for FarsiLibrary.Win.Controls.FADatePicker: a date box with a drop-down month view in the Persian or Gregorian calendar.
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarsiLibrary.Resources;
using FarsiLibrary.Win.Enums;

namespace FarsiLibrary.Win.Controls
{
    public class FADatePicker : UserControl
    {
        // Per FormatInfoTypes member: its text ({0} year, {1} month, {2} day, {3} hour, {4} minute,
        // {5} second, {6} month name) and its calendar (0 as FALocalizeManager's culture picks,
        // 1 Gregorian, 2 Persian).
        private static readonly string[] Patterns =
        {
            "{0:0000}/{1:00}/{2:00}", "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
            "{0:0000}/{1:00}/{2:00}", "{2} {6} {0} {3:00}:{4:00}:{5:00}", "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
            "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", "{2} {6} {0}", "{2} {6} {0} {3:00}:{4:00}:{5:00}",
            "{2} {6} {0}", "{0:0000}-{1:00}-{2:00}", "{0:0000}/{1:00}/{2:00}",
            "{0:0000}/{1:00}/{2:00}", "{2} {6} {0}", "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
            "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", "{2:00}/{1:00}/{0:0000} {3:00}:{4:00}:{5:00}",
            "{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}",
        };
        private static readonly int[] Calendars = { 0, 0, 0, 0, 0, 1, 2, 1, 1, 0, 0, 1, 2, 0, 0, 1, 2, 1, 0 };
        private static readonly Color[] ThemeColors = { SystemColors.Control, Color.LightSteelBlue, Color.AliceBlue, Color.MistyRose, Color.WhiteSmoke };

        private readonly TextBox textBox = new TextBox();
        private readonly Button dropButton = new Button();
        private DateTime selectedDateTime = DateTime.Now;
        private FormatInfoTypes formatInfo = FormatInfoTypes.ShortDate;
        private bool isNull;
        private int shownYear, shownMonth;
        private ToolStripDropDown dropDown;

        public event EventHandler SelectedDateTimeChanged;

        public FADatePicker()
        {
            dropButton.Text = "v";
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 20;
            dropButton.Click += (s, e) => ShowMonthView();
            textBox.Dock = DockStyle.Fill;
            textBox.Validating += (s, e) => ParseText();
            textBox.KeyPress += (s, e) => OnKeyPress(e);
            Controls.Add(textBox);
            Controls.Add(dropButton);
            Size = new Size(120, 21);
            UpdateTextValue();
        }

        public DateTime SelectedDateTime
        {
            get { return selectedDateTime; }
            set
            {
                bool changed = value != selectedDateTime || isNull;
                selectedDateTime = value;
                isNull = false;
                UpdateTextValue();
                if (changed && SelectedDateTimeChanged != null)
                    SelectedDateTimeChanged(this, EventArgs.Empty);
            }
        }

        public FormatInfoTypes FormatInfo
        {
            get { return formatInfo; }
            set { formatInfo = value; UpdateTextValue(); }
        }

        public ThemeTypes Theme { get; set; }

        /// <summary>True shows an empty box until a date is chosen.</summary>
        public bool IsNull
        {
            get { return isNull; }
            set { isNull = value; UpdateTextValue(); }
        }

        /// <summary>True lets the date be chosen from the month view only, not typed.</summary>
        public bool Readonly
        {
            get { return textBox.ReadOnly; }
            set { textBox.ReadOnly = value; }
        }

        public bool Multiline
        {
            get { return textBox.Multiline; }
            set { textBox.Multiline = value; }
        }

        /// <summary>Writes the date again, in the format and with FALocalizeManager's culture and words as they are now.</summary>
        public void UpdateTextValue()
        {
            textBox.Text = isNull ? "" : FormatDate(selectedDateTime);
        }

        private Calendar ActiveCalendar
        {
            get
            {
                int mode = Calendars[(int)formatInfo];
                bool persian = mode == 2 || (mode == 0 && FALocalizeManager.IsPersian);
                return persian ? (Calendar)new PersianCalendar() : new GregorianCalendar();
            }
        }

        private string MonthName(Calendar cal, int month)
        {
            // The localizer's names belong to its own calendar; the other calendar shows its month number.
            bool namesArePersian = FALocalizeManager.CustomLocalizer is FALocalizer;
            return namesArePersian == (cal is PersianCalendar) ? FALocalizeManager.CustomLocalizer.MonthNames[month - 1] : month.ToString();
        }

        private string FormatDate(DateTime dt)
        {
            Calendar cal = ActiveCalendar;
            int month = cal.GetMonth(dt);
            return string.Format(Patterns[(int)formatInfo], cal.GetYear(dt), month, cal.GetDayOfMonth(dt), dt.Hour, dt.Minute, dt.Second, MonthName(cal, month));
        }

        /// <summary>Reads a typed date: its numbers in the order the format writes them; text that does not fit is written over again.</summary>
        private void ParseText()
        {
            string pattern = Patterns[(int)formatInfo];
            MatchCollection slots = Regex.Matches(pattern, @"\{(\d)");
            MatchCollection numbers = Regex.Matches(textBox.Text, @"\d+");
            if (textBox.ReadOnly || pattern.Contains("{6}") || numbers.Count != slots.Count)
            {
                UpdateTextValue();
                return;
            }
            int[] parts = { 0, 0, 0, selectedDateTime.Hour, selectedDateTime.Minute, selectedDateTime.Second };
            for (int i = 0; i < slots.Count; i++)
                parts[slots[i].Groups[1].Value[0] - '0'] = int.Parse(numbers[i].Value);
            try
            {
                SelectedDateTime = ActiveCalendar.ToDateTime(parts[0], parts[1], parts[2], parts[3], parts[4], parts[5], 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                UpdateTextValue();
            }
        }

        private void ShowMonthView()
        {
            Calendar cal = ActiveCalendar;
            shownYear = cal.GetYear(selectedDateTime);
            shownMonth = cal.GetMonth(selectedDateTime);
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(new ToolStripControlHost(new Panel { Size = new Size(7 * 28, 9 * 22) }) { Margin = Padding.Empty, Padding = Padding.Empty });
            }
            Panel view = (Panel)((ToolStripControlHost)dropDown.Items[0]).Control;
            view.BackColor = ThemeColors[(int)Theme];
            view.RightToLeft = RightToLeft;
            FillMonthView(view, cal, dropDown);
            dropDown.Show(this, new Point(0, Height));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && dropDown != null)
                dropDown.Dispose();
            base.Dispose(disposing);
        }

        private void FillMonthView(Panel view, Calendar cal, ToolStripDropDown dropDown)
        {
            view.Controls.Clear();
            BaseLocalizer words = FALocalizeManager.CustomLocalizer;
            AddButton(view, "<", 0, 0, 28, () => MoveMonth(view, cal, dropDown, -1));
            AddButton(view, ">", 6 * 28, 0, 28, () => MoveMonth(view, cal, dropDown, 1));
            view.Controls.Add(new Label { Text = MonthName(cal, shownMonth) + " " + shownYear, TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(28, 0, 5 * 28, 22) });

            // The Persian week starts on Saturday, the Gregorian one as the culture says.
            DayOfWeek first = cal is PersianCalendar ? DayOfWeek.Saturday : FALocalizeManager.CustomCulture.DateTimeFormat.FirstDayOfWeek;
            for (int c = 0; c < 7; c++)
                view.Controls.Add(new Label { Text = words.DayNames[((int)first + c) % 7], TextAlign = ContentAlignment.MiddleCenter, Bounds = new Rectangle(c * 28, 22, 28, 22) });

            DateTime day1 = cal.ToDateTime(shownYear, shownMonth, 1, 0, 0, 0, 0);
            int offset = ((int)day1.DayOfWeek - (int)first + 7) % 7;
            int days = cal.GetDaysInMonth(shownYear, shownMonth);
            for (int d = 0; d < days; d++)
            {
                DateTime date = day1.AddDays(d);
                int cell = offset + d;
                AddButton(view, (d + 1).ToString(), cell % 7 * 28, 44 + cell / 7 * 22, 28, () => { dropDown.Close(); SelectedDateTime = date + selectedDateTime.TimeOfDay; });
            }
            AddButton(view, words.Today, 0, 8 * 22, 7 * 28, () => { dropDown.Close(); SelectedDateTime = DateTime.Now; });
        }

        private void MoveMonth(Panel view, Calendar cal, ToolStripDropDown dropDown, int step)
        {
            DateTime moved = cal.AddMonths(cal.ToDateTime(shownYear, shownMonth, 1, 0, 0, 0, 0), step);
            shownYear = cal.GetYear(moved);
            shownMonth = cal.GetMonth(moved);
            FillMonthView(view, cal, dropDown);
        }

        private static void AddButton(Panel view, string text, int x, int y, int width, Action click)
        {
            Button b = new Button { Text = text, Bounds = new Rectangle(x, y, width, 22), FlatStyle = FlatStyle.Flat, Margin = Padding.Empty };
            b.FlatAppearance.BorderSize = 0;
            b.Click += (s, e) => click();
            view.Controls.Add(b);
        }
    }
}
