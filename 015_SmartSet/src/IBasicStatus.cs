namespace SmartSet
{
    /// <summary>
    /// Adds copying of basic status data both ways between a meter and the HHU, on top of read,
    /// read-by-list and set.
    /// </summary>
    interface IBasicStatus:ClassInterface
    {
        /// <summary>
        /// 将HHU类的成员拷贝到MeterClass
        /// </summary>
        /// <param name="meterBasicStatusData">MeterBasicStatusData结构，存储了MeterClass的成员</param>
        /// <returns>void</returns>
        void CopyFromHHU(PublicClass.MeterBasicStatusData meterBasicStatusData);

        /// <summary>
        /// 将MeterClass的成员拷贝到HHU类
        /// </summary>
        /// <param name="meterBasicStatusData">MeterBasicStatusData结构，存储了HHU类的成员</param>
        /// <returns>void</returns>
        void CopyToHHU(PublicClass.MeterBasicStatusData meterBasicStatusData);
    }
}
