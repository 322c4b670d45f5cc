/*
 * A named single tariff with a signed rate byte and a 16-bit price.
 */
namespace Melsazo.DLMS
{
    public struct Struct_LionSms_Single
    {
        public string name;
        public sbyte rate;
        public short price;
    }
}
