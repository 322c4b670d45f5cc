/*
 * Callback signature that hands one string message to its handler.
 */
namespace SmartSet.Common.Forms
{
    public delegate void DelegateRecv(string message);
}
