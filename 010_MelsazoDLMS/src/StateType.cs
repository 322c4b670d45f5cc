/*
 * Link states; the zero default is Connected, not Disconnected.
 */
namespace Melsazo.DLMS
{
    public enum StateType
    {
        Connected = 0,
        Disconnected = 1,
        Connecting = 2,
        Open = 3,
        ErrorInfo = 4,
    }
}
