/*
 * One prefix entry: prefix text and length, Link and AutoAddrCfg bytes, and valid and preferred
 * lifetimes as 32-bit values.
 */
namespace Melsazo.DLMS
{
    public struct PrefixTableEntry
    {
        public byte PrefixLength;
        public byte Link;
        public byte AutoAddrCfg;
        public uint ValidLifetime;
        public uint PreferredLifetime;
        public string Prefix;
    }
}
