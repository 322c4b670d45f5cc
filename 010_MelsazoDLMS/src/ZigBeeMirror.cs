/*
 * A MAC address with its MirrorControl setting, both as strings.
 */
namespace Melsazo.DLMS
{
    public struct ZigBeeMirror
    {
        public string MacAddress;
        public string MirrorControl;

    }
}
