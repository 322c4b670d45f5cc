/*
 * One table entry: a 16-bit short address with its Lqi and POSValidTime bytes.
 */
namespace Melsazo.DLMS
{
    public struct PosTable
    {
        public ushort ShortAddress;
        public byte Lqi;
        public byte POSValidTime;
    }
}
