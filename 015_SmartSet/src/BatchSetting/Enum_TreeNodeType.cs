/*
 * Three tree node kinds; TreeNodeType_ReadToSet is zero and so the default value.
 */
namespace SmartSet.BatchSetting
{
    public enum Enum_TreeNodeType
    {
        TreeNodeType_ReadToSet,
        TreeNodeType_onlyRead,
        TreeNodeType_All
    }
}
