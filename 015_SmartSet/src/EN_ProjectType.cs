namespace SmartSet
{
    /// <summary>
    /// The project a DLMS operator talks to (ClassDLMS.ProjectType); CompareClass sets the classic or the IvoryHK one.
    /// Numbered as EN_MeterType, which the main forms set as the project type (the profile reads' scaler tables: 5 is Ivory).
    /// </summary>
    public enum EN_ProjectType
    {
        Classic,
        IvoryHK = 5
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
