namespace SmartSet
{
    /// <summary>
    /// Names of the profile multi-batch read: the ini section its settings are kept in, and the
    /// elements and attributes of the XML result it writes.
    /// </summary>
    public partial class Const
    {
        public const string S_ProfileMutliBatchRead = "ProfileMutliBatchRead";
        public const string S_Data = "Data";
        public const string S_CaptureObjectList = "CaptureObjectList";
        public const string S_CaptureObject = "CaptureObject";
        public const string S_SelectCaptureObject = "SelectCaptureObject";
        public const string S_OBIS = "OBIS";
        public const string S_Description = "Description";
        public const string S_ProfileDataList = "ProfileDataList";
        public const string S_ProfileData = "ProfileData";
        public const string S_Item = "Item";
        public const string S_Name = "Name";
        public const string S_Value = "Value";
        public const string S_Attribute = "Attribute";
        public const string S_ClassID = "ClassID";
        public const string S_DataIndex = "DataIndex";
        public const string S_FromValue = "FromValue";
    }
}
