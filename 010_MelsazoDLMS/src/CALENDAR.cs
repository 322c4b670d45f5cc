namespace Melsazo.DLMS
{
    /// <summary>
    /// The calendar the program shows dates in (config.ini Calendar/Current): PERSIAN is 1,
    /// anything else the Gregorian calendar.
    /// </summary>
    public enum CALENDAR
    {
        PERSIAN = 1
    }
}
