/*
 * Reads and writes the startup attributes of an object with class id 9901: addresses, PAN ids,
 * channel mask, protocol and stack values, keys and a join flag. GetRequest sends a normal get for
 * the attribute named by AttributeID and turns the "Data1" entry of the parsed reply into the
 * matching field. Numbers and the flag are unboxed directly, while the address, key and extended
 * PAN id attributes are kept as the text from ToString. SetRequest sends the same field back,
 * choosing the integer, octet-string or boolean writer by attribute. A failed get leaves its
 * reason in the static ClassDLMS.resMessage.
 */
using System.Collections.Generic;
using System.Collections;
using System;


namespace Melsazo.DLMS
{
    public class ClassZigBeeSASStartUp : ClassBase
    {
        /// <summary>
        /// Attributes 2 and 4 are UInt16 values sent as LongUnsigned. ChannelMask (attribute 5) is
        /// a UInt32 sent as DoubleLongUnsigned. Attributes 6 to 8 are bytes sent as Unsigned.
        /// </summary>
        public UInt16 ShortAddress;
        /// <summary>
        /// Attributes 3, 9, 10 and 11 are kept as strings. GetRequest fills them with ToString of
        /// the reply object, and SetRequest writes them back through SetOctectStringRequest.
        /// </summary>
        public string ExtenedPanId;       
        public UInt16 PanId;
        public UInt32 ChannelMask;
        public byte ProtocolVersion;
        public byte StackProfile;
        public byte StartUpControl;
        public string TrustCentreAdress;
        public string LinkKey;
        public string NetworkKey;
        public bool UseInsecureJoin;
        public ClassZigBeeSASStartUp(ClassDLMS cDlms)
            : base(cDlms)
        {
            this.classId = 9901;
        }
        /// <summary>
        /// Neither a ClassDLMS nor classId is given here; only the constructor that takes a
        /// ClassDLMS sets classId to 9901.
        /// </summary>
        public ClassZigBeeSASStartUp()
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

            // The address byte becomes 0xC1 when ConfirmService is set and 0x81 otherwise.
            byte primaryAddress = (ClDLMS.CommunicationParam.AARQParam.ConfirmService ? (byte)0xC1 : (byte)0x81);
            string req = ParseXML.BuildGetRequestNormal(primaryAddress, oInstance);
            string recvXML = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(req, ref recvXML) == true)
            {
                Hashtable hashRecvResultBlock = new Hashtable();
                Hashtable hashRecvResultItem = new Hashtable();

                // A true result from ParseXmlToData sends the table through GetBlockData. A false
                // result keeps the parsed table as it is. A null table from either path returns
                // false.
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
                    // The first err.Length characters of the reply text are compared with
                    // "DataAccessError", ignoring case. A match is copied into resMessage and ends
                    // the call with false, before any cast runs.
                    if (String.Compare(err, 0, ret, 0, err.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = ret;
                        return false;
                    }
                    else
                    {
                        // Numeric and flag branches unbox, so attribute 2 or 4 needs a boxed
                        // UInt16, attribute 5 a UInt32, attributes 6 to 8 a byte, and attribute 12
                        // a bool, or the cast throws. The string branches accept any non-null
                        // object through ToString. An AttrID above 12 changes nothing and still
                        // returns true.
                        if (oInstance.AttrID == 1)
                            this.LogicalName = (string)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 2)
                            this.ShortAddress = (UInt16)hashRecvResultItem["Data1"];
                        else if (oInstance.AttrID == 3)
                            this.ExtenedPanId = hashRecvResultItem["Data1"].ToString();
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
                            this.TrustCentreAdress = hashRecvResultItem["Data1"].ToString();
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
            // Each writable attribute from 2 to 12 is matched to a writer and register type here.
            // Attribute 1 and unknown ids return false with nothing sent.
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(ShortAddress, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetOctectStringRequest(this.ExtenedPanId);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetIntegerRequest(this.PanId, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 5)
            {
                // The full UInt32 mask is passed as DoubleLongUnsigned, so no part of the value is
                // dropped by the register type.
                return this.SetIntegerRequest(this.ChannelMask, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 6)
            {
                return this.SetIntegerRequest(this.ProtocolVersion, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 7)
            {
                return this.SetIntegerRequest(this.StackProfile, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 8)
            {
                return this.SetIntegerRequest(this.StartUpControl, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 9)
            {
                return this.SetOctectStringRequest(this.TrustCentreAdress);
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
                // Attribute 12 is the only one that uses SetBooleanRequest.
                return this.SetBooleanRequest(this.UseInsecureJoin);
            }
            
            return false;
        }
    }
}
