/*
 * Drives a ZigBee SETC control object through the protocol object at
 * DLMS._classDLMS.ClassZigBeeSETCControl. Get and Set move one attribute, 2 to 4, chosen by
 * AttributeID. Eleven wrapper methods each invoke one device method by a fixed MethodID from 1 to
 * 11. Every call first stages OBISCode, plus AttributeID or MethodID, on that object and then
 * issues the request. A false result leaves the reason in the static ClassDLMS._errMessage. Only
 * Get catches exceptions; Set and the method wrappers let them reach the caller.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace BLL
{
    [Serializable]
    public class ClassZigBeeSETCControl : ClassBase
    {
        #region Fields

        /// <summary>
        /// Attributes 2, 3 and 4 in declaration order. Each field changes only when a Get for its
        /// ID succeeds.
        /// </summary>
        public bool EnableDisableJoining;
        public ushort JoinTimeout;
        public List<NetworkDevice> ActiveDevices;

        #endregion

        #region Constructor 

        public ClassZigBeeSETCControl(ClassDLMS dlms)
            : base(dlms)
        { }

        #endregion

        public override bool Get()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // GetRequest takes no arguments, so the object and attribute are passed only through
            // these staged properties. They must be set before each request.
            DLMS._classDLMS.ClassZigBeeSETCControl.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassZigBeeSETCControl.GetRequest())
                {
                    //get any update

                    if (AttributeID == 1)
                    {
                        // Attribute 1 is handled outside the chain below, which then matches
                        // nothing, so the method returns true after setting LogicName.
                        LogicName = DLMS._classDLMS.ClassZigBeeSETCControl.LogicalName;
                    }

                    // Example: AttributeID 3 copies only JoinTimeout. IDs above 4 still send the
                    // request and return true on success without touching any field.
                    if (AttributeID == 2)
                        EnableDisableJoining = DLMS._classDLMS.ClassZigBeeSETCControl.EnableDisableJoining;
                    else if (AttributeID == 3)
                        JoinTimeout = DLMS._classDLMS.ClassZigBeeSETCControl.JoinTimeout;
                    else if (AttributeID == 4)
                        ActiveDevices = DLMS._classDLMS.ClassZigBeeSETCControl.ActiveDevices;

                    return true;
                }
                else
                {
                    // A failed request that did not throw reports false and keeps the protocol
                    // layer's result text.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException hdlcException)
            {
                //must pass through to the outer layer
                throw hdlcException;
            }
            catch (Exception exception)
            {
                // Other exceptions are only logged by message and become false. _errMessage is not
                // updated here, so it may hold an older message.
                Utils.LoggingService.Info(exception.Message);
                //unknown exception
                return false;
            }
        }
        public override bool Set()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // There is no try block in Set, so exceptions from staging or SetRequest propagate to
            // the caller.
            DLMS._classDLMS.ClassZigBeeSETCControl.AttributeID = AttributeID;

            //set the value
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSETCControl.EnableDisableJoining = EnableDisableJoining;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSETCControl.JoinTimeout = JoinTimeout;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeSETCControl.ActiveDevices = ActiveDevices;
            else
            {
                // Attribute 1 and any ID other than 2 to 4 are refused before anything is sent.
                // For example, AttributeID 1 returns false with this message.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassZigBeeSETCControl.SetRequest())
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        #region Methods

        /// <summary>
        /// Each wrapper in this region stages OBISCode and a hard-coded MethodID rather than
        /// AttributeID, so the AttributeID left by an earlier Get or Set is untouched. The IDs run
        /// 1 to 11 in the order the methods appear; keep each number paired with its call. None of
        /// these wrappers catches exceptions.
        /// </summary>
        public bool RegisterDevice(DeviceParams dp)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // MethodID 1 goes with RegisterDevice. dp is passed straight through without any check
            // here.
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 1;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.RegisterDevice(dp))
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool UnregisterDevice(string ieeeAddress)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 2;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.UnregisterDevice(ieeeAddress))
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        /// <summary>
        /// MethodID 3 takes no argument, unlike UnregisterDevice with ID 2 which names a single
        /// device by its ieeeAddress string.
        /// </summary>
        public bool UnregisterAllDevices()
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 3;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.UnregisterAllDevices())
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool BackupHan(ref BackupDevices backup)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 4;

            // A fresh result object is handed to the call to be filled, so the caller's backup
            // stays as it was, possibly null, unless the call succeeds.
            BackupDevices resval = new BackupDevices();

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.BackupHan(ref resval))
            {
                // Assigning the ref parameter only on success gives the filled object back to the
                // caller.
                backup = resval;
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool RestoreHan(RestoreDevice restore)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // MethodID 5 goes with RestoreHan. The restore argument is passed through unchanged.
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 5;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.RestoreHan(restore))
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool IdentifyDevice(string ieeeAddress)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 6;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.IdentifyDevice(ieeeAddress))
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool RemoveMirror(ZigBeeMirror mirror)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // MethodID 7 goes with RemoveMirror. The mirror argument is passed through without any
            // check here.
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 7;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.RemoveMirror(mirror))
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool UpdateNetworkKey()
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // UpdateNetworkKey (8), CreateHan (10) and RemoveHan (11) take no arguments.
            // UpdateLinkKey (9) and IdentifyDevice (6) target one device by its ieeeAddress
            // string.
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 8;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.UpdateNetworkKey())
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool UpdateLinkKey(string ieeeAddress)
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 9;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.UpdateLinkKey(ieeeAddress))
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool CreateHan()
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 10;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.CreateHan())
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public bool RemoveHan()
        {
            //setup the condition methods
            DLMS._classDLMS.ClassZigBeeSETCControl.OBISCode = OBISCode;
            // As in every wrapper here, the failure text is copied into the static _errMessage
            // before false is returned, so it is shared with other callers of ClassDLMS.
            DLMS._classDLMS.ClassZigBeeSETCControl.MethodID = 11;

            //invoke the method
            if (DLMS._classDLMS.ClassZigBeeSETCControl.RemoveHan())
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        
        #endregion

        public override bool ReadFromHHU(object classobj)
        {
            throw new NotImplementedException();
        }
    }
}
