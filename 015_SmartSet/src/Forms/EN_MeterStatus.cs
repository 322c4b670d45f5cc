/*
 * Five states; ms_FindSerial is zero, so an unset field holds ms_FindSerial, not ms_Init.
 */
namespace SmartSet.Forms
{
    public enum EN_MeterStatus
    {
        ms_FindSerial,
        ms_FindPhase,
        ms_NoFind,
        ms_NoExist,
        ms_Init
    }
}
