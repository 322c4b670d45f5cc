/*
 * Callback signature that carries a single int value to its handler.
 */
namespace SmartSet.Common.Forms
{
    public delegate void DelegateProgress(int val);
}
