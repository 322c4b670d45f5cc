/*
 * Two lists of 32-bit register values, both null until assigned.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct TouRegister
    {
        public List<UInt32> Register1;
        public List<UInt32> Register2;
    }
}
