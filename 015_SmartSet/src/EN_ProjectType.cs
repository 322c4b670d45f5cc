namespace SmartSet
{
    /// <summary>
    /// The project a DLMS operator talks to (ClassDLMS.ProjectType); CompareClass sets the classic or the IvoryHK one.
    /// </summary>
    public enum EN_ProjectType
    {
        Classic,
        IvoryHK
    }

    /// <summary>
    /// The variant of the project (ClassDLMS.ProjectSubType).
    /// </summary>
    public enum EN_ProjectSubType
    {
        Classic_silicon,
        IvoryHK_silicon
    }
}
