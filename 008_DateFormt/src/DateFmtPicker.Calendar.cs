using System;
using System.Globalization;
using FarsiLibrary.Resources;
using FarsiLibrary.Win.Controls;

namespace DateFormt
{
    /// <summary>
    /// Values of DateFmtPicker.calendar, as the program's own calendar setting numbers them.
    /// </summary>
    public static class CalendarType
    {
        public const int Gregorian = 0;
        public const int Persian = 1;
    }

    public partial class DateFmtPicker
    {
        private FADatePicker faDatePicker;

        /// <summary>
        /// Gives the Farsi picker the culture and words of the calendar in use and writes its date again.
        /// </summary>
        private void SetCalendar()
        {
            if (_calendar == CalendarType.Persian)
            {
                FALocalizeManager.CustomCulture = new CultureInfo("fa-IR");
                FALocalizeManager.CustomLocalizer = new FALocalizer();
            }
            else
            {
                FALocalizeManager.CustomCulture = new CultureInfo("en-GB");
                FALocalizeManager.CustomLocalizer = new ENLocalizer();
            }
            faDatePicker.UpdateTextValue();
        }

        private void SetCalendarTime(FADatePicker fdp, DateTime value)
        {
            SetCalendar();
            fdp.SelectedDateTime = value;
        }
    }
}
