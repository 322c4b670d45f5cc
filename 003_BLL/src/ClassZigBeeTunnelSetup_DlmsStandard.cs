/*
 * Reads and writes one attribute at a time of a ZigBee tunnel setup object through the protocol
 * object at DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard, which is a different property from
 * the one ClassZigBeeTunnelSetup uses. Get and Set stage OBISCode and AttributeID, issue a single
 * request, and move only the field matching the ID. A false result leaves the reason in the static
 * ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using System;

namespace BLL
{
    [Serializable]
    public class ClassZigBeeTunnelSetup_DlmsStandard : ClassBase
    {
        #region Fields

        /// <summary>
        /// These fields hold attributes 2 to 5 in declaration order. The UInt16 fields range from 0
        /// to 65535.
        /// </summary>
        public UInt16 MaximumIncomingTransferSize;
        public UInt16 MaximumOutgoingTransferSize;
        public String ProtocolAddress;
        public UInt16 CloseTunnelTimeout;

        #endregion

        #region Constructor(s)

        public ClassZigBeeTunnelSetup_DlmsStandard(ClassDLMS dlms)
            : base(dlms)
        { }

        #endregion

        public override bool Get()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.OBISCode = OBISCode;
            // Both values must be staged before each request, because GetRequest takes no
            // arguments and reads its target only from these properties.
            DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.GetRequest())
                {
                    //get any update
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.LogicalName;
                    }

                    // Example: AttributeID 2 copies only MaximumIncomingTransferSize. IDs above 5
                    // still send the request and return true on success with no field changed.
                    if (AttributeID == 2)
                        MaximumIncomingTransferSize = DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.MaximumIncomingTransferSize;
                    else if (AttributeID == 3)
                        MaximumOutgoingTransferSize = DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.MaximumOutgoingTransferSize;
                    else if (AttributeID == 4)
                        ProtocolAddress = DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.ProtocolAddress;
                    else if (AttributeID == 5)
                        CloseTunnelTimeout = DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.CloseTunnelTimeout;

                    return true;
                }
                else
                {
                    // A failed request that did not throw reports false and stores the protocol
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
                // Any other exception is logged by its message and turned into false, without
                // updating _errMessage.
                Utils.LoggingService.Info(exception.Message);
                //unknown exception
                return false;
            }
        }
        public override bool Set()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.OBISCode = OBISCode;
            // Set has no try block, so exceptions from staging or SetRequest propagate to the
            // caller.
            DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.AttributeID = AttributeID;

            //set the value
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.MaximumIncomingTransferSize = MaximumIncomingTransferSize;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.MaximumOutgoingTransferSize = MaximumOutgoingTransferSize;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.ProtocolAddress = ProtocolAddress;
            else if (AttributeID == 5)
                DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.CloseTunnelTimeout = CloseTunnelTimeout;
            else
            {
                // Attribute 1 and IDs outside 2 to 5 are rejected here, and nothing is sent.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            // Only the single value staged above is written, and this request's outcome decides
            // the return value.
            if (DLMS._classDLMS.ClassZigBeeTunnelSetupDlmsStandard.SetRequest())
                return true;
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new NotImplementedException();
        }
    }
}
