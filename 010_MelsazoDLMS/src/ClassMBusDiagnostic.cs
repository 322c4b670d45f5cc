/*
 * Reads and writes the attributes of an M-Bus diagnostic COSEM object one at a time over the DLMS
 * association held by ClDLMS. The caller picks the object and attribute through the inherited
 * OBISCode and AttributeID. It then calls GetRequest to copy the device value into the matching
 * field, or fills the field and calls SetRequest to send it. Both directions turn the request into
 * XML, exchange it through ProtocolManager.SendRecvXml and read back a parsed reply; scalars use
 * base-class setters, while the counter list and capture time use local helpers. Reset runs an
 * action on the object and does not touch any attribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// If implemented, one shall instantiate a single object per M-Bus port.
    /// </summary>
    public class ClassMBusDiagnostic : ClassBase
    {
        /// <summary>
        /// Attributes 2, 3 and 4 in that order. GetRequest unboxes each as a byte; SetRequest
        /// writes the first two as Unsigned and link status as Enum.
        /// </summary>
        private byte receivedSignalStrength;
        private byte channelId;
        private byte linkStatus;
        /// <summary>
        /// Attribute 5. GetRequest takes the list object straight from the parsed reply by
        /// reference, so the field points at the parser's list and not at a copy.
        /// </summary>
        private List<BroadcastFrameCounterDefinition> broadcastFramesCounter;
        /// <summary>
        /// Attributes 6, 7 and 8 all travel as DoubleLongUnsigned, so they hold 0 to 4294967295.
        /// </summary>
        private uint transmissionsCounter;
        private uint fcsOKframesCounter;
        private uint fcsNOKframesCounter;
        /// <summary>
        /// Attribute 9, written through SetCaptureTime rather than a base-class scalar setter.
        /// </summary>
        private CaptureTime capturetime;

        public byte ReceivedSignalStrength
        {
            get { return receivedSignalStrength; }
            set { receivedSignalStrength = value; }
        }

        public byte ChannelId
        {
            get { return channelId; }
            set { channelId = value; }
        }

        public byte LinkStatus
        {
            get { return linkStatus; }
            set { linkStatus = value; }
        }

        public List<BroadcastFrameCounterDefinition> BroadcastFramesCounter
        {
            get { return broadcastFramesCounter; }
            set { broadcastFramesCounter = value; }
        }

        public uint TransmissionsCounter
        {
            get { return transmissionsCounter; }
            set { transmissionsCounter = value; }
        }

        public uint FcsOKframesCounter
        {
            get { return fcsOKframesCounter; }
            set { fcsOKframesCounter = value; }
        }

        public uint FcsNOKframesCounter
        {
            get { return fcsNOKframesCounter; }
            set { fcsNOKframesCounter = value; }
        }

        public CaptureTime Capturetime
        {
            get { return capturetime; }
            set { capturetime = value; }
        }

        public ClassMBusDiagnostic(ClassDLMS dlms)
            : base(dlms)
        {
            // classId goes into every ObjectInstance that GetRequest builds, so requests carry the
            // M-Bus diagnostic class ID.
            classId = (ushort)CosemClassId.MBusDiagnostic;
        }

        /// <summary>
        /// Assigns neither classId nor the ClassDLMS here, so requests made on such an instance use
        /// whatever ClassBase leaves in them.
        /// </summary>
        internal ClassMBusDiagnostic()
        {

        }

        /// <summary>
        /// Returns false when the exchange fails, when GetBlockData yields null, when Data1 is null
        /// or missing, or when Data1 starts with DataAccessError. The missing-Data1 and
        /// DataAccessError cases also set the static ClassDLMS.resMessage, which every instance
        /// shares. An AttributeID outside 1 to 9 still returns true and changes nothing.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> attrList = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = OBISCode;
            objectInstance.AttrID = AttributeID;
            attrList.Add(objectInstance);

            // 0xC1 and 0x81 differ only in bit 0x40, which is set exactly when the association
            // uses confirmed services.
            byte priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                priority = 0xC1;
            else
                priority = 0x81;

            string requestXmlText = ParseXML.BuildGetRequestNormal(priority, objectInstance);
            string responseXmlText = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                return false;

            Hashtable rspData = new Hashtable();
            Hashtable baseRspData = new Hashtable();
            // When parsing succeeds, the table goes through GetBlockData, which may return null.
            // When parsing fails, the raw table is used as is, and an empty table ends in the
            // missing-Data1 branch.
            if (ParseXML.ParseXmlToData(ref responseXmlText, attrList, ref rspData))
            {
                baseRspData = ClDLMS.ProtocolManager.GetBlockData(rspData, attrList, false);
            }
            else
            {
                baseRspData = rspData;
            }
            if (baseRspData == null)
                return false;

            if (baseRspData.ContainsKey("Data1"))
            {
                if (baseRspData["Data1"] == null)
                    return false;

                // crc holds the error prefix. The comparison covers only its first 15 characters
                // and ignores case, so a value such as "dataaccesserror: ..." counts as a device
                // error and is kept as the message.
                string crc = "DataAccessError";
                string sErrorMsg = baseRspData["Data1"].ToString();

                if (string.Compare(crc, 0, sErrorMsg, 0, crc.Length, true) == 0)
                {
                    ClassDLMS.resMessage = sErrorMsg;
                    return false;
                }

                // Each branch unboxes Data1 to the exact field type, so the parser must box
                // attribute 2 as a byte and attributes 6 to 8 as uint. Any other boxed type throws
                // InvalidCastException instead of returning false.
                if (objectInstance.AttrID == 1)
                    this.LogicalName = (string)baseRspData["Data1"];
                else if (objectInstance.AttrID == 2)
                    this.receivedSignalStrength = (byte)((byte)baseRspData["Data1"]);
                else if (objectInstance.AttrID == 3)
                    this.channelId = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 4)
                    this.linkStatus = (byte)baseRspData["Data1"];
                else if (objectInstance.AttrID == 5)
                    this.broadcastFramesCounter = (List<BroadcastFrameCounterDefinition>)baseRspData["Data1"];
                else if (objectInstance.AttrID == 6)
                    this.transmissionsCounter = (uint)baseRspData["Data1"];
                else if (objectInstance.AttrID == 7)
                    this.fcsOKframesCounter = (uint)baseRspData["Data1"];
                else if (objectInstance.AttrID == 8)
                    this.fcsNOKframesCounter = (uint)baseRspData["Data1"];
                else if (objectInstance.AttrID == 9)
                    this.capturetime = (CaptureTime)baseRspData["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attribute 1 and any unlisted ID return false without sending anything. Each other ID
        /// sends its field's current value with the DLMS type shown, so a value read earlier by
        /// GetRequest or set by the caller goes out unchanged.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
                return SetIntegerRequest((object)receivedSignalStrength, RegisterType.Unsigned);
            else if (AttributeID == 3)
                return SetIntegerRequest((object)channelId, RegisterType.Unsigned);
            else if (AttributeID == 4)
                return SetIntegerRequest((object)linkStatus, RegisterType.Enum);
            else if (AttributeID == 5)
                return SetBroadcastFrameCounter(broadcastFramesCounter);
            else if (AttributeID == 6)
                return SetIntegerRequest((object)transmissionsCounter, RegisterType.DoubleLongUnsigned);
            else if (AttributeID == 7)
                return SetIntegerRequest((object)fcsOKframesCounter, RegisterType.DoubleLongUnsigned);
            else if (AttributeID == 8)
                return SetIntegerRequest((object)fcsNOKframesCounter, RegisterType.DoubleLongUnsigned);
            else if (AttributeID == 9)
                return SetCaptureTime(capturetime);
            else
                return false;
        }

        /// <summary>
        /// Builds the array through the base-class BuildXmlTextFromObjectType and then sends it. A
        /// build or transport failure returns false, an empty reply counts as success and a
        /// non-empty one is judged by ParseSetResponse.
        /// </summary>
        private bool SetBroadcastFrameCounter(List<BroadcastFrameCounterDefinition> list)
        {
            string requestXmlText = "";
            string responseXmlText = "";
            if (BuildXmlTextFromObjectType(list, ref requestXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                    return false;
            }
            else
                return false;

            if (responseXmlText.Length > 0)
                return ParseXML.ParseSetResponse(responseXmlText);
            else
                return true;
        }

        /// <summary>
        /// Same sequence as SetBroadcastFrameCounter, with the capture time as the payload.
        /// </summary>
        private bool SetCaptureTime(CaptureTime captureTime)
        {
            string requestXmlText = "";
            string responseXmlText = "";
            if (BuildXmlTextFromObjectType(captureTime, ref requestXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(requestXmlText, ref responseXmlText))
                    return false;
            }
            else
                return false;

            if (responseXmlText.Length > 0)
                return ParseXML.ParseSetResponse(responseXmlText);
            else
                return true;
        }

        /// <summary>
        /// Calls the shared ActionDataWithInteger0 helper with 1, the same call
        /// ClassMPLDiagnostic.Reset makes; no field of this class is changed.
        /// </summary>
        public bool Reset()
        {
            return ActionDataWithInteger0(1);
        }

    }
}
