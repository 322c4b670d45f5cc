/*
 * Names a message to cancel by 32-bit ID, with MessageControl text.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ZigBeeCancelMessage
    {
        public UInt32 MessageID;
        public string MessageControl;
 
    }
}
