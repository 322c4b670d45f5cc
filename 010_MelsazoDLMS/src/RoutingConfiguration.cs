/*
 * ADP routing settings as one flat record: the two TTL fields are 16-bit, and every other field,
 * including the six AdpK values, is a single byte.
 */
namespace Melsazo.DLMS
{
    public struct RoutingConfiguration
    {
        public byte AdpNetTraversalTime;
        public ushort AdpRoutingTableEntryTtl;
        public byte AdpKr;
        public byte AdpKm;
        public byte AdpKc;
        public byte AdpKq;
        public byte AdpKh;
        public byte AdpKrt;
        public byte AdpRreqRetries;
        public byte AdpRreqRerrWait;
        public ushort AdpBlackListTableEntryTtl;
        public byte AdpUnicastRreqGenEnable;
        public byte AdpRlcEnabled;
        public byte AdpAddRevLinkCost;
    }
}
