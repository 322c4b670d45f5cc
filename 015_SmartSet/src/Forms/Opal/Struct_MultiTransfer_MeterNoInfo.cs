namespace SmartSet.Forms.Opal
{
    public struct Struct_MultiTransfer_MeterNoInfo
    {
        /// <summary>
        /// 电表号
        /// </summary>
        public string MeterNo;
        /// <summary>
        /// 转储结果 -1 失败  0 正在  1 成功
        /// </summary>
        public int iTransferRlt;
        /// <summary>
        /// 最后更新日期
        /// </summary>
        public string LastTime;
    }
}
