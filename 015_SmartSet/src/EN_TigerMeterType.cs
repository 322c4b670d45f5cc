/*
 * Three variants; Tiger05_SP is zero and so the default value.
 */
namespace SmartSet
{
    public enum EN_TigerMeterType
    {
        Tiger05_SP,
        Tiger05_PP,
        Tiger07_SP
    }
}
