/*
 * Reads and writes one attribute at a time of a ZigBee tunnel setup object through the protocol
 * object at DLMS._classDLMS.ClassZigBeeTunnelSetup. Get and Set stage OBISCode and AttributeID on
 * that object, issue one request, and move only the field matching the ID. A false result leaves
 * the reason in the static ClassDLMS._errMessage.
 */
using Melsazo.DLMS;
using System;

namespace BLL
{
    [Serializable]
    public class ClassZigBeeTunnelSetup : ClassBase
    {
        #region Fields

        /// <summary>
        /// These fields hold attributes 2 to 5 in declaration order. The three UInt16 fields hold 0
        /// to 65535, so a wider value must be range-checked before it is assigned here.
        /// </summary>
        public UInt16 MaximumIncomingTransferSize;
        public UInt16 MaximumOutgoingTransferSize;
        public String ProtocolAddress;
        public UInt16 CloseTunnelTimeout;

        #endregion

        #region Constructor(s)

        public ClassZigBeeTunnelSetup(ClassDLMS dlms)
            : base(dlms)
        { }

        #endregion

        public override bool Get()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeTunnelSetup.OBISCode = OBISCode;
            // GetRequest takes no arguments, so the target reaches it only through these staged
            // properties, which must be written before each request.
            DLMS._classDLMS.ClassZigBeeTunnelSetup.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassZigBeeTunnelSetup.GetRequest())
                {
                    //get any update
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassZigBeeTunnelSetup.LogicalName;
                    }

                    // Example: AttributeID 4 copies only ProtocolAddress. Attribute 1 and IDs
                    // above 5 leave these fields unchanged, and the method still returns true on
                    // success.
                    if (AttributeID == 2)
                        MaximumIncomingTransferSize = DLMS._classDLMS.ClassZigBeeTunnelSetup.MaximumIncomingTransferSize;
                    else if (AttributeID == 3)
                        MaximumOutgoingTransferSize = DLMS._classDLMS.ClassZigBeeTunnelSetup.MaximumOutgoingTransferSize;
                    else if (AttributeID == 4)
                        ProtocolAddress = DLMS._classDLMS.ClassZigBeeTunnelSetup.ProtocolAddress;
                    else if (AttributeID == 5)
                        CloseTunnelTimeout = DLMS._classDLMS.ClassZigBeeTunnelSetup.CloseTunnelTimeout;

                    return true;
                }
                else
                {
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
                // Other exceptions are logged by message only and become false, and _errMessage is
                // left as it was.
                Utils.LoggingService.Info(exception.Message);
                //unknown exception
                return false;
            }
        }
        public override bool Set()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeTunnelSetup.OBISCode = OBISCode;
            // There is no try block in Set, so any exception from staging or SetRequest reaches
            // the caller.
            DLMS._classDLMS.ClassZigBeeTunnelSetup.AttributeID = AttributeID;

            //set the value
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeTunnelSetup.MaximumIncomingTransferSize = MaximumIncomingTransferSize;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeTunnelSetup.MaximumOutgoingTransferSize = MaximumOutgoingTransferSize;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeTunnelSetup.ProtocolAddress = ProtocolAddress;
            else if (AttributeID == 5)
                DLMS._classDLMS.ClassZigBeeTunnelSetup.CloseTunnelTimeout = CloseTunnelTimeout;
            else
            {
                // Attribute 1 and any ID outside 2 to 5 are refused before a request is sent. For
                // example, AttributeID 1 returns false with this text.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassZigBeeTunnelSetup.SetRequest())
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
