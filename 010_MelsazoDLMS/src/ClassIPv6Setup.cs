/*
 * Mirrors an IPv6 setup object held on the remote device, with one cached property per attribute.
 * GetRequest reads the attribute chosen by AttributeID into its property, and SetRequest writes
 * that property back. Both go through the inherited ClDLMS connection: they send XML text with
 * ProtocolManager.SendRecvXml and judge the reply with ParseXML. AttributeID and OBISCode must be
 * set on the instance before either call, because every request is built from them. AddIPv6Address
 * and RemoveIPv6Address run method 1 and method 2 with an address argument, using the same build,
 * send and parse sequence.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassIPv6Setup : ClassBase
    {
        public string DlReference { get; set; }
        public byte AddressConfigMode { get; set; }
        /// <summary>
        /// Filled from attribute 4 and written back as an array of octet strings, one element per
        /// entry.
        /// </summary>
        public List<string> UnicastIpv6Address { get; set; }
        public List<string> MulticastIpv6Addresses { get; set; }
        public List<string> GatewayIpv6Addresses { get; set; }
        public string PrimaryDnsAddress { get; set; }
        public string SecondaryDnsAddress { get; set; }
        public byte TrafficClass { get; set; }
        public List<NeighborDiscoverySetupItem> NeighborDiscoverySetup { get; set; }

        public ClassIPv6Setup(ClassDLMS dlms)
            : base(dlms)
        {
            // classId goes into every ObjectInstance this class builds, so the device object is
            // addressed by this id together with OBISCode.
            classId = 48;
        }

        public override bool GetRequest()
        {
            // Construct the 'this' object 
            List<ObjectInstance> GetObjectes = new List<ObjectInstance>();
            // A one-element list is built because the parser and GetBlockData both take a list of
            // requested objects; the single value comes back under the key Data1.
            ObjectInstance GetObject = new ObjectInstance();
            GetObject.CLSID = classId;
            GetObject.OBISCode = OBISCode;
            GetObject.AttrID = AttributeID;
            GetObjectes.Add(GetObject);

            //Construct the GetRequstNormal command
            Byte InvokeByte;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                InvokeByte = 0xC1;  // Confirmed +  Invoke ID 1
            }
            else
            {
                InvokeByte = 0x81;  // Not Confirmed +  Invoke ID 1
            }
            String xmlTxt = ParseXML.BuildGetRequestNormal(InvokeByte, GetObject);

            String retmessage = "";
            if (!(ClDLMS.ProtocolManager.SendRecvXml(xmlTxt, ref retmessage)))
            {
                return false;
            }

            Hashtable ParsedData = new Hashtable();
            Hashtable htAll = new Hashtable();

            // When parsing succeeds, the parsed table goes through GetBlockData, which returns the
            // table used below. When parsing fails, the table ParseXmlToData left behind is used
            // as is, so a reply without Data1 ends up as "No Data Response!".
            if (ParseXML.ParseXmlToData(ref retmessage, GetObjectes, ref ParsedData))
            {
                htAll = ClDLMS.ProtocolManager.GetBlockData(ParsedData, GetObjectes, false);
            }
            else
                htAll = ParsedData;
            // A null table from GetBlockData counts as a failed read.
            if (htAll == null)
                return false;
            String strKey = "DataAccessError";
            if (htAll.ContainsKey("Data1"))
            {
                if (htAll["Data1"] == null) return false;
                String strRet = htAll["Data1"].ToString();
                // Compares at most as many characters as "DataAccessError" has, ignoring case, so
                // any value that starts with that text is a device error. For example,
                // "dataaccesserror-other" matches and its full text goes to resMessage; a shorter
                // value never matches.
                if (String.Compare(strKey, 0, strRet, 0, strKey.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }

                // Each branch unboxes Data1 straight to the property type, so the parser must
                // produce exactly that type, such as a boxed byte for attribute 3; any other boxed
                // type throws InvalidCastException. An AttrID outside 1 to 10 sets nothing, yet
                // the read still returns true.
                if (GetObject.AttrID == 0x01)
                {
                    this.LogicalName = (String)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x02)
                {
                    this.DlReference = (String)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x03)
                {
                    this.AddressConfigMode = (byte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x04)
                {
                    this.UnicastIpv6Address = (List<string>)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x05)
                {
                    this.MulticastIpv6Addresses = (List<string>)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x06)
                {
                    this.GatewayIpv6Addresses = (List<string>)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x07)
                {
                    PrimaryDnsAddress = (string)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x08)
                {
                    SecondaryDnsAddress = (string)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x09)
                {
                    TrafficClass = (byte)htAll["Data1"];
                }
                else if (GetObject.AttrID == 0x0A)
                {
                    NeighborDiscoverySetup = (List<NeighborDiscoverySetupItem>)htAll["Data1"];
                }

            }
            else
            {
                // resMessage is static on ClassDLMS, so this text is shared with every other
                // object and overwritten by the next failure.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        public override bool SetRequest()
        {
            // Attribute 1 has no branch, so writing the logical name returns false without sending
            // anything, as does any id outside 2 to 10.
            if (AttributeID == 2)
            {
                return SetOctectStringRequest(DlReference);
            }
            else if (AttributeID == 3)
            {
                // Enum and unsigned attributes go through SetIntegerRequest with the register type
                // that matches them; the string attributes go out as octet strings.
                return SetIntegerRequest(AddressConfigMode, RegisterType.Enum);
            }
            else if (AttributeID == 4)
            {
                return SetSimpleArrayRequest(UnicastIpv6Address, RegisterType.OctetString);
            }
            else if (AttributeID == 5)
            {
                return SetSimpleArrayRequest(MulticastIpv6Addresses, RegisterType.OctetString);
            }
            else if (AttributeID == 6)
            {
                return SetSimpleArrayRequest(GatewayIpv6Addresses, RegisterType.OctetString);
            }
            else if (AttributeID == 7)
            {
                return SetOctectStringRequest(PrimaryDnsAddress);
            }
            else if (AttributeID == 8)
            {
                return SetOctectStringRequest(SecondaryDnsAddress);
            }
            else if (AttributeID == 9)
            {
                return SetIntegerRequest(TrafficClass, RegisterType.Unsigned);
            }
            else if (AttributeID == 10)
            {
                return SetNeighborDiscoverySetup(NeighborDiscoverySetup);
            }
            return false;
        }

        /// <summary>
        /// Sends the whole neighbor discovery list as one set request. A failure to build the XML
        /// or to exchange it returns false. An empty reply counts as success, and a non-empty one
        /// is judged by ParseSetResponse.
        /// </summary>
        private bool SetNeighborDiscoverySetup(List<NeighborDiscoverySetupItem> neighborSetup)
        {
            String strObject = "";
            String retMessage = "";
            if (BuildXmlTextFromObjectType(neighborSetup, ref strObject, XmlType.SetRequestNormal) == true)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strObject, ref retMessage))
                {
                    return false;
                }
            }
            else
                return false;
            if (retMessage.Length > 0)
            {
                return ParseXML.ParseSetResponse(retMessage);
            }
            return true;
        }

        public Boolean AddIPv6Address(IPv6AddressInfo address)
        {
            // MethodID is set before the XML is built and stays at 1 on the instance after the
            // call.
            this.MethodID = 1;
            String strObject = "";
            String retMessage = "";
            if (BuildXmlTextFromObjectType(address, ref strObject, XmlType.ActionRequestNormal) == true)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strObject, ref retMessage))
                {
                    return false;
                }
                // The result is the verdict of ParseActionResponseNoData; a build or send failure
                // returns false before any reply is parsed.
                return ParseXML.ParseActionResponseNoData(retMessage);
            }
            return false;
        }

        public Boolean RemoveIPv6Address(IPv6AddressInfo address)
        {
            // Same sequence as AddIPv6Address, but MethodID 2 is left on the instance.
            this.MethodID = 2;
            String strObject = "";
            String retMessage = "";
            if (BuildXmlTextFromObjectType(address, ref strObject, XmlType.ActionRequestNormal) == true)
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strObject, ref retMessage))
                {
                    return false;
                }
                return ParseXML.ParseActionResponseNoData(retMessage);
            }
            return false;
        }
    }
}
