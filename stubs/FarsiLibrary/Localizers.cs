// Stands in for FarsiLibrary.Resources (FALocalizeManager and its localizers): the words and culture the date picker shows.
using System.Globalization;

namespace FarsiLibrary.Resources
{
    /// <summary>The words a date picker shows: month names (of the calendar its culture picks), day names from Sunday, and "Today".</summary>
    public abstract class BaseLocalizer
    {
        public abstract string[] MonthNames { get; }
        public abstract string[] DayNames { get; }
        public abstract string Today { get; }
    }

    public class ENLocalizer : BaseLocalizer
    {
        public override string[] MonthNames
        {
            get { return CultureInfo.InvariantCulture.DateTimeFormat.MonthNames; }
        }

        public override string[] DayNames
        {
            get { return CultureInfo.InvariantCulture.DateTimeFormat.AbbreviatedDayNames; }
        }

        public override string Today
        {
            get { return "Today"; }
        }
    }

    public class FALocalizer : BaseLocalizer
    {
        public override string[] MonthNames
        {
            get { return new[] { "فروردین", "اردیبهشت", "خرداد", "تیر", "مرداد", "شهریور", "مهر", "آبان", "آذر", "دی", "بهمن", "اسفند" }; }
        }

        public override string[] DayNames
        {
            get { return new[] { "ی", "د", "س", "چ", "پ", "ج", "ش" }; }
        }

        public override string Today
        {
            get { return "امروز"; }
        }
    }

    /// <summary>
    /// The culture and words every date picker uses. A culture whose language is Farsi shows the Persian
    /// calendar; any other shows the Gregorian one.
    /// </summary>
    public static class FALocalizeManager
    {
        public static CultureInfo CustomCulture { get; set; } = CultureInfo.CurrentCulture;

        public static BaseLocalizer CustomLocalizer { get; set; } = new ENLocalizer();

        internal static bool IsPersian
        {
            get { return CustomCulture.TwoLetterISOLanguageName == "fa"; }
        }
    }
}
