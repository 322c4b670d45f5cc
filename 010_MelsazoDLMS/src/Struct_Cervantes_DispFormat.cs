/*
 * One display item: message and instruction bytes, raw text bytes, a symbol code, and the class,
 * OBIS code and attribute of a referenced object.
 */
using System;

namespace Melsazo.DLMS
{
    public struct Struct_Cervantes_DispFormat
    {
        public byte MessageID;
        public byte SpecialMessage;
        public byte Divide;
        public byte SpecialInstruction;
        public byte[] arrText;
        public UInt16 SpecialSymbol;
        public UInt16 Object_ClassID;
        public String Object_ObisCode;
        public byte Object_AttrID;
    }

}
