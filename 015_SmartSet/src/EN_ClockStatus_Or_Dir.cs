namespace SmartSet
{
    /// <summary>
    /// Bit numbers in the clock status byte: 6 the clock was synchronised, 7 daylight saving is
    /// active.
    /// </summary>
    public enum EN_ClockStatus_Or_Dir
    {
        ECSOD_SynClock = 6,
        ECSOD_InDaylightSaving = 7,
    }
}
