/*
 * Eight key kinds with implicit values 0 to 7, from kt_KEK to kt_LLSKey.
 */
namespace SmartSet
{
    public enum EN_KeyType
    {
        kt_KEK,
        kt_EKey,
        kt_AKey,
        kt_BKey,
        kt_HLSKey_Global,
        kt_HLSKey_Unicast,
        kt_UpgradeKey,
        kt_LLSKey
    }
}
