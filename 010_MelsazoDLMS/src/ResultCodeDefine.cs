/*
 * Result codes grouped by hundreds: 0 to 3 general and port results, 101 to 103 frame format, 201
 * key use, 301 to 306 DLMS replies, 401 to 402 GPRS device state.
 */
namespace Melsazo.DLMS
{
    public enum ResultCodeDefine
    {
        ErrorUnknown = -1,
        ErrorNone = 0,
        ErrorNoResponse = 1,
        ErrorSerialPort = 2,
        ErrorGPRSOpen = 3,

        ErrorDataFormatHDLC = 101,
        ErrorDataFormatPDU = 102,
        ErrorDataFormatGRPS = 103,

        ErrorKeyUse = 201,

        ErrorDLMSConfirmService = 301,
        ErrorDLMSDataAccessTemporaryFailure = 302,
        ErrorDLMSDataAccessReadWriteDenied = 303,
        ErrorDLMSDataAccessObjectUndefined = 304,
        ErrorDLMSDataAccessTypeUnmatched = 305,
        ErrorDLMSDataAccessScopeOfAccessViolated = 306,

        ErrorGPRSDeviceBusy = 401,
        ErrorGPRSDeviceOffline = 402,
    }

    /// <summary>
    /// Internal port results; the numbers overlap ResultCodeDefine (1 is CommPortOpenFail here but
    /// ErrorNoResponse there), so never cast between them.
    /// </summary>
    internal enum ResultDefine
    {
        Ok = 0,
        CommPortOpenFail = 1,
        CloseCommPortFail = 2,
    }
}
