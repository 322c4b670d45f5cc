/*
 * Reads and writes the attributes of a COSEM object with class id 46 over the connection held by
 * the ClassDLMS passed in. Callers set the inherited OBISCode and AttributeID first. GetRequest
 * sends one get request for that attribute and stores the answer in the matching public field.
 * SetRequest sends the current field value for attributes 2 to 6. Both return a bool, and on
 * several failure paths they leave error text in the static ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassSMTPSetup : ClassBase
    {

        /// <summary>
        /// Attribute 2. GetRequest unboxes it from Data1 as UInt16, so a response holding any other
        /// boxed type throws InvalidCastException. SetRequest writes it as a long-unsigned value.
        /// </summary>
        public ushort Server_Port;
        public string User_Name;
        public string Login_Password;
        public string Server_Address;
        public string Sender_Address;

        /// <summary>
        /// The class id set here goes into every ObjectInstance this object builds, together with
        /// OBISCode and AttributeID.
        /// </summary>
        public ClassSMTPSetup(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 46;
        }

        /// <summary>
        /// Assigns neither classId nor a ClassDLMS, yet both request methods read ClDLMS and
        /// classId.
        /// </summary>
        public ClassSMTPSetup()
        {

        }
        #region GetSet
        public override bool GetRequest()
        {

            List<ObjectInstance> objInst = new List<ObjectInstance>();
            ObjectInstance obiSetAc = new ObjectInstance();
            obiSetAc.CLSID = classId;
            obiSetAc.OBISCode = OBISCode;
            obiSetAc.AttrID = AttributeID;
            objInst.Add(obiSetAc);
            byte Invoke_ID_and_Priority;
            // The two invoke-id-and-priority values differ only in bit 0x40, which is set when
            // ConfirmService is true.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                Invoke_ID_and_Priority = 0xC1;
            }
            else
            {
                Invoke_ID_and_Priority = 0x81;
            }
            string strXmlPdu = ParseXML.BuildGetRequestNormal(Invoke_ID_and_Priority, obiSetAc);
            string strXmlDataResponse = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlPdu, ref strXmlDataResponse))
            {
                return false;
            }
            Hashtable ValueList = new Hashtable();
            Hashtable ValueListB = new Hashtable();
            // When parsing succeeds, the values pass through GetBlockData, whose result is
            // null-checked below. When parsing fails, the raw table is used as it is, so both
            // paths reach the Data1 test.
            if (ParseXML.ParseXmlToData(ref strXmlDataResponse, objInst, ref ValueList))
            {
                ValueListB = ClDLMS.ProtocolManager.GetBlockData(ValueList, objInst, false);
            }
            else
            {
                ValueListB = ValueList;
            }

            if (ValueListB == null) { return false; }
            string dataAccessStr;
            string dataAccessCode = "DataAccessError";
            if (ValueListB.ContainsKey("Data1"))
            {
                if (ValueListB["Data1"] == null)
                { return false; }
                dataAccessStr = ValueListB["Data1"].ToString();
                // This is a case-insensitive prefix test on the first 15 characters, the length of
                // dataAccessCode. "DataAccessError" and anything that starts with it in any letter
                // case is copied to resMessage as a failure. A shorter value never matches.
                if (String.Compare(dataAccessCode, 0, dataAccessStr, 0, dataAccessCode.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataAccessStr;
                    return false;
                }
                if (obiSetAc.AttrID == 1)//LogicalName
                {
                    this.LogicalName = (String)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 2)
                {
                    this.Server_Port = (UInt16)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 3)
                {
                    this.User_Name = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 4)
                {
                    this.Login_Password = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 5)
                {
                    this.Server_Address = (string)ValueListB["Data1"];
                }
                else if (obiSetAc.AttrID == 6)
                {
                    this.Sender_Address = (string)ValueListB["Data1"];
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
        /// Attribute 1 and any id outside 2 to 6 send nothing and return false.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetIntegerRequest(Server_Port, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 3)
            {
                return SetOctectStringRequest(User_Name);
            }
            else if (AttributeID == 4)
            {
                return SetOctectStringRequest(Login_Password);
            }
            else if (AttributeID == 5)
            {
                return SetOctectStringRequest(Server_Address);
            }
            else if (AttributeID == 6)
            {
                return SetOctectStringRequest(Sender_Address);
            }
            return false;
        }
        #endregion
    }
}
