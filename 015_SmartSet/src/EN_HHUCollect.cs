/*
 * Three outcomes of an add; EN_Exist is zero, EN_AddSucc one, EN_AddFail two.
 */
namespace SmartSet
{
    public enum EN_HHUCollect
    {
        EN_Exist,
        EN_AddSucc,
        EN_AddFail
    }
}
