/*
 * Three device kinds; dt_Concentrator is zero and so the default value.
 */
namespace SmartSet
{
    public enum EN_DeviceType
    {
        dt_Concentrator,
        dt_Meter,
        dt_Repeater
    }
}
