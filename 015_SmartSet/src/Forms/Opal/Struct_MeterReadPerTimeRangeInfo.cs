namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// 指定时间范围电表读取信息结构，用于业务显示电表读取情况
    /// </summary>
    public struct Struct_MeterReadPerTimeRangeInfo
    {
        public int iIndex;/// < 索引号
        public string DeviceNo;///< 设备号
        public string IP;///< IP
        public string Port;///< 端口
        /// <summary>
        /// This is an int, not a bool, so it may carry more than two states.
        /// </summary>
        public int iConnected;///< 连接是否成功
        public string TimeRange;///<时间范围
        public string ReadTime_Start;///<读取开始时间
        public string ReadTime_End;///<读取结束时间
        /// <summary>
        /// The read time used; the unit is set by whoever fills it in.
        /// </summary>
        public double ReadTime_UsedTotal;///<读取时间总耗时
        public bool ReadResult;///<读取结果
        public string ResultMessage;///<结果消息
        public bool bEnd;/// <设备是否读取结束 
    }
}
