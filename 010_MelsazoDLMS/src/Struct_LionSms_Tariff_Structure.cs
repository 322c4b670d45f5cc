/*
 * A tariff_type byte with a tariff object whose runtime type follows it.
 */
namespace Melsazo.DLMS
{
    public struct Struct_LionSms_Tariff_Structure
    {
        public sbyte tariff_type;
        public object tariff;
    }
}
