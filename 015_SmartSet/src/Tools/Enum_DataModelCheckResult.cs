/*
 * Failed is zero, so an unset result reads as Failed, not UnCheck.
 */
namespace SmartSet.Tools
{
    public enum Enum_DataModelCheckResult
    {
        Failed,
        Success,
        UnCheck
    }
}
