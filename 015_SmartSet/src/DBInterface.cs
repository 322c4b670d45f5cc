/*
 * Defines a database-access layer for meters, keys, OBIS lists, areas and devices, derived from
 * DAL.DBAccess, in which every operation is a virtual method that returns a fixed default. Nothing
 * is read or written here. Save, add and history calls mostly report success, the key-table and
 * XML-path deletes report failure, and queries yield null, 0 or an empty string. A derived class
 * supplies real storage by overriding these methods, and members marked internal virtual can only
 * be overridden from within this same assembly.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using DAL;
using Licence;
using PublicClass;
using DataExchange_PC;
using System.Windows.Forms;
using System.Xml.Serialization;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using DataExchange_Download;
using EncryDecryLib;

namespace SmartSet
{
    public class DBInterface:DAL.DBAccess
    {
        public DBInterface()
        {
        }
        /// <summary>
        /// Static, so this one instance is shared by every DBInterface and derived object.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// Returns true without storing hhudata, so a caller sees success even though no history
        /// row exists.
        /// </summary>
        public virtual Boolean AddMeterHistory(MeterData hhudata)
        {
            return true;
        }

        /// <summary>
        /// Reports true while removing nothing, unlike Delete_tb_MeterKey and DeleteXmlPath, which
        /// report false.
        /// </summary>
        public virtual Boolean DeleteHistroy(int ID)
        {
            return true;
        }

        public virtual Boolean Delete_tb_MeterKey()
        {
            return false;
        }    

        public virtual Boolean DeleteXmlPath(int ID)
        {
            return false;
        }

        /// <summary>
        /// Returns null rather than an empty list, so a caller must null-check before iterating.
        /// meterno, the time range and both flags are ignored.
        /// </summary>
        public virtual List<MeterInf> QueryMeterHistroy(string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            return null;
        }

        /// <summary>
        /// Like the other public Save*Key methods below, this returns true and discards its
        /// arguments. The overloads that take ClientMacAddress behave the same way.
        /// </summary>
        public virtual Boolean SaveMasterKey(string meterno, string newkey)
        {
            return true;
        }
        public virtual Boolean SaveLLSKey(string meterNo, string newSecret)
        {
            return true;
        }
        public virtual Boolean SaveLLSKey(string meterNo, string newSecret, string ClientMacAddress)
        {
            return true;
        }
        public virtual Boolean SaveEncryptionKey(string meterno, string newkey)
        {
            return true;
        }

        public virtual Boolean SaveHLSKey(string meterno, string newkey)
        {
            return true;
        }

        public virtual Boolean SaveHLSKey(string meterno, string newkey, string ClientMacAddress)
        {
            return true;
        }
        public virtual DAL.ClassCollection GetAllUseTypes()
        {
            return null;
        }

        public virtual DAL.ClassCollection GetAllClasses()
        {
            return null;
        }

        /// <summary>
        /// Yields null for any classid and meterphase. GetCollectionOBISByTypeID and
        /// GetOBISDescription also return null.
        /// </summary>
        public virtual DAL.OBISCollection GetCollectionOBISByClsID(Int32 classid, int meterphase)
        {
            return null;
        }
        internal virtual DAL.OBISCollection GetCollectionOBISByTypeID(Int32 classid, int meterPhase)
        {
            return null;
        }

        internal virtual string GetOBISDescription(string obis, ushort classid)
        {
            return null;
        }

        /// <summary>
        /// Each device-list query in this group ignores xmlConfig and any area or name filter, and
        /// returns null.
        /// </summary>
        internal virtual List<SmartSet.Forms.Configure.DeviceClass> GetRootConcentrators(SmartSet.Forms.XMLConfig xmlConfig)
        {
            return null;
        }

        internal virtual List<SmartSet.Forms.Configure.DeviceClass> GetConcentratorsInArea(string area, SmartSet.Forms.XMLConfig xmlConfig)
        {
            return null;
        }

        internal virtual List<SmartSet.Forms.Configure.DeviceClass> GetDeviceList(string devicename, SmartSet.Forms.XMLConfig xmlConfig)
        {
            return null;
        }

        internal virtual List<SmartSet.Forms.Configure.DeviceClass> GetAreaDeviceList(string area, SmartSet.Forms.XMLConfig xmlConfig)
        {
            return null;
        }

        internal virtual List<SmartSet.Forms.Configure.DeviceClass> GetAllDeviceFromDB(SmartSet.Forms.XMLConfig xmlConfig)
        {
            return null;
        }

        internal virtual List<SmartSet.Forms.Configure.DeviceClass> GetConcentrators(SmartSet.Forms.XMLConfig xmlConfig)
        {
            return null;
        }

        /// <summary>
        /// All four SaveKeyToDB overloads return false, the opposite of the public Save*Key
        /// methods, so a caller that checks the result treats the key as not saved.
        /// </summary>
        internal virtual Boolean SaveKeyToDB(string meterno, string key,
            EN_KeyType keytype)
        {
            return false;
        }

        internal virtual Boolean SaveKeyToDB(string meterno, string key,
           EN_KeyType keytype,string ClientMacAddress)
        {
            return false;
        }

        internal virtual Boolean SaveKeyToDB(string meterno, string key,
           EN_KeyType keytype, string ClientMacAddress,string Aes256EncryptKey)
        {
            return false;
        }

        internal virtual Boolean SaveKeyToDB(string meterno, string HlsKey, string AKey, string EKey, string MasterKey)
        {
            return false;
        }

        internal virtual Boolean SaveMeterSimNo(string meterno, string simno)
        {
            return false;
        }

        /// <summary>
        /// Returns string.Empty, not null, so a caller can test the length without a null check.
        /// </summary>
        internal virtual string QuerySimNo(string meterno)
        {
            return string.Empty;
        }


        internal virtual List<DeviceRecord> GetMeters()
        {
            return null;
        }

        /// <summary>
        /// Does nothing with the device. No exception or return value signals that the update did
        /// not happen.
        /// </summary>
        public virtual void UpdateDeviceInDB(SmartSet.Forms.Configure.DeviceClass device)
        {

        }

        /// <summary>
        /// Returns 0 for any new device, and NewAreaInDB below also returns 0.
        /// </summary>
        public virtual int AddDeviceInDB(SmartSet.Forms.Configure.DeviceClass newdevice)
        {
            return 0;
        }

        internal virtual List<SmartSet.Forms.Configure.AreaClass> GetAreas()
        {
            return null;
        }

        internal virtual void UpdateAreaInDB(SmartSet.Forms.Configure.AreaClass areaClass)
        {

        }

        internal virtual int NewAreaInDB(SmartSet.Forms.Configure.AreaClass areaClass)
        {
            return 0;
        }

        /// <summary>
        /// Both the area delete and the device delete return false.
        /// </summary>
        internal virtual Boolean DelAreaInDB(SmartSet.Forms.Configure.AreaClass area)
        {
            return false;
        }

        internal virtual bool DelDeviceInDB(SmartSet.Forms.Configure.DeviceClass deviceClass)
        {
            return false;
        }

        /// <summary>
        /// Returns null, like GetAllMetersFromMeterKeyTable and GetUnitTable, for any meterNo.
        /// </summary>
        internal virtual List<MeterInf> QueryLatestOne(string meterNo)
        {
            return null;
        }

        internal virtual List<Melsazo.DLMS.MeterKeyModel> GetAllMetersFromMeterKeyTable()
        {
            return null;
        }

        internal virtual List<Struct_Unit> GetUnitTable()
        {
            return null;
        }

        /// <summary>
        /// Returns false, so a caller that checks the result treats the XML path as not saved.
        /// QueryxmlPath below likewise returns null.
        /// </summary>
        internal virtual Boolean SaveXmlPath(MeterData meterData)
        {
            return false;
        }

        internal virtual List<MeterInf> QueryxmlPath(string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            return null;
        }
    }
}
