/*
 * Plain data holders with public fields and no methods. They hold a key-block result, a request
 * and response pair describing a device key, and a nested crypto-set model in which a detail owns
 * a set and the set owns a list of keys.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using BLL;

namespace SmartSet.Tools.GetMeterKeys
{
    /// <summary>
    /// No field has an initializer, so each field is null until it is assigned.
    /// </summary>
    public class getKeyBlkRes
    {
        //result
        public string resultCode;
        public string deviceId;
        public string keyType;
        public string roleId;
        public string wrappedKey;
    }



    public class Cetus02RequestDetail_C
    {
        public string deviceSerialNumber;
        public string keyRole;
        public string keyType;
        public string keyChannel;
        public string exportKeyLabel;
    }

    public class ResponseDetail_C
    {
        public string encryptedDeviceKeyValue;
        public string clearDeviceKeyFingerprint;
        public string exportKeyLabel;
        /// <summary>
        /// Being an int, this field is 0 rather than null when it is never set.
        /// </summary>
        public int deviceKeyLengthBytes;
    }



    //GetKeys

    public class CryptoSetDetailModel_A
    {
        /// <summary>
        /// The nested set is created with the object, so cryptoSet is not null after construction.
        /// </summary>
        public CryptoSetModel_A cryptoSet = new CryptoSetModel_A();
        public string keyEncryptionKeyLabel = "";
        public string signingCertificate = "";
    }

    public class CryptoSetModel_A
    {
        /// <summary>
        /// Each new instance gets a fresh random GUID string, which stays until the field is
        /// overwritten.
        /// </summary>
        public string id = System.Guid.NewGuid().ToString();
        public string label = "";
        /// <summary>
        /// The list starts empty, so callers can add keys without a null check.
        /// </summary>
        public List<KeyListModel_A> keys = new List<KeyListModel_A>();
    }

    public class KeyListModel_A
    {
        public string id = System.Guid.NewGuid().ToString();
        public string type = "";
        public string key = "";
        public string signature = "";
        public int version = 0;
        public string status = "";
    }

}
