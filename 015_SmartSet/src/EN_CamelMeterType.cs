/*
 * Three kinds, WC, CT and DCU; WC is zero, the default.
 */
namespace SmartSet
{
    public enum EN_CamelMeterType
    {
        WC,
        CT,
        DCU
    }
}
