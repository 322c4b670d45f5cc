namespace SmartSet
{
    /// <summary>
    /// Tells the main form that a device left the area (or concentrator) oldid for the one it now
    /// names, so its tables follow.
    /// </summary>
    public delegate void DelegateChangeDeviceArea(int oldid, SmartSet.Forms.Configure.DeviceClass device);
}
