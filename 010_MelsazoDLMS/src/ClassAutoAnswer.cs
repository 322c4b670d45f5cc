/*
 * Mirrors the auto-answer object of a meter. GetRequest reads the attribute named by AttributeID
 * into the matching field, and SetRequest writes that field back. Reads build a one-object get
 * request, exchange it through ClDLMS.ProtocolManager, parse it, pass it through GetBlockData and
 * cast the Data1 entry into the field. Writes pick an encoder by attribute: single numbers, a
 * two-byte structure, or the window, caller and caller-action lists. A caller sets a property and
 * AttributeID, then calls SetRequest.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassAutoAnswer : ClassBase
    {
        /// <summary>
        /// The last two bytes together hold attribute 6 and are read and written as one two-member
        /// structure.
        /// </summary>
        private byte mode;
        private byte status;
        private byte numberOfCalls;
        private byte numberOfRingsInWindow;
        private byte numberOfRingsOutOfWindow;

        public byte Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        /// <summary>
        /// Attribute 3. It starts as an empty list, so SetRequest has a list even before any read.
        /// </summary>
        private List<WindowElement> listeningWindow = new List<WindowElement>();
        public List<WindowElement> ListeningWindow
        {
            get { return listeningWindow; }
            set { listeningWindow = value; }
        }
        public byte Status
        {
            get { return status; }
            set { status = value; }
        }
        public byte NumberOfCalls
        {
            get { return numberOfCalls; }
            set { numberOfCalls = value; }
        }
        public byte NumberOfRingsInWindow
        {
            get { return numberOfRingsInWindow; }
            set { numberOfRingsInWindow = value; }
        }
        public byte NumberOfRingsOutOfWindow
        {
            get { return numberOfRingsOutOfWindow; }
            set { numberOfRingsOutOfWindow = value; }
        }
        /// <summary>
        /// Filled only when attribute 7 comes back as plain strings. The public property exposes
        /// the element form (plain callers with call type 0, a normal call), and only that form is
        /// ever written.
        /// </summary>
        private List<string> listOfAllowedCallers = new List<string>();
        private List<AllowedCallersElement> listOfAllowedCallersEx = new List<AllowedCallersElement>();
        public List<AllowedCallersElement> ListOfAllowedCallers
        {
            get { return listOfAllowedCallersEx; }
            set { listOfAllowedCallersEx = value; }
        }
        private List<UsersAndActionsElement> listOfCallersAndActions = new List<UsersAndActionsElement>();
        public List<UsersAndActionsElement> ListOfCallersAndActions
        {
            get { return listOfCallersAndActions; }
            set { listOfCallersAndActions = value; }
        }

        /// <summary>
        /// Sets the class id used in every request; OBISCode and AttributeID come from the caller.
        /// </summary>
        public ClassAutoAnswer(ClassDLMS dlms)
            : base(dlms)
        {
            classId = (int)CosemClassId.AutoAnswer;
        }
        /// <summary>
        /// Uses the parameterless base constructor and does not set classId.
        /// </summary>
        internal ClassAutoAnswer()
        {

        }
       /// <summary>
       /// A failed exchange or a null table returns false and leaves every field unchanged.
       /// </summary>
       public override bool GetRequest()
        {
            List<ObjectInstance> getObjectInstance = new List<ObjectInstance>();
            ObjectInstance aObject = new ObjectInstance();
            aObject.CLSID = classId;
            aObject.OBISCode = OBISCode;
            aObject.AttrID = AttributeID;
            getObjectInstance.Add(aObject);

            byte serviceClass;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                serviceClass = 0xC1;
            }
            else
            {
                serviceClass = 0x81;
            }

            string requestText = ParseXML.BuildGetRequestNormal(serviceClass, aObject);
            string recvInfo = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestText, ref recvInfo))
            {
                return false;
            }
            Hashtable returnData = new Hashtable();
            Hashtable returnNoBlockData = new Hashtable();
            bool parseRslt = ParseXML.ParseXmlToData(ref recvInfo, getObjectInstance, ref returnData);
            if (parseRslt)
            {
                returnNoBlockData = ClDLMS.ProtocolManager.GetBlockData(returnData, getObjectInstance, false);
            }
            else
            {
                returnNoBlockData = returnData;
            }
            if (returnNoBlockData == null)
            {
                return false;
            }

            string strData;
            const string noAccessError = "DataAccessError";

            if (returnNoBlockData.ContainsKey("Data1"))
            {
                if (returnNoBlockData["Data1"] == null)
                    return false;
                strData = returnNoBlockData["Data1"].ToString();
                // A value starting with "DataAccessError", in any case, is copied to resMessage
                // and fails the read.
                if (string.Compare(noAccessError, 0, strData, 0, noAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // Each cast must match the boxed type the parser produced: byte for 2, 4 and 5,
                // and a WindowElement list for 3. Any other type throws InvalidCastException, and
                // ids above 8 store nothing yet return true.
                if (aObject.AttrID == 1)
                { LogicalName = (string)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 2)
                { mode = (byte)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 3)
                { listeningWindow = (List<WindowElement>)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 4)
                { this.status = (byte)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 5)
                { numberOfCalls = (byte)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 6)
                {
                    // Only a two-item byte list is stored: {3, 10} sets 3 rings in the window and
                    // 10 outside it. Any other count leaves both fields unchanged and still
                    // returns true.
                    List<byte> nums = (List<byte>)returnNoBlockData["Data1"];
                    if (nums.Count == 2)
                    {
                        numberOfRingsInWindow = nums[0];
                        numberOfRingsOutOfWindow = nums[1];
                    }
                }
                else if(aObject.AttrID==7) {
                    object dList=returnNoBlockData["Data1"];
                    // The meter may send attribute 7 either as plain caller numbers or as
                    // structured elements. Plain numbers are also given as elements of call type 0.
                    if (dList is List<string>)
                    {
                        listOfAllowedCallers = (List<string>)dList;
                        listOfAllowedCallersEx = listOfAllowedCallers.ConvertAll(c => new AllowedCallersElement { CallerId = c });
                    }
                    else {
                        // Any other type is cast straight to the element list, so an unexpected
                        // type throws here, and listOfAllowedCallers keeps its earlier content.
                        listOfAllowedCallersEx=(List<AllowedCallersElement>)dList;
                    }
                } 
                else if (aObject.AttrID == 8)
                { listOfCallersAndActions = (List<UsersAndActionsElement>)returnNoBlockData["Data1"]; }
            }
            else
            { ClassDLMS.resMessage = "No Data Response!"; return false; }

            return true;
        }
       /// <summary>
       /// Each writable attribute picks its encoder. Id 1 and ids above 8 return false without
       /// sending anything.
       /// </summary>
       public override bool SetRequest()
        {
           if (AttributeID == 2)
           {
               return SetIntegerRequest((object)mode,  RegisterType.Enum);
           }
           else if (AttributeID == 3)
           {
               return SetListOfWindows(listeningWindow);
           }
           else if (AttributeID == 4)
           {
               return SetIntegerRequest((object)status, RegisterType.Enum);
           }
           else if (AttributeID == 5)
           {
               return SetIntegerRequest((object)numberOfCalls, RegisterType.Unsigned);
           }
           else if (AttributeID == 6)
           {
               // The ring counts go out as two-digit upper-case hex, so 3 and 10 become "03" and
               // "0A", inside a structure of unsigned values.
               List<string> aList = new List<string>();
               aList.Add(numberOfRingsInWindow.ToString("X2"));
               aList.Add(numberOfRingsOutOfWindow.ToString("X2"));
               return SetSimpleStructureRequest(aList, RegisterType.Unsigned);
           }
           else if (AttributeID == 7)
           {
               return SetListOfAllowedCaller(listOfAllowedCallersEx);
           }
           else if (AttributeID == 8)
           {
               return SetListOfUsersAndActions(listOfCallersAndActions);
           }
            return false;            
        }

        /// <summary>
        /// Encodes the element list with BuildXmlTextFromObjectType, sends it, and returns
        /// ParseSetResponse of the reply. An empty reply counts as success.
        /// </summary>
        private bool SetListOfAllowedCaller(List<AllowedCallersElement> data)
        {
            string xmlInfo = "";
            string recvInfo = "";
            if (BuildXmlTextFromObjectType(data, ref xmlInfo, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlInfo, ref recvInfo))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (recvInfo.Length > 0)
            {
                if (ParseXML.ParseSetResponse(recvInfo))
                {
                    return true;
                }
                return false;
            }
            return true;
        }

    }
}
