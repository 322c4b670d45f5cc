/*
 * A message with ID, text, 16-bit duration, control text and target MAC address.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ZigBeeMessage
    {
        public UInt32 MessageID;
        public string Message;
        public UInt16 Duration;
        public string MessageControl;
        public string MacAddress;
    }
}
