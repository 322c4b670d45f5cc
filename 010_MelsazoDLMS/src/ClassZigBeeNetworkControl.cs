/*
 * Drives the DLMS interface class with id 104 for ZigBee network control. It reads and writes the
 * joining flag, the join timeout and the active-device list, and invokes methods 1 to 11. Every
 * request takes the same path: an ObjectInstance carrying classId, OBISCode and an attribute or
 * method ID is turned into request XML by ParseXML, exchanged through
 * ClDLMS.ProtocolManager.SendRecvXml, and the reply XML is parsed back by ParseXML. Actions that
 * carry a structure set MethodID on the instance first, because the private
 * BuildXmlTextFromObjectType overloads read this.MethodID rather than taking it as a parameter.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace Melsazo.DLMS
{
    public partial class ClassZigBeeNetworkControl : ClassBase
    {
        /// <summary>
        /// Attribute 2. SetRequest sends it as a boolean, and GetRequest fills it by casting the
        /// Data1 result to bool.
        /// </summary>
        public bool EnableDisableJoining;
        /// <summary>
        /// Attribute 3. It is written as a LongUnsigned, so the full ushort range 0–65535 can be
        /// sent.
        /// </summary>
        public ushort JoinTimeout;
        /// <summary>
        /// Attribute 4. GetRequest replaces this reference with the list object returned in Data1,
        /// and SetRequest passes it to SetNetworkDevicesRequest.
        /// </summary>
        public List<NetworkDevice> ActiveDevices;
        public ClassZigBeeNetworkControl(ClassDLMS cdlms) :
            base(cdlms)
        {
            // Every ObjectInstance built by this instance carries this class id.
            classId = 104;
        }
        /// <summary>
        /// Sets no class id, so requests from an instance built this way carry whatever classId
        /// already holds.
        /// </summary>
        public ClassZigBeeNetworkControl()
        {
        }

        /// <summary>
        /// Reads the attribute chosen by AttributeID into its matching field. Returns false on a
        /// failed exchange, a null result table, a null or data-access-error Data1, or a reply
        /// without Data1.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            objList.Add(obj);
            // The same choice recurs in every builder here: 0xC1 when ConfirmService is set,
            // otherwise 0x81, handed unchanged to the ParseXML request builder.
            byte bTypeByte = 0;
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                bTypeByte = 0xC1;
            }
            else
            {
                bTypeByte = 0x81;
            }
            string xmlTX = ParseXML.BuildGetRequestNormal(bTypeByte, obj);
            string xmlText = "";

            // If the exchange fails, nothing is parsed and no field changes.
            if(!this.ClDLMS.ProtocolManager.SendRecvXml(xmlTX, ref xmlText))
            {
               return false;
            }

            Hashtable htGetRes = new Hashtable();
            Hashtable htResult = new Hashtable();
            // ParseXmlToData fills htGetRes. When it returns true, that table goes through
            // ProtocolManager.GetBlockData (with false) and the result is used; otherwise htGetRes
            // is used as it stands.
            if (ParseXML.ParseXmlToData(ref xmlText, objList, ref htGetRes))
            {
                htResult = ClDLMS.ProtocolManager.GetBlockData(htGetRes, objList, false);
            }
            else
            {
                htResult = htGetRes;
            }
            if (htResult == null)
            {
                return false;
            }

            // Check Response
            string dataAccessErr;
            // Only the first 15 characters are compared, ignoring case, so any Data1 text that
            // begins with this word counts as an error. That text is kept in the static
            // ClassDLMS.resMessage.
            string strReadData = "DataAccessError";
            if (htResult.ContainsKey("Data1"))
            {
                if (htResult["Data1"] == null)
                {
                    return false;
                }
                dataAccessErr = htResult["Data1"].ToString();
                if (string.Compare(strReadData, 0, dataAccessErr, 0, strReadData.Length, true) == 0)
                {
                    ClassDLMS.resMessage = dataAccessErr;                       
                    return false;
                }
                // Each cast assumes the parser produced exactly that type; any other type throws
                // InvalidCastException. An AttrID outside 1–4 still returns true with no field
                // changed.
                if (obj.AttrID == 1)
                {
                    this.LogicalName = (string)htResult["Data1"];
                }
                else
                    if (obj.AttrID == 2)
                    {
                        this.EnableDisableJoining = (bool)htResult["Data1"];
                    }
                    else if (obj.AttrID == 3)
                    {
                        this.JoinTimeout = (ushort)htResult["Data1"];
                    }
                    else if (obj.AttrID == 4)
                    {
                        this.ActiveDevices = (List<NetworkDevice>) htResult["Data1"];
                    }
            }
            else
            {
                // Stored in the same static message slot as data-access errors, so the last
                // failure of any instance overwrites it.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;

        }
        /// <summary>
        /// Only attributes 2, 3 and 4 are written here. Attribute 1 or any other ID returns false
        /// without sending anything.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                return SetBooleanRequest(this.EnableDisableJoining);
            }
            else if (AttributeID == 3)
            {
                return SetIntegerRequest(this.JoinTimeout, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 4)
            {
                return SetNetworkDevicesRequest(ActiveDevices);
            }
            return false;
        }

        /// <summary>
        /// Builds a set request for the device list through the BuildXmlTextFromObjectType overload
        /// that takes that list, then exchanges it.
        /// </summary>
        private bool SetNetworkDevicesRequest(List<NetworkDevice> data)
        {
            string strReadTX = "";
            string xmlText = "";
            if(this.BuildXmlTextFromObjectType(data,ref strReadTX, XmlType.SetRequestNormal))
            {
                if(this.ClDLMS.ProtocolManager.SendRecvXml(strReadTX, ref xmlText))
                {
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
            // An empty reply counts as success without calling ParseSetResponse; any other reply
            // must pass that check.
            if (xmlText.Length > 0)
            {
                if (!ParseXML.ParseSetResponse(xmlText))
                    return false;
            }
            return true;
        }

        #region Methods
        /// <summary>
        /// Invokes method 1 with a four-field structure built from zdp. The result is whatever
        /// ParseActionResponseNoData reports for the reply.
        /// </summary>
        public bool RegisterDevice(ZigbeeDeviceParams zdp)
        {
            // This must be set before the builder runs, because the builder copies this.MethodID
            // into the ObjectInstance. The value stays on the instance afterwards.
            this.MethodID = 1;
            string strReadTX = "";
            string xmlText = "";
            if (this.BuildXmlTextFromObjectType(zdp, ref strReadTX, XmlType.ActionRequestNormal))
            {
                if (this.ClDLMS.ProtocolManager.SendRecvXml(strReadTX, ref xmlText))
                {
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
            // Reached only after a successful exchange, since every other path returns false
            // first.
            bool Res = ParseXML.ParseActionResponseNoData(xmlText);
            return Res;
        }

        /// <summary>
        /// Builds a Structure of IeeeAddress, KeyType, Key and DeviceType in that order and wraps
        /// it in a set or action request. It always returns true.
        /// </summary>
        private bool BuildXmlTextFromObjectType(ZigbeeDeviceParams zdp, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlStruct;
            XmlElement xmlIdentifier;
            XmlAttribute xmlAttr;

            // Qty is the child count as four hex digits and must match the four elements appended
            // below.
            xmlStruct = xmlDoc.CreateElement("Structure");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0004";
            xmlStruct.SetAttributeNode(xmlAttr);

            xmlIdentifier = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = zdp.IeeeAddress;
            xmlIdentifier.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlIdentifier);

            xmlIdentifier = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // Enums are written as two hex digits: a KeyType of 10 becomes "0A". DeviceType below
            // is written the same way.
            xmlAttr.Value = zdp.KeyType.ToString("X2");
            xmlIdentifier.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlIdentifier);

            xmlIdentifier = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = zdp.Key;
            xmlIdentifier.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlIdentifier);

            xmlIdentifier = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = zdp.DeviceType.ToString("X2");
            xmlIdentifier.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlIdentifier);

            byte bTypeByte = 0;
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                bTypeByte = 0xC1;
            }
            else
            {
                bTypeByte = 0x81;
            }

            // A set request uses AttributeID and an action request uses MethodID. Any other
            // xmlType leaves outXmlText as passed in, yet the method still returns true.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(bTypeByte, objInstance, xmlDoc, xmlStruct);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.MethodID = this.MethodID;

                outXmlText = ParseXML.BuildActionRequestNormal(bTypeByte, objInstance, xmlDoc, xmlStruct);
            }
            return true;
        }

        /// <summary>
        /// Invokes method 2 with the address through ActionDataWithOctetString and returns its
        /// result unchanged.
        /// </summary>
        public bool UnregisterDevice(string ieeeAddress)
        {
            return ActionDataWithOctetString(ieeeAddress, 2);
        }

        /// <summary>
        /// Invokes method 3 through ActionDataWithInteger0 and returns its result unchanged.
        /// </summary>
        public bool UnregisterAllDevices()
        {
            return ActionDataWithInteger0((byte) 3);
        }

        /// <summary>
        /// Invokes method 4 through the ActionDataWithInteger0 overload that returns the reply
        /// text, then parses that text. backup is replaced only when Data1 holds a BackupDevices;
        /// on every other path it is left untouched and false is returned.
        /// </summary>
        public bool BackupPan(ref BackupDevices backup)
        {
            string resultString = "";
            if (ActionDataWithInteger0((byte)4, ref resultString))
            {
                // Parse data
                List<ObjectInstance> objList = new List<ObjectInstance>();
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                // Method 4 is set only on this parsing descriptor; this.MethodID is not changed
                // here.
                objInstance.MethodID = 4;
                objList.Add(objInstance);

                XmlDocument xmlDoc = new XmlDocument();
                // LoadXml throws XmlException if the reply text is not well-formed XML, and that
                // exception is not caught here.
                xmlDoc.LoadXml(resultString);
                Hashtable htRes = ParseXML.ParseActionNormalResponse(xmlDoc, objList);
                if (htRes == null)
                {
                    return false;
                }
                // Three conditions must all hold for success: a Data1 key, a non-null value and a
                // BackupDevices type.
                if (htRes.ContainsKey("Data1"))
                {
                    object oBackup = htRes["Data1"];
                    if (oBackup == null)
                    {
                        return false;
                    }
                    if (oBackup is BackupDevices)
                    {
                        BackupDevices backupDevices = (BackupDevices)oBackup;
                        backup = backupDevices;
                        return true;
                        
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Invokes method 5 with the PAN id and the per-device backup list, built by the
        /// RestoreDevice overload.
        /// </summary>
        public bool RestorePan(RestoreDevice restore)
        {
            // This must be set before the builder runs, for the same reason as in RegisterDevice.
            this.MethodID = 5;
            string strReadTX = "";
            string xmlText = "";
            if (this.BuildXmlTextFromObjectType(restore, ref strReadTX, XmlType.ActionRequestNormal))
            {
                if (this.ClDLMS.ProtocolManager.SendRecvXml(strReadTX, ref xmlText))
                {
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
            bool Res = ParseXML.ParseActionResponseNoData(xmlText);
            return Res;
        }

        /// <summary>
        /// Builds Structure{OctetString ExtendedPanId, Array of Structure{MacAddress,
        /// HashedTCLinkKey}} and wraps it like the other builders. It always returns true.
        /// </summary>
        private bool BuildXmlTextFromObjectType(RestoreDevice restore, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlStruct;            
            XmlElement xmlType2;
            XmlAttribute xmlAttr;

            xmlStruct = xmlDoc.CreateElement("Structure");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            xmlStruct.SetAttributeNode(xmlAttr);

            xmlType2 = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = restore.ExtendedPanId;
            xmlType2.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlType2);

            xmlType2 = xmlDoc.CreateElement("Array");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            // The entry count is written as four hex digits: 3 devices give "0003" and 20 give
            // "0014". An empty list gives "0000" and an Array with no children.
            xmlAttr.Value = restore.DevicesBackup.Count.ToString("X4");
            xmlType2.SetAttributeNode(xmlAttr);
            XmlNode arrayNode = xmlStruct.AppendChild(xmlType2);

            // Each entry is appended under the Array node returned by AppendChild, so entries nest
            // inside the array and not directly in the outer structure.
            foreach (DeviceBackup db in restore.DevicesBackup)
            {
                xmlType2 = xmlDoc.CreateElement("Structure");
                xmlAttr = xmlDoc.CreateAttribute("Qty");
                xmlAttr.Value = "0002";
                xmlType2.SetAttributeNode(xmlAttr);
                XmlNode structNode = arrayNode.AppendChild(xmlType2);

                xmlType2 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = db.MacAddress;
                xmlType2.SetAttributeNode(xmlAttr);
                structNode.AppendChild(xmlType2);

                xmlType2 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = db.HashedTCLinkKey;
                xmlType2.SetAttributeNode(xmlAttr);
                structNode.AppendChild(xmlType2);               
            }

            byte bTypeByte = 0;
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                bTypeByte = 0xC1;
            }
            else
            {
                bTypeByte = 0x81;
            }

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.AttrID = this.AttributeID;

                xmlText = ParseXML.BuildSetRequestNormal(bTypeByte, objInstance, xmlDoc, xmlStruct);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.MethodID = this.MethodID;

                xmlText = ParseXML.BuildActionRequestNormal(bTypeByte, objInstance, xmlDoc, xmlStruct);
            }
            return true;
        }


        /// <summary>
        /// Invokes method 6 with the address through ActionDataWithOctetString.
        /// </summary>
        public bool IdentifyDevice(string ieeeAddress)
        {
            return ActionDataWithOctetString(ieeeAddress, 6);
        }

        /// <summary>
        /// Invokes method 7 with a two-field structure built from mirror.
        /// </summary>
        public bool RemoveMirror(ZigBeeMirror mirror)
        {
            // This must be set before the builder runs, which reads this.MethodID.
            this.MethodID = 7;
            string strReadTX = "";
            string xmlText = "";
            if (this.BuildXmlTextFromObjectType(mirror, ref strReadTX, XmlType.ActionRequestNormal))
            {
                if (this.ClDLMS.ProtocolManager.SendRecvXml(strReadTX, ref xmlText))
                {
                }
                else
                {
                    return false;
                }
            }
            else
                return false;
            bool Res = ParseXML.ParseActionResponseNoData(xmlText);
            return Res;
        }

        /// <summary>
        /// Builds Structure{OctetString MacAddress, BitString MirrorControl}. Both strings are
        /// copied into the XML exactly as given.
        /// </summary>
        private bool BuildXmlTextFromObjectType(ZigBeeMirror mirror, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlStruct;
            XmlElement xmlType2;
            XmlAttribute xmlAttr;

            xmlStruct = xmlDoc.CreateElement("Structure");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            xmlStruct.SetAttributeNode(xmlAttr);

            xmlType2 = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = mirror.MacAddress;
            xmlType2.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlType2);

            // MirrorControl is passed to ParseXML as an already formatted string; nothing here
            // converts or checks it.
            xmlType2 = xmlDoc.CreateElement("BitString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = mirror.MirrorControl;
            xmlType2.SetAttributeNode(xmlAttr);
            xmlStruct.AppendChild(xmlType2);

            byte bTypeByte = 0;
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                bTypeByte = 0xC1;
            }
            else
            {
                bTypeByte = 0x81;
            }

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.AttrID = this.AttributeID;

                xmlText = ParseXML.BuildSetRequestNormal(bTypeByte, objInstance, xmlDoc, xmlStruct);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.OBISCode;
                objInstance.MethodID = this.MethodID;

                xmlText = ParseXML.BuildActionRequestNormal(bTypeByte, objInstance, xmlDoc, xmlStruct);
            }
            return true;
        }

        /// <summary>
        /// Invokes method 8 through ActionDataWithInteger0.
        /// </summary>
        public bool UpdateNetworkKey()
        {
            return ActionDataWithInteger0((byte)8);
        }

        /// <summary>
        /// Invokes method 9 with the address through ActionDataWithOctetString.
        /// </summary>
        public bool UpdateLinkKey(string ieeeAddress)
        {
            return ActionDataWithOctetString(ieeeAddress, 9);
        }

        /// <summary>
        /// Invokes method 10 through ActionDataWithInteger0.
        /// </summary>
        public bool CreatePan()
        {
            return ActionDataWithInteger0((byte)10);
        }

        /// <summary>
        /// Invokes method 11 through ActionDataWithInteger0.
        /// </summary>
        public bool RemovePan()
        {
            return ActionDataWithInteger0((byte)11);
        }

        #endregion
    }
}
