namespace SmartSet.Forms.Configure
{
    /// <summary>The single action schedule's attributes, by number.</summary>
    public enum EN_SingleScheduleAttribute
    {
        ExecScript = 2,
        Class_Id = 3,
        ExecTime = 4
    }
}
