/*
 * Two wake-up methods: en_Ring is zero and en_SMS is one.
 */
namespace SmartSet
{
    public enum EN_WakeUpType
    {
        en_Ring,
        en_SMS
    }
}
