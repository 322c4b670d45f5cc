/*
 * One device row: index, device number, IP and port strings, and 16-bit upper and lower addresses.
 */
using System;

namespace SmartSet.Forms.Opal
{
    public struct Struct_MeterSuccRateInfo
    {
        public int iIndex;
        public string DeviceNo;
        public string IP;
        public string Port;
        public UInt16 UpperAddr;
        public UInt16 LowerAddr;
    }
}
