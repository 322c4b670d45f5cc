/*
 * An entry number paired with an entry whose type is set at runtime.
 */
using System;

namespace Melsazo.DLMS
{
    public struct Struct_C123_EntryAttributeSpecific
    {
        public UInt16 entry_number;
        public Object entry;

    }
}
