// Stands in for FarsiLibrary.Utils (PersianDate, PersianDateConverter); System.Globalization.PersianCalendar does the arithmetic.
using System;
using System.Globalization;

namespace FarsiLibrary.Utils
{
    /// <summary>A date and time in the Persian (solar hijri) calendar.</summary>
    public class PersianDate
    {
        internal static readonly PersianCalendar Calendar = new PersianCalendar();

        public PersianDate(int year, int month, int day, int hour, int minute, int second)
        {
            // Checks the parts as the calendar does: a day past the month's end throws.
            Calendar.ToDateTime(year, month, day, hour, minute, second, 0);
            Year = year; Month = month; Day = day; Hour = hour; Minute = minute; Second = second;
        }

        public PersianDate(DateTime dt)
            : this(Calendar.GetYear(dt), Calendar.GetMonth(dt), Calendar.GetDayOfMonth(dt), dt.Hour, dt.Minute, dt.Second)
        {
        }

        public int Year { get; }
        public int Month { get; }
        public int Day { get; }
        public int Hour { get; }
        public int Minute { get; }
        public int Second { get; }

        public DayOfWeek DayOfWeek
        {
            get { return PersianDateConverter.ToGregorianDateTime(this).DayOfWeek; }
        }

        public override string ToString()
        {
            return string.Format("{0:0000}/{1:00}/{2:00} {3:00}:{4:00}:{5:00}", Year, Month, Day, Hour, Minute, Second);
        }
    }

    public static class PersianDateConverter
    {
        public static PersianDate ToPersianDate(DateTime dt)
        {
            return new PersianDate(dt);
        }

        public static DateTime ToGregorianDateTime(PersianDate date)
        {
            return PersianDate.Calendar.ToDateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, 0);
        }
    }
}
