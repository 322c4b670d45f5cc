/*
 * Three numbered variants; AT_0 is zero and therefore the default value.
 */
namespace SmartSet
{
    public enum EN_AmberType
    {
        AT_0,
        AT_1,
        AT_2
    }
}
