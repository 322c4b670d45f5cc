// Stands in for FarsiLibrary.Win.Enums: the date picker's text formats and colour themes, every member the code names.
namespace FarsiLibrary.Win.Enums
{
    /// <summary>How FADatePicker writes its date; the code sets LongDateTimeMilady as 5 and LongDateTimeSolar as 6.</summary>
    public enum FormatInfoTypes
    {
        ShortDate,
        FullDateTime,
        DateTime,
        Date,
        Full,
        LongDateTimeMilady,
        LongDateTimeSolar,
        MiladyLongDate,
        MilladiFullDate,
        FullDate_Male,
        DateYearMonthDay,
        YearMonthDay_1,
        YearMonthDay_2,
        Characters,
        Main,
        EN,
        FA,
        cus,
        cus3,
    }

    public enum ThemeTypes
    {
        WindowsXP,
        Office2003,
        Office2007Blue,
        MistyRose,
        cus,
    }
}
