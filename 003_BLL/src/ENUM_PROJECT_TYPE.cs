namespace BLL
{
    /// <summary>
    /// Project types beyond the meter types (0 to 10) that ClassDLMS.projectType takes; with these
    /// the demand register and disconnect methods are called without data.
    /// </summary>
    public enum ENUM_PROJECT_TYPE : byte
    {
        file = 11,
        userDef,
        userDefNew
    }

    /// <summary>Project types whose compact data methods are called without data.</summary>
    public static class ProjectType
    {
        public const byte JaltaRio = 14;
        public const byte GarroRel = 15;
        public const byte PelsaRio = 16;
    }
}
