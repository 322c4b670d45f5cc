/*
 * Copies the user and meter key tables from a password-protected Jet OLE DB database file into a
 * SQL Server Compact database file, replacing what those target tables held. MDBToSDF is the only
 * public entry point. It opens both connections, then for each table it empties the target table
 * and inserts every source row, read with select *, through a parameterized command. Columns are
 * taken by position, so the source tables' column order decides the mapping. No transaction spans
 * the steps, so an exception part-way leaves the deletes and inserts already done in place; each
 * connection that was created is closed on the way out.
 */
using System;
using System.Data;
using OleDbSqlite;
using System.Data.SqlServerCe;

namespace DataExchange_PC
{
    public class DataBaseManager
    {

        /// <summary>
        /// Set from the arguments of MDBToSDF on each call and read only there to build the two
        /// connection strings.
        /// </summary>
        private string PCDataBasePath = "";
        private string TempPDADataBasePath = "";

        /// <summary>
        /// Adds one tb_User row on a connection that is already open: userlevel is sent as Int32
        /// and the other three values as strings. The command runs at once, so a rejected row
        /// throws here and ends the caller's loop.
        /// </summary>
        private void InsertSDF_tb_User(SqlCeConnection conn, string UserID, string username, string userpwd, int userlevel)
        {
            SqlCeCommand insertCommand = conn.CreateCommand();
            insertCommand.CommandType = CommandType.Text;
            insertCommand.CommandText = "INSERT INTO tb_User(userid,username,userpwd,userlevel)  VALUES (@userid,@username,@userpwd,@userlevel)";

            SqlCeParameter param0 = insertCommand.CreateParameter();
            param0.ParameterName = "@UserId";
            param0.Value = UserID;
            param0.DbType = DbType.String;
            insertCommand.Parameters.Add(param0);

            SqlCeParameter param1 = insertCommand.CreateParameter();
            param1.ParameterName = "@username";
            param1.Value = username;
            param1.DbType = DbType.String;
            insertCommand.Parameters.Add(param1);

            SqlCeParameter param2 = insertCommand.CreateParameter();
            param2.ParameterName = "@userpwd";
            param2.Value = userpwd;
            param2.DbType = DbType.String;
            insertCommand.Parameters.Add(param2);

            SqlCeParameter param3 = insertCommand.CreateParameter();
            param3.ParameterName = "@userlevel";
            param3.Value = userlevel;
            param3.DbType = DbType.Int32;
            insertCommand.Parameters.Add(param3);

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Deletes every row of tb_User with no condition. It runs before the copy so the target
        /// ends up with only the source rows instead of old rows plus new ones.
        /// </summary>
        private void Clear_tb_User(SqlCeConnection conn)
        {
            System.Data.Common.DbCommand insertCommand = conn.CreateCommand();
            insertCommand.CommandType = CommandType.Text;
            insertCommand.CommandText = "DELETE FROM tb_User";

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Loads the whole source tb_User into a DataTable first, then inserts it row by row
        /// through InsertSDF_tb_User.
        /// </summary>
        private void MDBToSDF_User(OleDbConnection conn, SqlCeConnection Ceconn)
        {
            string selectImportStr = "select * from tb_User";
            OleDbDataAdapter adCurr = new OleDbDataAdapter(selectImportStr, conn);
            DataTable dtUser = new DataTable();
            adCurr.Fill(dtUser);
            foreach (DataRow dr in dtUser.Rows)
            {
                // Column 4 becomes the level. A stored 3 becomes "3" and then 3. A null becomes ""
                // because DBNull.ToString() returns an empty string, and Convert.ToInt32 then
                // throws FormatException, which ends the copy with the rows inserted so far kept.
                int userlevel = Convert.ToInt32(dr[4].ToString());
                // Source columns 0, 2 and 3 map to userid, username and userpwd; source column 1
                // is not copied.
                InsertSDF_tb_User(Ceconn, dr[0].ToString(), dr[2].ToString(), dr[3].ToString(), userlevel);
            }
        }
        
        private void Clear_tb_MeterKey(SqlCeConnection conn)
        {
            System.Data.Common.DbCommand insertCommand = conn.CreateCommand();
            insertCommand.CommandType = CommandType.Text;
            insertCommand.CommandText = "DELETE FROM tb_MeterKey";

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Follows the same pattern as InsertSDF_tb_User for the nine tb_MeterKey columns, all of
        /// which are passed as strings.
        /// </summary>
        private void InsertSDF_tb_MeterKey(SqlCeConnection conn, string ID, string MeterNo, string KEK, string LLSKey, string HLSKey_Unicast, string EKey, string AKey, string BKey, string HLSKey_Global)
        {
            SqlCeCommand insertCommand = conn.CreateCommand();
            insertCommand.CommandType = CommandType.Text;
            insertCommand.CommandText = "INSERT INTO tb_MeterKey([ID],MeterNo,KEK,LLSKey,HLSKey_Unicast,EKey,AKey,BKey,HLSKey_Global)  VALUES (@ID,@MeterNo,@KEK,@LLSKey,@HLSKey_Unicast,@EKey,@AKey,@BKey,@HLSKey_Global)";

            SqlCeParameter param0 = insertCommand.CreateParameter();
            param0.ParameterName = "@ID";
            param0.Value = ID;
            param0.DbType = DbType.String;
            insertCommand.Parameters.Add(param0);

            SqlCeParameter param1 = insertCommand.CreateParameter();
            param1.ParameterName = "@MeterNo";
            param1.Value = MeterNo;
            param1.DbType = DbType.String;
            insertCommand.Parameters.Add(param1);

            SqlCeParameter param2 = insertCommand.CreateParameter();
            param2.ParameterName = "@KEK";
            param2.Value = KEK;
            param2.DbType = DbType.String;
            insertCommand.Parameters.Add(param2);

            SqlCeParameter param3 = insertCommand.CreateParameter();
            param3.ParameterName = "@LLSKey";
            param3.Value = LLSKey;
            param3.DbType = DbType.String;
            insertCommand.Parameters.Add(param3);

            SqlCeParameter param4 = insertCommand.CreateParameter();
            param4.ParameterName = "@HLSKey_Unicast";
            param4.Value = HLSKey_Unicast;
            param4.DbType = DbType.String;
            insertCommand.Parameters.Add(param4);

            SqlCeParameter param5 = insertCommand.CreateParameter();
            param5.ParameterName = "@EKey";
            param5.Value = EKey;
            param5.DbType = DbType.String;
            insertCommand.Parameters.Add(param5);

            SqlCeParameter param6 = insertCommand.CreateParameter();
            param6.ParameterName = "@AKey";
            param6.Value = AKey;
            param6.DbType = DbType.String;
            insertCommand.Parameters.Add(param6);

            SqlCeParameter param7 = insertCommand.CreateParameter();
            param7.ParameterName = "@BKey";
            param7.Value = BKey;
            param7.DbType = DbType.String;
            insertCommand.Parameters.Add(param7);

            SqlCeParameter param8 = insertCommand.CreateParameter();
            param8.ParameterName = "@HLSKey_Global";
            param8.Value = HLSKey_Global;
            param8.DbType = DbType.String;
            insertCommand.Parameters.Add(param8);

            insertCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Copies columns 0 to 8 of each source row, in order, into the nine insert values. A null
        /// source value arrives as "" because DBNull.ToString() returns an empty string, so the
        /// target gets an empty string instead of NULL.
        /// </summary>
        private void MDBToSDF_MeterKey(OleDbConnection conn, SqlCeConnection Ceconn)
        {
            string selectImportStr = "select * from tb_MeterKey";
            OleDbDataAdapter adCurr = new OleDbDataAdapter(selectImportStr, conn);
            DataTable dtMeterKey = new DataTable();
            adCurr.Fill(dtMeterKey);
            foreach (DataRow dr in dtMeterKey.Rows)
            {
                InsertSDF_tb_MeterKey(Ceconn, dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString());
            }
        }
               
        /// <summary>
        /// Both files must exist and open with the password in their connection strings, or Open
        /// throws. The source is opened first, so a bad source path fails before the target is
        /// touched.
        /// </summary>
        public void MDBToSDF(string _PCDataBasePath, string _TempPDADataBasePath)
        {
            PCDataBasePath = _PCDataBasePath;
            TempPDADataBasePath = _TempPDADataBasePath;
            OleDbConnection conn = null;
            SqlCeConnection Ceconn = null;

            try
            {
                conn = new OleDbConnection();
                string connStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + PCDataBasePath + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                conn.ConnectionString = connStr;
                conn.Open();

                Ceconn = new SqlCeConnection("Data Source=" + TempPDADataBasePath + ";Password=YOUR_DB_PASSWORD");
                Ceconn.Open();

                // tb_User is fully replaced before tb_MeterKey is touched; if the user copy
                // throws, tb_MeterKey keeps its old rows.
                Clear_tb_User(Ceconn);
                MDBToSDF_User(conn, Ceconn);

                Clear_tb_MeterKey(Ceconn);
                MDBToSDF_MeterKey(conn, Ceconn);


            }
            catch (Exception ex)
            {
                // Any failure goes back to the caller, and the finally block closes the
                // connections as it leaves.
                throw ex;
            }
            finally
            {
                // The null checks cover a failure that happens before a connection object was
                // created.
                if (conn != null)
                {
                    conn.Close();
                }
                if (Ceconn != null)
                {
                    Ceconn.Close();
                }
            }
        }
    }
}
