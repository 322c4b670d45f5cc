/*
 * A 16-bit unsigned charge paired with its operation period.
 */
using System;

namespace Melsazo.DLMS
{
    public struct StandingCharge
    {
        public OperationPeriod Operation_Period;
        public UInt16 Charges;
    }
}
