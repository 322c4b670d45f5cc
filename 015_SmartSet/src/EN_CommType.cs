/*
 * Five communication kinds numbered 0 to 4; ct_Comport is the default zero.
 */
namespace SmartSet
{
    public enum EN_CommType
    {
        ct_Comport,
        ct_GPRS,
        ct_Ethernet,
        ct_ByIECmanyFEPs,
        ct_RF
    }
}
