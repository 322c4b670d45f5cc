/*
 * Callback signature that passes one DeviceClass instance to its handler.
 */
using SmartSet.Forms.Configure;

namespace SmartSet
{
    public delegate void DelegateDisconnPrevDevice(DeviceClass device);
}
