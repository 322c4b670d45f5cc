/*
 * Maps a meter number string to a 16-bit device address.
 */
using System;

namespace SmartSet.Tools
{
    public struct Struct_OpalMeternoDeviceAddress
    {
        public string MeterNo;
        public UInt16 DeviceAddress;
    }
}
