namespace SmartSet
{
    /// <summary>
    /// The access right shown for an item; ST_Set is zero, the default.
    /// </summary>
    public enum EN_ShowType
    {
        ST_Set,
        ST_Read,
        ST_View,
        ST_All,
        ST_No,
        ST_SetAndSaveToBin,
        ST_AllAndSaveToBin,
        ST_Null,
        ST_OnlyList,
        ForServer,
        // One schedule entry is edited on its own (ScheduleForm shows the entry editor and Set).
        EditSingle
    }
}
