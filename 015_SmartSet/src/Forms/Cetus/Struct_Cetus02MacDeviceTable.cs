/*
 * One entry holding a PAN id, a 16-bit short address and a 32-bit frame counter.
 */
using System;

namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02MacDeviceTable
    {
            public ushort PANId;
            public ushort Short_address;
            public UInt32 Frame_counter;
    }
}
