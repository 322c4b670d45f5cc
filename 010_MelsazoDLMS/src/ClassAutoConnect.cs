/*
 * Mirrors the auto-connect object of a meter through public fields. GetRequest reads the attribute
 * named by AttributeID into its field, SetRequest writes that field back, and Method_Connect runs
 * an action with 0x01. Reads use one-object get requests exchanged through ClDLMS.ProtocolManager,
 * parsed, passed through GetBlockData, with the Data1 entry cast into the field.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassAutoConnect : ClassBase
    {
        /// <summary>
        /// Public fields that callers read and write directly. CallingWindow and DestinationList
        /// stay null until a read or a caller fills them.
        /// </summary>
        public byte Mode;
        public byte Repetitions;
        public ushort RepetitionDelay;
        public List<WindowElement> CallingWindow;
        public List<string> DestinationList;      

        public ClassAutoConnect(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = (int)CosemClassId.AutoConnect;
        }
        /// <summary>
        /// Unlike the constructor above, this one does not set classId.
        /// </summary>
        public ClassAutoConnect()
        {

        }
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

            // A missing Data1 entry sets "No Data Response!"; a null one fails without a message.
            if (returnNoBlockData.ContainsKey("Data1"))
            {
                if (returnNoBlockData["Data1"] == null)
                    return false;
                strData = returnNoBlockData["Data1"].ToString();
                if (string.Compare(noAccessError, 0, strData, 0, noAccessError.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strData;
                    return false;
                }
                // The casts must match the parsed type: byte for 2 and 3, ushort for 4. Ids above
                // 6 store nothing and return true.
                if (aObject.AttrID == 1)
                { LogicalName = (string)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 2)
                { Mode = (byte)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 3)
                { Repetitions = (byte)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 4)
                { RepetitionDelay = (ushort)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 5)
                { CallingWindow = (List<WindowElement>)returnNoBlockData["Data1"]; }
                else if (aObject.AttrID == 6)
                { DestinationList = (List<string>)returnNoBlockData["Data1"]; }
            }
            else
            { ClassDLMS.resMessage = "No Data Response!";  return false; }

            return true;
        }

       /// <summary>
       /// Attribute 4 is sent as a long-unsigned and attribute 6 as an array of octet strings. Id 1
       /// and ids above 6 return false without sending.
       /// </summary>
       public override bool SetRequest()
        {
           if (AttributeID == 2)
           {
               return SetIntegerRequest((object)Mode,  RegisterType.Enum);
           }
           else if (AttributeID == 3)
           {
               return SetIntegerRequest((object)Repetitions, RegisterType.Unsigned);
           }
           else if (AttributeID == 4)
           {
               return SetIntegerRequest((object)RepetitionDelay, RegisterType.LongUnsigned);
           }
           else if (AttributeID == 5)
           {
               return SetListOfWindows(CallingWindow);
           }
           else if (AttributeID == 6)
           {
               return SetSimpleArrayRequest(DestinationList, RegisterType.OctetString);
           }

           return false;
        }

       /// <summary>
       /// A failure whose resMessage equals "TemporaryFailure" exactly, compared case-sensitively,
       /// is reported as success. Any other failure returns false.
       /// </summary>
       public bool Method_Connect()
       {
           bool rslt = this.ActionDataWithInteger0(0x01);
           if (!rslt && ClassDLMS.resMessage == "TemporaryFailure")
           {
               rslt = true;
           }
           return rslt;
       }
    }
}
