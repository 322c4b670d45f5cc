namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// One meter of a multi-meter transfer job, as its worker class reports it to the front.
    /// </summary>
    public struct Struct_MeterInfo
    {
        public string DeviceNo;
        public string IP;
        public string Port;
        /// <summary>
        /// -1 not tried, 0 connect failed, 1 connected.
        /// </summary>
        public int iConnected;
        /// <summary>
        /// -1 failed, 0 running, 1 done.
        /// </summary>
        public int iTransferRlt;
    }
}
