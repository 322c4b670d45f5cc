namespace SmartSet
{
    /// <summary>
    /// Values of Global.ProjectVersion that the code names through the enum.
    /// </summary>
    public enum EN_ProjectVersionType
    {
        Camel,
        Cervantes
    }
}
