/*
 * One route: destination, next hop, cost, hop and weak-link counts, and valid time.
 */
namespace Melsazo.DLMS
{
    public struct RoutingTableItem
    {
        public ushort DestinationAddress;
        public ushort NextHopAddress;
        public ushort RouteCost;
        public byte HopCount;
        public byte WeakLinkCount;
        public ushort ValidTime;
    }
}
