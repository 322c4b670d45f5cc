/*
 * Tells attributes, which are zero and the default, from methods, which are one.
 */
namespace SmartSet
{
    public enum en_AttrMethod
    {
        en_Attribute,
        en_Method
    }
}
