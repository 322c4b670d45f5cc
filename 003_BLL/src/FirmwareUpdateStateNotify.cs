/*
 * Callback type that is handed each new FirmwareUpdateState value.
 */
namespace BLL
{
    public delegate void FirmwareUpdateStateNotify(FirmwareUpdateState state);
}
