/*
 * Parameterless callback signature that returns nothing to its caller.
 */
namespace SmartSet.Common.Forms
{
    public delegate void MutliBatchStopRead();
}
