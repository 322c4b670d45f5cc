using System;
using System.Collections.Generic;
namespace SmartSet
{
    /// <summary>
    /// 服务端业务
    /// </summary>
    public class MeterKey
    {
        #region 单件模式
        /// <summary>
        /// Lazily created single instance, separate from the one MeterSim keeps.
        /// </summary>
        private static MeterKey instance = null;
        private static readonly object obj = new object();

        private DBInterface DBAccess = null;

        /// <summary>
        /// Same double-checked locking as the other services: the dbaccess passed on the first call
        /// is kept and later arguments are ignored.
        /// </summary>
        public static MeterKey GetInstance(DBInterface dbaccess)
        {
            if (instance == null)
            {
                lock (obj)
                {
                    if (instance == null)
                    {
                        instance = new MeterKey(dbaccess);
                    }
                }
            }
            return instance;
        }

        /// <summary>
        /// 私有构造函数
        /// </summary>
        private MeterKey(DBInterface dbaccess)
        {
            DBAccess = dbaccess;
        }
        #endregion
        /// <summary>
        /// meterno must not be null, because CompareTo is called on it before the database check
        /// and a null value throws NullReferenceException instead of returning false.
        /// </summary>
        public bool SaveMasterKey(string meterno, string newkey)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";
            if (DBAccess != null)
                return DBAccess.SaveMasterKey(meterno, newkey);
            else
                return false;
        }
        /// <summary>
        /// This overload stores only the secret; the next one also passes the client MAC address
        /// through to DBInterface.SaveLLSKey.
        /// </summary>
        public bool SaveLLSKey(string meterNo, string newSecret)
        {
            if (meterNo.CompareTo("") == 0)//全局密钥
                meterNo = "";
            if (DBAccess != null)
                return DBAccess.SaveLLSKey(meterNo, newSecret);
            else
                return false;
        }
        public bool SaveLLSKey(string meterNo, string newSecret, string ClientMacAddress)
        {
            if (meterNo.CompareTo("") == 0)//全局密钥
                meterNo = "";
            if (DBAccess != null)
                return DBAccess.SaveLLSKey(meterNo, newSecret, ClientMacAddress);
            else
                return false;
        }
        public bool SaveHLSKey(string meterno, string newkey)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveHLSKey(meterno, newkey);
            else
                return false;
        }

        public bool SaveHLSKey(string meterno, string newkey, string ClientMacAddress)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveHLSKey(meterno, newkey, ClientMacAddress);
            else
                return false;
        }

        /// <summary>
        /// Internal, so only code in the same assembly can save this key; the call goes to
        /// DBInterface.SaveEncryptionKey.
        /// </summary>
        internal bool SaveEncrytionKey(string meterno, string newkey)

        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveEncryptionKey(meterno, newkey);
            else
                return false;
        }

        /// <summary>
        /// The SaveKeyToDB overloads differ only in what they forward: the key type, then a client
        /// MAC address, then also Aes256EncryptKey. Each passes its arguments unchanged to the
        /// matching DBInterface overload.
        /// </summary>
        internal bool SaveKeyToDB(string meterno, string key, EN_KeyType keytype)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveKeyToDB(meterno, key, keytype);
            else
                return false;
        }

        internal bool SaveKeyToDB(string meterno, string key, EN_KeyType keytype, string ClientMacAddress)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveKeyToDB(meterno, key, keytype, ClientMacAddress);
            else
                return false;
        }


        internal bool SaveKeyToDB(string meterno, string key, EN_KeyType keytype, string ClientMacAddress, string Aes256EncryptKey)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveKeyToDB(meterno, key, keytype, ClientMacAddress, Aes256EncryptKey);
            else
                return false;
        }

        /// <summary>
        /// Saves HlsKey, AKey, EKey and MasterKey for one meter in a single call rather than four
        /// separate saves.
        /// </summary>
        internal bool SaveKeyToDB(string meterno, string HlsKey, string AKey, string EKey, string MasterKey)
        {
            if (meterno.CompareTo("") == 0)//全局密钥
                meterno = "";

            if (DBAccess != null)
                return DBAccess.SaveKeyToDB(meterno, HlsKey, AKey, EKey, MasterKey);
            else
                return false;
        }

        /// <summary>
        /// Returns null, not an empty list, when no DBInterface is set.
        /// </summary>
        internal List<Melsazo.DLMS.MeterKeyModel> GetMeterKeyList()
        {
            if (DBAccess != null)
                return DBAccess.GetAllMetersFromMeterKeyTable();
            else
                return null;
        }
      
        /// <summary>
        /// 仅仅保存SIM卡卡号 DLMS停电CIS口标记.
        /// </summary>
        public class MeterSim
        {
            #region 单件模式
            /// <summary>
            /// MeterSim keeps its own instance, lock and DBInterface, so it needs its own
            /// GetInstance call; creating MeterKey does not create it.
            /// </summary>
            private static MeterSim instance = null;
            private static readonly object obj = new object();

            private DBInterface DBAccess = null;

            public static MeterSim GetInstance(DBInterface dbaccess)
            {
                if (instance == null)
                {
                    lock (obj)
                    {
                        if (instance == null)
                        {
                            instance = new MeterSim(dbaccess);
                        }
                    }
                }
                return instance;
            }

            /// <summary>
            /// 私有构造函数
            /// </summary>
            private MeterSim(DBInterface dbaccess)
            {
                DBAccess = dbaccess;
            }
            #endregion

            /// <summary>
            /// 保存SIM卡号
            /// </summary>
            /// <param name="meterno"></param>
            /// <param name="simno"></param>
            /// <returns></returns>
            public bool SaveSimNo(string meterno, string simno)
            {
                // Null or empty inputs are rejected before the database is reached, so unlike the
                // key methods an empty meter number is never saved here.
                if (string.IsNullOrEmpty(meterno) || string.IsNullOrEmpty(simno))
                {
                    return false;
                }
                if (DBAccess != null)
                    return DBAccess.SaveMeterSimNo(meterno, simno);
                else
                    return false;
            }

            /// <summary>
            /// 查询SIM卡号
            /// </summary>
            /// <param name="meterno"></param>
            /// <returns></returns>
            public string QuerySimNo(string meterno)
            {
                // string.Empty is returned both for a missing meter number and for a missing
                // DBInterface, so callers cannot tell these two cases apart from the result.
                if (string.IsNullOrEmpty(meterno))
                {
                    return string.Empty;
                }
                if (DBAccess != null)
                    return DBAccess.QuerySimNo(meterno);
                else
                    return string.Empty;
            }
        }
    }
}
