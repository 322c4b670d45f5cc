/*
 * Keeps a local copy of the single string data attribute of a class-43 DLMS object and reads or
 * writes it over XML. GetRequest follows the same send, parse and error-check sequence as the
 * other classes here and fills LogicalName or macAddress. SetRequest writes only attribute 2, as
 * an octet string.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public class ClassMacAddressSetup : ClassBase
    {
        private string macAddress = "";
        public string MacAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }

        internal ClassMacAddressSetup()
        {

        }

        /// <summary>
        /// Tags the object with class id 43. The internal parameterless constructor leaves classId
        /// as the base class sets it.
        /// </summary>
        public ClassMacAddressSetup(ClassDLMS dlms)
            : base(dlms)
        {
            classId = 43;

        }

        /// <summary>
        /// Attribute 1 fills LogicalName and attribute 2 fills macAddress, each by a direct string
        /// cast. Any other ID returns true with nothing stored.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = OBISCode;
            objInstance.AttrID = AttributeID;

            objInstanceList.Add(objInstance);

            byte invoke;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invoke = 193;
            }
            else
            {
                invoke = 129;
            }
            string sSend = ParseXML.BuildGetRequestNormal(invoke, objInstance);
            string sRecv = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(sSend, ref sRecv))
            {
                return false;
            }

            Hashtable DicTmpData = new Hashtable();
            Hashtable DicData = new Hashtable();

            if (ParseXML.ParseXmlToData(ref sRecv, objInstanceList, ref DicTmpData))
            {
                DicData = ClDLMS.ProtocolManager.GetBlockData(DicTmpData, objInstanceList, false);
            }
            else
            {
                DicData = DicTmpData;
            }

            if (DicData == null)
                return false;
            string ErrText;
            string key = "DataAccessError";
            if (DicData.ContainsKey("Data1"))
            {
                if (DicData["Data1"] == null)
                    return false;
                ErrText = DicData["Data1"].ToString();
                if (String.Compare(key, 0, ErrText, 0, key.Length, true) == 0)
                {
                    ClassDLMS.resMessage = ErrText;
                    return false;
                }
                if (objInstance.AttrID == 1)
                {
                    LogicalName = (string)DicData["Data1"];
                }
                else if (objInstance.AttrID == 2)
                {
                    macAddress = (string)DicData["Data1"];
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
        /// Only attribute 2 can be written. Every other ID sets resMessage and returns false,
        /// unlike the other classes here, which return false without a message.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetOctectStringRequest(macAddress);
            }
            else
            {
                ClassDLMS.resMessage = "This attribute is not support setting";
                return false;
            }        
        }
    }
}
