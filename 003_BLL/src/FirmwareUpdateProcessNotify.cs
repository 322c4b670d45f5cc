/*
 * Callback type that receives firmware update progress as an integer percent.
 */
namespace BLL
{
    public delegate void FirmwareUpdateProcessNotify(int percent);
}
