/*
 * Reads and writes the attributes of a COSEM Push Setup object (interface class 40) and triggers
 * its push method, all through the ClDLMS connection handed to the constructor. GetRequest sends
 * one Get for the attribute named by AttributeID and stores the decoded reply in the matching
 * field. SetRequest sends the current field value for that same attribute. AttributeID and
 * OBISCode are therefore shared state that must be set before either call. Failures come back as
 * false, and several paths also leave a reason in the static ClassDLMS.resMessage, which all
 * instances share.
 */
namespace Melsazo.DLMS
{
    using System.Collections.Generic;

    /// <summary>
    /// A class for Push Setup which defines how values are exported to the network management system.
    /// </summary>
    public class ClassPushSetup : ClassBase
    {
        /// <summary>
        /// Gets or sets a list of capture objects (mostly register objects) which are pushed.
        /// </summary>
        public List<CaptureObject> PushObjectList
        { 
            get { return this.pushObjectList; }
            set { this.pushObjectList = value; }
        }

		/// <summary>
		/// Gets or sets the definition of the destination and method.
		/// </summary>
        public SendDestinationAndMethodType SendDestinationAndMethod
        {
            get { return this.sendDestinationAndMethod; }
            set { this.sendDestinationAndMethod = value; }
        }
        
		/// <summary>
		/// Gets or sets a list of communication windows.
		/// </summary>
        public List<WindowElement> CommunicationWindow
        {
            get { return this.communicationWindow; }
            set { this.communicationWindow = value; }
        }
		/// <summary>
		/// Gets or sets a value randomising the start of the communication.
		/// </summary>
        public ushort RandomisationStartInterval
        {
            get { return this.randomisationStartInterval; }
            set { this.randomisationStartInterval = value; }
        }
        /// <summary>
        /// Gets or sets the number of retries.
        /// </summary>
        public byte NumberOfRetries
        {
            get { return this.numberOfRetries; }
            set { this.numberOfRetries = value; }
        }
		/// <summary>
		/// Gets or sets the value defining a delay between retries.
		/// </summary>
        public ushort RepetitionDelay
        {
            get { return this.repetitionDelay; }
            set { this.repetitionDelay = value; }
        }

        /// <summary>
        /// Both lists start empty rather than null. GetRequest replaces the list object itself with
        /// the decoded one, so a reference taken from PushObjectList or CommunicationWindow before
        /// a read keeps the old contents.
        /// </summary>
        private List<CaptureObject> pushObjectList = new List<CaptureObject>();
        private SendDestinationAndMethodType sendDestinationAndMethod;
        private List<WindowElement> communicationWindow = new List<WindowElement>();
        private ushort randomisationStartInterval;
        private byte numberOfRetries;
        private ushort repetitionDelay;

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="cdlms">A class containing DLMS objects.</param>
        public ClassPushSetup(ClassDLMS cdlms)
            : base(cdlms)
        {
            // This id is copied as CLSID into every Get and Set this class builds.
            this.classId = 40;
        }

        internal ClassPushSetup()
        {
        }

        /// <summary>
        /// Gets the attribute value
        /// </summary>
        /// <returns>True if successful</returns>
        public override bool GetRequest()
        {
            List<ObjectInstance> olist = new List<ObjectInstance>();

            ObjectInstance od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = this.AttributeID;


            olist.Add(od);

            byte invokeID = 0;

            // Chooses the invoke-id-and-priority byte. 0xC1 and 0x81 differ only in bit 0x40,
            // which in DLMS marks a confirmed service; both carry 0x80 plus invoke number 1.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xC1;
            }
            else
            {
                invokeID = 0x81;
            }
            
            string rcvXmlText = ParseXML.BuildGetRequestNormal(
                invokeID,
                od);
            
            string response = "";

            // If the exchange fails, false is returned before any field is touched.
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(rcvXmlText, ref response))
                return false;

            System.Collections.Hashtable rData = new System.Collections.Hashtable();
            System.Collections.Hashtable ritem = new System.Collections.Hashtable();
            // When ParseXmlToData returns true, the table GetBlockData builds from rData and olist
            // is used; otherwise rData is inspected as the parser left it.
            if (ParseXML.ParseXmlToData(ref response, olist, ref rData))
                ritem = this.ClDLMS.ProtocolManager.GetBlockData(rData, olist, false);
            else
                ritem = rData;

            // A null table ends the read with false and leaves resMessage as it was.
            if (ritem == null)
                return false;

            string strValue;

            string ResGetRequestNormalError = "DataAccessError";

            if (ritem.ContainsKey("Data1")) 
            {
                if (ritem["Data1"] == null)
                    return false;
                
                strValue = ritem["Data1"].ToString();
                // This is a case-insensitive prefix test. Only the first 15 characters, the length
                // of "DataAccessError", are compared, so "dataaccesserror" or that word followed
                // by more text both count as an error and are copied to resMessage.
                if (string.Compare(ResGetRequestNormalError, 0, strValue, 0, ResGetRequestNormalError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strValue;
                    return false;
                }
                // Each cast assumes the parser produced the type for that attribute, for example a
                // boxed ushort for attributes 5 and 7; any other boxed type throws
                // InvalidCastException instead of returning false. An AttrID outside 1 to 7 stores
                // nothing yet still returns true.
                if (od.AttrID == 1)
                    this.LogicalName = (string)ritem["Data1"];
                else if (od.AttrID == 2)
                    this.pushObjectList = (List<CaptureObject>)ritem["Data1"];
                else if (od.AttrID == 3)
                    this.sendDestinationAndMethod = (SendDestinationAndMethodType)ritem["Data1"];
                else if (od.AttrID == 4)
                    this.communicationWindow = (List<WindowElement>)ritem["Data1"];
                else if (od.AttrID == 5)
                    this.randomisationStartInterval = (ushort)ritem["Data1"];
                else if (od.AttrID == 6)
                    this.numberOfRetries = (byte)ritem["Data1"];
                else if (od.AttrID == 7)
                    this.repetitionDelay = (ushort)ritem["Data1"];
            }
            else
            {
                // A reply table without a Data1 entry counts as failure.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes back the field for AttributeID. Attributes 2 to 4 go through their dedicated
        /// setters; 5 and 7 are sent as LongUnsigned and 6 as Unsigned, matching the ushort and
        /// byte widths of their fields. Attribute 1 and any other id return false without touching
        /// resMessage.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
                return this.SetCaptureObjectsRequest(this.pushObjectList);
            else if (this.AttributeID == 3)
                return this.SetSendDestinationAndMethod(this.sendDestinationAndMethod);
            else if (this.AttributeID == 4)
                return this.SetListOfWindows(this.communicationWindow);
            else if (this.AttributeID == 5)
                return this.SetIntegerRequest(this.randomisationStartInterval,
                    Melsazo.DLMS.RegisterType.LongUnsigned);
            else if (this.AttributeID == 6)
                return this.SetIntegerRequest(this.numberOfRetries,
                    Melsazo.DLMS.RegisterType.Unsigned);
            else if (this.AttributeID == 7)
                return this.SetIntegerRequest(this.repetitionDelay,
                    Melsazo.DLMS.RegisterType.LongUnsigned);
            else
                return false;
        }

		/// <summary>
        /// Executes the push.
		/// </summary>
		/// <returns>True if successful.</returns>
        public bool Push()
        {
            // A failure whose resMessage equals "TemporaryFailure" exactly, case included, is
            // reported as success. resMessage keeps that text, so callers can still tell this
            // outcome from a plain success.
            bool bOk = this.ActionDataWithInteger0(1);
            if (!bOk)
            {
                if (ClassDLMS.resMessage == "TemporaryFailure")
                    bOk = true;
            }
            return bOk;
        }

        /// <summary>
        /// Serialises the value through the BuildXmlTextFromObjectType overload that accepts
        /// SendDestinationAndMethodType, always asking for a SetRequestNormal, and then exchanges
        /// it with the device.
        /// </summary>
        private bool SetSendDestinationAndMethod(
            SendDestinationAndMethodType sendDestinationAndMethodType)
        {
            string xmlSndText = "";
            string xmlRcvText = "";

            if (this.BuildXmlTextFromObjectType(
                sendDestinationAndMethodType,
                ref xmlSndText, 
                XmlType.SetRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(xmlSndText, ref xmlRcvText))
                    return false;
            }
            else
                return false;

            // An empty reply is accepted as success; any other reply is judged by
            // ParseSetResponse.
            if (xmlRcvText.Length == 0)
                return true;
            else
                return ParseXML.ParseSetResponse(xmlRcvText);
        }
    } // ClassPushSetup class
} // namespace
