/*
 * Keeps local copies of the attributes of a class-42 DLMS object and moves them to or from the
 * device through XML messages. Callers set the inherited OBISCode and AttributeID, then call
 * GetRequest or SetRequest. GetRequest sends a get request, unpacks the reply into a Hashtable and
 * stores its "Data1" entry in the field for that attribute. SetRequest encodes the matching field
 * and sends it. Three action methods address methods 1, 2 and 3 of the object, and every call
 * returns false on a failed exchange, with several failures leaving their text in the static
 * ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassIPv4Setup : ClassBase
    {
        public string DlReference
        {
            get { return dlReference; }
            set { dlReference = value; }
        }

        public UInt32 IpAddress
        {
            get { return ipAddress; }
            set { ipAddress = value; }
        }

        public List<UInt32> MulticastIPAddress
        {
            get { return multicastIPAddress; }
            set { multicastIPAddress = value; }
        }

        public List<IpOptionElement> IpOptions
        {
            get { return ipOptions; }
            set { ipOptions = value; }
        }

        public UInt32 SubnetMask
        {
            get { return subnetMask; }
            set { subnetMask = value; }
        }

        public UInt32 GatewayIpAddress
        {
            get { return gatewayIpAddress; }
            set { gatewayIpAddress = value; }
        }

        public bool UseDhcpFlag
        {
            get { return useDhcpFlag; }
            set { useDhcpFlag = value; }
        }

        public UInt32 PrimaryDnsAddress
        {
            get { return primaryDnsAddress; }
            set { primaryDnsAddress = value; }
        }

        public UInt32 SecondaryDnsAddress
        {
            get { return secondaryDnsAddress; }
            set { secondaryDnsAddress = value; }
        }

        /// <summary>
        /// These defaults hold until a GetRequest or a property setter replaces them. SetRequest
        /// sends whatever the field holds at that moment.
        /// </summary>
        private string dlReference = (null);
        private UInt32 ipAddress = 0;
        private List<UInt32> multicastIPAddress = new List<UInt32>();
        private List<IpOptionElement> ipOptions = new List<IpOptionElement>();
        private UInt32 subnetMask = 0;
        private UInt32 gatewayIpAddress = 0;
        private bool useDhcpFlag = false;
        private UInt32 primaryDnsAddress = 0;
        private UInt32 secondaryDnsAddress = 0;



        /// <summary>
        /// The public constructor tags the object with class id 42. The internal parameterless one
        /// does not, so classId stays as the base class sets it.
        /// </summary>
        public ClassIPv4Setup(ClassDLMS dlms) : base(dlms)
        {
            classId = 42;
        }

        internal ClassIPv4Setup()
        {
        }

        /// <summary>
        /// Reads the single attribute chosen by AttributeID and stores it. When ParseXmlToData
        /// returns true, the table is passed on to GetBlockData; otherwise the raw parsed table is
        /// used as is. A null table, a null or missing "Data1", or an error text all give false. An
        /// AttributeID outside 1 to 10 returns true with no field changed.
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
            // The invoke byte depends only on whether the association asked for confirmed service.
            // GetNumberOfMcIPAddress repeats the same choice.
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
                // Compares only the first 15 characters, ignoring case, so any reply text starting
                // with "DataAccessError" counts as an error. A shorter text such as "Data" does
                // not match, because the compared lengths differ.
                if (String.Compare(key, 0, ErrText, 0, key.Length, true) == 0)
                {
                    ClassDLMS.resMessage = ErrText;
                    return false;
                }

                // Each branch casts the boxed value directly, so its runtime type must match
                // exactly (string, UInt32, List<uint>, List<IpOptionElement>, bool). Any mismatch
                // throws InvalidCastException, which is not caught here.
                if (objInstance.AttrID == 1)
                {
                    LogicalName = (string)DicData["Data1"];
                }
                else if (objInstance.AttrID == 2)
                {
                    dlReference = (string)DicData["Data1"];
                }
                else if (objInstance.AttrID == 3)
                {
                    ipAddress = (UInt32)DicData["Data1"];
                }
                else if (objInstance.AttrID == 4)
                {
                    multicastIPAddress = (List<uint>)DicData["Data1"];
                }
                else if (objInstance.AttrID == 5)
                {
                    ipOptions = (List<IpOptionElement>)DicData["Data1"];
                }
                else if (objInstance.AttrID == 6)
                {
                    subnetMask = (UInt32)DicData["Data1"];
                }
                else if (objInstance.AttrID == 7)
                {
                    gatewayIpAddress = (UInt32)DicData["Data1"];
                }
                else if (objInstance.AttrID == 8)
                {
                    useDhcpFlag = (bool)DicData["Data1"];
                }
                else if (objInstance.AttrID == 9)
                {
                    primaryDnsAddress = (UInt32)DicData["Data1"];
                }
                else if (objInstance.AttrID == 10)
                {
                    secondaryDnsAddress = (UInt32)DicData["Data1"];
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
        /// Writes the field that matches AttributeID. Attribute 1 and any ID outside 2 to 10 return
        /// false without setting resMessage.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetOctectStringRequest(dlReference);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(ipAddress, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 4)
            {
                // Each address goes out as an eight-digit hexadecimal string, e.g. 3232235521
                // becomes "C0A80001". The list is then sent as an array of double-long-unsigned
                // values.
                List<string> multicastIPList = new List<string>();
                foreach (uint ByteValue in multicastIPAddress)
                {
                    multicastIPList.Add(ByteValue.ToString("X8"));
                }
                return SetSimpleArrayRequest(multicastIPList, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetIpOptions(ipOptions);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(subnetMask, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(gatewayIpAddress, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 8)
            {
                return SetIntegerRequest(useDhcpFlag, RegisterType.Bool);
            }
            else if (AttributeID == 9)
            {
                return SetIntegerRequest(primaryDnsAddress, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 10)
            {
                return SetIntegerRequest(secondaryDnsAddress, RegisterType.DoubleLongUnsigned);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Encodes the option list as a set request, sends it and checks the reply. An empty reply
        /// counts as success, and a non-empty one is judged by ParseSetResponse. An encoding or
        /// transport failure returns false.
        /// </summary>
        private bool SetIpOptions(List<IpOptionElement> list)
        {
            string ss = "";
            string rr = "";

            if (BuildXmlTextFromObjectType(list, ref ss, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(ss, ref rr))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (rr.Length > 0)
            {
                return ParseXML.ParseSetResponse(rr);
            }

            return true;
        }

        /// <summary>
        /// Invokes method 1 with the address as its only parameter and returns
        /// ParseActionResponseNoData's verdict on the reply. MethodID stays at 1 after the call.
        /// The parameter hides the ipAddress field, which this method never changes.
        /// </summary>
        public bool AddMcIPAddress(uint ipAddress)
        {
            MethodID = 1;
            string ss = "";
            if (BuildXmlTextFromObjectType((UInt32)ipAddress, ref ss, XmlType.ActionRequestNormal))
            {
                string rr = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(ss, ref rr))
                {
                    return false;
                }
                return ParseXML.ParseActionResponseNoData(rr);
            }
            return false;
        }

        /// <summary>
        /// Same exchange as AddMcIPAddress, but with method 2. It does not touch the
        /// multicastIPAddress list, so a GetRequest for attribute 4 is needed to refresh it.
        /// </summary>
        public bool DeleteMcIPAddress(uint ipAddress)
        {
            MethodID = 2;
            string ss = "";
            if (BuildXmlTextFromObjectType((UInt32)ipAddress, ref ss, XmlType.ActionRequestNormal))
            {
                string rr = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(ss, ref rr))
                {
                    return false;
                }
                return ParseXML.ParseActionResponseNoData(rr);
            }
            return false;
        }

        /// <summary>
        /// Invokes method 3 without parameters and reads the count from the reply. The
        /// ObjectInstance here is built locally, so the object's own MethodID and AttributeID are
        /// left unchanged. count is written only when the whole read succeeds.
        /// </summary>
        public bool GetNumberOfMcIPAddress(ref byte count)
        {
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.MethodID = 3;
            objInstance.OBISCode = OBISCode;
            //Không có giá trị truyền vào tham số
            byte invoke;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invoke = 193;
            }
            else
            {
                invoke = 129;
            }
            string sSend = ParseXML.BuildActionRequestNormalNoData(invoke, objInstance);
            string sRevc = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(sSend, ref sRevc))
            {
                return false;
            }

            if (ParseXML.ParseActionResponseNoData(sRevc))
            {
                XmlDocument xMlDoc = new XmlDocument();
                // A null XmlResolver stops the parser from resolving external resources referenced
                // by the reply.
                xMlDoc.XmlResolver = null;
                xMlDoc.LoadXml(sRevc);
                // The count is the Value attribute of the first child of ReturnParameters, read as
                // hexadecimal: "0A" gives 10. A missing node or attribute, non-hex text, or a
                // value over FF throws and becomes false in the catch. LoadXml sits before the
                // try, so an exception it raises reaches the caller.
                XmlNode xNode = xMlDoc.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
                try
                {
                    count = Convert.ToByte(xNode.FirstChild.Attributes["Value"].Value, 16);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            return false;
        }

    }
}
