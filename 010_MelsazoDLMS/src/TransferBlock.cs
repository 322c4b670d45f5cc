/*
 * One transfer block: a 32-bit block number and its content as a string.
 */
using System;

namespace Melsazo.DLMS
{
    public struct TransferBlock
    {
        public UInt32 BlockNumber;
        public string BlockBuffer;
    }
}
