/*
 * Scaler and unit codes, both held as 32-bit signed integers.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ScalerUnit
    {
        public Int32 Scaler;
        public Int32 Unit;
    }
}
