/*
 * A device's IEEE address, key type byte, key text and device type byte.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ZigbeeDeviceParams
    {
        public string IeeeAddress;
        public Byte KeyType;
        public string Key;
        public Byte DeviceType;
    }
}
