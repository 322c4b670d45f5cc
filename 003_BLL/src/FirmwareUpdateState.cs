/*
 * Firmware update stages, from initialization through transfer and checks to activation.
 */
namespace BLL
{
    public enum FirmwareUpdateState
    {
        Initializing = 0,
        Transfering = 1,
        IntactnessChecking = 2,
        Verifying = 3,
        TransferOver = 4,
        Activating=5,
        Activated=6,
        ActivateFail=7
    };
}
