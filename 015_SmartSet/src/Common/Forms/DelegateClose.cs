/*
 * Callback signature with no arguments and no return value.
 */
namespace SmartSet.Common.Forms
{
    public delegate void DelegateClose();
}
