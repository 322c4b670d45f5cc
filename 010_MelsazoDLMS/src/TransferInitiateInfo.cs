/*
 * Image identifier and total 32-bit image size for a transfer.
 */
using System;

namespace Melsazo.DLMS
{
    public struct TransferInitiateInfo
    {
        public string ImageIdentifier;
        public UInt32 ImageSize;
    }
}
