/*
 * Emergency credit state; the zero default is Inactive.
 */
namespace Melsazo.DLMS
{
    public enum emergency_credit_status_type
    {
        Inactive = 0,
        Active = 1,
    }
}
