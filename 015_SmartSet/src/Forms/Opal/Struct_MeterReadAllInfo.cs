using System;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// One meter of a read-all job, as its worker class reports it to the front.
    /// </summary>
    public struct Struct_MeterReadAllInfo
    {
        public string DeviceNo;
        public string IP;
        public string Port;
        public UInt16 UpperAddr;
        public UInt16 LowerAddr;
        /// <summary>
        /// -1 not tried, 0 connect failed, 1 connected.
        /// </summary>
        public int iConnected;
        public int iReadTotal;
        public int iReadSucc;
    }
}
