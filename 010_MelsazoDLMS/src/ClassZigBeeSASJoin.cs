/*
 * Gets and sets the attributes of an object with class id 9902 over the protocol manager, one
 * attribute per call. The attribute is selected by AttributeID. GetRequest builds and sends a
 * normal get, resolves the reply into a table, and stores the "Data1" value in the field that
 * matches the attribute. SetRequest sends the field for the same attribute back with a fixed
 * register type. Failures return false; a device error or an empty reply is recorded in the static
 * ClassDLMS.resMessage.
 */
using System.Collections.Generic;
using System.Collections;
using System;


namespace Melsazo.DLMS
{
    public class ClassZigBeeSASJoin : ClassBase
    {
        /// <summary>
        /// Attribute 2 is held as a byte and written as Unsigned. Attributes 3 to 5 are UInt16
        /// values written as LongUnsigned.
        /// </summary>
        public byte ScanAttempts;
        public UInt16 TimeBetweenScans;
        public UInt16 RejoinInterval;
        public UInt16 MaxRejoinInterval;

        public ClassZigBeeSASJoin(ClassDLMS cdlms)
            : base(cdlms)
        {
            this.classId = 9902;
        }

        public override bool GetRequest()
        {
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance oInstance = new ObjectInstance();
            oInstance.CLSID = this.classId;
            oInstance.OBISCode = this.OBISCode;
            oInstance.AttrID = this.AttributeID;
            list.Add(oInstance);

            // ConfirmService selects 0xC1 over 0x81 as the first argument to
            // BuildGetRequestNormal.
            byte primaryAddress = (ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)0xC1 : (byte)0x81);
            string req = ParseXML.BuildGetRequestNormal(primaryAddress, oInstance);
            string recvXML = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(req, ref recvXML) == true)
            {
                Hashtable hashRecvResultBlock = new Hashtable();
                Hashtable hashRecvResultItem = new Hashtable();

                // If ParseXmlToData returns true, the result is combined through GetBlockData.
                // Otherwise the parsed table itself is searched for "Data1".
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
                    // The first err.Length characters are compared ignoring case. For example, a
                    // reply starting with "DATAACCESSERROR" counts as an error and is never cast
                    // into a field.
                    if (String.Compare(err, 0, ret, 0, err.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = ret;
                        return false;
                    }
                    else
                    {
                        // Each branch unboxes, so the reply must be boxed as the exact type of its
                        // field: a byte for attribute 2 and UInt16 for attributes 3 to 5.
                        // Otherwise the cast throws. Any id above 5 returns true with no field
                        // changed.
                        if (oInstance.AttrID == 1)
                            this.LogicalName = (string)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 2)
                            this.ScanAttempts = (byte)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 3)
                            this.TimeBetweenScans = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 4)
                            this.RejoinInterval = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 5)
                            this.MaxRejoinInterval = (UInt16)hashRecvResultItem["Data1"];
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
            // Attribute 1 is not writable, so it falls through to false along with any unknown id.
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(this.ScanAttempts, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(this.TimeBetweenScans, RegisterType.LongUnsigned); 
            }
            else if (this.AttributeID == 4)
            {
                return this.SetIntegerRequest(this.RejoinInterval, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetIntegerRequest(this.MaxRejoinInterval, RegisterType.LongUnsigned);
            }
            return false;
        }
    }
}
