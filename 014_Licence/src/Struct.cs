/*
 * Holds the licence data that LicenceClass serializes and checks, and the result codes that its
 * check returns. A null or empty hardware string turns off the matching check. The three times are
 * compared against UTC plus eight hours, and only LastRunTime is rewritten after a successful
 * check. LIC_PASSED is zero, and each failure has its own code.
 */
using System;

namespace Licence
{
   /// <summary>
   /// A value type, so reading it through LicenceClass.LicInf gives a separate copy and any edit
   /// must be assigned back. It is Serializable because it is written as a field of the serialized
   /// LicenceClass.
   /// </summary>
   [Serializable]
   public struct LicInf
    {
        /// <summary>
        /// Mac地址
        /// </summary>
        public String MacAddr;
        /// <summary>
        /// 硬盘名
        /// </summary>
        public String HdVolName;

        /// <summary>
        /// CPUSr码
        /// </summary>
        public String CPUSr;

        /// <summary>
        /// 发布时间
        /// </summary>
        public DateTime ReleaseTime;
        /// <summary>
        /// 最后运行时间
        /// </summary>
        public DateTime LastRunTime;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime LimitTime;
    }
   /// <summary>
   /// 授权状态
   /// </summary>
   public enum LicState
   {
       /// <summary>
       /// 检测通过
       /// </summary>
       LIC_PASSED = 0,
       /// <summary>
       /// 授权证书不存在
       /// </summary>
       LIC_NOEXISTED = 1,
       /// <summary>
       /// 授权证书无效
       /// </summary>
       LIC_INVALID = 2,
       /// <summary>
       /// 证书过期
       /// </summary>
       LIC_EXPIRED = 3,
       /// <summary>
       /// 证书已被修改
       /// </summary>
       LIC_CHANGED = 4,
       /// <summary>
       /// 系统时钟已被修改
       /// </summary>
       LIC_CLKTAMPERED = 5,
       /// <summary>
       /// 非授权许可你
       /// </summary>
       LIC_NOAUTHORIZED = 6,
       /// <summary>
       /// 网卡物理地址不正确
       /// </summary>
       LIC_MACNOAUTHORIZED = 7,
       /// <summary>
       /// 硬盘编号不正确
       /// </summary>
       LIC_HDNOAUTHORIZED = 8,
       /// <summary>
       /// CPUSr码不正确
       /// </summary>
       LIC_CPUNOAUTHORIZED = 9,
       /// <summary>
       /// 授权证书文件已损坏
       /// </summary>
       LIC_FILELOST = 10,
       /// <summary>
       /// 系统时间已被修改
       /// </summary>
       LIC_SYSTEMTIMECHANGED = 11,
   }
}
