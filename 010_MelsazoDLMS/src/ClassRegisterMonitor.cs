/*
 * Reads and writes a COSEM Register Monitor object (class id 21): its threshold list, its
 * monitored value and its action list. GetRequest fetches the attribute named by AttributeID into
 * the matching field, and SetRequest sends that field back. Thresholds are written as a simple
 * array whose element type comes from ThresholdType. Reads never change ThresholdType, so it stays
 * Undefined unless the caller assigns it before writing attribute 2.
 */
namespace Melsazo.DLMS
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A class for register monitor.
    /// </summary>
    public class ClassRegisterMonitor : ClassBase
    {
        /// <summary>
        /// A list of thresholds.
        /// </summary>
        public List<string>  Thresholds
        {
            get { return this.thresholds; }
            set { this.thresholds = value; }
        }

        /// <summary>
        /// Starts empty rather than null; a read of attribute 2 replaces the list object itself.
        /// </summary>
        private List<string> thresholds = new List<string>();

        /// <summary>
        /// The type of threshold.
        /// </summary>
        public RegisterType ThresholdType = RegisterType.Undefined;

		/// <summary>
		/// Gets or sets the value to be monitored.
		/// </summary>
        public ValueObject MonitoredValue
        {
            get { return this.monitoredValue; }
            set { this.monitoredValue = value; }
        }
        /// <summary>
        /// Null until a read of attribute 3 or an assignment. SetRequest for attribute 3 passes it
        /// on as it stands.
        /// </summary>
        private ValueObject monitoredValue;

		/// <summary>
		/// Gets or sets the actions to be taken.
		/// </summary>
        public List<ActionSet> Actions
        {
            get { return this.actions; }
            set { this.actions = value; }
        }

        private List<ActionSet> actions = new List<ActionSet>();

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="DLMS">A class containing DLMS objects.</param>
        public ClassRegisterMonitor(ClassDLMS DLMS)
            : base(DLMS)
        {
            // This id is copied as CLSID into every request this class builds.
            this.classId = 21;
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public ClassRegisterMonitor()
        {
        }

		/// <summary>
		/// Gets the attribute value.
		/// </summary>
		/// <returns>True if successful.</returns>
        public override bool GetRequest()
        {
            // Reads the single attribute named by AttributeID. Ids outside 1 to 4 store nothing
            // and still return true.
            List<ObjectInstance> olist = new List<ObjectInstance>();

            ObjectInstance od = new ObjectInstance();
            od.CLSID = this.classId;
            od.OBISCode = this.OBISCode;
            od.AttrID = this.AttributeID;

            olist.Add(od);
            byte invokeID;
            // 0xC1 and 0x81 differ only in bit 0x40, which is set when ConfirmService is on.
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

            if (!this.ClDLMS.ProtocolManager.SendRecvXml(rcvXmlText, ref response))
                return false;

            System.Collections.Hashtable rData = new System.Collections.Hashtable();
            System.Collections.Hashtable ritem = new System.Collections.Hashtable();

            // When ParseXmlToData returns true, GetBlockData's table is used; otherwise rData is
            // inspected as the parser left it.
            if (ParseXML.ParseXmlToData(ref response, olist, ref rData))
                ritem = this.ClDLMS.ProtocolManager.GetBlockData(rData, olist, false);
            else
                ritem = rData;

            if (ritem == null)
                return false;

            string strValue;
            string ResGetRequestNormalError = "DataAccessError";
            if (ritem.ContainsKey("Data1"))
            {
                if (ritem["Data1"] == null)
                    return false;

                strValue = ritem["Data1"].ToString();
                // Case-insensitive prefix test: reply text starting with "DataAccessError" is
                // stored in resMessage and the read fails.
                if (string.Compare(ResGetRequestNormalError, 0, strValue, 0, ResGetRequestNormalError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strValue;
                    return false;
                }
                // For attributes 2 and 4 a null entry would give a new empty list, so a successful
                // read never leaves Thresholds or Actions null. The casts assume the parser's
                // types and throw InvalidCastException otherwise.
                if (od.AttrID == 1)
                    this.LogicalName = (string)ritem["Data1"];
                else if (od.AttrID == 2)
                {
                    if (ritem["Data1"] != null)
                    this.thresholds = (List<string>)ritem["Data1"];
                    else
                        this.thresholds = new List<string>();
                }           
                else if (od.AttrID == 3)
                    this.monitoredValue = (ValueObject)ritem["Data1"];
                else if (od.AttrID == 4)
                    if (ritem["Data1"] != null)
                        this.actions = (List<ActionSet>)ritem["Data1"];
                    else
                        this.actions = new List<ActionSet>();
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

		/// <summary>
		/// Sets the attribute value.
		/// </summary>
		/// <returns>True if successful.</returns>
        public override bool SetRequest()
        {
            // Attribute 2 sends the threshold strings with ThresholdType as their element type, 3
            // sends the monitored value and 4 sends the action list. Any other id returns false
            // without setting resMessage.
            if (this.AttributeID == 2)
                return this.SetSimpleArrayRequest(this.thresholds, ThresholdType);
            else if (this.AttributeID == 3)
                return this.SetValueObjectRequest(this.monitoredValue);
            else if (this.AttributeID == 4)
                return this.SetListOfActionSet(this.actions);
            else
                return false;
        }

        /// <summary>
        /// Serialises the actions through the BuildXmlTextFromObjectType overload that accepts a
        /// List of ActionSet, as a SetRequestNormal, then exchanges the text with the device.
        /// </summary>
        private bool SetListOfActionSet(List<ActionSet> list)
        {
            string xmlSndText = "";
            string xmlRcvText = "";

            if (this.BuildXmlTextFromObjectType(
                list,
                ref xmlSndText, 
                XmlType.SetRequestNormal))
            {
                if (!this.ClDLMS.ProtocolManager.SendRecvXml(xmlSndText, ref xmlRcvText))
                    return false;
            }
            else
                return false;

            // A non-empty reply is judged by ParseSetResponse; an empty one counts as success.
            if (xmlRcvText.Length > 0)
                return ParseXML.ParseSetResponse(xmlRcvText);
            else
                return true;
        }
    } // ClassRegisterMonitor class
} // namespace
