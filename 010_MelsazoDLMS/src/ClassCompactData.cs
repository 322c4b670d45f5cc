/*
 * Mirrors the attributes of a meter object whose class id is 62: a compact buffer string, a list
 * of capture objects, a template id, a template description and a capture method. GetRequest
 * refuses attribute 0 and otherwise runs GetRequestNormal. That method builds one get request from
 * classId, OBISCode and AttributeID, exchanges it through ClDLMS.ProtocolManager, and copies the
 * returned "Data1" value into the field for that attribute. SetRequest sends the field for
 * attributes 3 to 6 through ClassData helpers, and Reset and CaptureOnceAgain invoke methods 1 and
 * 2. Callers set OBISCode and AttributeID first; each call returns false on failure, and several
 * failures also leave text in ClassDLMS.resMessage.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace Melsazo.DLMS
{
    public class ClassCompactData : ClassData
    {
        #region Private Variable
        /// <summary>
        /// Attribute 2 is kept as the string the meter returned; SetRequest has no branch for it,
        /// so here it is only read.
        /// </summary>
        private string compactBuffer;//2
        /// <summary>
        /// Attribute 3; a successful get replaces the whole list with the object stored under
        /// "Data1".
        /// </summary>
        private List<CaptureObject> captureObjs;//3
        private uint templateId;//4
        private string templateDescription;//5
        private EN_CaptureMethod captureMethod;//6
        #endregion

        #region Public Properties

        public string CompactBuffer
        {
            get { return compactBuffer; }
            set { compactBuffer = value; }
        }

        public List<CaptureObject> CaptureObjects
        {
            get { return captureObjs; }
            set { captureObjs = value; }
        }

        public uint TemplateId
        {
            get { return templateId; }
            set { templateId = value; }
        }

        public string TemplateDescription
        {
            get { return templateDescription; }
            set { templateDescription = value; }
        }

        public EN_CaptureMethod CaptureMethod
        {
            get { return captureMethod; }
            set { captureMethod = value; }
        }

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="DLMS"></param>
        public ClassCompactData(ClassDLMS DLMS)
            : base(DLMS)
        {
            // Copied into the CLSID of each ObjectInstance built here.
            classId = 62;
            // Starting with an empty list means attribute 3 can be set before any get without the
            // field being null.
            captureObjs = new List<CaptureObject>();
        }

    
        /// <summary>
        /// Reads one attribute. A true result from ParseXmlToData sends the parsed table through
        /// GetBlockData first; otherwise the table is used as parsed. Returns false on a failed
        /// exchange, a null table, a missing or null "Data1", or a reply beginning with
        /// "DataAccessError".
        /// </summary>
        private bool GetRequestNormal()
        {
            List<ObjectInstance> returnObjs = new List<ObjectInstance>();

            ObjectInstance instance = new ObjectInstance();
            instance.CLSID = classId;
            instance.OBISCode = OBISCode;
            instance.AttrID = AttributeID;

            returnObjs.Add(instance);
            byte invokeId;
            // 193 and 129 differ only by 64, the bit that is added when ConfirmService is set.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            string requestMessage = ParseXML.BuildGetRequestNormal(invokeId, instance);
            string responseMessage = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestMessage, ref responseMessage))
            {
                return false;
            }
            Hashtable table = new Hashtable();
            Hashtable newTable = new Hashtable();
            if (ParseXML.ParseXmlToData(ref responseMessage, returnObjs, ref table))
            {
                newTable = ClDLMS.ProtocolManager.GetBlockData(table, returnObjs, false);
            }
            else
            {
                newTable = table;
            }
            if (newTable == null)
            {
                return false;
            }
            string responseText;
            string errText = "DataAccessError";
            if (newTable.ContainsKey("Data1"))
            {
                if (newTable["Data1"] == null)
                {
                    return false;
                }
                responseText = newTable["Data1"].ToString();
                // Compares only the first 15 characters, ignoring case, so "DataAccessError: ..."
                // and "dataaccesserror" both match, while any shorter text never does.
                if (String.Compare(errText, 0, responseText, 0, errText.Length, true) == 0)
                {
                    ClassDLMS.resMessage = responseText;
                    return false;
                }
                // Each cast assumes the parser stored the matching type for this attribute; a
                // mismatch throws InvalidCastException. An AttrID above 6 passes every check and
                // returns true without storing anything.
                if (instance.AttrID == 1)
                {
                    LogicalName = (string)newTable["Data1"];
                }
                else if (instance.AttrID == 2)
                {//2
                    CompactBuffer = (string)newTable["Data1"];
                }
                else if (instance.AttrID == 3)
                {//3
                    CaptureObjects = (List<CaptureObject>)newTable["Data1"];
                }
                else if (instance.AttrID == 4)
                {//4
                    // Convert.ToUInt32 accepts any convertible numeric value, so a stored 5 of any
                    // integer type becomes 5u; negative values throw OverflowException.
                    TemplateId = Convert.ToUInt32(newTable["Data1"]);
                }
                else if (instance.AttrID == 5)
                {//5
                    TemplateDescription = newTable["Data1"].ToString();
                }
                else if (instance.AttrID == 6)
                {//6
                    // The value goes through Int32 before the enum cast, so 2 becomes
                    // (EN_CaptureMethod)2 even if no enum member has that value.
                    CaptureMethod = (EN_CaptureMethod)Convert.ToInt32(newTable["Data1"]);
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;

            }    
            return true;
        }

        public override bool GetRequest()
        {
            // Attribute 0 is refused before anything is sent to the meter.
            if(AttributeID == 0)
            {
                ClassDLMS.resMessage = "Service Not Supported!";
                return false;
            }

            return GetRequestNormal();
        }

        #region Public Method

        public override bool SetRequest()
        {
            // Attributes 1 and 2 have no branch and fall to the final "Service not supported"
            // result.
            if (this.AttributeID == 3)
            {
                return SetCaptureObjectsRequest(captureObjs);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(TemplateId, RegisterType.Unsigned);
            }
            else if (AttributeID == 5)
            {
                return SetOctectStringRequest(TemplateDescription);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(captureMethod, RegisterType.Enum);
            }
            else
            {
                ClassDLMS.resMessage = "Service not supported";
                return false;
            }
        }

        /// <summary>
        /// Writes one capture object. The XML text comes from BuildXmlTextFromObjectType with a
        /// normal set request type. An empty reply counts as success, while a non-empty one is
        /// judged by ParseSetResponse.
        /// </summary>
        private bool SetCaptureObjectRequest(CaptureObject captureObject)
        {
            string requestMessage = "";
            string responseMessage = "";
            if (!BuildXmlTextFromObjectType(captureObject, ref requestMessage, XmlType.SetRequestNormal))
            {
                return false;
            }
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestMessage, ref responseMessage))
            {
                return false;
            }
            return (responseMessage.Length > 0 ? ParseXML.ParseSetResponse(responseMessage) : true);
        }

        /// <summary>
        /// Method 1
        /// </summary>
        public bool Reset(int actionType)
        {
            // actionType 1 calls MethodNoData(1, 1); any other value, including 0 or a negative
            // one, calls ActionDataWithInteger0(1).
            if (actionType == 1)
            {
                return MethodNoData(1, 1);

            }
            else
            {
                return ActionDataWithInteger0(1);
                
            }
        }

        /// <summary>
        /// Method 2
        /// </summary>
        public bool CaptureOnceAgain(int actionType)
        {
            // Same choice as Reset, applied to method 2.
            if (actionType == 1)
            {
                return MethodNoData(2, 1);
            }
            else
            {
                return ActionDataWithInteger0(2);            
            }
       }
        #endregion
    }
}
