/*
 * One 32-bit filter value per profile group: monthly, daily, load, alarm and other.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ReportProfileAutomaticallyFilter
    {
        public UInt32 Monthly;
        public UInt32 Daily;
        public UInt32 Load;
        public UInt32 Alarm;
        public UInt32 Other;
    }
}
