/*
 * Callback signature that hands one DeviceClass instance to its handler.
 */
using SmartSet.Forms.Configure;

namespace SmartSet.Forms
{
    public delegate void DelegateSyncMeterTable(DeviceClass device);
}
