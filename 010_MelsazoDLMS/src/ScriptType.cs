/*
 * Points at a script by logical name and selector number.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ScriptType
    {
        public string LogicalName;
        public UInt16 Selector;
    }
}
