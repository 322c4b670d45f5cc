/*
 * Models a message handler object whose attributes are a listening window, a list of allowed
 * senders and a list of senders with their actions. GetRequest reads the attribute chosen by
 * AttributeID and replaces the matching list with the one from the reply. SetRequest sends the
 * current list through the base-class helper for its structure. OBISCode and AttributeID must be
 * set before either call.
 */
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassMessageHandler : ClassBase
    {
        public ClassMessageHandler(ClassDLMS dlms)
            : base(dlms)
        {
            // classId is fixed at 60 and is sent as the CLSID of every get request.
            classId = 60;
        }

        internal ClassMessageHandler()
        {
        }


        /// <summary>
        /// All three lists start empty, so a SetRequest made before any read or assignment sends an
        /// empty list. A read swaps in the reply's list object, so a list taken earlier from a
        /// property stops following the object.
        /// </summary>
        private List<WindowElement> listeningWindow = new List<WindowElement>();
        public List<WindowElement> ListeningWindow
        {
            get { return listeningWindow; }
            set { listeningWindow = value; }
        }

        private List<string> listOfAllowedSenders = new List<string>();
        public List<string> ListOfAllowedSenders
        {
            get { return listOfAllowedSenders; }
            set { listOfAllowedSenders = value; }
        }

        private List<UsersAndActionsElement> listOfSendersAndActions = new List<UsersAndActionsElement>();
        public List<UsersAndActionsElement> ListOfSendersAndActions
        {
            get { return listOfSendersAndActions; }
            set { listOfSendersAndActions = value; }
        }

        /// <summary>
        /// Same steps as the other GetRequest methods: build one ObjectInstance, send, parse, and
        /// check "Data1". A data-access error or a missing "Data1" sets the shared resMessage and
        /// returns false; an ID outside 1 to 4 returns true with nothing changed.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectsInfo = new List<ObjectInstance>();
            ObjectInstance objectData = new ObjectInstance();

            objectData.CLSID = classId;
            objectData.OBISCode = this.OBISCode;
            objectData.AttrID = AttributeID;

            objectsInfo.Add(objectData);

            byte invokeIDandPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                // DLMS_SERVICE_CLASS.CONFIRMED | ClDLMSManager.AppControlParam.Priority
                invokeIDandPriority = (byte)(0xC0 | 0x01);
            }
            else
            {
                // DLMS_SERVICE_CLASS.UNCONFIRMED | ClDLMSManager.g_Priority
                invokeIDandPriority = (byte)(0x80 | 0x01);
            }

            string strReq = ParseXML.BuildGetRequestNormal(invokeIDandPriority, objectData);
            string strRes = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                return false;

            Hashtable tableResponseData = new Hashtable();
            Hashtable tableBlockResData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref strRes, objectsInfo, ref tableResponseData))
            {
                tableBlockResData = ClDLMS.ProtocolManager.GetBlockData(tableResponseData, objectsInfo, false);
            }
            else
            {
                tableBlockResData = tableResponseData;
            }

            if (tableBlockResData == null)
                return false;

            string tmpStr;
            string DataAccessErrorStr = "DataAccessError";

            if (tableBlockResData.ContainsKey("Data1"))
            {
                if (tableBlockResData["Data1"] == null)
                    return false;

                tmpStr = tableBlockResData["Data1"].ToString();

                if (0 == string.Compare(DataAccessErrorStr, 0, tmpStr, 0, DataAccessErrorStr.Length, true))
                {
                    ClassDLMS.resMessage = tmpStr;
                    return false;
                }
                else if (objectData.AttrID == 1) // Logical Name
                {
                    LogicalName = (string)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 2)
                {
                    // The reply must hold exactly a List<WindowElement>; any other object type
                    // throws InvalidCastException here, and the same applies to the two lists
                    // below.
                    listeningWindow = (List<WindowElement>)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 3)
                {
                    listOfAllowedSenders = (List<string>)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 4)
                {
                    listOfSendersAndActions = (List<UsersAndActionsElement>)tableBlockResData["Data1"];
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
        /// Attribute 2 goes through SetListOfWindows, attribute 3 as an array of octet strings, and
        /// attribute 4 through SetListOfUsersAndActions. Attribute 1 and any other ID return false
        /// without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetListOfWindows(listeningWindow);
            }
            else if (AttributeID == 3)
            {
                return SetSimpleArrayRequest(listOfAllowedSenders, RegisterType.OctetString);
            }
            else if (AttributeID == 4)
            {
                return SetListOfUsersAndActions(listOfSendersAndActions);
            }
            return false;
        }
    }
}
