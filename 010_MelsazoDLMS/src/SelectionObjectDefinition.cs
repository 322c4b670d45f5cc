/*
 * Mode and Format bytes with an Oper string for one selection.
 */
using System;

namespace Melsazo.DLMS
{
    public struct SelectionObjectDefinition
    {
        public Byte Mode;
        public Byte Format;
        public string Oper;
    }
}
