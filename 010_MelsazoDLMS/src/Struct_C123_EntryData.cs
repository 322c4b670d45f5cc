/*
 * Tags a Struct_C123_EntryAttributeSpecific entry with an array_object_id byte.
 */
using System;

namespace Melsazo.DLMS
{
    public struct Struct_C123_EntryData
    {
        public Byte array_object_id;
        public Struct_C123_EntryAttributeSpecific entry;

    }
}
