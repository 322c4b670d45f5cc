/*
 * Models an M-Bus client object on a DLMS meter and keeps one cached field for each of its
 * attributes. GetRequest reads the attribute chosen by AttributeID into the matching field, and
 * SetRequest writes that field back through the typed setters of ClassBase. OBISCode and
 * AttributeID are read by both calls, so they must be set first. The action methods set a method
 * number, send an action request through ClDLMS.ProtocolManager and report the outcome as a bool.
 * The TransferKey overloads and the two variant methods first turn a plain key string into an
 * encrypted, MAC-carrying octet string, each in a different way.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Holds attributes 2 to 14 as fields. LogicalName, which GetRequest fills for attribute 1, is
    /// not declared here and comes from ClassBase.
    /// </summary>
    public class ClassMBusClient : ClassBase
    {
        /// <summary>
        /// Ties the object to a DLMS session and sets classId, which GetRequest copies into the
        /// CLSID of each request.
        /// </summary>
        public ClassMBusClient(ClassDLMS dlms)
            : base(dlms)
        {
            classId = (ushort)CosemClassId.MBusClient;
        }

        /// <summary>
        /// Leaves classId and ClDLMS unset here; every request method uses ClDLMS, so it must be
        /// available before any of them is called.
        /// </summary>
        internal ClassMBusClient()
        {
        }


        private string mBusPortReference;
        public string MBusPortReference
        {
            get { return mBusPortReference; }
            set { mBusPortReference = value; }
        }

        /// <summary>
        /// Starts as an empty list, so SetRequest for attribute 3 sends an empty capture definition
        /// unless the list was assigned or read first. GetRequest replaces this reference instead
        /// of filling the list, so a list taken earlier from the property no longer follows the
        /// object after a read.
        /// </summary>
        private List<CaptureDefinitionElement> captureDefinition = new List<CaptureDefinitionElement>();
        public List<CaptureDefinitionElement> CaptureDefinition
        {
            get { return captureDefinition; }
            set { captureDefinition = value; }
        }

        /// <summary>
        /// The fields from here to encryptionKeyStatus hold attributes 4 to 14 in order. Each C#
        /// type matches the unboxing cast in GetRequest and the RegisterType in SetRequest; for
        /// example, capturePeriod is a uint and is written as DoubleLongUnsigned.
        /// </summary>
        private uint capturePeriod = 0;
        public uint CapturePeriod
        {
            get { return capturePeriod; }
            set { capturePeriod = value; }
        }

        private byte primaryAddress = 0;
        public byte PrimaryAddress
        {
            get { return primaryAddress; }
            set { primaryAddress = value; }
        }

        private uint identificationNumber = 0;
        public uint IdentificationNumber
        {
            get { return identificationNumber; }
            set { identificationNumber = value; }
        }

        private ushort manufacturerId = 0;
        public ushort ManufacturerId
        {
            get { return manufacturerId; }
            set { manufacturerId = value; }
        }

        private byte version = 0;
        public byte Version
        {
            get { return version; }
            set { version = value; }
        }

        private byte deviceType = 0;
        public byte DeviceType
        {
            get { return deviceType; }
            set { deviceType = value; }
        }

        private byte accessNumber = 0;
        public byte AccessNumber
        {
            get { return accessNumber; }
            set { accessNumber = value; }
        }

        private byte status = 0;
        public byte Status
        {
            get { return status; }
            set { status = value; }
        }

        private byte alarm = 0;
        public byte Alarm
        {
            get { return alarm; }
            set { alarm = value; }
        }

        private ushort configuration = 0;
        public ushort Configuration
        {
            get { return configuration; }
            set { configuration = value; }
        }

        /// <summary>
        /// Held as a byte, but SetRequest writes it as RegisterType.Enum rather than Unsigned.
        /// </summary>
        private byte encryptionKeyStatus = 0x00;
        public byte EncryptionKeyStatus
        {
            get { return encryptionKeyStatus; }
            set { encryptionKeyStatus = value; }
        }

        /// <summary>
        /// Builds one ObjectInstance from classId, OBISCode and AttributeID and sends a normal get
        /// request. It parses the XML reply into a Hashtable and stores the "Data1" value in the
        /// field for that attribute. Returns false if sending fails, if the table is null, if
        /// "Data1" is missing or null, or if the value is a data-access error.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectsInfo = new List<ObjectInstance>();
            ObjectInstance objectData = new ObjectInstance();

            objectData.CLSID = classId;
            objectData.OBISCode = this.OBISCode;
            objectData.AttrID = AttributeID;

            objectsInfo.Add(objectData);

            byte invokeIDandPriority;
            // Gives 0xC1 when ConfirmService is set and 0x81 otherwise; only the high bits differ,
            // and the low bits stay at 0x01.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                // DLMS_SERVICE_CLASS.CONFIRMED | ClDLMSManager.AppControlParam.Priority
                invokeIDandPriority = (byte)(0xC0 | 0x01);
            }
            else
            {
                // DLMS_SERVICE_CLASS.UNCONFIRMED | ClDLMSManager.g_Priority
                invokeIDandPriority = (byte)(0x80 | 0x01);
            }

            string strReq = ParseXML.BuildGetRequestNormal(invokeIDandPriority, objectData);
            string strRes = "";
            // If the exchange fails, the method returns before any parsing, so no field changes.
            if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                return false;

            Hashtable tableResponseData = new Hashtable();
            Hashtable tableBlockResData = new Hashtable();

            // When the reply parses, GetBlockData builds the final table from the parsed entries.
            // When it does not parse, whatever tableResponseData holds is used as it is, and the
            // "Data1" check below decides the result.
            if (ParseXML.ParseXmlToData(ref strRes, objectsInfo, ref tableResponseData))
            {
                tableBlockResData = ClDLMS.ProtocolManager.GetBlockData(tableResponseData, objectsInfo, false);
            }
            else
            {
                tableBlockResData = tableResponseData;
            }

            // A null table, for example one returned by GetBlockData, counts as a failed read.
            if (tableBlockResData == null)
                return false;

            string tmpStr;
            string DataAccessErrorStr = "DataAccessError";

            if (tableBlockResData.ContainsKey("Data1"))
            {
                if (tableBlockResData["Data1"] == null)
                    return false;

                tmpStr = tableBlockResData["Data1"].ToString();

                // Compares only the first DataAccessErrorStr.Length characters and ignores case,
                // so any value whose text starts with "DataAccessError" counts as an error. The
                // text is stored in the static ClassDLMS.resMessage, which all objects share.
                if (0 == string.Compare(DataAccessErrorStr, 0, tmpStr, 0, DataAccessErrorStr.Length, true))
                {
                    ClassDLMS.resMessage = tmpStr;
                    return false;
                }
                else if (objectData.AttrID == 1) // Logical Name
                {
                    LogicalName = (string)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 2)
                {
                    mBusPortReference = (string)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 3)
                {
                    captureDefinition = (List<CaptureDefinitionElement>)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 4)
                {
                    // These casts unbox, so "Data1" must hold exactly the boxed type named. A
                    // boxed ushort given for attribute 4, for example, throws InvalidCastException
                    // instead of returning false.
                    capturePeriod = (uint)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 5)
                {
                    primaryAddress = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 6)
                {
                    identificationNumber = (uint)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 7)
                {
                    manufacturerId = (ushort)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 8)
                {
                    version = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 9)
                {
                    deviceType = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 10)
                {
                    accessNumber = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 11)
                {
                    status = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 12)
                {
                    alarm = (byte)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 13)
                {
                    configuration = (ushort)tableBlockResData["Data1"];
                }
                else if (objectData.AttrID == 14)
                {
                    encryptionKeyStatus = (byte)tableBlockResData["Data1"];
                }
            }
            else
            {
                // Sets the shared static message so the caller can tell a missing "Data1" apart
                // from a failed exchange, which leaves the message as it was.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            // Also reached when "Data1" exists but AttributeID is outside 1 to 14; the method then
            // returns true and changes no field.
            return true;
        }

        /// <summary>
        /// Sends the field for AttributeID with the base-class setter for its DLMS type. Attribute
        /// 1, and any ID outside 2 to 14, returns false without sending anything.
        /// </summary>
        public override bool SetRequest()
        {
            if (AttributeID == 2)
            {
                // Attribute 2 goes through SetOctectStringRequest, so the port reference string is
                // sent as an octet string.
                return SetOctectStringRequest(mBusPortReference);
            }
            else if (AttributeID == 3)
            {
                return SetCaptureDefinition(captureDefinition);
            }
            else if (AttributeID == 4)
            {
                return SetIntegerRequest(capturePeriod, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetIntegerRequest(primaryAddress, RegisterType.Unsigned);
            }
            else if (AttributeID == 6)
            {
                return SetIntegerRequest(identificationNumber, RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 7)
            {
                return SetIntegerRequest(manufacturerId, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 8)
            {
                return SetIntegerRequest(version, RegisterType.Unsigned);
            }
            else if (AttributeID == 9)
            {
                return SetIntegerRequest(deviceType, RegisterType.Unsigned);
            }
            else if (AttributeID == 10)
            {
                return SetIntegerRequest(accessNumber, RegisterType.Unsigned);
            }
            else if (AttributeID == 11)
            {
                return SetIntegerRequest(status, RegisterType.Unsigned);
            }
            else if (AttributeID == 12)
            {
                return SetIntegerRequest(alarm, RegisterType.Unsigned);
            }
            else if (AttributeID == 13)
            {
                return SetIntegerRequest(configuration, RegisterType.LongUnsigned);
            }
            else if (AttributeID == 14)
            {
                return SetIntegerRequest(encryptionKeyStatus, RegisterType.Enum);
            }
            return false;
        }

        /// <summary>
        /// Builds a normal set request from the list. If the build or the exchange fails, it
        /// returns false. An empty reply counts as success; otherwise ParseSetResponse decides the
        /// result.
        /// </summary>
        private bool SetCaptureDefinition(List<CaptureDefinitionElement> list)
        {
            string strReq = "";
            string strRes = "";

            if (BuildXmlTextFromObjectType(list, ref strReq, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                    return false;
                else
                {
                    if (strRes.Length > 0)
                        return ParseXML.ParseSetResponse(strRes);
                    else
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends method 1 with no data through MethodNoData. The overload below sends the same
        /// method with an Unsigned parameter.
        /// </summary>
        public bool SlaveInstall()
        {
            //Method ID : 1
            //Method name : SlaveInstall
            //Method type : bound
            //Invocation parameter : no-data

            return MethodNoData(1, 0);
        }
        /// <summary>
        /// Sets MethodID to 1 and builds the action request with data typed as Unsigned. If the
        /// build fails, it returns false without sending; otherwise the reply must parse as a
        /// no-data action result.
        /// </summary>
        public bool SlaveInstall(byte data)
        {
            //Method ID: 1
            //Method name: SlaveInstall
            //Method type: bound
            //Invocation parameter : Unsigned

            MethodID = 1;

            string strReq = "";
            if (BuildXmlTextFromObjectType(data, ref strReq, XmlType.ActionRequestNormal, RegisterType.Unsigned))
            {
                string strRes = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                    return false;

                return ParseXML.ParseActionResponseNoData(strRes);
            }
            return false;
        }
        /// <summary>
        /// Methods 2 to 5 all go through ActionDataWithInteger0 and differ only in the method
        /// number passed.
        /// </summary>
        public bool SlaveDeinstall()
        {
            //Method ID : 2
            //Method name : SlaveDeinstall
            //Method type : bound
            //Invocation parameter : Integer - 0

            return ActionDataWithInteger0(2);
        }
        public bool Capture()
        {
            //Method ID : 3
            //Method name : Capture
            //Method type : bound
            //Invocation parameter : Integer - 0

            return ActionDataWithInteger0(3);
        }
        public bool ResetAlarm()
        {
            //Method ID : 4
            //Method name : ResetAlarm
            //Method type : bound
            //Invocation parameter : Integer - 0

            return ActionDataWithInteger0(4);
        }
        public bool SynchronizeClock()
        {
            //Method ID : 5
            //Method name : SynchronizeClock
            //Method type : bound
            //Invocation parameter : Integer - 0

            return ActionDataWithInteger0(5);
        }
        /// <summary>
        /// Builds method 6 with the element list as its parameter. A build or exchange failure
        /// gives false; otherwise the reply must parse as a no-data action result.
        /// </summary>
        public bool DataSend(List<DataDefinitionElement> data)
        {
            //Method ID: 6
            //Method name: DataSend
            //Method type: bound
            //Invocation parameter : Structure

            MethodID = 6;

            string strReq = "";
            if (BuildXmlTextFromObjectType(data, ref strReq, XmlType.ActionRequestNormal))
            {
                string strRes = "";

                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                    return false;

                return ParseXML.ParseActionResponseNoData(strRes);
            }
            return false;
        }
        /// <summary>
        /// Accepts a key of exactly 32 characters or an empty string; any other length returns
        /// false without sending. A null key throws when its Length is read.
        /// </summary>
        public bool SetEncryptionKey(string encryptionKey)
        {
            //Method ID: 7
            //Method name: SetEncryptionKey
            //Method type: bound
            //Invocation parameter : Octet-string(EKf_param_MBusClient (H'10||EK...)) if 0x00 then use Null string

            if ((encryptionKey.Length != 32) && (encryptionKey.Length != 0))
                return false;


            // An empty key is sent as null data through ActionDataWithNull(7) instead of as an
            // octet string.
            if (encryptionKey.Length == 0)
            {
                return ActionDataWithNull(7);
            }
            else
            {
                MethodID = 7;

                string strReq = "";
                if (BuildXmlTextFromObjectType(encryptionKey, ref strReq, XmlType.ActionRequestNormal, RegisterType.OctetString))
                {
                    string strRes = "";

                    if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                        return false;

                    return ParseXML.ParseActionResponseNoData(strRes);
                }
            }

            return false;
        }
        /// <summary>
        /// All three strings must be 32 characters long. The encryption key is encrypted with AES
        /// under mbusMasterKey and ivKey, and the result goes to method 8 as an octet string. A
        /// failed length check, Init or EncryptWithAES returns false before anything is sent.
        /// </summary>
        public bool TransferKey(string mbusMasterKey, string encryptionKey, string ivKey)
        {
            //Method ID: 8
            //Method name: TransferKey
            //Method type: bound
            //Invocation parameter : OCTET-STRING (E(MBUS-master-key, encryption key))
            //Method type Update
            //Description: The method installs the content of the message as a new encryption key

            if (encryptionKey.Length != 32)
                return false;

            if (mbusMasterKey.Length != 32)
                return false;

            if (ivKey.Length != 32)
                return false;


            // A new Security object is made on each call with the master key, and it must pass
            // Init before EncryptWithAES is used.
            Security security = new Security(mbusMasterKey, EncryptType.AES);
            if (!security.Init())
                return false;

            string encryptedEncryptionKey = "";
            if (!security.EncryptWithAES(encryptionKey, ivKey, ref encryptedEncryptionKey))
                return false;




            MethodID = 8;

            string strReq = "";
            if (BuildXmlTextFromObjectType(encryptedEncryptionKey, ref strReq, XmlType.ActionRequestNormal, RegisterType.OctetString))
            {
                string strRes = "";

                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                    return false;

                return ParseXML.ParseActionResponseNoData(strRes);
            }
            return false;
        }

        /// <summary>
        /// Builds a key message made of keyid, "10" and encryptionKey, encrypts it with
        /// GCMEncryptData under mbusMasterKey and ivKey, and sends kcc + ciphertext + MAC to method
        /// number methodid. Method 6 uses the DataSend-specific XML builder and any other number
        /// uses the generic one. Both keys must be 32 characters long.
        /// </summary>
        public bool TransferKey(string mbusMasterKey, string encryptionKey, string ivKey, string kcc, byte keyid, byte methodid)
        {
            //Method ID: 8
            //Method name: TransferKey
            //Method type: bound
            //Invocation parameter : OCTET-STRING (E(MBUS-master-key, encryption key))
            //Method type Update
            //Description: The method installs the content of the message as a new encryption key

            if (encryptionKey.Length != 32)
                return false;

            if (mbusMasterKey.Length != 32)
                return false;

            byte[] mbuskey_hex = UsefulFunction.OctetStringToByteArray(mbusMasterKey);
            // keyid is formatted as two hex digits. For example, keyid 26 gives "1A", so the text
            // becomes "1A10" followed by the 32 key characters, 36 characters in all, before
            // conversion to bytes.
            byte[] keycombine_hex = UsefulFunction.OctetStringToByteArray(keyid.ToString("X2") + "10" + encryptionKey);
            byte[] iv_hex = UsefulFunction.OctetStringToByteArray(ivKey);
            

            EncryptAlgorithm security = new EncryptAlgorithm();
            
            string mac = "";
            string encryptedEncryptionKey = security.GCMEncryptData(keycombine_hex, mbuskey_hex, iv_hex, null, ref mac);
            // Keeps only the first 16 characters of the MAC text; a shorter MAC is appended whole.
            if (mac.Length >= 16)
                mac = mac.Substring(0, 16);
            
            // kcc is placed in front exactly as given, so its content and length are the caller's
            // to choose.
            string keycombinetmep = kcc + encryptedEncryptionKey + mac;

            // Storing methodid as MethodID lets the same packing serve both key transfer (8) and
            // DataSend (6).
            MethodID = methodid;

            string strReq = "";
            if(methodid == 6)
            {
                if (BuildXmlTextFromObjectType_SMR5_MbusClient_DataSend(keycombinetmep, ref strReq, XmlType.ActionRequestNormal, RegisterType.OctetString))
                {
                
                    string strRes = "";

                    if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                        return false;

                    return ParseXML.ParseActionResponseNoData(strRes);
                }
                return false;
            }
            else
            {
                if (BuildXmlTextFromObjectType(keycombinetmep, ref strReq, XmlType.ActionRequestNormal, RegisterType.OctetString))
                {

                    string strRes = "";

                    if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                        return false;

                    return ParseXML.ParseActionResponseNoData(strRes);
                }
                return false;
            }
        }

        /// <summary>
        /// Sends the GCM-packed key message to method 8.
        /// </summary>
        public bool TransferKey(string mbusMasterKey, string encryptionKey, string ivKey, string kcc, byte keyid)
        {
            return TransferKey(mbusMasterKey, encryptionKey, ivKey, kcc, keyid, 8);
        }
        /// <summary>
        /// Sends the same GCM-packed key message to method 6, which uses the DataSend-specific
        /// builder.
        /// </summary>
        public bool DataSend(string mbusMasterKey, string encryptionKey, string ivKey, string kcc, byte keyid)
        {
            return TransferKey(mbusMasterKey, encryptionKey, ivKey, kcc, keyid, 6);//SMR5.0
        }

        //Cetus_02
        public bool TransferKey_Cetus02(string mbusMasterKey, string encryptionKey, string kcc, bool bSetToMeter, string shortID)
        {
            // Both keys must be 32 characters long. Two keys are derived from mbusMasterKey with
            // AES_CMAC over a block made of a leading byte chosen by bSetToMeter, kcc, shortID and
            // fixed padding. The first key encrypts the prefixed key message; the second, whose
            // leading byte changes from 0x10 or 0x00 to 0x11 or 0x01, keys the MAC. The method
            // sends kcc, the ciphertext and an 8-byte MAC to method 8.
            if (encryptionKey.Length != 32)
                return false;
            if (mbusMasterKey.Length != 32)
                return false;

            byte[] mbuskey_hex = UsefulFunction.OctetStringToByteArray(mbusMasterKey);
            byte[] keycombine_hex = UsefulFunction.OctetStringToByteArray("2F2F0010" + encryptionKey);

            string tep = string.Empty;
            // bSetToMeter true gives the leading text "10", and false gives "00"; the second
            // derivation below rewrites only this first byte.
            if (bSetToMeter) tep += "10";
            else tep += "00";
            tep += kcc;
            tep += shortID;
            tep += "07070707070707";

            // kcc and shortID are put in unchanged, so their lengths set the length of the
            // derivation input.
            byte[] mac_raw = UsefulFunction.OctetStringToByteArray(tep);

            EncryptAlgorithm security = new EncryptAlgorithm();
            // AES_CMAC returns an unmanaged pointer, so the 16 bytes are copied out before mac_raw
            // is changed and the call is made again.
            IntPtr sk0 = security.AES_CMAC(mac_raw, mbuskey_hex, 16);
            byte[] sessionKey = new byte[16];
            System.Runtime.InteropServices.Marshal.Copy(sk0, sessionKey, 0, 16);

            
            if (bSetToMeter)
                mac_raw[0] = 0x11;
            else
                mac_raw[0] = 0x01;

            IntPtr sk1 = security.AES_CMAC(mac_raw, mbuskey_hex, 16);
            byte[] macSessionKey = new byte[16];
            System.Runtime.InteropServices.Marshal.Copy(sk1, macSessionKey, 0, 16);

            byte[] mac_iv = new byte[16];
            for (int i = 0; i < 16; i++)
                mac_iv[i] = 0;

            // The prefixed key message is encrypted under sessionKey with the zero-filled mac_iv
            // and the argument 1.
            string encryptedEncryptionKey = security.AESEncryptData(keycombine_hex, sessionKey, mac_iv, 1);

            //Calc mac
            int macLenBy2 = encryptedEncryptionKey.Length / 2;

            // Half the ciphertext's hex length is its byte count; for example, 64 characters give
            // 32, which is passed as the CMAC input length under macSessionKey.
            IntPtr mackey = security.AES_CMAC(UsefulFunction.OctetStringToByteArray(encryptedEncryptionKey), macSessionKey, macLenBy2);
            
            // Only the first 8 bytes of the CMAC are copied and turned into hex for the appended
            // MAC.
            byte[] mackeybyte = new byte[8];
            System.Runtime.InteropServices.Marshal.Copy(mackey, mackeybyte, 0, 8);
            string mackeyf = UsefulFunction.ByteArrayToOctetString(mackeybyte);
            

            // kcc, the ciphertext and the MAC are joined as hex text with no separators.
            string efMac = kcc + encryptedEncryptionKey + mackeyf;

            MethodID = 8;

            string strReq = "";
            if (BuildXmlTextFromObjectType(efMac, ref strReq, XmlType.ActionRequestNormal, RegisterType.OctetString))
            {
                string strRes = "";

                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                    return false;

                return ParseXML.ParseActionResponseNoData(strRes);
            }
            return false;
        }

        //Cetus_05
        public bool TransferKey_Cetus05(string mbusMasterKey, string encryptionKey, string KeyID, string KeyVersion)
        {
            // Both keys must be 32 characters long. encryptionKey is encrypted under mbusMasterKey
            // by AESEncryptData with argument 4 and no IV. It is then placed between fixed bytes
            // along with KeyID and KeyVersion and sent to method 8 as an octet string.
            if (encryptionKey.Length != 32)
                return false;
            if (mbusMasterKey.Length != 32)
                return false;

            byte[] mac_raw = UsefulFunction.OctetStringToByteArray(encryptionKey);
            byte[] key = UsefulFunction.OctetStringToByteArray(mbusMasterKey);

            EncryptAlgorithm security = new EncryptAlgorithm();
            string encryptedEncryptionKey = security.AESEncryptData(mac_raw, key, null, 4);
            // KeyID and KeyVersion are inserted into the template as given, with no length check.
            string efMac = string.Format("01 00 FF A6 59 59 A6 00 00 00 17 {0} 00 00 00 00 30 {1} {2} 00", encryptedEncryptionKey, KeyID, KeyVersion);

            // Removing every space joins the template into one continuous hex string; any spaces
            // inside the inserted arguments are removed too.
            efMac = efMac.Replace(" ", "");

            MethodID = 8;

            string strReq = "";
            if (BuildXmlTextFromObjectType(efMac, ref strReq, XmlType.ActionRequestNormal, RegisterType.OctetString))
            {
                string strRes = "";

                if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                    return false;

                return ParseXML.ParseActionResponseNoData(strRes);
            }
            return false;
        }
    }
}
