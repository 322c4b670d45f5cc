/*
 * Hardware, software, regional parameters and protocol versions, all as strings.
 */
namespace Melsazo.DLMS
{
    public struct Versions
    {
        public string HardwareVersion;
        public string SoftwareVersion;
        public string RegionalParametersVersion;
        public string ProtocolVersion;
    }
}
