namespace SmartSet.Tools
{
    /// <summary>
    /// Keys are held as strings, paired with the meter number they belong to.
    /// </summary>
    public struct Struct_Beryl06KeyInfo
    {
        /// <summary>
        /// 电表号
        /// </summary>
        public string MeterNo;
        /// <summary>
        /// Reader密钥
        /// </summary>
        public string Reader_2_LlsKey;
        /// <summary>
        /// Admin密钥
        /// </summary>
        public string Admin_1_HlsKey;
        /// <summary>
        /// ProgrammerF密钥
        /// </summary>
        public string Programmer_3_HlsKey;
    }
}
