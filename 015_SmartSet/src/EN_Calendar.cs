namespace SmartSet
{
    /// <summary>
    /// The calendar a meter keeps its dates in, as Global.calendar and the time clock number it.
    /// </summary>
    public enum EN_Calendar
    {
        EN_Gregorian = 0,
        EN_Persion = 1,
    }
}
