/*
 * Tariff modes combining TOU and block pricing, numbered zero to four.
 */
namespace Melsazo.DLMS
{
    public enum TouMode
    {
        TouOnlyMode = 0,
        TouWithBlockMode = 1,
        BlockOnlyWithoutTouMode = 2,
        PrimitiveOnlyNeitherTouNorBlockMode = 3,
        RealTmeMode = 4
    }
}
