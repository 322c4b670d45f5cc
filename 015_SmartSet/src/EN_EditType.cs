/*
 * Four edit kinds, running from et_Number at zero to et_Combox at three.
 */
namespace SmartSet
{
    public enum EN_EditType
    {
        et_Number,
        et_String,
        et_ComplexString,
        et_Combox
    }
}
