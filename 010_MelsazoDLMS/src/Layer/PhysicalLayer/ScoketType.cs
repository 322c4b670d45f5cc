/*
 * Socket family and transport choices; TCPV4 is zero, so an unset field means TCPV4.
 */
namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    public enum ScoketType
    {
        TCPV4 = 0, 
        TCPV6, 
        UDPV4,
        UDPV6
    }
}
