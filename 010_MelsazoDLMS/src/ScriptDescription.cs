/*
 * A script ID with its list of action specifications, null until set.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct ScriptDescription
    {
        public UInt16 ScriptId;
        public List<ActionSpecification> ActionSpecifications;
    }
}
