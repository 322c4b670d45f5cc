using System;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// 时间范围结构
    /// </summary>
    public struct Struct_TimeRange
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDT;

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDT;
    }
}
