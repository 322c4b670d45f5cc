/*
 * Four variants numbered 0 to 3; ot_0 is the default zero.
 */
namespace SmartSet
{
    public enum EN_OpalType
    {
        ot_0,
        ot_1,
        ot_Jade,
        ot_Cetus
    }
}
