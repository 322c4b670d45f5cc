using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using AuthorizeDBAccess;
using DAL;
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
            CloseBaseFolder();
            Delete();
        }

        /// <summary>xunit's domain names its base folder without the closing '/' that the program's has, and the
        /// program appends its files to it (DBAccess "DB\SmartSet.mdb", the display list editors "Configure\…").</summary>
        public static void CloseBaseFolder()
        {
            if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar;
            }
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
            new DBAccess();
            Assert.True(File.Exists(FirstStartDatabase.File));
            Global.InitDbInstance(); // the shipped Admin logs in with the program's user class
            Assert.True(Global.userman.FindUserFromList("admin", "admin"));
            Assert.Equal(3, Global.userman.UserLevel);
        }

        [Fact]
        public void DeviceList_SyncFillsAreasConcentratorsAndMetersInOneTransaction()
        {
            new DBAccess(); // the first start's file, before the program's shared wrapper opens it
            var db = AccessDB.GetInstance();
            db.ExecuteSQL("Delete from tb_DeviceList");
            foreach (object[] row in new[] { new object[] { "D1", "A1", "Street 1", "DCU 1", 0, "D1", "North", 1 }, new object[] { "M1", "A2", "Street 2", "Meter 1", 1, "D1", "North", 2 } })
                db.ExecuteSQL("Insert into tb_DeviceList(DeviceNo,AccountNo,Address,Name,DeviceType,ConcentratorNo,AreaName,SapId) Values(?,?,?,?,?,?,?,?)",
                    row.Select((value, i) => new OleDbParameter("@p" + i, value)).ToArray()); // as the outside import tool fills it
            // As the GPRS main form's Excel import syncs what the outside tool wrote: Jet's two-table UPDATE runs as UPDATE ... FROM.
            Assert.True(new SyncDeviceListClass(db).SyncDeviceList());
            DataRow dcu = Rows(db, "Select * from tb_Concentrator").Rows[0];
            Assert.Equal(Convert.ToInt32(dcu["ID"]), Convert.ToInt32(dcu["ConcentratorID"]));
            Assert.Equal("Meter 1", Rows(db, "Select * from tb_Meter").Rows[0]["MeterName"]);
            Assert.Equal(Convert.ToInt32(dcu["ID"]), Convert.ToInt32(Rows(db, "Select * from tb_Meter").Rows[0]["ConcentratorID"])); // the meter hangs under its DCU
            // A failing statement rolls the whole list back.
            Assert.Equal(-1, db.ExecuteSQL(new List<string> { "Delete from tb_Meter", "Delete from tb_NoSuchTable" }));
            Assert.Single(Rows(db, "Select * from tb_Meter").Rows);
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
        public void MeterKeys_StoredWrappedUnderTheAes256Key_AreReadUnwrappedTogether()
        {
            new DBAccess();
            string aes = "00112233445566778899AABBCCDDEEFF00112233445566778899AABBCCDDEEFF", ekey = "000102030405060708090A0B0C0D0E0F";
            var db = AccessDB.GetInstance();
            db.ExecuteSQL("Insert into tb_MeterKey(MeterNo,EKey,ClientMacAddress) Values(?,?,?)", new[] { new OleDbParameter("@MeterNo", "M-3003"),
                new OleDbParameter("@EKey", Melsazo.DLMS.EncryptAlgorithm.RFC3394_WrapKey(ekey, aes)), new OleDbParameter("@ClientMacAddress", "") });
            BLL.DBObjectLists lists = BLL.DBObjectLists.GetInstance();
            lists.Aes256EncryptKey = aes;
            string e, a, hls;
            try
            {
                Assert.True(lists.GetMeterKey("M-3003", out e, out a, out hls));
                Assert.Equal(ekey, e);
            }
            finally
            {
                lists.Aes256EncryptKey = "";
                db.ExecuteSQL("Delete from tb_MeterKey where MeterNo=?", new[] { new OleDbParameter("@MeterNo", "M-3003") });
            }
        }

        [Fact]
        public void Beryl06KeyLog_SavedUnderAnEstonianCultureKeepsTheTimeOfTheSet()
        {
            new DBAccess();
            Global.InitDbInstance();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("et-EE"); // shows times as 9:04.06
            try
            {
                Assert.True(Global.SaveToDB_tb_Beryl06SetMeterKeyLog("B6-01", "01", "000102030405060708090A0B0C0D0E0F", "Success"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            DataRow row = Rows(AccessDB.GetInstance(), "Select * from tb_Beryl06SetMeterKeyLog where MeterNo=?", new OleDbParameter("@MeterNo", "B6-01")).Rows[0];
            Assert.InRange(Convert.ToDateTime(row["DTime"]), DateTime.Now.AddMinutes(-1), DateTime.Now);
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
