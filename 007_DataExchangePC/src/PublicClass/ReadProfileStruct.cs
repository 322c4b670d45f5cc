/*
 * Value type for one profile read: an OBIS code, an IsIndia flag, a from/to time range and an
 * entry descriptor.
 */
using Melsazo.DLMS;

namespace PublicClass
{
    public struct ReadProfileStruct
    {
        public string OBIS;
        public bool IsIndia;
        public CustomDateTime FromDateTime;
        public CustomDateTime ToDateTime;
        public EntryDescriptor EntryDescrip;
    }
}
