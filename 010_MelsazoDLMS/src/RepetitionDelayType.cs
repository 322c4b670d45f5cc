/*
 * Minimum, exponent and maximum of a repetition delay, each 16-bit unsigned.
 */
using System;

namespace Melsazo.DLMS
{
    public struct RepetitionDelayType
    {
        public UInt16 RepetitionDelayMin;
        public UInt16 RepetitionDelayExponent;
        public UInt16 RepetitionDelayMax;
    }
}
