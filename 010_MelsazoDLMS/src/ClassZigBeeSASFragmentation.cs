/*
 * Reads and writes one attribute at a time of an object with class id 9903, chosen by OBISCode and
 * AttributeID. GetRequest sends a single-item get and copies the reply into the field for that
 * attribute. SetRequest writes that field back. Callers set OBISCode and AttributeID before
 * calling either method. When a get fails, the reason is left in the shared ClassDLMS.resMessage.
 */
using System.Collections.Generic;
using System.Collections;
using System;

namespace Melsazo.DLMS
{
    public class ClassZigBeeSASFragmentation : ClassBase
    {
        public UInt16 ApsInterframeDalay;
        public UInt16 ApsMaxWindowSize;

        public ClassZigBeeSASFragmentation(ClassDLMS cdlms)
            : base(cdlms)
        {
            this.classId = 9903;
        }

        public override bool GetRequest()
        {
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance oInstance = new ObjectInstance();
            oInstance.CLSID = classId;
            oInstance.OBISCode = OBISCode;
            oInstance.AttrID = this.AttributeID;
            list.Add(oInstance);

            // The address byte is 0xC1 when AARQParam.ConfirmService is set and 0x81 otherwise. It
            // goes unchanged into BuildGetRequestNormal.
            byte primaryAddress = (ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)0xC1 : (byte)0x81);
            string req = ParseXML.BuildGetRequestNormal(primaryAddress, oInstance);
            string recvXML = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(req, ref recvXML) == true)
            {
                Hashtable hashRecvResultBlock = new Hashtable();
                Hashtable hashRecvResultItem = new Hashtable();

                // If ParseXmlToData returns true, the parsed table is passed through GetBlockData
                // with the same one-item list. Otherwise the parsed table is used as it is. In
                // both cases the value is then read from the key "Data1".
                if (ParseXML.ParseXmlToData(ref recvXML, list, ref hashRecvResultBlock))
                {
                    hashRecvResultItem = ClDLMS.ProtocolManager.GetBlockData(hashRecvResultBlock, list, false);
                }
                else
                {
                    hashRecvResultItem = hashRecvResultBlock;
                }

                if (hashRecvResultItem == null)
                    return false;
                string ret;
                string err = "DataAccessError";
                if (hashRecvResultItem.ContainsKey("Data1"))
                {
                    if (hashRecvResultItem["Data1"] == null) return false;
                    ret = hashRecvResultItem["Data1"].ToString();
                    // This is a case-insensitive prefix test. Any value whose text starts with
                    // "DataAccessError" is stored in resMessage and returns false instead of being
                    // assigned.
                    if (String.Compare(err, 0, ret, 0, err.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = ret;
                        return false;
                    }
                    else
                    {
                        // These are unboxing casts, so the boxed value must be exactly a string or
                        // UInt16, or an InvalidCastException is thrown. An AttrID outside 1 to 3
                        // assigns nothing but still returns true.
                        if (oInstance.AttrID == 1)
                            this.LogicalName = (string)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 2)
                            this.ApsInterframeDalay = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 3)
                            this.ApsMaxWindowSize = (UInt16)hashRecvResultItem["Data1"];

                    }
                }
                else
                {
                    ClassDLMS.resMessage = "No Data Response!";
                    return false;
                }



                return true;

            }
            return false;
        }

        public override bool SetRequest()
        {
            // Only attributes 2 and 3 can be written, both as LongUnsigned. Attribute 1 and any
            // other id return false without sending anything.
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(this.ApsInterframeDalay, RegisterType.LongUnsigned); 
            }
            else if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(this.ApsMaxWindowSize, RegisterType.LongUnsigned);
            }
            return false;
        }
    }
}
