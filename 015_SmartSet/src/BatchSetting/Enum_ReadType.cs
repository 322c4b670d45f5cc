/*
 * Three read modes; ReadType_onlyShow is zero, so an unset field holds it.
 */
namespace SmartSet.BatchSetting
{
    public enum Enum_ReadType
    {
        ReadType_onlyShow,
        ReadType_onlyExport,
        ReadType_ShowAndExport
    }
}
