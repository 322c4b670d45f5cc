/*
 * Wraps a ZigBee network control object at one OBIS code and forwards commands and attribute reads
 * and writes to the ClassZigBeeNetworkControl handler that a BLL.DLMSOperator exposes. Every
 * method first sets the handler's OBIS code to this instance's oBis, because the handler is
 * reached through the operator rather than owned here, and another caller may have left a
 * different code on it. Command methods return the handler's result directly. Read methods copy a
 * handler property into the matching public field only after GetRequest succeeds, and set methods
 * load the field into the handler before SetRequest. A null operator makes every method return
 * false without touching anything.
 */
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public class ZigBeeNetworkControlClass_dlms : BaseClass
    {
        private MeterClass meterClass;

        /// <summary>
        /// Value of attribute 2: ReadEnableDisableJoining fills it and SetEnableDisableJoining
        /// sends it, so assign it before calling the setter.
        /// </summary>
        public bool EnableDisableJoining;
        /// <summary>
        /// Value of attribute 3, filled and sent by ReadJoinTimeout and SetJoinTimeout in the same
        /// way.
        /// </summary>
        public ushort JoinTimeout;
        /// <summary>
        /// Value of attribute 4; it stays null until ReadActiveDevices succeeds or a caller assigns
        /// it.
        /// </summary>
        public System.Collections.Generic.List<NetworkDevice> ActiveDevices;

        /// <summary>
        /// The obis string goes into the inherited oBis field and addresses every request below;
        /// nothing here checks its format.
        /// </summary>
        public ZigBeeNetworkControlClass_dlms(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// backup is passed by ref on to BackupPan, so the handler can fill or replace the caller's
        /// variable. A false result means either no operator or a failed handler call, and the
        /// caller cannot tell which.
        /// </summary>
        public bool BackupHan(ref BackupDevices backup, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // This must run before the call. The handler is shared through the operator, so
                // without this line the command would go to whichever OBIS code was set last.
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.BackupPan(ref backup);
            }
            return false;
        }

        public bool CreateHan(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.CreatePan();
            }
            return false;
        }

        /// <summary>
        /// The IEEE address string is passed on unchanged, with no format check here.
        /// </summary>
        public bool IdentifyDevice(string ieeeAddress, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.IdentifyDevice(ieeeAddress);
            }
            return false;
        }

        public bool RegisterDevice(ZigbeeDeviceParams dp, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.RegisterDevice(dp);
            }
            return false;
        }

        public bool RemoveHan(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.RemovePan();
            }
            return false;
        }

        public bool RemoveMirror(ZigBeeMirror mirror, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.RemoveMirror(mirror);
            }
            return false;
        }

        public bool RestoreHan(RestoreDevice restore, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.RestorePan(restore);
            }
            return false;
        }

        public bool UnregisterAllDevices(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.UnregisterAllDevices();
            }
            return false;
        }

        public bool UnregisterDevice(string ieeeAddress, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.UnregisterDevice(ieeeAddress);
            }
            return false;
        }

        public bool UpdateLinkKey(string ieeeAddress, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.UpdateLinkKey(ieeeAddress);
            }
            return false;
        }

        public bool UpdateNetworkKey(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.UpdateNetworkKey();
            }
            return false;
        }

        #region Attribute Read & Write

        /// <summary>
        /// Reads attribute 2. If GetRequest fails, EnableDisableJoining keeps its previous value
        /// and the method returns false, so check the result before trusting the field.
        /// </summary>
        internal bool ReadEnableDisableJoining(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                // The attribute ID is set again on every call because the other read and set
                // methods leave the shared handler at 3 or 4.
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = 2;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.GetRequest())
                {
                    EnableDisableJoining = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.EnableDisableJoining;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 2 from the public field, so the value currently in EnableDisableJoining
        /// is the one sent.
        /// </summary>
        internal bool SetEnableDisableJoining(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = 2;
                // The value is loaded after the OBIS code and attribute ID, so all three are on
                // the handler when SetRequest runs.
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.EnableDisableJoining = EnableDisableJoining;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 3 in the same way as ReadEnableDisableJoining. Because the field is a
        /// ushort, the timeout can only range from 0 to 65535.
        /// </summary>
        internal bool ReadJoinTimeout(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = 3;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.GetRequest())
                {
                    JoinTimeout = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.JoinTimeout;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends JoinTimeout as attribute 3 and returns the SetRequest result as is.
        /// </summary>
        internal bool SetJoinTimeout(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = 3;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.JoinTimeout = JoinTimeout;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into ActiveDevices. On failure the list from an earlier read stays in
        /// place.
        /// </summary>
        internal bool ReadActiveDevices(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = 4;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.GetRequest())
                {
                    ActiveDevices = dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.ActiveDevices;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the current ActiveDevices as attribute 4. If the field was never read or assigned,
        /// the handler receives null.
        /// </summary>
        internal bool SetActiveDevices(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = 4;
                dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.ActiveDevices = ActiveDevices;
                return dlmsOper.GetClassDLMS._classDLMS.ClassZigBeeNetworkControl.SetRequest();
            }
            return false;
        }

        #endregion
    }
}
