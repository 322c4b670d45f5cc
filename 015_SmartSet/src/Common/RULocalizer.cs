using System.Globalization;
using FarsiLibrary.Resources;

namespace SmartSet.Common
{
    /// <summary>
    /// The date picker's words in Russian, for the Russian language setting.
    /// </summary>
    public class RULocalizer : BaseLocalizer
    {
        private static readonly DateTimeFormatInfo Format = new CultureInfo("ru-RU").DateTimeFormat;

        public override string[] MonthNames
        {
            get { return Format.MonthNames; }
        }

        public override string[] DayNames
        {
            get { return Format.AbbreviatedDayNames; }
        }

        public override string Today
        {
            get { return "Сегодня"; }
        }
    }
}
