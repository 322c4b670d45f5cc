/*
 * Two variants; it_Ivory is zero, the default of an unset field.
 */
namespace SmartSet
{
    public enum EN_IvoryType
    {
        it_Ivory,
        it_IvoryN
    }
}
