/*
 * Reads, writes and invokes methods on a DLMS object of interface class 9904 that manages a ZigBee
 * HAN, exchanging XML-encoded messages through ClDLMS.ProtocolManager. GetRequest reads the
 * attribute picked by AttributeID into the matching field, and SetRequest sends that field back.
 * The action methods set or pass a method id, build a request, exchange it and parse the reply.
 * The inherited OBISCode, AttributeID and MethodID act as shared state: the overloaded
 * BuildXmlTextFromObjectType methods read them when wrapping a payload as a Set or Action request,
 * so they must hold the intended values at build time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Melsazo.DLMS;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// IC 9904
    /// </summary>
    public partial class ClassZigBeeSETCControl : ClassBase
    {
        // IC = 9904。是专门用于安装 ZigBee 系统过程中，用于系统管理功能。主要用来创建、监控和管理 ZigBee 网络

        // classId = 9904.
        // regalDataType = dtNone.

        /// <summary>
        /// If enabled, all joining to the network is permitted. If disabled, new devices are prevented from joining the network
        /// </summary>
        // e.g.
        // <Value>
        //    <Boolean Value="FF" />
        // </Value>
        public bool EnableDisableJoining;

        /// <summary>
        /// If a non-zero value is given, this limits for how many seconds the network will remain open for joining
        /// </summary>
        // e.g.
        // <Value>
        //    <LongUnsigned Value="01E0" />
        // </Value>
        public UInt16 JoinTimeout;

        /// <summary>
        /// An array containing structures of information related to the nodes that are currently part of the HAN
        /// </summary>
        public List<NetworkDevice> ActiveDevices;

        /// <summary>
        /// Create
        /// </summary>
        /// <param name="cdlms"></param>
        public ClassZigBeeSETCControl(ClassDLMS cdlms)
            : base(cdlms)
        {
            // Every ObjectInstance built in this class copies this id, so requests from this
            // object are addressed to class 9904.
            classId = 9904;
        }

        /// <summary>
        /// This constructor neither passes a ClassDLMS to the base nor assigns classId, yet every
        /// request below dereferences ClDLMS and sends classId.
        /// </summary>
        public ClassZigBeeSETCControl() {}

        #region GetRequest

        /// <summary>
        /// 获取一个属性或一块数据的内代码或缓冲区. [Get a property /a block data]
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public override bool GetRequest()
        {
            // The list holds the single object the reply is matched against; the parsers take a
            // list even when only one attribute is read.
            List<ObjectInstance> oiL = new List<ObjectInstance>();
            ObjectInstance oi = new ObjectInstance();
            oi.CLSID = this.classId;
            oi.OBISCode = OBISCode;
            oi.AttrID = AttributeID;
            oiL.Add(oi);

            byte serialno;
            // The ConfirmService flag picks between the two serial bytes; every request builder in
            // this class repeats the same choice.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) serialno = 0xC1;
            else serialno = 0x81;

            string sendBuf = ParseXML.BuildGetRequestNormal(serialno, oi);
            string recvBuf = "";
            // The first task, send & receive from meter.
            if (!ClDLMS.ProtocolManager.SendRecvXml(sendBuf, ref recvBuf))
            {
                // On a transport failure no field is touched, so each field keeps whatever value
                // it held before the call.
                return false;
            }

            //提交数据到实体，通过反射实现Get，再次从实体各属性中提取各个数据值
            //Submit the data into the entities, through the reflection of Get
            //values again from the physical attributes of the various data extraction
            Hashtable dataFromXmlNode = new Hashtable();
            Hashtable blockDataH = new Hashtable();

            // recvBuf is passed by reference, so the parser may rewrite the buffer as well as fill
            // dataFromXmlNode.
            bool bParseSucc = ParseXML.ParseXmlToData(ref recvBuf, oiL, ref dataFromXmlNode);

            if (bParseSucc)
            {
                // Only a successful parse is passed through GetBlockData; otherwise the partly
                // filled table from the parser is used as it stands.
                blockDataH = ClDLMS.ProtocolManager.GetBlockData(dataFromXmlNode, oiL, false);
            }
            else
            {
                blockDataH = dataFromXmlNode;
            }

            // A null table, which can only come from GetBlockData here, counts as a failed read.
            if (blockDataH == null)
            {
                return false;
            }

            string xString;
            string refString = "DataAccessError";

            // The read value is always expected under the key "Data1"; a reply without it sets
            // resMessage to "No Data Response!" below.
            if (blockDataH.ContainsKey("Data1"))
            {
                if (blockDataH["Data1"] == null)
                    return false;

                xString = blockDataH["Data1"].ToString();

                // The comparison covers only refString.Length characters and ignores case, so any
                // value whose text starts with "DataAccessError" is treated as an error. For
                // example, "dataaccesserror-x" matches, while a shorter text such as "Data" does
                // not.
                if (String.Compare(refString, 0, xString, 0, refString.Length, true) == 0)
                {
                    // The error text goes to the static resMessage on ClassDLMS, so it is shared
                    // by all objects rather than kept on this one.
                    ClassDLMS.resMessage = xString;
                    return false;
                }

                //LogicalName
                if (oi.AttrID == 1) LogicalName = (String)blockDataH["Data1"];
                
                // EnableDisableJoining
                else if (oi.AttrID == 2)
                {
                    // bool
                    EnableDisableJoining = (bool)blockDataH["Data1"];
                }
                
                // JoinTimeout
                else if (oi.AttrID == 3)
                {
                    // UInt16       0～65535
                    JoinTimeout = (UInt16)blockDataH["Data1"];
                }

                // ActiveDevices
                else if (oi.AttrID == 4)
                {
                    // These casts unbox, so the parsed object must be exactly the target type (a
                    // boxed UInt16 for attribute 3, for example); otherwise an
                    // InvalidCastException is thrown. An AttrID other than 1 to 4 assigns nothing
                    // but still returns true.
                    ActiveDevices = (List<NetworkDevice>)blockDataH["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        #endregion


        /// <summary>
        /// 设置一个属性或一块数据. [Set a Property or a block of data]
        /// 构造数据组件。SetRequest
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            // EnableDisableJoining
            if (AttributeID == 2) return SetBooleanRequest(EnableDisableJoining);
            
            // JoinTimeout
            if (AttributeID == 3) return SetIntegerRequest(JoinTimeout, RegisterType.LongUnsigned);

            // ActiveDevices
            if (AttributeID == 4) return SetNetworkDevicesRequest(ActiveDevices);

            // Attribute 1, the logical name, and any id above 4 are not writable through this
            // method and return false without sending anything.
            return false;
        }

        /// <summary>
        /// ActiveDevices
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool SetNetworkDevicesRequest(List<NetworkDevice> data)
        {
            string xmlTxtSend = "";
            string xmlTxtRecv = "";

            // The build step runs before any I/O; if it fails, nothing is sent.
            if (!BuildXmlTextFromObjectType(data, ref xmlTxtSend, XmlType.SetRequestNormal))
                return false;

            if (ClDLMS.ProtocolManager.SendRecvXml(xmlTxtSend, ref xmlTxtRecv))
            {
                // An empty reply after a successful exchange counts as success; only a non-empty
                // reply is checked by ParseSetResponse.
                if (xmlTxtRecv.Length > 0)
                    return ParseXML.ParseSetResponse(xmlTxtRecv);
                else
                    return true;
            }

            return false;
        }

        // Method_1
        public bool RegisterDevice(DeviceParams dp)
        {
            // MethodID must be set before the build, because the builder copies this.MethodID into
            // the request. It stays at 1 after the call.
            MethodID = 1;

            string xmlTxtSend = "";
            string xmlTxtRecv = "";

            if (!BuildXmlTextFromObjectType(dp, ref xmlTxtSend, XmlType.ActionRequestNormal))
                return false;

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlTxtSend, ref xmlTxtRecv))
                return false;

            // Success depends on the action reply alone; any data the meter returns is not read.
            return ParseXML.ParseActionResponseNoData(xmlTxtRecv);
        }

        #region Common_Method

        /// <summary>
        /// Encodes a DeviceParams as a three-member Structure and wraps it according to buildType.
        /// It returns true in every case. For a buildType other than the two handled, xmlText is
        /// left as the caller passed it.
        /// </summary>
        private bool BuildXmlTextFromObjectType(DeviceParams dp, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEleStruc = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlQty = xmlDoc.CreateAttribute("Qty");
            // The count is four hex digits and matches the three children appended below.
            xmlQty.Value = "0003";
            xmlEleStruc.SetAttributeNode(xmlQty);

            XmlElement xmlEleOctetString = xmlDoc.CreateElement("OctetString");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = dp.IeeeAddress;
            xmlEleOctetString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleOctetString);

            xmlEleOctetString = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = dp.PreconfiguredLinkKey;
            xmlEleOctetString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleOctetString);

            XmlElement xmlEleEnum = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");

            // The device type is written as two uppercase hex digits, so a DeviceType of 10
            // becomes "0A".
            xmlAttr.Value = dp.DeviceType.ToString("X2");
            xmlEleEnum.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleEnum);
            //--------------------------------
            byte serialno;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) serialno = 0xC1;
            else serialno = 0x81;

            // A Set request carries AttributeID and an Action request carries MethodID; only one
            // of the two ids goes into the ObjectInstance.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;
                xmlText = ParseXML.BuildSetRequestNormal((byte)serialno, oi, xmlDoc, xmlEleStruc);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.MethodID = this.MethodID;
                xmlText = ParseXML.BuildActionRequestNormal(serialno, oi, xmlDoc, xmlEleStruc);
            }

            return true;
        }

        // Method_2
        public bool UnregisterDevice(string ieeeAddress)
        {
            // Passes the address together with method id 2 to the shared octet-string action
            // helper.
            return ActionDataWithOctetString(ieeeAddress, 2);
        }

        // Method_3
        public bool UnregisterAllDevices()
        {
            // Method 3 is invoked through the helper that takes only a method id.
            return ActionDataWithInteger0(3);
        }

        // Method_4, 备份 HAN 配置
        public bool BackupHan(ref BackupDevices backup)
        {
            string response = "";

            // The overload with a ref string returns the raw reply so that the backup data can be
            // parsed from it here.
            if (!ActionDataWithInteger0(4, ref response))
                return false;

            List<ObjectInstance> oiL = new List<ObjectInstance>();
            ObjectInstance oi = new ObjectInstance();
            oi.CLSID = this.classId;
            oi.OBISCode = this.OBISCode;
            // The parser matches the reply against method 4, the same id sent by the helper above.
            oi.MethodID = 4;
            oiL.Add(oi);

            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml throws an XmlException if the reply is not well-formed XML, so a malformed
            // reply raises an exception rather than returning false.
            xmlDoc.LoadXml(response);
            Hashtable ht = ParseXML.ParseActionNormalResponse(xmlDoc, oiL);
            if (ht == null) return false;
            if (ht.ContainsKey("Data1"))
            {
                object obj = ht["Data1"];
                if (obj == null) return false;
                // backup is replaced only when the reply carries a BackupDevices object; on every
                // false return the caller's value is left unchanged.
                if (obj is BackupDevices)
                {
                    backup = (BackupDevices)obj;
                    return true;
                }
                return false;
            }
            return false;
        }
        private bool BackupHan_Invalid(BackupDevices backup)
        {
            // MethodID is set before the build so that the Action request carries method 4.
            MethodID = 4;

            string xmlTxtSend = "";
            string xmlTxtRecv = "";

            if (!BuildXmlTextFromObjectType(backup, ref xmlTxtSend, XmlType.ActionRequestNormal))
                return false;

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlTxtSend, ref xmlTxtRecv))
                return false;

            return ParseXML.ParseActionResponseNoData(xmlTxtRecv);
        }
        /// <summary>
        /// Encodes a BackupDevices as a Structure holding the backup time, the extended PAN id and
        /// an array with one two-member Structure per device.
        /// </summary>
        private bool BuildXmlTextFromObjectType(BackupDevices backup, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEleStruc = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlQty = xmlDoc.CreateAttribute("Qty");
            xmlQty.Value = "0003";
            xmlEleStruc.SetAttributeNode(xmlQty);

            XmlElement xmlEleOctetString = xmlDoc.CreateElement("OctetString");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Value");
            // The time goes out in its ToString() form, not in a fixed byte encoding.
            xmlAttr.Value = backup.BackupDateTime.ToString();
            xmlEleOctetString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleOctetString);

            xmlEleOctetString = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = backup.ExtendedPanId;
            xmlEleOctetString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleOctetString);

            XmlElement xmlEleArray = xmlDoc.CreateElement("Array");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            // The array count is four hex digits, so 12 devices give "000C" and an empty list
            // gives "0000" with no entries. A null DevicesBackup throws here.
            xmlAttr.Value = backup.DevicesBackup.Count.ToString("X4");
            xmlEleArray.SetAttributeNode(xmlAttr);
            // AppendChild returns the appended array node, and the loop adds each device entry
            // under that node rather than under the outer Structure.
            XmlNode node = xmlEleStruc.AppendChild(xmlEleArray);

            foreach (DeviceBackup db in backup.DevicesBackup)
            {
                XmlElement xmlEleStruc2 = xmlDoc.CreateElement("Structure");
                xmlQty = xmlDoc.CreateAttribute("Qty");
                xmlQty.Value = "0002";
                xmlEleStruc2.SetAttributeNode(xmlQty);
                // Each device Structure is appended before its two children are added; both
                // children go under node2.
                XmlNode node2 = node.AppendChild(xmlEleStruc2);

                xmlEleOctetString = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = db.MacAddress;
                xmlEleOctetString.SetAttributeNode(xmlAttr);
                node2.AppendChild(xmlEleOctetString);

                xmlEleOctetString = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = db.HashedTCLinkKey;
                xmlEleOctetString.SetAttributeNode(xmlAttr);
                node2.AppendChild(xmlEleOctetString);
            }

            //--------------------------------
            byte serialno;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) serialno = 0xC1;
            else serialno = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;
                xmlText = ParseXML.BuildSetRequestNormal((byte)serialno, oi, xmlDoc, xmlEleStruc);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.MethodID = this.MethodID;
                xmlText = ParseXML.BuildActionRequestNormal(serialno, oi, xmlDoc, xmlEleStruc);
            }

            return true;
        }

        // Method_5, 恢复 HAN 配置
        public bool RestoreHan(RestoreDevice restore)
        {
            // RestoreHan sets MethodID to 5 before the build, which then reads it.
            MethodID = 5;

            string xmlTxtSend = "";
            string xmlTxtRecv = "";

            if (!BuildXmlTextFromObjectType(restore, ref xmlTxtSend, XmlType.ActionRequestNormal))
                return false;

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlTxtSend, ref xmlTxtRecv))
                return false;

            return ParseXML.ParseActionResponseNoData(xmlTxtRecv);
        }
        /// <summary>
        /// Encodes a RestoreDevice as a two-member Structure: the extended PAN id followed by the
        /// device array, laid out the same way as in the backup encoder.
        /// </summary>
        private bool BuildXmlTextFromObjectType(RestoreDevice restore, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEleStruc = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlQty = xmlDoc.CreateAttribute("Qty");
            // The value is "0002" here rather than "0003" because this payload carries no backup
            // time.
            xmlQty.Value = "0002";
            xmlEleStruc.SetAttributeNode(xmlQty);

            XmlElement xmlEleOctetString = xmlDoc.CreateElement("OctetString");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = restore.ExtendedPanId;
            xmlEleOctetString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleOctetString);

            XmlElement xmlEleArray = xmlDoc.CreateElement("Array");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            // As in the backup encoder, the array count is four hex digits; 3 devices give "0003".
            xmlAttr.Value = restore.DevicesBackup.Count.ToString("X4");
            xmlEleArray.SetAttributeNode(xmlAttr);
            XmlNode node = xmlEleStruc.AppendChild(xmlEleArray);

            foreach (DeviceBackup db in restore.DevicesBackup)
            {
                XmlElement xmlEleStruc2 = xmlDoc.CreateElement("Structure");
                xmlQty = xmlDoc.CreateAttribute("Qty");
                xmlQty.Value = "0002";
                xmlEleStruc2.SetAttributeNode(xmlQty);
                XmlNode node2 = node.AppendChild(xmlEleStruc2);

                xmlEleOctetString = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = db.MacAddress;
                xmlEleOctetString.SetAttributeNode(xmlAttr);
                node2.AppendChild(xmlEleOctetString);

                xmlEleOctetString = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = db.HashedTCLinkKey;
                xmlEleOctetString.SetAttributeNode(xmlAttr);
                node2.AppendChild(xmlEleOctetString);
            }

            //--------------------------------
            byte serialno;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) serialno = 0xC1;
            else serialno = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;
                xmlText = ParseXML.BuildSetRequestNormal((byte)serialno, oi, xmlDoc, xmlEleStruc);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.MethodID = this.MethodID;
                xmlText = ParseXML.BuildActionRequestNormal(serialno, oi, xmlDoc, xmlEleStruc);
            }

            return true;
        }

        // Method_6
        public bool IdentifyDevice(string ieeeAddress)
        {
            // Method 6 uses the same octet-string helper as methods 2 and 9; only the method id
            // differs.
            return ActionDataWithOctetString(ieeeAddress, 6);
        }

        // Method_7
        public bool RemoveMirror(ZigBeeMirror mirror)
        {
            // MethodID is set to 7 before the build so that the Action request carries it.
            MethodID = 7;

            string xmlTxtSend = "";
            string xmlTxtRecv = "";

            if (!BuildXmlTextFromObjectType(mirror, ref xmlTxtSend, XmlType.ActionRequestNormal))
                return false;

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlTxtSend, ref xmlTxtRecv))
                return false;

            return ParseXML.ParseActionResponseNoData(xmlTxtRecv);
        }
        /// <summary>
        /// Encodes a ZigBeeMirror as a Structure holding the MAC address as an OctetString and the
        /// control value as a BitString.
        /// </summary>
        private bool BuildXmlTextFromObjectType(ZigBeeMirror mirror, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEleStruc = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlQty = xmlDoc.CreateAttribute("Qty");
            xmlQty.Value = "0002";
            xmlEleStruc.SetAttributeNode(xmlQty);

            XmlElement xmlEleOctetString = xmlDoc.CreateElement("OctetString");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = mirror.MacAddress;
            xmlEleOctetString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleOctetString);

            XmlElement xmlEleBitString = xmlDoc.CreateElement("BitString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // MirrorControl is copied into the attribute as given; its format is not checked or
            // converted here.
            xmlAttr.Value = mirror.MirrorControl;
            xmlEleBitString.SetAttributeNode(xmlAttr);
            xmlEleStruc.AppendChild(xmlEleBitString);

            //--------------------------------
            byte serialno;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) serialno = 0xC1;
            else serialno = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.AttrID = this.AttributeID;
                xmlText = ParseXML.BuildSetRequestNormal((byte)serialno, oi, xmlDoc, xmlEleStruc);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance oi = new ObjectInstance();
                oi.CLSID = this.classId;
                oi.OBISCode = this.OBISCode;
                oi.MethodID = this.MethodID;
                xmlText = ParseXML.BuildActionRequestNormal(serialno, oi, xmlDoc, xmlEleStruc);
            }

            return true;
        }

        // Method_8
        public bool UpdateNetworkKey()
        {
            // Methods 8, 10 and 11 are invoked with no payload other than what the helper
            // supplies.
            return ActionDataWithInteger0(8);
        }

        // Method_9
        public bool UpdateLinkKey(string ieeeAddress)
        {
            // The address is passed with method id 9 through the same helper as method 2.
            return ActionDataWithOctetString(ieeeAddress, 9);
        }

        // Method_10
        public bool CreateHan()
                {
            // Method 10 goes through the id-only helper.
            return ActionDataWithInteger0(10);
        }

        // Method_11
        public bool RemoveHan()
                 {
            // Method 11 goes through the id-only helper.
            return ActionDataWithInteger0(11);
        }

        #endregion
    }
}
