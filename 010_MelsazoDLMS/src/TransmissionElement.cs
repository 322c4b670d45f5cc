/*
 * Per-neighbour link counters: receptions, successful and failed transmissions, each 32-bit
 * unsigned.
 */
using System;

namespace Melsazo.DLMS
{
    public struct TransmissionElement
    {
        public string NeighbourId;
        public UInt32 NumberOfReceptions;
        public UInt32 NumberOfSucessfulTrans;
        public UInt32 NumberOfFailedTrans;
    }
}
