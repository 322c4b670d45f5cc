/*
 * Internal meter phase categories, with -1 reserved for None.
 */
namespace BLL
{
    internal enum MeterTypes
    {
        SinglePhase= 0,
        PloyPhase=1,
        None=-1,
    }
}
