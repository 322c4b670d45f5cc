/*
 * Reads and writes one attribute at a time of a ZigBee SAS start-up object through the protocol
 * object at DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard. Get and Set both first stage this
 * instance's OBISCode and AttributeID on that object, then issue a single request. Get copies back
 * only the field that matches AttributeID, and Set sends only the matching field. A false result
 * leaves the reason in the static ClassDLMS._errMessage, so callers should read it only after
 * getting false.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    [Serializable]
    public class ClassZigBeeSASStartUp_DlmsStandard : ClassBase
    {
        #region Fields

        /// <summary>
        /// These fields hold attributes 2 to 12 in declaration order. Each one is filled or sent
        /// only when AttributeID names it, so the others keep whatever value they last had.
        /// </summary>
        public ushort ShortAddress;
        public string ExtendedPanId;
        public ushort PanId;
        public uint ChannelMask;
        public Byte ProtocolVersion;
        public Byte StackProfile;
        public Byte StartUpControl;
        public string TrustCenterAddress;
        public string LinkKey;
        public string NetworkKey;
        public bool UseInsecureJoin;

        #endregion

        #region Constructor(s)

        public ClassZigBeeSASStartUp_DlmsStandard(ClassDLMS dlms)
            : base(dlms)
        { }

        #endregion

        public override bool Get()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = OBISCode;
            // GetRequest takes no arguments, so the target object and attribute reach it only
            // through these staged properties. They must be written before every request, or the
            // previous call's target would still be in place.
            DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = AttributeID;

            try
            {

                if (DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.GetRequest())
                {
                    //get any update
                    if (AttributeID == 1)
                    {
                        // Attribute 1 is handled in its own if, outside the chain below. The chain
                        // then matches nothing and the method still returns true.
                        LogicName = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.LogicalName;
                    }

                    // Example: AttributeID 5 copies only ChannelMask. An ID outside 1 to 12, such
                    // as 0 or 13, still sends the request and returns true on success while
                    // changing no field.
                    if (AttributeID == 2)
                        ShortAddress = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ShortAddress;
                    else if (AttributeID == 3)
                        ExtendedPanId = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ExtendedPanId;
                    else if (AttributeID == 4)
                        PanId = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.PanId;
                    else if (AttributeID == 5)
                        ChannelMask = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ChannelMask;
                    else if (AttributeID == 6)
                        ProtocolVersion = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ProtocolVersion;
                    else if (AttributeID == 7)
                        StackProfile = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StackProfile;
                    else if (AttributeID == 8)
                        StartUpControl = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StartUpControl;
                    else if (AttributeID == 9)
                        TrustCenterAddress = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.TrustCenterAddress;
                    else if (AttributeID == 10)
                        LinkKey = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.LinkKey;
                    else if (AttributeID == 11)
                        NetworkKey = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.NetworkKey;
                    else if (AttributeID == 12)
                        UseInsecureJoin = DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.UseInsecureJoin;

                    return true;
                }
                else
                {
                    // The request failed without throwing, so the protocol layer's result text is
                    // kept for the caller and false is reported.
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
                // Any other exception is logged by its message only and turned into false.
                // _errMessage is not written on this path, so it may still hold the text of an
                // earlier failure.
                Utils.LoggingService.Info(exception.Message);
                //unknown exception
                return false;
            }
        }
        public override bool Set()
        {
            //setup the condition attributes
            DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.OBISCode = OBISCode;
            // Set has no try block, so any exception from staging or from SetRequest reaches the
            // caller, whether it is an HDLC exception or not.
            DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.AttributeID = AttributeID;

            //set the value
            if (AttributeID == 2)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ShortAddress = ShortAddress;
            else if (AttributeID == 3)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ExtendedPanId = ExtendedPanId;
            else if (AttributeID == 4)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.PanId = PanId;
            else if (AttributeID == 5)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ChannelMask = ChannelMask;
            else if (AttributeID == 6)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.ProtocolVersion = ProtocolVersion;
            else if (AttributeID == 7)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StackProfile = StackProfile;
            else if (AttributeID == 8)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.StartUpControl = StartUpControl;
            else if (AttributeID == 9)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.TrustCenterAddress = TrustCenterAddress;
            else if (AttributeID == 10)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.LinkKey = LinkKey;
            else if (AttributeID == 11)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.NetworkKey = NetworkKey;
            else if (AttributeID == 12)
                DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.UseInsecureJoin = UseInsecureJoin;
            else
            {
                // Attribute 1 and any ID outside 2 to 12 are rejected here before anything is
                // sent. For example, AttributeID 1 returns false with this message and no request
                // goes out.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            // Only the one value staged above is written, and the outcome of this request alone
            // decides the return value.
            if (DLMS._classDLMS.ClassZigBeeSASStartUpDlmsStandard.SetRequest())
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
