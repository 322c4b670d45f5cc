using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AuthorizeDBAccess;
using DAL;
using EncryDecryLib;
using OleDbSqlite;
using SmartSet;
using Xunit;

namespace SmartSet.Tests
{
    /// <summary>Starts the run with no database file, as on the program's first start.</summary>
    public class FirstStartDatabase
    {
        public static string File { get { return AppDomain.CurrentDomain.BaseDirectory + "DB/SmartSet.mdb"; } }

        public static void Delete()
        {
            // The program's shared wrapper keeps its connection open; a removed file is only made again for new connections.
            if (Global.dbaccess != null)
                Global.dbaccess.Close();
            foreach (string suffix in new[] { "", "-wal", "-shm" })
                System.IO.File.Delete(File + suffix);
        }

        public FirstStartDatabase()
        {
            // xunit's domain names its base folder without the closing '/' that the program's has,
            // and DBAccess appends "DB\SmartSet.mdb" to it.
            if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
            }
            Delete();
        }
    }

    [Collection("Base folder")]
    public class DatabaseTests : IClassFixture<FirstStartDatabase>
    {
        private static DataTable Rows(DBAccess db, string sql, params OleDbParameter[] parameters)
        {
            return db.GetDataSetBySQL(sql, "t", parameters).Tables[0];
        }

        [Fact]
        public void FirstStart_MakesTheDatabaseWithTheAdminUserWhoseLoginLookupWorks()
        {
            // While the fallback file is there, DBAccess opens it and makes no database.
            string fallback = AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.mdb";
            FirstStartDatabase.Delete();
            File.WriteAllText(fallback, "");
            new DBAccess();
            File.Delete(fallback);
            Assert.False(File.Exists(FirstStartDatabase.File));
            var db = new DBAccess();
            Assert.True(File.Exists(FirstStartDatabase.File));
            // The login (IUser.GetAllUser + FindUserFromList) decrypts userpwd and compares it.
            DataRow admin = Rows(db, "Select * from tb_User").Rows.Cast<DataRow>()
                .Single(r => r["username"].ToString().ToLower() == "admin");
            Assert.Equal("admin", EncryDecry.DecryptStrToStr(admin["userpwd"].ToString()));
            Assert.NotEqual("wrong", EncryDecry.DecryptStrToStr(admin["userpwd"].ToString()));
            DataRow group = Rows(db, string.Format("Select * from tb_Group where ID={0}", admin["usergroup"])).Rows[0];
            Assert.Equal(3, Convert.ToByte(group["GroupLevel"]));
            Assert.Equal(1, Convert.ToInt32(admin["IsSuper"]));
        }

        [Fact]
        public void MeterKey_IsStoredAndReadBackByMeterNumber()
        {
            var db = new DBAccess();
            string key = EncryDecry.EncryptStrToStr("000102030405060708090A0B0C0D0E0F");
            // The insert of BLL's DBObjectLists and the select of IUser.GetKeyDataSetByMeterNo.
            Assert.Equal(1, db.ExecuteSQL("INSERT INTO [tb_MeterKey]([MeterNo],[HLSKey_Unicast],[AKey],[EKey],[KEK]) VALUES(@MeterNo,@HLSKey_Unicast,@AKey,@EKey,@KEK)",
                new[] { new OleDbParameter("@MeterNo", "M-1001"), new OleDbParameter("@HLSKey_Unicast", key),
                        new OleDbParameter("@AKey", ""), new OleDbParameter("@EKey", ""), new OleDbParameter("@KEK", "") }));
            var meterNo = new OleDbParameter("@MeterNo", OleDbType.VarWChar) { Value = "M-1001" };
            DataTable rows = Rows(db, "Select * from tb_MeterKey where MeterNo=@MeterNo", meterNo);
            Assert.Single(rows.Rows);
            Assert.Equal("000102030405060708090A0B0C0D0E0F", EncryDecry.DecryptStrToStr(rows.Rows[0]["HLSKey_Unicast"].ToString()));
            Assert.Equal(1, Convert.ToInt32(Rows(db, "SELECT COUNT(*) FROM [tb_MeterKey] WHERE [MeterNo]='M-1001'").Rows[0][0]));
        }

        [Fact]
        public void User_IsAddedEditedAndDeleted()
        {
            var db = new DBAccess();
            // IUser.AddUser, GetMaxUserID, EditUser, EditPassword and DelUser.
            Assert.Equal(1, db.ExecuteSQL(string.Format("Insert into tb_User(username,userpwd,userlevel,usermemo,usergroup)Values('{0}','{1}',{2},'{3}',{4})",
                "op1", EncryDecry.EncryptStrToStr("pw1"), 1, "it''s me", 0)));
            int id = Convert.ToInt32(Rows(db, "Select Max(userid) as ID from tb_User").Rows[0]["ID"]);
            Assert.Equal("it's me", Rows(db, "Select * from tb_User where userid=" + id).Rows[0]["usermemo"]);
            Assert.Equal(1, db.ExecuteSQL(string.Format("Update tb_User set username='{0}',userlevel={1},usermemo='{2}',usergroup={3} where userid={4}", "op2", 2, "memo", 1, id)));
            Assert.Equal(1, db.ExecuteSQL(string.Format("Update tb_User set userpwd='{0}' where userid={1}", EncryDecry.EncryptStrToStr("pw2"), id)));
            DataRow user = Rows(db, "Select * from tb_User").Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["userid"]) == id);
            Assert.Equal("op2", user["username"]);
            Assert.Equal(2, Convert.ToByte(user["userlevel"]));
            Assert.Equal("pw2", EncryDecry.DecryptStrToStr(user["userpwd"].ToString()));
            Assert.Equal(1, db.ExecuteSQL(string.Format("Delete from tb_User where userid={0}", id)));
            Assert.Empty(Rows(db, "Select * from tb_User where userid=" + id).Rows);
        }

        [Fact]
        public void Group_IsAddedEditedAndDeleted()
        {
            var db = new DBAccess();
            // IUser.AddGroup, GetMaxGroupID, EditGroup and DelGroup.
            Assert.Equal(1, db.ExecuteSQL(string.Format("Insert into tb_Group(GroupName,GroupLevel,GroupMemo)Values('{0}',{1},'{2}')", "Readers", 0, "read only")));
            int id = Convert.ToInt32(Rows(db, "Select Max(ID) as ID from tb_Group").Rows[0]["ID"]);
            Assert.Equal(1, db.ExecuteSQL(string.Format("Update tb_Group set GroupName='{0}',GroupLevel={1},GroupMemo='{2}' where ID={3}", "Setters", 2, "set", id)));
            DataRow group = Rows(db, string.Format("Select * from tb_Group where ID={0}", id)).Rows[0];
            Assert.Equal("Setters", group["GroupName"]);
            Assert.Equal(2, Convert.ToByte(group["GroupLevel"]));
            Assert.Equal(1, db.ExecuteSQL(string.Format("Delete from tb_Group where ID={0}", id)));
            Assert.Empty(Rows(db, string.Format("Select * from tb_Group where ID={0}", id)).Rows);
        }

        [Fact]
        public void DeviceList_SyncFillsAreasConcentratorsAndMetersInOneTransaction()
        {
            var db = new DBAccess();
            db.ExecuteSQL("Delete from tb_DeviceList");
            db.ExecuteSQL("Insert into tb_DeviceList(DeviceNo,AccountNo,Address,Name,DeviceType,ConcentratorNo,AreaName,SapId) Values('D1','A1','Street 1','DCU 1',0,'D1','North',1)");
            db.ExecuteSQL("Insert into tb_DeviceList(DeviceNo,AccountNo,Address,Name,DeviceType,ConcentratorNo,AreaName,SapId) Values('M1','A2','Street 2','Meter 1',1,'D1','North',2)");
            // SyncDeviceListClass's statements: Jet's two-table UPDATE runs as UPDATE ... FROM.
            var sql = new List<string> {
                "Delete from tb_Area",
                "Insert into tb_Area(AreaName) SELECT DISTINCT tb_DeviceList.AreaName FROM tb_DeviceList",
                "Delete from tb_Concentrator",
                "Insert into tb_Concentrator(DeviceNo, AccountNo,Address,ConcentratorName,ConcentratorNo,AreaID,SapId) select DeviceNo, AccountNo,Address,Name,ConcentratorNo,b.ID,SapId from tb_DeviceList a, tb_Area b where a.DeviceType=0 and a.AreaName=b.AreaName order by a.ID",
                "Update tb_Concentrator a, tb_Concentrator b set a.ConcentratorID=b.ID where b.DeviceNo=a.ConcentratorNo",
                "Delete from tb_Meter",
                "Insert into tb_Meter(DeviceNo, AccountNo,Address,MeterName,ConcentratorID,AreaID,SapId) select a.DeviceNo,a.AccountNo,a.Address,a.Name,0,c.ID,a.SapId from tb_DeviceList a, tb_Area c where a.DeviceType=1 and a.AreaName=c.AreaName order by a.ID" };
            Assert.Equal(1, db.ExecuteSQL(sql));
            DataRow dcu = Rows(db, "Select * from tb_Concentrator").Rows[0];
            Assert.Equal(Convert.ToInt32(dcu["ID"]), Convert.ToInt32(dcu["ConcentratorID"]));
            Assert.Equal("Meter 1", Rows(db, "Select * from tb_Meter").Rows[0]["MeterName"]);
            // A failing statement rolls the whole list back.
            Assert.Equal(-1, db.ExecuteSQL(new List<string> { "Delete from tb_Meter", "Delete from tb_NoSuchTable" }));
            Assert.Single(Rows(db, "Select * from tb_Meter").Rows);
        }

        [Fact]
        public void JetDatesAndTop_AreReadAsJetWritesThem()
        {
            var db = new DBAccess();
            var expiry = new DateTime(2026, 12, 31, 23, 59, 58);
            // DolphinGetMeterKeys writes #date# literals; the Cetus02 key form writes yyyy/MM/dd text.
            Assert.Equal(1, db.ExecuteSQL(string.Format("insert into tb_MeterKeyExpiryTime(MeterNo,ImportTime,ExpiryDay,ExpiryTime) values ('{0}',#{1}#,'{2}',#{3}#)",
                "M-2001", expiry.AddDays(-7).ToString(System.Globalization.CultureInfo.InvariantCulture), "7", expiry.ToString(System.Globalization.CultureInfo.InvariantCulture))));
            Assert.Equal(1, db.ExecuteSQL(string.Format("insert into tb_MeterKeyExpiryTime(MeterNo,ImportTime,ExpiryDay,ExpiryTime,ClientMacAddress) values ('{0}','{1}','{2}','{3}','{4}')",
                "M-2002", expiry.ToString("yyyy/MM/dd HH:mm:ss"), "7", expiry.ToString("yyyy/MM/dd HH:mm:ss"), "1")));
            DataTable rows = Rows(db, "select * from tb_MeterKeyExpiryTime where MeterNo like 'M-200%' order by MeterNo");
            Assert.Equal(expiry, rows.Rows[0]["ExpiryTime"]);
            Assert.Equal(expiry, rows.Rows[1]["ExpiryTime"]);
            DataTable top = Rows(db, "select top 1 * from tb_MeterKeyExpiryTime where MeterNo like ? order by MeterNo desc", new OleDbParameter("@MeterNo", "M-200%"));
            Assert.Equal("M-2002", Assert.Single(top.Rows.Cast<DataRow>())["MeterNo"]);
        }

        [Fact]
        public void Login_ShippedUserPassesFindUserFromListAndAWrongPasswordIsRefused()
        {
            new DBAccess(); // as on the program's start, before the singletons below use the file
            Global.InitDbInstance();
            Assert.False(Global.userman.FindUserFromList("admin", "wrong"));
            Assert.True(Global.userman.FindUserFromList("Admin", "admin"));
            Assert.Equal(3, Global.userman.UserLevel);
        }

        [Fact]
        public void MeterKey_SavedAsTheKeyFormsDoIsReadBackThroughIUser()
        {
            new DBAccess();
            Global.InitDbInstance();
            Assert.True(SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB("M-3001", "000102030405060708090A0B0C0D0E0F", EN_KeyType.kt_HLSKey_Unicast));
            Assert.True(SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB("M-3001", "0F0E0D0C0B0A09080706050403020100", EN_KeyType.kt_AKey));
            string hls, akey;
            Assert.True(Global.userman.GetMeterHlsUnicastKey("M-3001", out hls));
            Assert.True(Global.userman.GetMeterAKey("M-3001", out akey));
            Assert.Equal("000102030405060708090A0B0C0D0E0F", hls);
            Assert.Equal("0F0E0D0C0B0A09080706050403020100", akey);
            Assert.False(Global.userman.GetMeterAKey("M-3002", out akey));
        }

        [Fact]
        public void AuthorizeDBAccess_KeepsProductsAndFunctions()
        {
            var access = new AuthorizeDBAccessClass(FirstStartDatabase.File, "unused");
            access.UpdateProduct("7", "Meter tool", 42, 0);
            access.UpdateFunction("100", "Read", "0", 1, 0);
            var product = Assert.Single(access.QueryProduct(42));
            Assert.Equal("Meter tool", product.productName);
            access.UpdateProduct("7", "Meter tool 2", 42, product.productID);
            Assert.Equal("Meter tool 2", Assert.Single(access.QueryProduct(42)).productName);
            Assert.Contains(access.QueryFunction("0"), f => f.functionCode == "100" && f.accessLevel == AccessRight.AccessLevel.el_LLS);
            access.DeleteProduct(product.productID);
            Assert.Empty(access.QueryProduct(42));
            Assert.Throws<ArgumentException>(() => access.UpdateProduct("7x", "bad code", 42, 0));
        }
    }
}
