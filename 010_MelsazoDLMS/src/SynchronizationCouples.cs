/*
 * A 16-bit MAC address with its 32-bit synchronizations counter.
 */
using System;

namespace Melsazo.DLMS
{
    public struct SynchronizationCouples
    {
        public UInt16 MacAddress;
        public UInt32 SynchronizationsCounter;
    }
}
