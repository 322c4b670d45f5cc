/*
 * A price label text linked to a TOU rate object definition.
 */
namespace Melsazo.DLMS
{
    public struct TariffRateLabel
    {
        public string PriceLabel;
        public ObjectDefinition TouRate;
    }
}
