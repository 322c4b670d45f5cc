/*
 * One captured sample: its capture time and an unsigned 32-bit value.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ProfileBufferTestElement
    {
        public CustomDateTime CaptureDateTime;
        public UInt32 CaptureValue;

    }
}
