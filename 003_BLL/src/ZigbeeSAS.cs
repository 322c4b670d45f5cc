using System;
using System.Collections.Generic;
using System.Linq;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// provides functionality to manage simple ZigBee device administration functions.
    /// </summary>
    public class ClassZigBeeNetworkControl : ClassBase
    {
        
        /// <summary>
        /// Forces ZigBee network to allow new devices to join, updates state to the pending internal attribute, this value is authorised in pre_commit and applied during commit. Is valid for duration set by the 'join_timeout'.
        /// </summary>
        public bool EnableDisableJoining;

        /// <summary>
        /// Sets timout value for new devices to join, updates state to the pending internal attribute, this value is authorised in pre_commit and applied during commit.
        /// </summary>
        public UInt16 JoinTimeout;

        /// <summary>
        /// Provides a list of active ZigBee devices on the network, returned as a 'map' (array of associations) indexed by the devices logical name.
        /// </summary>
        public List<NetworkDevice> ActiveDevices;
                      
        /// <summary>
        /// The ClassDLMS instance is handed to the base class. All meter traffic in this class goes
        /// through DLMS._classDLMS.
        /// </summary>
        public ClassZigBeeNetworkControl(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Gets ZigBeeNetworkControl class attibute(s) from meter.
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // OBISCode and AttributeID are copied onto the shared protocol object before the
            // request. That object is reached through DLMS._classDLMS and holds only the last
            // values written, so they must be set immediately before GetRequest.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassZigBeeNetworkControl.GetRequest() == true)
                {
                    //Loical Name
                    if (AttributeID == 1)
                    {
                        // Attribute 1 is answered here. The chain below has no branch for 1, so
                        // this is the only field updated for a logical-name read.
                        LogicName = DLMS._classDLMS.ClassZigBeeNetworkControl.LogicalName;
                    }
                    // Only the field matching AttributeID is copied back. The other fields keep
                    // their previous values.
                    if (AttributeID == 2)
                        EnableDisableJoining = DLMS._classDLMS.ClassZigBeeNetworkControl.EnableDisableJoining;
                    else if (AttributeID == 3)
                        JoinTimeout = DLMS._classDLMS.ClassZigBeeNetworkControl.JoinTimeout;
                    else if (AttributeID == 4)
                        ActiveDevices = DLMS._classDLMS.ClassZigBeeNetworkControl.ActiveDevices;
                    // Returns true for any attribute ID the meter accepted, including IDs this
                    // class has no branch for. In that case no field is updated.
                    return true;
                }
                else
                {
                    // ClassDLMS._errMessage is static, so all wrapper instances share it. It holds
                    // the result text of the most recent failure only.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException Ex)
            {
                // HDLC link failures leave this method as exceptions, unlike other errors, so the
                // caller can tell a broken link from a refused request. Any other exception is
                // logged and reported as false.
                throw Ex;
            }
            catch (Exception Ex)
            {
                // Only the message is logged. The caller sees a plain false, and
                // ClassDLMS._errMessage is not updated on this path, so it may still hold text
                // from an earlier failure.
                LoggingService.Info(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ZigBeeNetworkControl class attibute(s) on meter.
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.AttributeID = AttributeID;
            // Only the attribute matching AttributeID is copied to the protocol object, so a Set
            // writes exactly one attribute per call.
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeNetworkControl.EnableDisableJoining = EnableDisableJoining;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeNetworkControl.JoinTimeout = JoinTimeout;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeNetworkControl.ActiveDevices = ActiveDevices;
            else
            {
                // Attribute 1 (logical name) and any unlisted ID are refused here, before anything
                // is sent to the meter.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // The request is sent only after the value has been staged on the shared object above.
            // Reordering these steps would send a stale value.
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.SetRequest() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Creates a new device entry in the network.
        /// </summary>
        /// <param name="zdp"></param>
        /// <returns></returns>
        public bool RegisterDevice(ZigbeeDeviceParams zdp)
        {
            // OBISCode and MethodID must be set on the shared object before the call, because
            // every method wrapper reuses the same protocol object.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            // Method IDs 1 to 11 select the network control method on the meter. Each wrapper
            // below fixes its own ID, and the IDs must stay in step with the meter's method
            // numbering.
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 1;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.RegisterDevice(zdp) == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Deletes the entry in the 'active devices' attribute for the specified ieee_address.
        /// </summary>
        /// <param name="ieeeAddress"></param>
        /// <returns></returns>
        public bool UnregisterDevice(string ieeeAddress)
        {
            // MethodID 2 removes one entry, identified by the IEEE address string passed through
            // unchanged.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 2;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.UnregisterDevice(ieeeAddress) == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method to clear the whole 'active devices' attribute to leave the device with no devices defined.
        /// </summary>
        /// <returns></returns>
        public bool UnregisterAllDevices()
        {
            // MethodID 3 takes no parameters and clears every registered device at once.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 3;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.UnregisterAllDevices() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Backs up the current state of the PAN and returns the a backup data packet and representation of that state in a response APDU.
        /// </summary>
        /// <param name="backup"></param>
        /// <returns></returns>
        public bool BackupPan(ref BackupDevices backup)
        {
            // MethodID 4 is the backup call. The result comes back through the ref parameter
            // rather than through the return value.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 4;
            BackupDevices backupdevices = new BackupDevices();
            // The lower layer fills a fresh local object, and it is copied to the caller's
            // reference only on success. On failure the caller's 'backup' keeps whatever it held
            // before the call.
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.BackupPan(ref backupdevices))
            {
                // Assigned only after the request succeeds, so a failed backup never overwrites an
                // earlier good backup the caller still holds.
                backup = backupdevices;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// This method is used to restore the state of a PAN from a backup taken using the previous method.
        /// When restoring a PAN, the meter broadcasts APS and MAC security frame counter updates to all devices in the new PAN.
        /// </summary>
        /// <param name="restore"></param>
        /// <returns></returns>
        public bool RestorePan(RestoreDevice restore)
        {
            // MethodID 5 restores from a RestoreDevice value. The summary says this pairs with a
            // backup from method 4.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 5;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.RestorePan(restore) == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method that causes the device with the IEEE address specified by the 'ieeeAddress' method call parameter to flash an LED for approximately 2.5s.
        /// </summary>
        /// <param name="ieeeAddress"></param>
        /// <returns></returns>
        public bool IdentifyDevice(string ieeeAddress)
        {
            // MethodID 6. The IEEE address is passed through as a string with no format check
            // here.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 6;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.IdentifyDevice(ieeeAddress) == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method enables the removal of a mirror.
        /// </summary>
        /// <param name="mirror"></param>
        /// <returns></returns>
        public bool RemoveMirror(ZigBeeMirror mirror)
        {
            // MethodID 7 removes the given mirror.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 7;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.RemoveMirror(mirror) == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method that updates the network key shared between all devices on the network. 
        /// </summary>
        /// <returns></returns>
        public bool UpdateNetworkKey()
        {
            // MethodID 8 renews the network key for the whole network and takes no parameters.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 8;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.UpdateNetworkKey() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method that updates the link key shared between the specified device and the coordinator.
        /// The specified device will be uniquely identified by its IEEE address.
        /// This method initiates a Trust Centre Link Key Update service following sending the command fromt the meter to the device. This causes the device to send a Request Key command to the coordinator which will generate a new unique link key for that device only. This link key will be transmitted to the device encrypted with the devices master key.
        /// </summary>
        /// <param name="ieeeAddress"></param>
        /// <returns></returns>
        public bool UpdateLinkKey(string ieeeAddress)
        {
            // MethodID 9 renews the link key of the single device named by its IEEE address.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 9;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.UpdateLinkKey(ieeeAddress) == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method that causes a ZigBeePremium coordinator to attempt to create a new PAN.
        /// After having this method invoked, the coordinator should undergo the same actions as powering on an uninitialized coordinator.
        /// </summary>
        /// <returns></returns>
        public bool CreatePan()
        {
            // MethodID 10 asks the coordinator to start a new PAN.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 10;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.CreatePan() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Method that removes the network, clearing all current routing tables and security settings including network and link keys.
        /// The device may lose its 'registered' status with DLMS proxy and reset.
        /// </summary>
        /// <returns></returns>
        public bool RemovePan()
        {
            // MethodID 11 removes the network along with its keys. The summary says the device may
            // reset afterwards.
            DLMS._classDLMS.ClassZigBeeNetworkControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeNetworkControl.MethodID = 11;
            if (DLMS._classDLMS.ClassZigBeeNetworkControl.RemovePan() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }

    /// <summary>
    /// Indicates the fragmentation parameters being used.
    /// This is for HAN on COSEM ZIgbee ZSE only.
    /// </summary>
    public class ClassZigBeeSASFragmentation : ClassBase
    {
        /// <summary>
        /// Sets the inter-frame delay.
        /// </summary>
        public ushort ApsInterframeDalay;

        /// <summary>
        /// Sets the APS maximum window size.
        /// </summary>
        public ushort ApsMaxWindowSize;

        /// <summary>
        /// Creates new instance of ClassZigBeeSASFragmentation.
        /// </summary>
        /// <param name="dlms"></param>
        public ClassZigBeeSASFragmentation(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Gets ZigBeeSASFragmentation class attibute(s) from meter.
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // The same staging rule applies as for network control: OBIS code and attribute must
            // be set on the shared object before GetRequest.
            DLMS._classDLMS.ClassZigBeeSASFragmentation.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASFragmentation.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassZigBeeSASFragmentation.GetRequest() == true)
                {
                    //Loical Name
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeSASFragmentation.LogicalName;
                    }
                    // Attribute 2 is the inter-frame delay and attribute 3 is the maximum window
                    // size. Any other ID leaves both fields unchanged.
                    if (AttributeID == 2)
                        ApsInterframeDalay = DLMS._classDLMS.ClassZigBeeSASFragmentation.ApsInterframeDalay;
                    else if (AttributeID == 3)
                        ApsMaxWindowSize = DLMS._classDLMS.ClassZigBeeSASFragmentation.ApsMaxWindowSize;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch(HDLCException Ex)
            {
                // Link-level HDLC failures are rethrown to the caller. Other exceptions become a
                // logged false.
                throw Ex;
            }
            catch (Exception Ex)
            {
                LoggingService.Info(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ZigBeeSASFragmentation class attibute(s) on meter.
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassZigBeeSASFragmentation.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASFragmentation.AttributeID = AttributeID;
            // Only attributes 2 and 3 are writable through this wrapper.
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSASFragmentation.ApsInterframeDalay = ApsInterframeDalay;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSASFragmentation.ApsMaxWindowSize = ApsMaxWindowSize;
            else
            {
                // Logical name and unknown IDs are rejected locally, so no request is sent.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassZigBeeSASFragmentation.SetRequest() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }

    /// <summary>
    /// Indicates the fragmentation parameters being used with DLMS standard naming.
    /// </summary>
    public class ClassZigBeeSASFragmentation_DlmsStandard : ClassBase
    {
        /// <summary>
        /// Sets the inter-frame delay.
        /// </summary>
        public ushort ApsInterFrameDelay;

        /// <summary>
        /// Sets the APS maximum window size.
        /// </summary>
        public ushort ApsMaxWindowSize;

        /// <summary>
        /// Creates new instance of ClassZigBeeSASFragmentation_DlmsStandard.
        /// </summary>
        /// <param name="dlms"></param>
        public ClassZigBeeSASFragmentation_DlmsStandard(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Gets ZigBeeSASFragmentation class attibute(s) from meter.
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // This is the same layout as ClassZigBeeSASFragmentation, but it is staged on the
            // separate DlmsStandard protocol object, so the two wrappers do not share state.
            DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.GetRequest() == true)
                {
                    //Loical Name
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.LogicalName;
                    }
                    if (AttributeID == 2)
                        ApsInterFrameDelay = DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsInterFrameDelay;
                    else if (AttributeID == 3)
                        ApsMaxWindowSize = DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsMaxWindowSize;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException Ex)
            {
                // HDLC link failures propagate to the caller. Other exceptions are logged and
                // reported as false.
                throw Ex;
            }
            catch (Exception Ex)
            {
                LoggingService.Info(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ZigBeeSASFragmentation class attibute(s) on meter.
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.AttributeID = AttributeID;
            // Only attributes 2 and 3 are writable. Attribute 1 and unknown IDs fail before
            // anything is sent.
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsInterFrameDelay = ApsInterFrameDelay;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.ApsMaxWindowSize = ApsMaxWindowSize;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassZigBeeSASFragmentationDlmsStandard.SetRequest() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }

    /// <summary>
    /// Indicates the join configuration of the ESI.
    /// </summary>
    public class ClassZigBeeSASJoin : ClassBase
    {
        /// <summary>
        /// Specifies the number of scanning attempts made inot finding a PAN.
        /// </summary>
        public byte ScanAttempts;

        /// <summary>
        /// Determines how long the ESI will wait in between scanning attempts.
        /// </summary>
        public ushort TimeBetweenScans;

        /// <summary>
        /// Configures the ESI for a periodic rejoin procedure and peiod.
        /// </summary>
        public ushort RejoinInterval;

        /// <summary>
        /// Configures the ESI for an exponential backoff rejoin procedure.
        /// </summary>
        public ushort MaxRejoinInterval;
      
        /// <summary>
        /// Creates a new instance of ClassZigBeeSASJoin.
        /// </summary>
        /// <param name="dlms"></param>
        public ClassZigBeeSASJoin(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Gets ZigBeeSASJoin class attribute(s) from meter.
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // The join settings are staged on the shared protocol object before the request, as in
            // the other wrappers.
            DLMS._classDLMS.ClassZigBeeSASJoin.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASJoin.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassZigBeeSASJoin.GetRequest() == true)
                {
                    //Loical Name
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeSASJoin.LogicalName;
                    }
                    // Attributes 2 to 5 map to scan attempts, time between scans, rejoin interval
                    // and maximum rejoin interval, in that order.
                    if (AttributeID == 2)
                        ScanAttempts = DLMS._classDLMS.ClassZigBeeSASJoin.ScanAttempts;
                    else if (AttributeID == 3)
                        TimeBetweenScans = DLMS._classDLMS.ClassZigBeeSASJoin.TimeBetweenScans;
                    else if (AttributeID == 4)
                        RejoinInterval = DLMS._classDLMS.ClassZigBeeSASJoin.RejoinInterval;
                    else if (AttributeID == 5)
                        MaxRejoinInterval = DLMS._classDLMS.ClassZigBeeSASJoin.MaxRejoinInterval;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException Ex)
            {
                throw Ex;
            }
            catch (Exception Ex)
            {
                LoggingService.Info(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ZigBeeSASJoin class attibute(s) on meter.
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassZigBeeSASJoin.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASJoin.AttributeID = AttributeID;
            // Exactly one join attribute is written per call, chosen by AttributeID from 2 to 5.
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSASJoin.ScanAttempts = ScanAttempts;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSASJoin.TimeBetweenScans = TimeBetweenScans;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeSASJoin.RejoinInterval = RejoinInterval;
            else if (AttributeID == 5)
                DLMS._classDLMS.ClassZigBeeSASJoin.MaxRejoinInterval = MaxRejoinInterval;
            else
            {
                // Attribute 1 and any ID outside 2 to 5 are refused without contacting the meter.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassZigBeeSASJoin.SetRequest() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }

    /// <summary>
    /// This wrapper mirrors ClassZigBeeSASJoin but uses the DlmsStandard protocol object, and names
    /// attribute 5 RejoinRetryInterval instead of MaxRejoinInterval.
    /// </summary>
    public class ClassZigBeeSASJoin_DlmsStandard : ClassBase
    {
        /// <summary>
        /// Specifies the number of scanning attempts made inot finding a PAN.
        /// </summary>
        public byte ScanAttempts;

        /// <summary>
        /// Determines how long the ESI will wait in between scanning attempts.
        /// </summary>
        public ushort TimeBetweenScans;

        /// <summary>
        /// Configures the ESI for a periodic rejoin procedure and peiod.
        /// </summary>
        public ushort RejoinInterval;

        /// <summary>
        /// Configures the ESI for an exponential backoff rejoin procedure.
        /// </summary>
        public ushort RejoinRetryInterval;

        /// <summary>
        /// Creates a new instance of ClassZigBeeSASJoin_DlmsStandard.
        /// </summary>
        /// <param name="dlms"></param>
        public ClassZigBeeSASJoin_DlmsStandard(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Gets ZigBeeSASJoin class attribute(s) from meter.
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.GetRequest() == true)
                {
                    //Loical Name
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.LogicalName;
                    }
                    // Attribute 5 fills RejoinRetryInterval here, where the non-standard join
                    // wrapper fills MaxRejoinInterval.
                    if (AttributeID == 2)
                        ScanAttempts = DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.ScanAttempts;
                    else if (AttributeID == 3)
                        TimeBetweenScans = DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.TimeBetweenScans;
                    else if (AttributeID == 4)
                        RejoinInterval = DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinInterval;
                    else if (AttributeID == 5)
                        RejoinRetryInterval = DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinRetryInterval;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException Ex)
            {
                throw Ex;
            }
            catch (Exception Ex)
            {
                LoggingService.Info(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ZigBeeSASJoin class attibute(s) on meter.
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.AttributeID = AttributeID;
            // Writable attributes are 2 to 5. Anything else returns false with "Service not
            // supported".
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.ScanAttempts = ScanAttempts;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.TimeBetweenScans = TimeBetweenScans;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinInterval = RejoinInterval;
            else if (AttributeID == 5)
                DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.RejoinRetryInterval = RejoinRetryInterval;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassZigBeeSASJoinDlmsStandard.SetRequest() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }

    /// <summary>
    /// ZigBeeSASStartUp
    /// </summary>
    public class ClassZigBeeSASStartUp : ClassBase
    {
        /// <summary>
        /// Attribute Description: Determines the ShortAddress used during startup (network join).
        /// </summary>
        public UInt16 ShortAddress;

        /// <summary>
        /// Attribute Description: Specifies the ExtendedPanId of the network to join.
        /// </summary>
        public string ExtenedPanId;

        /// <summary>
        /// Attribute Description: Specifies the PanId of the network to join.
        /// </summary>
        public UInt16 PanId;

        /// <summary>
        /// Attribute Description: Stipulates which channels to scan in the search for a suitable network to join.
        /// </summary>
        public UInt32 ChannelMask;

        /// <summary>
        /// Attribute Description: Stipulates which iteration of the ZigBee on-air standard (ZigBee-2007, ZigBee-2011) the ESI should be using.
        /// </summary>
        public byte ProtocolVersion;

        /// <summary>
        /// Attribute Description: Stipulates on which stack profile the networkk should run.
        /// </summary>
        public byte StackProfile;

        /// <summary>
        /// Attribute 8. The raw byte is passed through unchanged to and from the meter.
        /// </summary>
        public byte StartUpControl;

        /// <summary>
        /// Attribute Description: The IEEE address of the trust centre, ZCR device, of the network the ESI should join.
        /// </summary>
        public string TrustCentreAdress;

        /// <summary>
        /// Attribute Description: The 128 bit link key, master key, pre-configured into the network. 
        /// </summary>
        public string LinkKey;

        /// <summary>
        /// Attribute Description: The 128 bit network key used to encrypt / decrypt data on the HAN of the meter (ZigBee network).
        /// </summary>
        public string NetworkKey;

        /// <summary>
        /// Attribute Description: Used to disable security during network join.
        /// </summary>
        public bool UseInsecureJoin;

        /// <summary>
        /// Creates a new instance of ClassZigBeeSASStartUp.
        /// </summary>
        /// <param name="dlms"></param>
        public ClassZigBeeSASStartUp(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// Gets ZigBeeSASStartUp class attibute(s) from meter.
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // Startup settings are staged on the shared protocol object before the request, as in
            // the other wrappers.
            DLMS._classDLMS.ClassZigBeeSASStartUp.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASStartUp.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassZigBeeSASStartUp.GetRequest() == true)
                {
                    //Loical Name
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeSASStartUp.LogicalName;
                    }
                    // Attributes 2 to 12 map in declaration order, from ShortAddress to
                    // UseInsecureJoin. Addresses, PAN ID and keys are carried as strings exactly
                    // as the protocol layer returns them.
                    if (AttributeID == 2)
                        ShortAddress = DLMS._classDLMS.ClassZigBeeSASStartUp.ShortAddress;
                    else if (AttributeID == 3)
                        ExtenedPanId = DLMS._classDLMS.ClassZigBeeSASStartUp.ExtenedPanId;
                    else if (AttributeID == 4)
                        PanId = DLMS._classDLMS.ClassZigBeeSASStartUp.PanId;
                    else if (AttributeID == 5)
                        ChannelMask = DLMS._classDLMS.ClassZigBeeSASStartUp.ChannelMask;
                    else if (AttributeID == 6)
                        ProtocolVersion = DLMS._classDLMS.ClassZigBeeSASStartUp.ProtocolVersion;
                    else if (AttributeID == 7)
                        StackProfile = DLMS._classDLMS.ClassZigBeeSASStartUp.StackProfile;
                    else if (AttributeID == 8)
                        StartUpControl = DLMS._classDLMS.ClassZigBeeSASStartUp.StartUpControl;
                    else if (AttributeID == 9)
                        TrustCentreAdress = DLMS._classDLMS.ClassZigBeeSASStartUp.TrustCentreAdress;
                    else if (AttributeID == 10)
                        LinkKey = DLMS._classDLMS.ClassZigBeeSASStartUp.LinkKey;
                    else if (AttributeID == 11)
                        NetworkKey = DLMS._classDLMS.ClassZigBeeSASStartUp.NetworkKey;
                    else if (AttributeID == 12)
                        UseInsecureJoin = DLMS._classDLMS.ClassZigBeeSASStartUp.UseInsecureJoin;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException Ex)
            {
                // HDLC link failures are rethrown. Other exceptions are logged and reported as
                // false.
                throw Ex;
            }
            catch (Exception Ex)
            {
                LoggingService.Info(Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Sets ZigBeeSASStartUp class attibute(s) on meter.
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassZigBeeSASStartUp.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSASStartUp.AttributeID = AttributeID;
            // One startup attribute from 2 to 12 is written per call. Key and address strings are
            // handed to the protocol layer unchecked.
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSASStartUp.ShortAddress = ShortAddress;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSASStartUp.ExtenedPanId = ExtenedPanId;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeSASStartUp.PanId = PanId;
            else if (AttributeID == 5)
                DLMS._classDLMS.ClassZigBeeSASStartUp.ChannelMask = ChannelMask;
            else if (AttributeID == 6)
                DLMS._classDLMS.ClassZigBeeSASStartUp.ProtocolVersion = ProtocolVersion;
            else if (AttributeID == 7)
                DLMS._classDLMS.ClassZigBeeSASStartUp.StackProfile = StackProfile;
            else if (AttributeID == 8)
                DLMS._classDLMS.ClassZigBeeSASStartUp.StartUpControl = StartUpControl;
            else if (AttributeID == 9)
                DLMS._classDLMS.ClassZigBeeSASStartUp.TrustCentreAdress = TrustCentreAdress;
            else if (AttributeID == 10)
                DLMS._classDLMS.ClassZigBeeSASStartUp.LinkKey = LinkKey;
            else if (AttributeID == 11)
                DLMS._classDLMS.ClassZigBeeSASStartUp.NetworkKey = NetworkKey;
            else if (AttributeID == 12)
                DLMS._classDLMS.ClassZigBeeSASStartUp.UseInsecureJoin = UseInsecureJoin;
            else
            {
                // Attribute 1 and IDs above 12 are refused locally.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // The request is sent only after the chosen value has been staged.
            if (DLMS._classDLMS.ClassZigBeeSASStartUp.SetRequest() == true)
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }

}
