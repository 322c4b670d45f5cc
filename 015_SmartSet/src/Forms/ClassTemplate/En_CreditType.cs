/*
 * Five credit kinds numbered 0 to 4; token_credit is the default zero.
 */
namespace SmartSet.Forms.ClassTemplate
{
    public enum En_CreditType
    {
        token_credit,
        reserved_credit,
        emergency_credit,
        time_based_credit,
        consumption_based_credit
    };
}
