/*
 * An ExtendedPanId string with the list of device backups to restore.
 */
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct RestoreDevice
    {
        public string ExtendedPanId;
        public List<DeviceBackup> DevicesBackup;
    }
}
