/*
 * Twelve subtypes with implicit values 0 to 11, from ms_Ivory to Ziv; inserting a member renumbers
 * every member after it.
 */
namespace SmartSet
{
    public enum EN_MeterSubType
    {
        ms_Ivory,
        ms_Diamond,
        ms_IvoryHK,
        ms_DoryHK,
        ms_SelfDef,
        ms_Poplar,
        ms_DiB,
        ms_norma_t,
        Meter_IndiaEDMI_V2,
        MeterSubType_Single,
        ms_Standard,
        Ziv
    }
}
