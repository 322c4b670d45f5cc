/*
 * Handles the startup object with class id 101 through the same get and set flow as the 9901
 * startup object. The attribute numbering is the same, and the only difference in writing is that
 * StackProfile is sent as an Enum instead of Unsigned. GetRequest sends a get for the attribute
 * named by AttributeID, resolves the parsed reply, and stores "Data1" in the matching field.
 * Numbers and the flag are unboxed, and strings come from ToString. SetRequest writes the field
 * for that attribute with a fixed writer. The static ClassDLMS.resMessage receives a device error
 * or the no-data text when a get fails.
 */
using System.Collections.Generic;
using System.Collections;
using System;


namespace Melsazo.DLMS
{
    public class ClassZigBeeSASStartUp_DlmsStandard : ClassBase
    {
        /// <summary>
        /// Attributes 2 and 4 are UInt16 values sent as LongUnsigned. ChannelMask is a UInt32 sent
        /// as DoubleLongUnsigned. ProtocolVersion and StartUpControl are bytes sent as Unsigned.
        /// </summary>
        public UInt16 ShortAddress;
        /// <summary>
        /// ExtendedPanId, TrustCenterAddress, LinkKey and NetworkKey hold the ToString text of the
        /// reply and are written with SetOctectStringRequest.
        /// </summary>
        public string ExtendedPanId;       
        public UInt16 PanId;
        public UInt32 ChannelMask;
        public byte ProtocolVersion;
        public byte StackProfile;
        public byte StartUpControl;
        public string TrustCenterAddress;
        public string LinkKey;
        public string NetworkKey;
        public bool UseInsecureJoin;
        /// <summary>
        /// This constructor leaves classId unset and passes no ClassDLMS to the base; only the
        /// other constructor assigns 101.
        /// </summary>
        public ClassZigBeeSASStartUp_DlmsStandard()
        {
        }
        public ClassZigBeeSASStartUp_DlmsStandard(ClassDLMS cdlms)
            : base(cdlms)
        {
            this.classId = 101;
        }

        public override bool GetRequest()
        {
            List<ObjectInstance> list = new List<ObjectInstance>();
            ObjectInstance oInstance = new ObjectInstance();
            oInstance.CLSID = this.classId;
            oInstance.OBISCode = this.OBISCode;
            oInstance.AttrID = this.AttributeID;
            list.Add(oInstance);

            // ConfirmService chooses 0xC1 and its absence chooses 0x81 as the address byte for the
            // get request.
            byte primaryAddress = (ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)0xC1 : (byte)0x81);
            string req = ParseXML.BuildGetRequestNormal(primaryAddress, oInstance);
            string recvXML = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(req, ref recvXML) == true)
            {
                Hashtable hashRecvResultBlock = new Hashtable();
                Hashtable hashRecvResultItem = new Hashtable();

                // When ParseXmlToData succeeds, the table is resolved by GetBlockData. Otherwise
                // the raw parsed table is used. A null from either path returns false.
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
                    // The test is case-insensitive and covers only the first err.Length characters
                    // of the reply text. For example, a reply of "DataAccessError" plus any suffix
                    // is stored in resMessage and returns false.
                    if (String.Compare(err, 0, ret, 0, err.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = ret;
                        return false;
                    }
                    else
                    {
                        // Every numeric or flag branch unboxes: a UInt16 for attributes 2 and 4, a
                        // UInt32 for 5, a byte for 6 to 8, and a bool for 12. A value boxed as any
                        // other type throws. Attribute ids outside 1 to 12 fall through, assign
                        // nothing and return true.
                        if (oInstance.AttrID == 1)
                            this.LogicalName = (string)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 2)
                            this.ShortAddress = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 3)
                            this.ExtendedPanId = hashRecvResultItem["Data1"].ToString();
                        else if (oInstance.AttrID == 4)
                            this.PanId = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 5)
                            this.ChannelMask = (UInt32)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 6)
                            this.ProtocolVersion = (byte)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 7)
                            this.StackProfile = (byte)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 8)
                            this.StartUpControl = (byte)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 9)
                            this.TrustCenterAddress = hashRecvResultItem["Data1"].ToString();
                        else if (oInstance.AttrID == 10)
                            this.LinkKey = hashRecvResultItem["Data1"].ToString();
                        else if (oInstance.AttrID == 11)
                            this.NetworkKey = hashRecvResultItem["Data1"].ToString();
                        else if (oInstance.AttrID == 12)
                            this.UseInsecureJoin = (bool)hashRecvResultItem["Data1"];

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
            // Attributes 2 to 12 each map to one writer. Attribute 1 and unknown ids return false
            // with no request.
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(ShortAddress, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetOctectStringRequest(ExtendedPanId);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetIntegerRequest(this.PanId, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetIntegerRequest(this.ChannelMask, RegisterType.DoubleLongUnsigned); 
            }
            else if (this.AttributeID == 6)
            {
                return this.SetIntegerRequest(this.ProtocolVersion, RegisterType.Unsigned); 
            }
            else if (this.AttributeID == 7)
            {
                // StackProfile is written as RegisterType.Enum here, while the 9901 startup object
                // writes the same attribute as Unsigned.
                return this.SetIntegerRequest(this.StackProfile, RegisterType.Enum); 
            }
            else if (this.AttributeID == 8)
            {
                return this.SetIntegerRequest(this.StartUpControl, RegisterType.Unsigned); 
            }
            else if (this.AttributeID == 9)
            {
                return this.SetOctectStringRequest(this.TrustCenterAddress); 
            }
            else if (this.AttributeID == 10)
            {
                return this.SetOctectStringRequest(this.LinkKey); 
            }
            else if (this.AttributeID == 11)
            {
                return this.SetOctectStringRequest(this.NetworkKey); 
            }
            else if (this.AttributeID == 12)
            {
                // Attribute 12 goes through SetBooleanRequest. Every other writable attribute uses
                // the integer or octet-string writer.
                return this.SetBooleanRequest(this.UseInsecureJoin);
            }
            return false;
        }
    }
}
