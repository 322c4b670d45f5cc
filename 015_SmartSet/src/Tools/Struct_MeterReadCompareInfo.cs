/*
 * One compared read: class id, OBIS, attribute index, description, CompareValue, and total and
 * failed counts. AttributeIndex is a byte, so it ranges from 0 to 255.
 */
using System;

namespace SmartSet.Tools
{
    public struct Struct_MeterReadCompareInfo
    {
        public UInt16 ClassId;
        public string OBIS;
        public byte AttributeIndex;
        public string Description;
        public string CompareValue;
        public int TotalCount;
        public int FailedCount;
    }
}
