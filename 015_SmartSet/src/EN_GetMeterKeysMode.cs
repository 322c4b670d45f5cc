/*
 * Two modes: Online is zero and the default, Offline is one.
 */
namespace SmartSet
{
    public enum EN_GetMeterKeysMode
    {
        Online,
        Offline
    }
}
