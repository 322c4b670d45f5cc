/*
 * A clock reading with its 16-bit deviation and clock status.
 */
using System;

namespace Melsazo.DLMS
{
    public struct _DateTime
    {
        public DateTime RealTimeClock;
        public Int16 Deviation;
        public ClockStatus Status;
    }
}
