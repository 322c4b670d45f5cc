/*
 * Addresses one attribute by class ID, OBIS string and attribute index.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ValueObject
    {
        public UInt16 ClassId;
        public string OBIS;
        public sbyte AttributeIndex;
    }
}
