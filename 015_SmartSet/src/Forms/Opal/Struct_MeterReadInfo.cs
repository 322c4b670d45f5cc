namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// 电表读取信息，用于前台通知读取的情况
    /// </summary>
    public struct Struct_MeterReadInfo
    {
        public int iIndex;/// < 索引
        public string DeviceNo;/// <设备号
        public string IP;/// <IP
        public string Port;/// <端口
        /// <summary>
        /// This is an int, not a bool, so callers may use more than two states.
        /// </summary>
        public int iConnected;/// <是否连接成功
        public int iReadTotal;/// <读取总数
        public int iReadSucc;/// <读取成功置
        public bool bEnd;/// <设备是否读取结束 
    }
}
