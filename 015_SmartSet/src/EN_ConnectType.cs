/*
 * Three connection targets; ct_Meter is zero, the default for unset fields.
 */
namespace SmartSet
{
    public enum EN_ConnectType
    {
        ct_Meter,
        ct_PLCModule,
        ct_GPRSModule
    }
}
