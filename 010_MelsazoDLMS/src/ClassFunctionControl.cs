/*
 * Mirrors a remote object with class id 122. Attribute 2 holds a list of function activation
 * states and attribute 3 a list of functional blocks. GetRequest reads one attribute chosen by
 * AttributeID and replaces the matching list, and SetRequest writes one of the two lists back.
 * SetFunctionStatus, AddFunction and RemoveFunction send action requests instead. ActivationStatus
 * is shared by the read, the write and SetFunctionStatus, so a read replaces the list that a later
 * write or status action sends.
 */
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Defines Class 122 - Function Control interface class
    /// </summary>
    public class ClassFunctionControl : ClassBase
    {
        #region Constructor
        /// <summary>
        /// Does not assign classId, unlike the constructor that takes a connection.
        /// </summary>
        public ClassFunctionControl()
        {
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cdlms"></param>
        public ClassFunctionControl(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = 122;
        }
        #endregion

        /// <summary>
        /// Replaced wholesale by GetRequest for attribute 2, and sent by SetRequest for attribute 2
        /// and by SetFunctionStatus.
        /// </summary>
        public List<FunctionStatusType> ActivationStatus { get; set; }
        /// <summary>
        /// Replaced by GetRequest for attribute 3 and written by SetRequest for attribute 3;
        /// AddFunction does not touch it.
        /// </summary>
        public List<FunctionalBlock> FunctionList { get; set; }

        /// <summary>
        /// Sends a get request to a device
        /// </summary>
        /// <returns>true on success false otherwise</returns>
        public override bool GetRequest()
        {
            // The one request item names classId, OBISCode and AttributeID, and its AttrID later
            // selects which property takes the answer.
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance item;

            item = new ObjectInstance();

            item.CLSID = classId;
            item.OBISCode = this.OBISCode;
            item.AttrID = this.AttributeID;

            list.Add(item);

            byte apLevel;

            // The confirm-service setting picks the builder's first argument: 0xC1 when set, 0x81
            // otherwise.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                apLevel = 0xC1;
            }
            else
            {
                apLevel = 0x81;
            }

            string strXmlReq = ParseXML.BuildGetRequestNormal(apLevel, item);

            string strXmlResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlResponse))
            {
                return false;
            }

            Hashtable htRawValue = new Hashtable();
            Hashtable htValues = new Hashtable();

            // A true from the parser routes the raw table through GetBlockData; otherwise the raw
            // table is used, and a null result returns false.
            if (ParseXML.ParseXmlToData(ref strXmlResponse, list, ref htRawValue))
            {
                htValues = ClDLMS.ProtocolManager.GetBlockData(htRawValue, list, false);
            }
            else
            {
                htValues = htRawValue;
            }

            if (htValues == null)
            {
                return false;
            }

            string resData = "", responseError1 = "DataAccessError";

            if (htValues.ContainsKey("Data1"))
            {
                if (htValues["Data1"] == null)
                {
                    return false;
                }
                resData = htValues["Data1"].ToString();
                // This is a case-insensitive test of the first 15 characters only, so any reply
                // starting with DataAccessError fails the read.
                if (string.Compare(responseError1, 0, resData, 0, responseError1.Length, true) == 0)
                {
                    ClassDLMS.resMessage = resData;
                    return false;
                }
                else
                {
                    if (item.AttrID == 1)
                    {
                        this.LogicalName = (string)htValues["Data1"];
                    }
                    else if (item.AttrID == 2)
                    {
                        // Both casts require the parser to have stored exactly these generic list
                        // types; a different type throws InvalidCastException rather than
                        // returning false.
                        this.ActivationStatus = (List<FunctionStatusType>)htValues["Data1"];
                    }
                    else if (item.AttrID == 3)
                    {
                        this.FunctionList = (List<FunctionalBlock>)htValues["Data1"];
                    }
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Sends a set request to a device
        /// </summary>
        /// <returns>true on success false otherwise</returns>
        public override bool SetRequest()
        {
            // Only attributes 2 and 3 can be written; the logical name and any other number return
            // false without sending.
            if (this.AttributeID == 2)
            {
                return SetActivationStatusRequest(this.ActivationStatus); //Activation_Status
            }
            else if (this.AttributeID == 3)
            {
                return SetFunctionListRequest(this.FunctionList); //Function_List
            }

            return false;
        }

        /// <summary>
        /// Sets Function Status
        /// </summary>
        /// <returns></returns>
        public bool SetFunctionStatus()
        {
            string strXmlReq = "", strXmlRes = "";

            // Sends the current ActivationStatus list as an action request. A false from the
            // builder or the exchange returns false. An empty reply counts as success, and a
            // non-empty one is judged by ParseActionResponseNoData.
            if (BuildXmlTextFromObjectType(this.ActivationStatus, ref strXmlReq, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseActionResponseNoData(strXmlRes);
            return true;
        }

        /// <summary>
        /// Adds a function
        /// </summary>
        /// <param name="functionalBlock">Functional Block struct</param>
        /// <returns></returns>
        public bool AddFunction(FunctionalBlock functionalBlock)
        {
            string strXmlReq = "", strXmlRes = "";

            // The given block is sent, not FunctionList, and FunctionList stays unchanged; the
            // reply is handled as in SetFunctionStatus.
            if (BuildXmlTextFromObjectType(functionalBlock, ref strXmlReq, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlReq, ref strXmlRes))
                    return false;
            }
            else
            {
                return false;
            }

            if (strXmlRes.Length > 0)
                return ParseXML.ParseActionResponseNoData(strXmlRes);
            return true;
        }

        /// <summary>
        /// Removes a function by name
        /// </summary>
        /// <param name="functionName">Function name</param>
        /// <returns></returns>
        public bool RemoveFunction(string functionName)
        {
            // Passes the name and method number 3 to ActionDataWithOctetString and returns its
            // result.
            return ActionDataWithOctetString(functionName, 3);
        }
    }
}
