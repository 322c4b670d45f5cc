/*
 * Handles an object with class id 102 that has the same attribute layout as the 9902 join object,
 * except that attribute 5 is stored in RejoinRetryInterval. GetRequest sends a get for the
 * attribute named by AttributeID, finds the "Data1" entry in the parsed reply, and unboxes it into
 * the matching field. SetRequest sends the same field with a fixed register type. Callers pick
 * OBISCode and AttributeID first. The static ClassDLMS.resMessage receives the text of a device
 * error or of a reply that has no data.
 */
using System.Collections.Generic;
using System.Collections;
using System;


namespace Melsazo.DLMS
{
    public class ClassZigBeeSASJoin_DlmsStandard : ClassBase
    {
        public byte ScanAttempts;
        public UInt16 TimeBetweenScans;
        public UInt16 RejoinInterval;
        /// <summary>
        /// Attribute 5 is written as LongUnsigned, like attributes 3 and 4.
        /// </summary>
        public UInt16 RejoinRetryInterval;

        public ClassZigBeeSASJoin_DlmsStandard(ClassDLMS cdlms)
            : base(cdlms)
        {
            this.classId = 102;
        }
        /// <summary>
        /// This constructor passes no ClassDLMS to the base and leaves classId unset. Only the
        /// other constructor gives classId the value 102.
        /// </summary>
        public ClassZigBeeSASJoin_DlmsStandard()
        {

        }

        public override bool GetRequest()
        {
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance oInstance = new ObjectInstance();
            oInstance.CLSID = this.classId;
            oInstance.OBISCode = this.OBISCode;
            oInstance.AttrID = this.AttributeID;
            list.Add(oInstance);

            // The address byte passed to BuildGetRequestNormal is 0xC1 when ConfirmService is true
            // and 0x81 when it is false.
            byte primaryAddress = (ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)0xC1 : (byte)0x81);
            string req = ParseXML.BuildGetRequestNormal(primaryAddress, oInstance);
            string recvXML = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(req, ref recvXML) == true)
            {
                Hashtable hashRecvResultBlock = new Hashtable();
                Hashtable hashRecvResultItem = new Hashtable();

                // The reply is routed through GetBlockData only when ParseXmlToData reports true.
                // A null result from that path makes the method return false before "Data1" is
                // read.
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
                    // The match is a case-insensitive comparison of the first err.Length
                    // characters. Text such as "DataAccessError..." in any letter case is reported
                    // as a failure with the text kept in resMessage.
                    if (String.Compare(err, 0, ret, 0, err.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = ret;
                        return false;
                    }
                    else
                    {
                        // These are unboxing casts: attribute 2 needs a boxed byte and attributes
                        // 3 to 5 need boxed UInt16 values, or an InvalidCastException follows.
                        // AttrID values outside 1 to 5 leave every field unchanged yet return
                        // true.
                        if (oInstance.AttrID == 1)
                            this.LogicalName = (string)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 2)
                            this.ScanAttempts = (byte)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 3)
                            this.TimeBetweenScans = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 4)
                            this.RejoinInterval = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 5)
                            this.RejoinRetryInterval = (UInt16)hashRecvResultItem["Data1"];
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
            // Only attributes 2 to 5 are sent. ScanAttempts goes as Unsigned and the rest as
            // LongUnsigned. Attribute 1 and unknown ids return false without a request.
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
            else if(this.AttributeID == 5)
            {
                return this.SetIntegerRequest(this.RejoinRetryInterval, RegisterType.LongUnsigned);
            }
            return false;
        }
    }
}
