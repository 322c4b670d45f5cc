/*
 * Five levels; en_error is zero, so an unset field reads as en_error.
 */
namespace SmartSet
{
    public enum en_state
    {
        en_error,
        en_warning,
        en_normal,
        en_none,
        en_tip
    }
}
