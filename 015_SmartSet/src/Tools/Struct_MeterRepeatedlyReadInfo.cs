/*
 * Repeat-read tally for one item: class id, OBIS, attribute index, description, and total and
 * failed counts.
 */
using System;

namespace SmartSet.Tools
{
    public struct Struct_MeterRepeatedlyReadInfo
    {
        public UInt16 ClassId;
        public string OBIS;
        public byte AttributeIndex;
        public string Description;
        public int TotalCount;
        public int FailedCount;
    }
}
