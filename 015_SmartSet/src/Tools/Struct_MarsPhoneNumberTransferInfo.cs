namespace SmartSet.Tools
{
    /// <summary>
    /// TransferResult defaults to Failed, not UnCheck, until it is set.
    /// </summary>
    public struct Struct_MarsPhoneNumberTransferInfo
    {
        /// <summary>
        /// 手机号
        /// </summary>
        public string PhoneNumber;
        /// <summary>
        /// 电表号
        /// </summary>
        public string MeterNo;
        /// <summary>
        /// 转储结果
        /// </summary>
        public Enum_DataModelCheckResult TransferResult;
        /// <summary>
        /// 结果详细"未检查","成功","失败","失败原因"
        /// </summary>
        public string ResultDetail;
    }
}
