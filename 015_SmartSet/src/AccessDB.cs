using System;
using System.Collections.Generic;
using System.Data;
using OleDbSqlite;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using Utils;
using Utils.DBUtility;

namespace DAL
{
    /// <summary>
    /// The program's database (DB\SmartSet.mdb through DBAccess): meter keys, areas, concentrators,
    /// meters, OBIS and unit tables, saved load profiles and batch transfer results. One instance
    /// serves the whole program.
    /// </summary>
    public class AccessDB : SmartSet.DBInterface
    {
        private static AccessDB instance;
        private static readonly object sync = new object();

        public static AccessDB GetInstance()
        {
            lock (sync)
            {
                if (instance == null)
                    instance = new AccessDB();
                return instance;
            }
        }

        private static OleDbParameter Param(string name, object value)
        {
            return new OleDbParameter(name, value ?? DBNull.Value);
        }

        private DataTable Query(string sql, params OleDbParameter[] parameters)
        {
            DataSet ds = GetDataSetBySQL(sql, "t", parameters);
            return ds == null ? new DataTable() : ds.Tables[0];
        }

        #region Meter keys (tb_MeterKey), kept encrypted as IUser and DBObjectLists read them
        private bool SaveKey(string meterno, string column, string key, string clientMacAddress)
        {
            string where = " where MeterNo=?";
            var match = new List<OleDbParameter> { Param("@MeterNo", meterno) };
            if (!string.IsNullOrEmpty(clientMacAddress))
            {
                where += " and ClientMacAddress=?";
                match.Add(Param("@ClientMacAddress", clientMacAddress));
            }
            string value = EncryDecryLib.EncryDecry.EncryptStrToStr(key ?? "");
            if (Query("Select ID from tb_MeterKey" + where, match.ToArray()).Rows.Count > 0)
            {
                match.Insert(0, Param("@" + column, value));
                return ExecuteSQL("Update tb_MeterKey set [" + column + "]=?" + where, match.ToArray()) > 0;
            }
            return ExecuteSQL("Insert into tb_MeterKey(MeterNo,[" + column + "],ClientMacAddress) Values(?,?,?)",
                new[] { Param("@MeterNo", meterno), Param("@" + column, value), Param("@ClientMacAddress", clientMacAddress ?? "") }) > 0;
        }

        /// <summary>EN_KeyType's names after "kt_" are tb_MeterKey's key columns.</summary>
        private static string KeyColumn(EN_KeyType keytype)
        {
            return keytype.ToString().Substring(3);
        }

        public override bool SaveMasterKey(string meterno, string newkey)
        {
            return SaveKey(meterno, "KEK", newkey, null);
        }

        public override bool SaveLLSKey(string meterNo, string newSecret)
        {
            return SaveKey(meterNo, "LLSKey", newSecret, null);
        }

        public override bool SaveLLSKey(string meterNo, string newSecret, string ClientMacAddress)
        {
            return SaveKey(meterNo, "LLSKey", newSecret, ClientMacAddress);
        }

        public override bool SaveEncryptionKey(string meterno, string newkey)
        {
            return SaveKey(meterno, "EKey", newkey, null);
        }

        public override bool SaveHLSKey(string meterno, string newkey)
        {
            return SaveKey(meterno, "HLSKey_Unicast", newkey, null);
        }

        public override bool SaveHLSKey(string meterno, string newkey, string ClientMacAddress)
        {
            return SaveKey(meterno, "HLSKey_Unicast", newkey, ClientMacAddress);
        }

        internal override bool SaveKeyToDB(string meterno, string key, EN_KeyType keytype)
        {
            return SaveKey(meterno, KeyColumn(keytype), key, null);
        }

        internal override bool SaveKeyToDB(string meterno, string key, EN_KeyType keytype, string ClientMacAddress)
        {
            return SaveKey(meterno, KeyColumn(keytype), key, ClientMacAddress);
        }

        /// <summary>The key is kept like every other key; the AES-256 key plays no part in storing it.</summary>
        internal override bool SaveKeyToDB(string meterno, string key, EN_KeyType keytype, string ClientMacAddress, string Aes256EncryptKey)
        {
            return SaveKey(meterno, KeyColumn(keytype), key, ClientMacAddress);
        }

        internal override bool SaveKeyToDB(string meterno, string HlsKey, string AKey, string EKey, string MasterKey)
        {
            return SaveKey(meterno, "HLSKey_Unicast", HlsKey, null) && SaveKey(meterno, "AKey", AKey, null)
                && SaveKey(meterno, "EKey", EKey, null) && SaveKey(meterno, "KEK", MasterKey, null);
        }

        public override bool Delete_tb_MeterKey()
        {
            return ExecuteSQL("Delete from tb_MeterKey") >= 0;
        }

        internal override bool SaveMeterSimNo(string meterno, string simno)
        {
            var meter = Param("@MeterNO", meterno);
            if (Query("Select ID from tb_SimNo where MeterNO=?", meter).Rows.Count > 0)
                return ExecuteSQL("Update tb_SimNo set SIMNO=? where MeterNO=?", new[] { Param("@SIMNO", simno), Param("@MeterNO", meterno) }) > 0;
            return ExecuteSQL("Insert into tb_SimNo(MeterNO,SIMNO) Values(?,?)", new[] { Param("@MeterNO", meterno), Param("@SIMNO", simno) }) > 0;
        }

        internal override string QuerySimNo(string meterno)
        {
            var rows = Query("Select SIMNO from tb_SimNo where MeterNO=?", Param("@MeterNO", meterno)).Rows;
            return rows.Count > 0 ? rows[0]["SIMNO"].ToString() : string.Empty;
        }
        #endregion

        #region Areas, concentrators and meters (tb_Area, tb_Concentrator, tb_Meter)
        private const string ConcentratorSelect = "Select c.ID, c.DeviceNo, c.AccountNo, c.Address, c.ConcentratorName as Name, c.ConcentratorID, c.AreaID, c.SapId, c.ConcentratorNo, c.LowerAddr, c.IPAddr, c.Port, c.RemoteConnType, 0 as DeviceType from tb_Concentrator c";
        private const string MeterSelect = "Select m.ID, m.DeviceNo, m.AccountNo, m.Address, m.MeterName as Name, m.ConcentratorID, m.AreaID, m.SapId, m.ConcentratorNo, m.LowerAddr, m.IPAddr, m.Port, m.RemoteConnType, m.DeviceType from tb_Meter m";

        private List<DeviceRecord> Records(string sql, params OleDbParameter[] parameters)
        {
            var list = new List<DeviceRecord>();
            foreach (DataRow row in Query(sql, parameters).Rows)
            {
                list.Add(new DeviceRecord
                {
                    iD = Convert.ToInt32(row["ID"]),
                    deviceNo = row["DeviceNo"].ToString(),
                    accountNo = row["AccountNo"].ToString(),
                    address = row["Address"].ToString(),
                    name = row["Name"].ToString(),
                    concentratorID = Convert.ToInt32(row["ConcentratorID"]),
                    areaID = Convert.ToInt32(row["AreaID"]),
                    deviceType = (EN_DeviceType)Convert.ToInt32(row["DeviceType"]),
                    sapId = Convert.ToInt32(row["SapId"]),
                    lowerAddr = row["LowerAddr"].ToString(),
                    ipAddr = row["IPAddr"].ToString(),
                    port = row["Port"].ToString(),
                    remoteConnType = Convert.ToByte(row["RemoteConnType"]),
                });
            }
            return list;
        }

        private List<DeviceClass> Devices(XMLConfig xmlConfig, string sql, params OleDbParameter[] parameters)
        {
            var list = new List<DeviceClass>();
            foreach (DeviceRecord record in Records(sql, parameters))
            {
                var device = new DeviceClass(record.deviceNo, record.accountNo, record.address, record.name, record.concentratorID,
                    record.areaID, record.deviceType, record.sapId, xmlConfig);
                device.iD = record.iD;
                device.LowerAddr = record.lowerAddr;
                device.ipAddr = record.ipAddr;
                device.port = record.port;
                device.remoteConnType = record.remoteConnType;
                list.Add(device);
            }
            return list;
        }

        internal override List<AreaClass> GetAreas()
        {
            var list = new List<AreaClass>();
            foreach (DataRow row in Query("Select ID, AreaName from tb_Area order by ID").Rows)
                list.Add(new AreaClass(Convert.ToInt32(row["ID"]), row["AreaName"].ToString()));
            return list;
        }

        internal override int NewAreaInDB(AreaClass areaClass)
        {
            if (ExecuteSQL("Insert into tb_Area(AreaName) Values(?)", new[] { Param("@AreaName", areaClass.areaName) }) <= 0)
                return 0;
            return Convert.ToInt32(Query("Select Max(ID) as ID from tb_Area").Rows[0]["ID"]);
        }

        internal override void UpdateAreaInDB(AreaClass areaClass)
        {
            ExecuteSQL("Update tb_Area set AreaName=? where ID=?", new[] { Param("@AreaName", areaClass.areaName), Param("@ID", areaClass.iD) });
        }

        /// <summary>The area's devices stay, with no area.</summary>
        internal override bool DelAreaInDB(AreaClass area)
        {
            if (ExecuteSQL("Delete from tb_Area where ID=?", new[] { Param("@ID", area.iD) }) <= 0)
                return false;
            ExecuteSQL("Update tb_Concentrator set AreaID=0 where AreaID=?", new[] { Param("@ID", area.iD) });
            ExecuteSQL("Update tb_Meter set AreaID=0 where AreaID=?", new[] { Param("@ID", area.iD) });
            return true;
        }

        internal override List<DeviceRecord> GetMeters()
        {
            return Records(MeterSelect + " order by m.ID");
        }

        internal override List<DeviceClass> GetConcentrators(XMLConfig xmlConfig)
        {
            return Devices(xmlConfig, ConcentratorSelect + " order by c.ID");
        }

        /// <summary>Concentrators in no area.</summary>
        internal override List<DeviceClass> GetRootConcentrators(XMLConfig xmlConfig)
        {
            return Devices(xmlConfig, ConcentratorSelect + " where c.AreaID=0 order by c.ID");
        }

        internal override List<DeviceClass> GetConcentratorsInArea(string area, XMLConfig xmlConfig)
        {
            return Devices(xmlConfig, ConcentratorSelect + " where c.AreaID in (Select ID from tb_Area where AreaName=?) order by c.ID", Param("@AreaName", area));
        }

        internal override List<DeviceClass> GetAreaDeviceList(string area, XMLConfig xmlConfig)
        {
            List<DeviceClass> list = GetConcentratorsInArea(area, xmlConfig);
            list.AddRange(Devices(xmlConfig, MeterSelect + " where m.AreaID in (Select ID from tb_Area where AreaName=?) order by m.ID", Param("@AreaName", area)));
            return list;
        }

        /// <summary>An empty name gives the devices under no concentrator; a device number gives the
        /// meters under that device.</summary>
        internal override List<DeviceClass> GetDeviceList(string devicename, XMLConfig xmlConfig)
        {
            if (string.IsNullOrEmpty(devicename))
            {
                List<DeviceClass> list = Devices(xmlConfig, ConcentratorSelect + " where c.ConcentratorID=0 or c.ConcentratorID=c.ID order by c.ID");
                list.AddRange(Devices(xmlConfig, MeterSelect + " where m.ConcentratorID=0 order by m.ID"));
                return list;
            }
            return Devices(xmlConfig, MeterSelect + " where m.ConcentratorNo=? or m.ConcentratorID in (Select ID from tb_Concentrator where DeviceNo=?) order by m.ID",
                Param("@DeviceNo", devicename), Param("@DeviceNo", devicename));
        }

        internal override List<DeviceClass> GetAllDeviceFromDB(XMLConfig xmlConfig)
        {
            List<DeviceClass> list = GetConcentrators(xmlConfig);
            list.AddRange(Devices(xmlConfig, MeterSelect + " order by m.ID"));
            return list;
        }

        private static string DeviceTable(DeviceClass device)
        {
            return device.DeviceType == EN_DeviceType.dt_Concentrator ? "tb_Concentrator" : "tb_Meter";
        }

        /// <summary>Stores a new device and gives its id; 0 when it is not stored.</summary>
        public override int AddDeviceInDB(DeviceClass newdevice)
        {
            string table = DeviceTable(newdevice);
            string sql = table == "tb_Meter"
                ? "Insert into tb_Meter(DeviceNo,DeviceType) Values(?,?)"
                : "Insert into tb_Concentrator(DeviceNo) Values(?)";
            if (ExecuteSQL(sql, new[] { Param("@DeviceNo", newdevice.DeviceNo), Param("@DeviceType", (int)newdevice.DeviceType) }) <= 0)
                return 0;
            newdevice.iD = Convert.ToInt32(Query("Select Max(ID) as ID from " + table).Rows[0]["ID"]);
            UpdateDeviceInDB(newdevice);
            return newdevice.iD;
        }

        public override void UpdateDeviceInDB(DeviceClass device)
        {
            string table = DeviceTable(device);
            ExecuteSQL("Update " + table + " set DeviceNo=?, AccountNo=?, Address=?, " + (table == "tb_Meter" ? "MeterName" : "ConcentratorName")
                + "=?, ConcentratorNo=?, ConcentratorID=?, AreaID=?, SapId=?, LowerAddr=?, IPAddr=?, Port=?, RemoteConnType=? where ID=?",
                new[] { Param("@DeviceNo", device.DeviceNo), Param("@AccountNo", device.AccountNo), Param("@Address", device.Address),
                        Param("@Name", device.Name), Param("@ConcentratorNo", device.ConcentratorNo), Param("@ConcentratorID", device.concentratorID),
                        Param("@AreaID", device.areaID), Param("@SapId", device.SapId), Param("@LowerAddr", device.LowerAddr),
                        Param("@IPAddr", device.ipAddr), Param("@Port", device.port), Param("@RemoteConnType", (int)device.remoteConnType),
                        Param("@ID", device.iD) });
        }

        internal override bool DelDeviceInDB(DeviceClass deviceClass)
        {
            return ExecuteSQL("Delete from " + DeviceTable(deviceClass) + " where ID=?", new[] { Param("@ID", deviceClass.iD) }) > 0;
        }
        #endregion

        #region COSEM classes, use types, OBIS and units
        private static ClassCollection Classes(DataTable rows, string id, string name)
        {
            var list = new ClassCollection();
            foreach (DataRow row in rows.Rows)
                list.Add(new ObjectClassUtil { ClassID = Convert.ToInt32(row[id]), ClassDiscription = row[name].ToString() });
            return list;
        }

        private OBISCollection Objects(string where, int value, int meterphase)
        {
            var list = new OBISCollection();
            foreach (DataRow row in Query("Select obis, pro_class_id, obj_name from tb_obis_definition where " + where
                + "=? and (meterphase=0 or meterphase=?) order by obis", Param("@Value", value), Param("@meterphase", meterphase)).Rows)
                list.Add(new RegisterUtil { OBISCode = row["obis"].ToString(), ClassID = Convert.ToInt32(row["pro_class_id"]), Name = row["obj_name"].ToString() });
            return list;
        }

        public override ClassCollection GetAllUseTypes()
        {
            return Classes(Query("SELECT DISTINCT usetypeid, usetypename FROM tb_usetype"), "usetypeid", "usetypename");
        }

        public override ClassCollection GetAllClasses()
        {
            return Classes(Query("Select class_id, class_name from tb_class order by class_id"), "class_id", "class_name");
        }

        public override OBISCollection GetCollectionOBISByClsID(int classid, int meterphase)
        {
            return Objects("pro_class_id", classid, meterphase);
        }

        internal override OBISCollection GetCollectionOBISByTypeID(int classid, int meterPhase)
        {
            return Objects("usetypeid", classid, meterPhase);
        }

        internal override string GetOBISDescription(string obis, ushort classid)
        {
            DataTable rows = Query("select obj_name from tb_obis_definition where obis=? and pro_class_id=?", Param("@obis", obis), Param("@classid", classid.ToString()));
            return rows.Rows.Count > 0 ? rows.Rows[0]["obj_name"].ToString() : null;
        }

        internal override List<Struct_Unit> GetUnitTable()
        {
            var list = new List<Struct_Unit>();
            foreach (DataRow row in Query("select enum_id, ui_notation from tb_unit_definition order by enum_id").Rows)
                list.Add(new Struct_Unit { UnitId = Convert.ToInt32(row["enum_id"]), UnitName = row["ui_notation"].ToString() });
            return list;
        }
        #endregion

        #region Meter history (tb_MeterHistory)
        private bool AddHistory(PublicClass.MeterData meterData, byte[] data)
        {
            return ExecuteSQL("Insert into tb_MeterHistory(MeterNo,CopyDateTime,XmlPath,Data) Values(?,?,?,?)",
                new[] { Param("@MeterNo", meterData.meterParamData.sMeterSerialNumber), Param("@CopyDateTime", DateTime.Now),
                        Param("@XmlPath", meterData.XmlFile), Param("@Data", data) }) > 0;
        }

        /// <summary>Keeps the reading itself, serialized as MainFormNew reads it back.</summary>
        public override bool AddMeterHistory(PublicClass.MeterData hhudata)
        {
            var ms = new System.IO.MemoryStream();
            new System.Xml.Serialization.XmlSerializer(hhudata.GetType()).Serialize(ms, hhudata);
            return AddHistory(hhudata, ms.ToArray());
        }

        internal override bool SaveXmlPath(PublicClass.MeterData meterData)
        {
            return AddHistory(meterData, null);
        }

        private List<MeterInf> History(string where, string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            islike = islike || meterno.Length == 0; // no meter number typed: every meter's readings
            var parameters = new List<OleDbParameter> { Param("@MeterNo", islike ? "%" + meterno + "%" : meterno) };
            string sql = "Select * from tb_MeterHistory where " + where + " and MeterNo " + (islike ? "like" : "=") + " ?";
            if (isQueryTime)
            {
                sql += " and CopyDateTime>=? and CopyDateTime<?";
                parameters.Add(Param("@From", fromTime));
                parameters.Add(Param("@To", toTime));
            }
            var list = new List<MeterInf>();
            foreach (DataRow row in Query(sql + " order by CopyDateTime desc, ID desc", parameters.ToArray()).Rows)
                list.Add(new MeterInf
                {
                    ID = Convert.ToInt32(row["ID"]),
                    Serialno = row["MeterNo"].ToString(),
                    copydatetime = Convert.ToDateTime(row["CopyDateTime"]),
                    xmlPath = row["XmlPath"].ToString(),
                    ms = row["Data"] is byte[] ? new System.IO.MemoryStream((byte[])row["Data"]) : null,
                });
            return list;
        }

        public override List<MeterInf> QueryMeterHistroy(string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            return History("Data is not null", meterno, fromTime, toTime, isQueryTime, islike);
        }

        internal override List<MeterInf> QueryxmlPath(string meterno, DateTime fromTime, DateTime toTime, bool isQueryTime, bool islike)
        {
            return History("XmlPath<>''", meterno, fromTime, toTime, isQueryTime, islike);
        }

        internal override List<MeterInf> QueryLatestOne(string meterNo)
        {
            List<MeterInf> list = QueryMeterHistroy(meterNo, DateTime.MinValue, DateTime.MaxValue, false, false);
            if (list.Count > 1)
                list.RemoveRange(1, list.Count - 1);
            return list;
        }

        public override bool DeleteHistroy(int ID)
        {
            return ExecuteSQL("Delete from tb_MeterHistory where ID=?", new[] { Param("@ID", ID) }) > 0;
        }

        public override bool DeleteXmlPath(int ID)
        {
            return DeleteHistroy(ID);
        }
        #endregion

        #region Saved load profiles (tb_LoadProfile): one row per cell
        public bool Insert_tb_LoadProfile(string obis, DateTime insertTime, int colID, string colTitle, string colValue, DateTime meterTime)
        {
            return Insert_tb_LoadProfile(obis, insertTime, colID, colTitle, colValue, meterTime, "");
        }

        public bool Insert_tb_LoadProfile(string obis, DateTime insertTime, int colID, string colTitle, string colValue, DateTime meterTime, string meterNo)
        {
            return ExecuteSQL("Insert into tb_LoadProfile(OBIS,MeterNo,InsertTime,MeterTime,ColID,ColTitle,ColValue) Values(?,?,?,?,?,?,?)",
                new[] { Param("@OBIS", obis), Param("@MeterNo", meterNo), Param("@InsertTime", insertTime), Param("@MeterTime", meterTime),
                        Param("@ColID", colID), Param("@ColTitle", colTitle), Param("@ColValue", colValue) }) > 0;
        }

        /// <summary>The rows of one profile, of one meter when meterNo is given, with meter times in
        /// [start, end] unless isTotal asks for all of them.</summary>
        private DataSet LoadProfile(string columns, string order, string obis, DateTime start, DateTime end, bool isTotal, string meterNo)
        {
            string sql = "Select " + columns + " from tb_LoadProfile where OBIS=?";
            var parameters = new List<OleDbParameter> { Param("@OBIS", obis) };
            if (meterNo != null)
            {
                sql += " and MeterNo=?";
                parameters.Add(Param("@MeterNo", meterNo));
            }
            if (!isTotal)
            {
                sql += " and MeterTime>=? and MeterTime<=?";
                parameters.Add(Param("@Start", start));
                parameters.Add(Param("@End", end));
            }
            return GetDataSetBySQL(sql + " order by " + order, "tb_LoadProfile", parameters.ToArray());
        }

        public DataSet QueryDistinctColTitle_tb_LoadProfile(string obis, DateTime start, DateTime end, bool isTotal, string meterNo = null)
        {
            return LoadProfile("distinct ColID, ColTitle", "ColID", obis, start, end, isTotal, meterNo);
        }

        public DataSet QueryDistinctInsertTimeMeterTime_tb_LoadProfile(string obis, DateTime start, DateTime end, bool isTotal, string meterNo = null)
        {
            return LoadProfile("distinct InsertTime, MeterTime", "MeterTime, InsertTime", obis, start, end, isTotal, meterNo);
        }

        public DataSet Query_tb_LoadProfile(string obis, DateTime start, DateTime end, bool isTotal, string meterNo = null)
        {
            return LoadProfile("*", "MeterTime, InsertTime, ColID", obis, start, end, isTotal, meterNo);
        }
        #endregion

        #region Batch transfer results (tb_MultiTransfer_MeterNoInfo): -1 failed, 0 not done, 1 done
        public List<Struct_MultiTransfer_MeterNoInfo> Query_MultiTransfer_MeterNoInfo(string meterNo)
        {
            var list = new List<Struct_MultiTransfer_MeterNoInfo>();
            foreach (DataRow row in Query("Select MeterNo, iTransferRlt, LastTime from tb_MultiTransfer_MeterNoInfo where MeterNo=?", Param("@MeterNo", meterNo)).Rows)
                list.Add(new Struct_MultiTransfer_MeterNoInfo { MeterNo = row["MeterNo"].ToString(), iTransferRlt = Convert.ToInt32(row["iTransferRlt"]), LastTime = row["LastTime"].ToString() });
            return list;
        }

        /// <summary>Registers a meter of a batch; a meter already registered keeps its result.</summary>
        public bool Insert_MultiTransfer_MeterNoInfo(string meterNo)
        {
            if (Query_MultiTransfer_MeterNoInfo(meterNo).Count > 0)
                return true;
            return ExecuteSQL("Insert into tb_MultiTransfer_MeterNoInfo(MeterNo,iTransferRlt,LastTime) Values(?,0,?)",
                new[] { Param("@MeterNo", meterNo), Param("@LastTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) }) > 0;
        }

        public bool Update_MultiTransfer_MeterNoInfo(string meterNo, int iTransferRlt)
        {
            if (!Insert_MultiTransfer_MeterNoInfo(meterNo))
                return false;
            return ExecuteSQL("Update tb_MultiTransfer_MeterNoInfo set iTransferRlt=?, LastTime=? where MeterNo=?",
                new[] { Param("@iTransferRlt", iTransferRlt), Param("@LastTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), Param("@MeterNo", meterNo) }) > 0;
        }
        #endregion
    }
}
