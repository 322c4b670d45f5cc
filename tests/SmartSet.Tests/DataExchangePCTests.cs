using System;
using System.Data.SqlServerCe;
using System.IO;
using DataExchange_PC;
using OleDbSqlite;
using Xunit;

namespace SmartSet.Tests
{
    public class DataExchangePCTests
    {
        [Fact]
        public void MDBToSDF_ReplacesTheHandheldsUsersAndKeys()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smartset_pc_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string mdb = Path.Combine(dir, "SmartSet.mdb"), sdf = Path.Combine(dir, "SmartSetPDA.sdf");
            string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB");
            File.Copy(Path.Combine(db, "SmartSet.sql"), Path.Combine(dir, "SmartSet.sql"));
            File.Copy(Path.Combine(db, "SmartSetPDA.sql"), Path.Combine(dir, "SmartSetPDA.sql"));
            try
            {
                // The PC database as on the first start (its Admin user), plus one meter's keys.
                Assert.True(JetFile.Ensure(mdb, ""));
                using (OleDbConnection conn = new OleDbConnection("Data Source=" + mdb))
                {
                    conn.Open();
                    OleDbCommand cmd = new OleDbCommand("INSERT INTO tb_MeterKey (MeterNo, KEK, LLSKey) VALUES (?, ?, ?)", conn);
                    cmd.Parameters.AddWithValue("@MeterNo", "M001");
                    cmd.Parameters.AddWithValue("@KEK", "00112233");
                    cmd.Parameters.AddWithValue("@LLSKey", "lls");
                    cmd.ExecuteNonQuery();
                }

                // Twice: each run empties the handheld tables before filling them.
                new DataBaseManager().MDBToSDF(mdb, sdf);
                new DataBaseManager().MDBToSDF(mdb, sdf);

                using (SqlCeConnection fresh = new SqlCeConnection("Data Source=" + sdf))
                {
                    fresh.Open();
                    SqlCeCommand read = fresh.CreateCommand();
                    read.CommandText = "SELECT count(*) || '|' || min(userid) || '|' || min(username) || '|' || min(userpwd) || '|' || min(userlevel) FROM tb_User";
                    Assert.Equal("1|1|Admin|7TksdeLKLls=|3", read.ExecuteScalar());
                    read.CommandText = "SELECT count(*) || '|' || min(MeterNo) || '|' || min(KEK) || '|' || min(LLSKey) FROM tb_MeterKey";
                    Assert.Equal("1|M001|00112233|lls", read.ExecuteScalar());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
