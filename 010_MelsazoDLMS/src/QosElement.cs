/*
 * Five one-byte quality-of-service parameters: precedence, delay, reliability, peak and mean
 * throughput.
 */
using System;

namespace Melsazo.DLMS
{
    public struct QosElement
    {
        public Byte Precedence;
        public Byte Delay;
        public Byte Reliability;
        public Byte PeakThroughPut;
        public Byte MeanThroughPut;
    }
}
