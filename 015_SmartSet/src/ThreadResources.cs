/*
 * Five members numbered 0 to 4; the member OperateUpgradeThreadType is distinct from the enum type
 * of that name.
 */
namespace SmartSet
{
    public enum ThreadResources
    {
        OperateUpgradeThreadType,
        IsUpgradeThreadOperating,
        UpgradeThreadMessage,
        IsImport,
        IsCreateUpgradeThread,
    }
}
