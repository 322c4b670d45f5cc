/*
 * Lower and upper clock adjustment limits as 32-bit unsigned values.
 */
using System;

namespace Melsazo.DLMS
{
    public struct clock_adjust_parameter
    {
        public UInt32 adjust_min;
        public UInt32 adjust_max;
    }
}
