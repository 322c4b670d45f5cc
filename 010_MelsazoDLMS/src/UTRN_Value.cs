/*
 * A Value string with a Mode byte.
 */
namespace Melsazo.DLMS
{
    public struct UTRN_Value
    {
        public string Value;
        public byte Mode;
    }
}
