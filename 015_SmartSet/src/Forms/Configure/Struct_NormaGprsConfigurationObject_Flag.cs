namespace SmartSet.Forms.Configure
{
    /// <summary>One bit of the GPRS configuration object's flag word: its bit, name and value (0 or 1).</summary>
    public struct Struct_NormaGprsConfigurationObject_Flag
    {
        public int bitIndex;
        public string sName;
        public int iValue;
    }
}
