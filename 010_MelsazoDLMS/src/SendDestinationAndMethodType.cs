/*
 * Service type and message type bytes around a destination string.
 */
using System;

namespace Melsazo.DLMS
{
    public struct SendDestinationAndMethodType
    {
        public Byte ServiceType;
        public string Destination;
        public Byte MessageType;
    }
}
