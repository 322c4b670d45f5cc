/*
 * Acts as a client for a device's security setup object: it reads and writes the object's
 * attributes and invokes its methods by exchanging XML messages. Each operation builds its request
 * XML with ParseXML or BuildXmlTextFromObjectType, sends it through
 * ClDLMS.ProtocolManager.SendRecvXml, and checks the XML reply with a ParseXML routine. The
 * private fields cache the attribute values read or written. Key transfers also leave the plain
 * key values in ProtocolManager.EKeyTemp and AKeyTemp, and failures often leave text in the static
 * ClassDLMS.resMessage. Callers set AttributeID before GetRequest or SetRequest, and MethodID
 * before any method call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Melsazo.DLMS;
using System.Xml;
using Melsazo.DLMS.Algorithm;
using Org.BouncyCastle.Asn1.Sec;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Attribute 1 goes to the inherited LogicalName, and attributes 2 to 6 go to the five private
    /// fields. Every remote operation returns a bool rather than throwing, except where an
    /// exception escapes the handlers noted below.
    /// </summary>
    public class ClassSecuritySetup:ClassBase
    {
        //---------- 12 -------------
        private byte securityPolicy;
        //---------- 13 -------------
        private byte securitySuite;
        //---------- 14 -------------
        private string clientSystemTitle;
        //---------- 16 -------------
        private string serverSystemTitle;
        //---------- 18 -------------
        private List<certificate_info> certificates;

        #region Properties


        /// <summary>
        /// Cached value of attribute 2. GetRequest with AttributeID 2 fills it, and SetRequest with
        /// AttributeID 2 sends it as an Enum; the setter only changes the local copy.
        /// </summary>
        public byte SecurityPolicy
        {
          get { return securityPolicy; }
          set { securityPolicy = value; }
        }

        /// <summary>
        /// Cached value of attribute 3, read and written the same way as SecurityPolicy and also
        /// sent as an Enum.
        /// </summary>
        public byte SecuritySuite
        {
          get { return securitySuite; }
          set { securitySuite = value; }
        }

        /// <summary>
        /// Cached value of attribute 4, kept as text and written back through
        /// SetOctectStringRequest.
        /// </summary>
        public string ClientSystemTitle
        {
          get { return clientSystemTitle; }
          set { clientSystemTitle = value; }
        }

        /// <summary>
        /// Cached value of attribute 5, handled the same way as ClientSystemTitle.
        /// </summary>
        public string ServerSystemTitle
        {
          get { return serverSystemTitle; }
          set { serverSystemTitle = value; }
        }

        /// <summary>
        /// Cached value of attribute 6. Assigning it replaces the whole list object, and a read of
        /// attribute 6 also replaces it with the list produced by the response parser.
        /// </summary>
        public List<certificate_info> Certificates
        {
            get { return certificates; }
            set { certificates = value; }
        }

        #endregion
        /// <summary>
        /// Leaves classId at its default and certificates null, so code built with this constructor
        /// must assign Certificates before SetRequest with AttributeID 6.
        /// </summary>
        internal ClassSecuritySetup() { }
        /// <summary>
        /// This is the constructor for live use: the base class keeps clDlms, and ClDLMS supplies
        /// the protocol manager and communication parameters used by every request here.
        /// </summary>
        public ClassSecuritySetup(ClassDLMS clDlms)
            : base(clDlms)
        {
            classId = (byte)CosemClassId.SecuritySetup;
            // Starting with an empty list means Certificates is never null on an object built this
            // way until a caller assigns null.
            certificates = new List<certificate_info>();
        }

        #region Read
        /// <summary>
        /// Reads one attribute, chosen by AttributeID, from the device into the matching field.
        /// </summary>
        public override bool GetRequest()
        {
            // Attribute 0 has no single value here, so the request is refused before anything is
            // sent.
            if (this.AttributeID == 0)
            {
                return false;
            }
            return this.GetRequestNormal();
        }

        /// <summary>
        /// Sends a normal GET for one attribute and stores the returned value in the field that
        /// matches the attribute ID.
        /// </summary>
        private bool GetRequestNormal()
        {
            // ParseXmlToData and GetBlockData both take a list of instances; this one holds a
            // single entry, and its first result is looked up under the key "Data1".
            List<ObjectInstance> lstObjectInstance = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.AttrID = this.AttributeID;
            lstObjectInstance.Add(objectInstance);

            byte invokeID;
            
            // When confirmed service is set in the association parameters, the invoke ID is
            // TransactionId.CLIENT; otherwise it is TransactionId.NO_CLIENT. The same choice
            // appears in every request builder in this class.
            if(ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            string xmlData = ParseXML.BuildGetRequestNormal(invokeID, objectInstance);

            #region Send request and receive response
            string responseData = "";
            // A failed exchange returns false at once, leaving every cached field unchanged.
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref responseData))
            {
                return false;
            }
            #endregion            

            #region Parse response Data
            Hashtable dataOfResponse = new Hashtable();
            Hashtable getData = new Hashtable();
            // If the reply parses, the table is passed through GetBlockData, and its result
            // replaces the parsed data. If parsing fails, the partly filled dataOfResponse is used
            // as it stands, so it may simply lack "Data1".
            if (ParseXML.ParseXmlToData(ref responseData, lstObjectInstance, ref dataOfResponse))
            {
                getData = ClDLMS.ProtocolManager.GetBlockData(dataOfResponse, lstObjectInstance, false);
            }
            else
            {
                getData = dataOfResponse;
            }            
            
            #endregion

            // GetBlockData may yield null; the null is treated as a failed read without setting
            // resMessage.
            if (getData == null) 
            {
                return false;
            }

            #region Save data
            string strType;
            string strValue = "DataAccessError";
            // A reply without a "Data1" entry counts as no data. It falls to the else branch,
            // which sets resMessage.
            if (getData.ContainsKey("Data1"))
            {
                if (getData["Data1"] == null)
                {
                    return false;
                }
                strType = getData["Data1"].ToString();
                // This compares only the first strValue.Length characters (15), ignoring case. For
                // example, "dataaccesserror..." matches and is reported as an error, while a
                // shorter text such as "Data" does not match. This check runs before the typed
                // casts below, so an error string is never cast to a byte or list.
                if (string.Compare(strValue, 0, strType, 0, strValue.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strType;
                    return false;
                }
                // Each branch casts the boxed value straight to the field's type, so a value of
                // another runtime type throws InvalidCastException from here. An AttrID above 6
                // matches no branch, stores nothing and still returns true.
                if (objectInstance.AttrID == 1)
                    LogicalName = (string)(getData["Data1"]);
                else if (objectInstance.AttrID == 2)
                    this.securityPolicy = (byte)getData["Data1"];                    
                else if (objectInstance.AttrID == 3)
                    this.securitySuite = (byte)getData["Data1"];                   
                else if (objectInstance.AttrID == 4)
                    this.clientSystemTitle = (string)getData["Data1"];                   
                else if (objectInstance.AttrID == 5)
                    this.serverSystemTitle = (string) getData["Data1"];
                else if (objectInstance.AttrID == 6)
                    this.certificates = (List<certificate_info>) getData["Data1"];
            }
            else
            {
                // Reached when the table has no "Data1" key at all, as opposed to a null value
                // under that key, which returns false above without a message.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            #endregion
            // Success means only that a value arrived and was stored; it says nothing about the
            // value's range.
            return true;
        }
        #endregion

        #region Write

        /// <summary>
        /// Writes the cached field chosen by AttributeID to the device. Attribute 1 and attributes
        /// above 6 have no branch and return false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            // Policy and suite both go out as Enum integers through the base class helper, using
            // whatever the fields hold at call time.
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(this.securityPolicy, RegisterType.Enum);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(this.securitySuite, RegisterType.Enum);
            }
            else if (this.AttributeID == 4)
            {
                // Both system titles go out as octet strings; the string is passed as stored, with
                // no length check here.
                return this.SetOctectStringRequest(this.clientSystemTitle);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetOctectStringRequest(this.serverSystemTitle);
            }
            else if (this.AttributeID == 6)
            {
                // The certificate list needs its own builder because it is a structured value
                // rather than a scalar.
                return this.SetListcertificate_info(this.certificates);
            }
            else
                return false;
        }


        /// <summary>
        /// Serialises the list into a SetRequestNormal message, exchanges it and checks the set
        /// response.
        /// </summary>
        private bool SetListcertificate_info(List<certificate_info> data)
        {
            string xmlDataRequest = "";
            string xmlResponse = "";

            #region Build request packet
            // If the XML cannot be built, nothing is sent and the result is false.
            if (this.BuildXmlTextFromObjectType(data, ref xmlDataRequest, XmlType.SetRequestNormal))
            {

                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlDataRequest, ref xmlResponse))
                    return false;
            }
            else
            {
                return false;
            }
            #endregion

            #region Parse response Data

            // An empty reply after a successful exchange is not parsed; the final return reports
            // it as success.
            if (xmlResponse != "")
            {
                return ParseXML.ParseSetResponse(xmlResponse);
            }

            #endregion
            return true;
        }
        #endregion       

        #region Service A-Security Suite 0
        /// <summary>
        /// Global key transfer business layer
        /// Using CRC to encrypt key data       
        /// </summary>
        public bool GlobalKeyTransfer_UseCrc(string masterKey, List<KeyData> keyDatas, string ivy)
        {           
            // The master key is the AES key used to encrypt each transferred key. Destroy in the
            // finally block releases the Security object on every path out of the try, including
            // early returns and exceptions.
            Security clSecurity = new Security(masterKey, EncryptType.AES);
            try
            {
                // A failed Init is reported through resMessage, and no request is sent.
                if (!(clSecurity.Init()))
                {
                    ClassDLMS.resMessage = "Security initialize failed";
                    return false;
                }
                List<KeyData> lstEncryptedKeyData = new List<KeyData>();
                foreach (KeyData kData in keyDatas)
                {
                    string strKeyEncrypted = "";
                    // One failed encryption aborts the whole transfer, but any EKeyTemp or
                    // AKeyTemp values set for earlier keys in the loop stay in place.
                    if (!clSecurity.EncryptWithAES(kData.KeyValue, ref strKeyEncrypted))
                    {
                        ClassDLMS.resMessage = "Encrypt key failed";
                        return false;
                    }
                    KeyData keyDataTran = new KeyData();
                    keyDataTran.KeyType = kData.KeyType;
                    // The sent value is ivy followed by the encrypted key with its CRC added by
                    // GetKeyValueWithCrc. Only the encrypted text is covered by that call; ivy is
                    // prefixed afterwards.
                    keyDataTran.KeyValue = ivy + UsefulFunction.GetKeyValueWithCrc(strKeyEncrypted);//add CRC
                    lstEncryptedKeyData.Add(keyDataTran);
                    // The protocol manager keeps the plain value, not the encrypted one, under the
                    // slot for its key type. This happens before the request is sent, so it holds
                    // the new key even if the device later rejects the action.
                    if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ek)
                    {
                        ClDLMS.ProtocolManager.EKeyTemp = kData.KeyValue;
                    }
                    else if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ak)
                    {
                        ClDLMS.ProtocolManager.AKeyTemp = kData.KeyValue;
                    }
                }

                #region action request...
                string xmlDataRequest = "";
                if (this.BuildXmlTextFromObjectType(lstEncryptedKeyData, ref xmlDataRequest, XmlType.ActionRequestNormal))
                {
                    #region send request and receive response
                    string xmlResponse = "";
                    if (!ClDLMS.ProtocolManager.SendRecvXml(xmlDataRequest, ref xmlResponse))
                    {
                        return false;
                    }
                    #endregion

                    #region response parse
                    return ParseXML.ParseActionResponseNoData(xmlResponse);
                    #endregion
                }
                else
                    return false;
                #endregion
            }
            finally
            {
                // Runs after the action response is parsed, so the object stays alive for the
                // whole exchange.
                clSecurity.Destroy();
                clSecurity = null;
            }
        }
        /// <summary>
        /// Global key transfer business layer
        /// Using CRC to encrypt key data            
        /// </summary>
        public bool GlobalKeyTransfer_UseCrc(string masterKey, List<KeyData> keyDatas)
        {
            // Same flow as the overload above, except that the sent key value carries no ivy
            // prefix.
            Security clSecurity = new Security(masterKey, EncryptType.AES);
            try
            {
                if (!(clSecurity.Init()))
                {
                    ClassDLMS.resMessage = "Security initialize failed";
                    return false;
                }
                
                List<KeyData> lstEncryptedKeyData = new List<KeyData>();
                foreach (KeyData kData in keyDatas)
                {
                    #region Lap lai 
                    string strKeyEncrypted = "";
                    if (!clSecurity.EncryptWithAES(kData.KeyValue, ref strKeyEncrypted))
                    {
                        ClassDLMS.resMessage = "Encrypt key failed";
                        return false;
                    }
                    KeyData keyDataTran = new KeyData();
                    keyDataTran.KeyType = kData.KeyType;

                    // Without ivy, the payload is just the encrypted key with its CRC.
                    keyDataTran.KeyValue = UsefulFunction.GetKeyValueWithCrc(strKeyEncrypted);//add CRC
                    lstEncryptedKeyData.Add(keyDataTran);
                    if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ek)
                    {
                        ClDLMS.ProtocolManager.EKeyTemp = kData.KeyValue;
                    }
                    else if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ak)
                    {
                        ClDLMS.ProtocolManager.AKeyTemp = kData.KeyValue;
                    }
                    #endregion
                }
                #region action request...
                string xmlDataRequest = "";
                if (this.BuildXmlTextFromObjectType(lstEncryptedKeyData, ref xmlDataRequest, XmlType.ActionRequestNormal))
                {
                    #region send request and receive response
                    string xmlResponse = "";
                    if (!ClDLMS.ProtocolManager.SendRecvXml(xmlDataRequest, ref xmlResponse))
                    {
                        return false;
                    }
                    #endregion

                    #region response parse
                    return ParseXML.ParseActionResponseNoData(xmlResponse);
                    #endregion
                }
                else
                    return false;
                #endregion
            }
            finally
            {
                clSecurity.Destroy();
                clSecurity = null;
            }
        }

        #endregion

        #region Service A-Security Suite 1
        /// <summary>
        /// Wraps one key with the master key using AES key wrap. An empty string signals failure to
        /// both UseWrap overloads.
        /// </summary>
        private string GetKeyWrapValue(string originalKey, string masterKey)
        {
            try
            {
                // Both hex-style inputs are turned into raw bytes through a text step:
                // OctetStringToString first, then StringToByteArray.
                byte[] originalData = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(originalKey));
                byte[] key = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(masterKey));
                EncryptAlgorithm encryptAlgorithm = new EncryptAlgorithm();
                // The third argument is passed as null, so AESWrapData's own handling of a null
                // value decides what is used there.
                return encryptAlgorithm.AESWrapData(originalData, key, null);
            }
            catch (Exception)
            {
                // Any exception, whether from the conversions or from the wrap, becomes the
                // empty-string failure value.
                return "";
            }
           

        }
        /// <summary>
        /// Using AES wrap data to encrypt key data
        /// </summary>
        public bool GlobalKeyTransfer_UseWrap(string masterKey, List<KeyData> keyDatas, string ivy)
        {
            // Uses AES key wrap instead of encrypt-plus-CRC and needs no Security object; the
            // master key goes straight to GetKeyWrapValue for each key.
            string strKeyEncrypted = "";
            List<KeyData> lstEncryptedKeyData = new List<KeyData>();
            foreach (KeyData kData in keyDatas)
            {
                KeyData keyDataTran = new KeyData();
                keyDataTran.KeyType = kData.KeyType;

                // The first key that cannot be wrapped returns false before anything is sent. Temp
                // keys already set for earlier entries remain set.
                strKeyEncrypted = GetKeyWrapValue(kData.KeyValue, masterKey);
                if(strKeyEncrypted == "")
                    return false;
                // The ivy text is placed in front of the wrapped key, mirroring the CRC overload.
                keyDataTran.KeyValue = ivy + strKeyEncrypted;
                lstEncryptedKeyData.Add(keyDataTran);
                // As in the CRC path, the plain key is recorded for its type before the device
                // confirms the transfer.
                if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ek)
                {
                    ClDLMS.ProtocolManager.EKeyTemp = kData.KeyValue;
                }
                else if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ak)
                {
                    ClDLMS.ProtocolManager.AKeyTemp = kData.KeyValue;
                }
            }

            #region action request...
                string xmlDataRequest = "";
                if (this.BuildXmlTextFromObjectType(lstEncryptedKeyData, ref xmlDataRequest, XmlType.ActionRequestNormal))
                {
                    #region send request and receive response
                    string xmlResponse = "";
                    if (!ClDLMS.ProtocolManager.SendRecvXml(xmlDataRequest, ref xmlResponse))
                    {
                        return false;
                    }
                    #endregion

                    #region response parse
                    return ParseXML.ParseActionResponseNoData(xmlResponse);
                    #endregion
                }
                else
                    return false;
            #endregion
        }

        /// <summary>
        /// Same as the wrap overload above, except that the wrapped key is sent without a prefix.
        /// </summary>
        public bool GlobalKeyTransfer_UseWrap(string masterKey, List<KeyData> keyDatas)
        {
            string strKeyEncrypted = "";
            List<KeyData> lstEncryptedKeyData = new List<KeyData>();
            foreach (KeyData kData in keyDatas)
            {
                KeyData keyDataTran = new KeyData();
                keyDataTran.KeyType = kData.KeyType;

                strKeyEncrypted = GetKeyWrapValue(kData.KeyValue, masterKey);
                if (strKeyEncrypted == "")
                    return false;
                // The payload is just the wrapped key.
                keyDataTran.KeyValue = strKeyEncrypted;
                lstEncryptedKeyData.Add(keyDataTran);
                if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ek)
                {
                    ClDLMS.ProtocolManager.EKeyTemp = kData.KeyValue;
                }
                else if (kData.KeyType == (byte)FC_Transfer_Key.FC_Ak)
                {
                    ClDLMS.ProtocolManager.AKeyTemp = kData.KeyValue;
                }
            }

            #region action request...
            string xmlDataRequest = "";
            if (this.BuildXmlTextFromObjectType(lstEncryptedKeyData, ref xmlDataRequest, XmlType.ActionRequestNormal))
            {
                #region send request and receive response
                string xmlResponse = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlDataRequest, ref xmlResponse))
                {
                    return false;
                }
                #endregion

                #region response parse
                return ParseXML.ParseActionResponseNoData(xmlResponse);
                #endregion
            }
            else
                return false;
            #endregion
        }
        #endregion

        #region Both Security Suite AB...
        /// <summary>
        /// Global key transfer
        /// for ivy using
        /// </summary>
        public bool GlobalKeyTransfer(string masterKey, List<KeyData> keyDatas, string ivy)
        {
            // The wrap method is tried first. Only when it returns false, whether it failed
            // locally, in the exchange or on the device, is a second request sent using the CRC
            // method.
            if (GlobalKeyTransfer_UseWrap(masterKey, keyDatas, ivy))
            {
                return true;
            }

            // This second attempt overwrites EKeyTemp and AKeyTemp again with the same plain
            // values.
            if (GlobalKeyTransfer_UseCrc(masterKey, keyDatas, ivy))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Global Key transfer
        /// </summary>
        public bool GlobalKeyTransfer(string masterKey, List<KeyData> keyDatas)
        {  
             // Same fallback order as the ivy overload: wrap first, then CRC.
             if(GlobalKeyTransfer_UseWrap(masterKey, keyDatas))
            {
                return true;
            }

            if (GlobalKeyTransfer_UseCrc(masterKey, keyDatas))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// If executing successfully Then the keys imported by the global key transfer shall be used
        /// </summary>
        /// <param name="keyDatas"></param>
        private void UpdateUsingGlobalKey(List<KeyData> keyDatas)
        {
            // For each entry typed FC_Ek or FC_Ak, the key in use in the security info is set to
            // its plain value. Other types are ignored, and with duplicate types the last entry
            // wins.
            foreach (KeyData kData in keyDatas)
            {
                switch (kData.KeyType)
                {
                    case ((byte)FC_Transfer_Key.FC_Ek):
                        this.ClDLMS.CommunicationParam.SecInfo.UsingEncryptionKey = kData.KeyValue; 
                        break;
                    case ((byte)FC_Transfer_Key.FC_Ak):
                        this.ClDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = kData.KeyValue;
                        break;
 
                }
            }
        }
        #endregion

        #region 5.7.1	Service SecurityActivate

        /// <summary>
        /// Invokes the method chosen by MethodID with the policy as its single Enum argument.
        /// </summary>
        public bool SecurityActivate(byte paraSecurityPolicy)
        {
            #region Build request packet
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlEleDataArr = xmlDoc.CreateElement("Enum");
            // Two uppercase hex digits; for example, a policy of 3 is written as "03".
            xmlEleDataArr.SetAttribute("Value", paraSecurityPolicy.ToString("X2"));

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            // MethodID must already be set by the caller, since it is copied here unchanged.
            objectInstance.MethodID = this.MethodID;

            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataArr);
            #endregion

            #region Send request and receive response
            string responseData = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref responseData))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                // Only HDLCException is turned into a false result with its message; other
                // exceptions from the exchange propagate to the caller.
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            // Success depends only on the action result; no return data is read.
            return ParseXML.ParseActionResponseNoData(responseData);
            #endregion
        }

        #endregion

        #region 5.8.1   Service key agreement
        /// <summary>
        /// Creates a fresh P-256 key pair and returns both halves as fixed-size raw byte arrays: 64
        /// bytes for the public key and 32 bytes for the private key.
        /// </summary>
        private static void GenerateEphemeralKeyPairP256(out byte[] publicKey, out byte[] privateKey)
        {
            X9ECParameters curve = SecNamedCurves.GetByName("secp256r1");
            ECDomainParameters domain = new ECDomainParameters(curve.Curve, curve.G, curve.N, curve.H);
            ECKeyPairGenerator generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(domain, new SecureRandom()));
            AsymmetricCipherKeyPair pair = generator.GenerateKeyPair();

            // The uncompressed SEC1 encoding is 65 bytes: a leading format byte, then 32 bytes of
            // X and 32 bytes of Y.
            byte[] encodedPoint = ((ECPublicKeyParameters)pair.Public).Q.GetEncoded(false);
            publicKey = new byte[64];
            // Skipping the format byte leaves X followed by Y, the 64-byte layout that the signing
            // and ECDH code in this class uses.
            Array.Copy(encodedPoint, 1, publicKey, 0, 64);

            byte[] d = ((ECPrivateKeyParameters)pair.Private).D.ToByteArrayUnsigned();
            privateKey = new byte[32];
            // The unsigned scalar can be shorter than 32 bytes, so it is right-aligned with zero
            // padding. For example, a 31-byte d is copied to offsets 1 through 31, and byte 0
            // stays 0.
            Array.Copy(d, 0, privateKey, 32 - d.Length, d.Length);
        }
        /// <summary>
        /// Runs the signed exchange through the other overload, then derives one key per agreed
        /// pair. It does this by computing the ECDH shared secret from the client's ephemeral
        /// private key and the server's ephemeral public key, and feeding it to the SHA-256 KDF.
        /// </summary>
        public bool Key_Agreement(List<byte> lstKeyId, string PrivateSigningKeyClient, string PublicSigningKeyServer, string otherInput, ref List<KeyData> lstKeyData)
        {
            List<KeyPairInfo> lstKeyPair = null;
            // The other overload always assigns lstKeyPair a new list, so it is not null here even
            // when result is false.
            bool result = Key_Agreement(lstKeyId, PrivateSigningKeyClient, PublicSigningKeyServer, otherInput, ref lstKeyPair);

            if (result)
            {
                // A count mismatch, for example two IDs requested but one verified pair returned,
                // fails the whole call, and lstKeyData is left as the caller passed it.
                if (lstKeyId.Count != lstKeyPair.Count)
                    result = false;
                else
                {
                    lstKeyData = new List<KeyData>();
                    // Pairs by position: lstKeyId[i] becomes the type of the key derived from
                    // lstKeyPair[i], whose order follows the order of the server's response
                    // entries.
                    for (int i = 0; i < lstKeyPair.Count; i++)
                    {
                        //Ghi log:
                        UsefulFunction.SaveLog("Key_Agreement - [ECDH] PublicKeyS:".PadRight(50) + lstKeyPair[i].PublicKeyServer, "", true);


                        // Both stored keys are octet strings and are converted back to bytes; the
                        // private key here is the client's ephemeral one, not its signing key.
                        byte[] Z = AlgEcdh.CalculateShareZ_P256(UsefulFunction.OctetStringToByteArray(lstKeyPair[i].PrivateKeyClient),
                                                              UsefulFunction.OctetStringToByteArray(lstKeyPair[i].PublicKeyServer));

                        //Ghi log:
                        UsefulFunction.SaveLog("Key_Agreement - [KDF] OtherInput:".PadRight(50) + otherInput, "", true);
                        // The same otherInput is used for every key, so the keys differ only
                        // through their shared secrets.
                        byte[] KDF = AlgKdf.CalculateKey_Sha256(Z, UsefulFunction.OctetStringToByteArray(otherInput));

                        KeyData keyData = new KeyData();
                        // The derived bytes are stored as an octet string under the requested key
                        // ID.
                        keyData.KeyType = lstKeyId[i];
                        keyData.KeyValue = UsefulFunction.ByteArrayToOctetString(KDF);
                        lstKeyData.Add(keyData);

                    }
                }
            }
            //Ghi log:
            UsefulFunction.SaveLog("Key_Agreement - End".PadRight(50) + "----------------------------------------------------------------", "", true);
            // Returns false on any failure in the exchange, in verification or in the count check;
            // lstKeyData is replaced only when the result is true.
            return result;
        }

        /// <summary>
        /// Sends one signed ephemeral public key per requested ID in a single action request. It
        /// then verifies each returned server key against the server signing key and collects
        /// matching client and server key pairs in lstKeyPair.
        /// </summary>
        public bool Key_Agreement(List<byte> lstKeyId, string PrivateSigningKeyClient, string PublicSigningKeyServer, string otherInput, ref List<KeyPairInfo> lstKeyPair)
        {
            #region action request...

            UsefulFunction.SaveLog("Key_Agreement - Start".PadRight(50) + "----------------------------------------------------------------", "", true);

            List<KeyData> lstKeypairToSend = new List<KeyData>();
            // lstKeyPair starts empty and only gains entries whose signatures verify, so the
            // caller can compare its count with the requested IDs.
            lstKeyPair = new List<KeyPairInfo>();

            List<KeyPairInfo> lstKeyPairInfo = new List<KeyPairInfo>();

            AlgKeyPairWithEccP256 clAlgKeyPairWithEccP256 = new AlgKeyPairWithEccP256();
            foreach (byte keyid in lstKeyId)
            {
                KeyData keyData = new KeyData();

                keyData.KeyType = keyid;

                //Ghi log:
                UsefulFunction.SaveLog("Key_Agreement - [Send] KeyID:".PadRight(50) + keyid.ToString(), "", true);

                byte[] PublicKeyClient;
                byte[] PrivateKeyClient;
                // Each ID gets its own new ephemeral pair, so no two IDs share a key.
                GenerateEphemeralKeyPairP256(out PublicKeyClient, out PrivateKeyClient);

                string strPublicKeyClient = UsefulFunction.ByteArrayToOctetString(PublicKeyClient);
                //Ghi log:
                UsefulFunction.SaveLog("Key_Agreement - Ephemeral Public Key Client:".PadRight(50) + strPublicKeyClient, "", true);

                // The signed content is the key ID as two hex digits followed by the public key's
                // octet string. For example, ID 1 gives "01" followed by the key.
                string SigningContent = keyid.ToString("X2") + strPublicKeyClient;

                //Ghi log:
                UsefulFunction.SaveLog("Key_Agreement - [Send] SigningContent:".PadRight(50) + SigningContent.ToString(), "", true);


                AlgEcdsaP256WithSha256 algEcdsaP256WithSha256 = new AlgEcdsaP256WithSha256();
                // The client signing key is loaded from its octet string for each ID, and the
                // signature is made over the bytes of the content above.
                algEcdsaP256WithSha256.SetPrivateKey(UsefulFunction.OctetStringToByteArray(PrivateSigningKeyClient));
                string SigningValue = UsefulFunction.ByteArrayToOctetString(algEcdsaP256WithSha256.GenerateSignature(UsefulFunction.OctetStringToByteArray(SigningContent)));

                //Ghi log:
                UsefulFunction.SaveLog("Key_Agreement - [Send] Signature:".PadRight(50) + SigningValue, "", true);

                // The client sends the public key followed directly by the signature, with no
                // separator. The server's reply is split the same way at character 128 below.
                string strKeyValue = strPublicKeyClient + SigningValue;

                //Ghi log:
                UsefulFunction.SaveLog("Key_Agreement - [Send] KeyData:".PadRight(50) + strKeyValue, "", true);

                keyData.KeyValue = strKeyValue;
                lstKeypairToSend.Add(keyData);

                // The private half is kept only in this local list, to be matched with the
                // server's answer by key type.
                KeyPairInfo kPiInfo = new KeyPairInfo();
                kPiInfo.KeyType = keyid;
                kPiInfo.PrivateKeyClient = UsefulFunction.ByteArrayToOctetString(PrivateKeyClient);
                kPiInfo.PublicKeyClient = strPublicKeyClient;
                lstKeyPairInfo.Add(kPiInfo);
            }
            bool result = false;
            #region Build request packet
            string xmlDataRequest = "";
            // All IDs go out in one ActionRequestNormal; if building it fails, no request is sent
            // and the result is false.
            if (this.BuildXmlTextFromObjectType(lstKeypairToSend, ref xmlDataRequest, XmlType.ActionRequestNormal))
            {
                #region send request and receive response
                string xmlResponse = "";
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlDataRequest, ref xmlResponse))
                {
                    return false;
                }
                #endregion

                #region response parse
                // Return parameters are read only when the action result itself succeeded.
                result = ParseXML.ParseActionResponseNoData(xmlResponse);
                if (result)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(xmlResponse);
                    // A missing node here leaves xmlReturnData null, and the first access in the
                    // try then throws into the catch, giving false.
                    XmlNode xmlReturnData = xmlDoc.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");

                    try
                    {
                        #region parse data
                        // Each child of the first return element is expected to be a structure
                        // whose first child holds the key ID and whose second holds the key data.
                        XmlNodeList lstStructure = xmlReturnData.FirstChild.ChildNodes;//you can get value of childnode
                        foreach (XmlNode xmlStructure in lstStructure)
                        {
                            // The ID text is parsed as hexadecimal. For example, "02" gives 2;
                            // text that is not hex throws into the catch.
                            byte keyid = Convert.ToByte(xmlStructure.ChildNodes[0].Attributes["Value"].Value.ToString(), 16);
                            //Ghi log:
                            UsefulFunction.SaveLog("Key_Agreement - [Recv] KeyID:".PadRight(50) + keyid.ToString(), "", true);
                            string strKeyValue = xmlStructure.ChildNodes[1].Attributes["Value"].Value.ToString();
                            //Ghi log:
                            UsefulFunction.SaveLog("Key_Agreement - [Recv] KeyData:".PadRight(50) + strKeyValue, "", true);
                            #region xulydata
                            // A value of 128 characters or fewer cannot hold a server key and a
                            // signature, so it is marked failed. Setting result to false here does
                            // not end the loop, and a later entry that verifies sets result back
                            // to true; the count check in the KeyData overload then catches the
                            // missing pair.
                            if (strKeyValue.Length <= 128)
                            {
                                result = false;
                            }
                            else
                            {
                                // The first 128 characters are taken as the server's ephemeral
                                // public key, the same length the client key occupies in the
                                // request, and everything after them as the signature.
                                string strPublicKeyServer = strKeyValue.Substring(0, 128);
                                //Ghi log:
                                UsefulFunction.SaveLog("Key_Agreement - Ephemeral Public Key Server:".PadRight(50) + strPublicKeyServer, "", true);
                                string strSigningValue = strKeyValue.Substring(128);
                                //Ghi log:
                                UsefulFunction.SaveLog("Key_Agreement - [Recv] Signature:".PadRight(50) + strSigningValue, "", true);

                                //Ghi log:
                                UsefulFunction.SaveLog("Key_Agreement - Public Signing Key Server:".PadRight(50) + PublicSigningKeyServer, "", true);

                                // The server signs the same layout as the client: the ID as two
                                // hex digits followed by its public key.
                                string strSigningContent = keyid.ToString("X2") + strPublicKeyServer;
                                //Ghi log:
                                UsefulFunction.SaveLog("Key_Agreement - [Recv] SigningContent:".PadRight(50) + strSigningContent.ToString(), "", true);

                                AlgEcdsaP256WithSha256 algEcdsaP256WithSha256 = new AlgEcdsaP256WithSha256();
                                // PublicSigningKeyServer is passed as a string, unlike the client
                                // private key, which is converted to bytes before SetPrivateKey.
                                algEcdsaP256WithSha256.SetPublicKey(PublicSigningKeyServer);
                                result = algEcdsaP256WithSha256.VerifySignature(UsefulFunction.OctetStringToByteArray(strSigningContent), UsefulFunction.OctetStringToByteArray(strSigningValue));
                                //Ghi log:
                                if (!result)
                                {
                                    UsefulFunction.SaveLog("Key_Agreement - [Recv] VerifySignature:".PadRight(50) + "Failed", "", true);

                                    // The first bad signature stops processing of any later
                                    // entries, and the false result stands.
                                    break;
                                }
                                else
                                {
                                    UsefulFunction.SaveLog("Key_Agreement - [Recv] VerifySignature:".PadRight(50) + "Success", "", true);

                                    // Every generated entry with this key type gets a copy
                                    // carrying the server key, so an ID requested twice yields two
                                    // pairs for one server answer.
                                    foreach (KeyPairInfo kPiInfo in lstKeyPairInfo)
                                    {
                                        if (kPiInfo.KeyType == keyid)
                                        {
                                            KeyPairInfo kPiInfoNew = new KeyPairInfo();
                                            kPiInfoNew.KeyType = kPiInfo.KeyType;
                                            kPiInfoNew.PrivateKeyClient = kPiInfo.PrivateKeyClient;
                                            kPiInfoNew.PublicKeyClient = kPiInfo.PublicKeyClient;
                                            kPiInfoNew.PublicKeyServer = strPublicKeyServer;
                                            lstKeyPair.Add(kPiInfoNew);
                                        }
                                    }
                                }

                            }
                            #endregion
                        }
                        #endregion
                    }
                    catch (Exception e)
                    {
                        //Ghi log:
                        UsefulFunction.SaveLog("Key_Agreement - [Recv] Exception:".PadRight(50) + e.Message.ToString(), "", true);
                        // Any exception while reading the reply, such as a missing attribute or
                        // bad hex, discards the outcome. Pairs already added to lstKeyPair stay in
                        // it.
                        result = false;
                    }
                }
                #endregion
            }
            else
                result = false;
            #endregion
            #endregion
            //Ghi log:
            UsefulFunction.SaveLog("Key_Agreement - End".PadRight(50) + "----------------------------------------------------------------", "", true);
            // True only if the action succeeded and the last processed entry verified.
            return result;
        }
        #endregion

        #region 5.8.2	Service generate_key_pair
        /// <param name="paraKeyPairType"> Key Pair type 
        /// - 0 DigitalSignature
        /// - 1 KeyAgreement </param>
        public bool GenerateKeyPair(byte paraKeyPairType)
        {
            #region Build request packet
            // The key pair type goes out as a single Enum argument to the method chosen by
            // MethodID.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlEleDataArr = xmlDoc.CreateElement("Enum");
            // Written as two hex digits; for example, type 1 becomes "01".
            xmlEleDataArr.SetAttribute("Value", paraKeyPairType.ToString("X2"));

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.MethodID = this.MethodID;


            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            // Built the same way as the SecurityActivate request, differing only in the argument
            // value.
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataArr);
            #endregion

            #region Send request and receive response
            string responseData = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref responseData))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            // Only the action result matters; no return data is read.
            return ParseXML.ParseActionResponseNoData(responseData);
            #endregion
        }

        /// <param name="paraKeyPairType"> Key Pair type 
        /// - 0 DigitalSignature
        /// - 1 KeyAgreement </param>
        /// <param name="responseData">a PKCS #10 certificate request</param>        
        public bool GenerateCertificateRequest(byte paraKeyPairType, ref string responseData)
        {
            #region Build request packet
            // The request is built exactly like GenerateKeyPair's; what differs is that the
            // reply's return value is handed back.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlEleDataArr = xmlDoc.CreateElement("Enum");
            xmlEleDataArr.SetAttribute("Value", paraKeyPairType.ToString("X2"));

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.MethodID = this.MethodID;

            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataArr);
            #endregion

            #region Send request and receive response
            string tempResult = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref tempResult))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            // responseData is written only when this succeeds and the return value is found;
            // otherwise the caller's string is left unchanged.
            bool result = ParseXML.ParseActionResponseNoData(tempResult);

            if (result)
            {
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.LoadXml(tempResult);
                XmlNode xmlReturnData = xmlDoc1.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");

                try
                {
                    // Takes the Value attribute of the first child of ReturnParameters as the
                    // request text. A missing node or attribute throws and is turned into false by
                    // the catch below.
                    responseData = xmlReturnData.FirstChild.Attributes["Value"].Value.ToString();

                    return true;
                }
                catch
                {
                    // The catch has no filter, so any exception here, including one from a missing
                    // node, gives false without a message.
                    return false;
                }
            }
            else
            {
                return result;
            }
            #endregion


        }

        #endregion

        #region 5.8.3	Service Import_cerificate
        /// <summary>
        /// Sends the certificate as a single octet string argument to the method chosen by
        /// MethodID; the string is placed in the XML as given.
        /// </summary>
        public bool ImportCertificate(string certificate)
        {
            #region Build request packet
            XmlDocument xmlDoc = new XmlDocument();
            // The certificate text becomes the Value attribute unchanged, so the caller must pass
            // it in the octet-string form that the request builder expects.
            XmlElement xmlEleDataArr = xmlDoc.CreateElement("OctetString");
            xmlEleDataArr.SetAttribute("Value", certificate.ToString());

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.MethodID = this.MethodID;

            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataArr);
            #endregion

            #region Send request and receive response
            string responseData = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref responseData))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            return ParseXML.ParseActionResponseNoData(responseData);
            #endregion
        }

        /// <param name="certificate"> DER encoded and base64 encoded </param>
        public bool ImportCertificateCetus02(certificate_identification_by_entity entity, string certificate)
        {

            #region Build request packet
            // Builds one structure holding the certificate's identity and the certificate itself,
            // in this order: entity, type, system title, certificate.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEleDataId = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Qty");
            // "0004" matches the four children appended below; adding or removing a child requires
            // changing this count too.
            xmlAtt.Value = "0004";
            xmlEleDataId.SetAttributeNode(xmlAtt);

            // Entity and type are each written as two hex digits, like the other Enum arguments in
            // this class.
            XmlElement xmlEleDataArr = xmlDoc.CreateElement("Enum");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = entity.certificate_entity.ToString("X2");
            xmlEleDataArr.SetAttributeNode(xmlAtt);
            xmlEleDataId.AppendChild(xmlEleDataArr);

            xmlEleDataArr = xmlDoc.CreateElement("Enum");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = entity.certificate_type.ToString("X2");
            xmlEleDataArr.SetAttributeNode(xmlAtt);
            xmlEleDataId.AppendChild(xmlEleDataArr);

            // The system title is copied as text from the entity record.
            xmlEleDataArr = xmlDoc.CreateElement("OctetString");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = entity.system_title.ToString();
            xmlEleDataArr.SetAttributeNode(xmlAtt);
            xmlEleDataId.AppendChild(xmlEleDataArr);

            // The certificate is the last field, after the three identifying fields.
            xmlEleDataArr = xmlDoc.CreateElement("OctetString");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = certificate.ToString();
            xmlEleDataArr.SetAttributeNode(xmlAtt);
            xmlEleDataId.AppendChild(xmlEleDataArr);

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.MethodID = this.MethodID;


            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            // The whole structure, not a single element, is the action argument.
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataId);
            #endregion

            #region Send request and receive response
            string responseData = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref responseData))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            return ParseXML.ParseActionResponseNoData(responseData);
            #endregion
        }

        /// <summary>
        /// Builds the two-field identification structure used by ExportCertificate and
        /// RemoveCertificate: the identification type as an Enum, followed by a nested structure
        /// whose contents depend on that type.
        /// </summary>
        private XmlElement GetXmlElementBycertificate_identification(XmlDocument xmlDoc, certificate_identification data)
        {
            XmlElement xmlEleDataId = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Qty");
            // "0002" counts the Enum and the nested structure appended to this element.
            xmlAtt.Value = "0002";
            xmlEleDataId.SetAttributeNode(xmlAtt);

            XmlElement xmlEleDataArr = xmlDoc.CreateElement("Enum");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = data.ertificate_identification_type.ToString("X2");
            xmlEleDataArr.SetAttributeNode(xmlAtt);
            xmlEleDataId.AppendChild(xmlEleDataArr);

            xmlEleDataArr = xmlDoc.CreateElement("Structure");
            // Type 0 selects identification by entity, with three fields. Any other value, not
            // only 1, falls to the serial branch with two fields.
            if (data.ertificate_identification_type == 0) // cert by entity
            {
                xmlAtt = xmlDoc.CreateAttribute("Qty");
                xmlAtt.Value = "0003";
                xmlEleDataArr.SetAttributeNode(xmlAtt);

                XmlElement xmlEleDataObj = xmlDoc.CreateElement("Enum");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = data.certification_identification_options_byentity.certificate_entity.ToString("X2");
                xmlEleDataObj.SetAttributeNode(xmlAtt);
                xmlEleDataArr.AppendChild(xmlEleDataObj);

                xmlEleDataObj = xmlDoc.CreateElement("Enum");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = data.certification_identification_options_byentity.certificate_type.ToString("X2");
                xmlEleDataObj.SetAttributeNode(xmlAtt);
                xmlEleDataArr.AppendChild(xmlEleDataObj);

                xmlEleDataObj = xmlDoc.CreateElement("OctetString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = data.certification_identification_options_byentity.system_title.ToString();
                xmlEleDataObj.SetAttributeNode(xmlAtt);
                xmlEleDataArr.AppendChild(xmlEleDataObj);
            }
            else // cert by serial
            {
                // The serial branch writes serial_number then issuer, and its count is "0002" to
                // match.
                xmlAtt = xmlDoc.CreateAttribute("Qty");
                xmlAtt.Value = "0002";
                xmlEleDataArr.SetAttributeNode(xmlAtt);

                XmlElement xmlEleDataObj = xmlDoc.CreateElement("OctetString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = data.certification_identification_options_byserial.serial_number.ToString();
                xmlEleDataObj.SetAttributeNode(xmlAtt);
                xmlEleDataArr.AppendChild(xmlEleDataObj);

                xmlEleDataObj = xmlDoc.CreateElement("OctetString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = data.certification_identification_options_byserial.issuer.ToString();
                xmlEleDataObj.SetAttributeNode(xmlAtt);
                xmlEleDataArr.AppendChild(xmlEleDataObj);
            }

            // The nested structure is appended after the Enum, matching the order the counts
            // describe.
            xmlEleDataId.AppendChild(xmlEleDataArr);

            return xmlEleDataId;
        }
        #endregion

        #region 5.8.4	service export_certificate

        /// <summary>
        /// Asks the device for a certificate picked by entity or by serial and returns its text in
        /// responseData.
        /// </summary>
        public bool ExportCertificate(certificate_identification data, ref string responseData)
        {
            #region Build request packet
            XmlDocument xmlDoc = new XmlDocument();
            // The argument structure comes from the shared builder, so both kinds of
            // identification work here.
            XmlElement xmlEleDataId = GetXmlElementBycertificate_identification(xmlDoc, data);

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.MethodID = this.MethodID;

            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataId);
            #endregion

            #region Send request and receive response
            string tempResult = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref tempResult))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            // As in GenerateCertificateRequest, responseData changes only when the action succeeds
            // and a return value is present.
            bool result = ParseXML.ParseActionResponseNoData(tempResult);

            if (result)
            {
                XmlDocument xmlDoc1 = new XmlDocument();
                xmlDoc1.LoadXml(tempResult);
                XmlNode xmlReturnData = xmlDoc1.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
                try
                {
                    // Reads the Value attribute of the first child of ReturnParameters. A missing
                    // node or attribute is caught below and returns false.
                    responseData = xmlReturnData.FirstChild.Attributes["Value"].Value.ToString();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return result;
            }
            #endregion
        }
        #endregion

        #region 5.8.5	Service remove_certificate
        /// <summary>
        /// Asks the device to delete the certificate named by the identification, with the same
        /// argument layout as ExportCertificate.
        /// </summary>
        public bool RemoveCertificate(certificate_identification data)
        {
            #region Build request packet
            XmlDocument xmlDoc = new XmlDocument();
            // The same builder as export is used, so entity and serial identification both work
            // here.
            XmlElement xmlEleDataId = GetXmlElementBycertificate_identification(xmlDoc, data);

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.MethodID = this.MethodID;

            byte invokeID;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = ((byte)TransactionId.CLIENT);
            }
            else
            {
                invokeID = ((byte)TransactionId.NO_CLIENT);
            }
            string xmlData = ParseXML.BuildActionRequestNormal(invokeID, objectInstance, xmlDoc, xmlEleDataId);
            #endregion

            #region Send request and receive response
            string responseData = "";
            try
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlData, ref responseData))
                {
                    return false;
                }
            }
            catch (HDLCException hdlcEx)
            {
                ClassDLMS.resMessage = hdlcEx.Message;
                return false;
            }
            #endregion

            #region Parse response Data
            return ParseXML.ParseActionResponseNoData(responseData);
            #endregion
        }

        #endregion
    }
}
