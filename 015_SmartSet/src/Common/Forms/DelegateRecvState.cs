/*
 * Callback carrying a message with an en_state level: error, warning, normal, none or tip.
 */
namespace SmartSet.Common.Forms
{
    public delegate void DelegateRecvState(string message ,en_state state);
}
