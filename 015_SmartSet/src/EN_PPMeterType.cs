/*
 * Three kinds; pmt_PPDC is zero and therefore the default value.
 */
namespace SmartSet
{
    public enum EN_PPMeterType
    {
        pmt_PPDC,
        pmt_LVCT,
        pmt_HVCT
    }
}
