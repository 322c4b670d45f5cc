/*
 * pm_Prepay is zero, so an unset field holds pm_Prepay rather than pm_NoPrepay.
 */
namespace SmartSet
{
    public enum EN_PrepayMode
    {
        pm_Prepay,
        pm_NoPrepay
    }
}
