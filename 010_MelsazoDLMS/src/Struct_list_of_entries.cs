/*
 * An entry range from from_entry to to_entry, both 16-bit.
 */
using System;

namespace Melsazo.DLMS
{
    public struct Struct_list_of_entries
    {
        public UInt16 from_entry;
        public UInt16 to_entry;
    }
}
