/*
 * Runs text SQL through one OleDb connection and one reusable command per instance, opening the
 * connection when a call needs it. Results come back as readers, filled DataSets, row counts or
 * one transaction over a batch. Every query method first takes the static lock obj, so calls from
 * all instances run one at a time. Each call rewrites cmd's text and type, and the parameter
 * overloads also rewrite its parameter list. Failures are caught and shown only by the return
 * value: null for readers and DataSets, -1 for counts and batches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using OleDbSqlite;
using System.IO;

namespace DAL
{
    public class DBAccess
    {
        /// <summary>
        /// Static, so one lock is shared by every DBAccess instance and by subclasses such as
        /// IUnit, and it orders calls across all their connections, not only within one.
        /// </summary>
        public static object obj = new object();
        /// <summary>
        /// Template for string.Format in the constructor; {0} is followed directly by User ID, so
        /// the file name passed in must end with its own semicolon.
        /// </summary>
        public string connectString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source={0}User ID=admin;Password=;Jet OLEDB:Database Password=<DB_PASSWORD>;";
        internal OleDbConnection oleConn;
        /// <summary>
        /// Set by Open and cleared by Close; it does not follow closes made directly on oleConn,
        /// such as those in the finally blocks of ExecuteSQL.
        /// </summary>
        public bool isOpened = false;
        /// <summary>
        /// Shared by all query methods of this instance; the overloads without parameters do not
        /// clear cmd.Parameters, so parameters from an earlier call stay on it.
        /// </summary>
        public OleDbCommand cmd = new OleDbCommand();
        public DBAccess()
        {
            // The trailing semicolon separates Data Source from User ID, giving BaseDirectory +
            // "DB\\SmartSet.mdb;User ID=admin;..." after formatting.
            string dName = "DB\\SmartSet.mdb;";
            // The existence check uses the name without the semicolon; if the DB file is absent,
            // the fallback file in the base directory is used instead. When neither is there (the
            // first start), the DB file is made from its schema script DB\SmartSet.sql.
            if (!JetFile.Ensure(AppDomain.CurrentDomain.BaseDirectory + "DB\\SmartSet.mdb", AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.mdb"))
                dName = "FarsiLibrary.mdb;";
            connectString = string.Format(connectString,AppDomain.CurrentDomain.BaseDirectory + dName);
            oleConn = new OleDbConnection(connectString);
            // The command is bound to this connection once; later methods change only its text,
            // type, parameters and transaction.
            cmd.Connection = oleConn;
        }

        /// <summary>
        /// 保存执行异常语句事记录到文本中
        /// </summary>
        /// <param name="cmd">Sql语句</param>
        internal static void SaveExceptionLog(string cmd)
        {
            // Any failure while writing the log is caught and dropped, so this method does not
            // throw into its caller.
            try
            {
                // Each entry gets the current time as a prefix, and the file name uses the current
                // day, so there is one log file per day.
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss : ") + cmd;
                string _path = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\ExceptionLog\\" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
                // The folder is the path cut at its last backslash, so LogFiles\ExceptionLog is
                // created the first time a log is written.
                string _PathFolder = _path.Substring(0, _path.LastIndexOf("\\"));
                if (!System.IO.Directory.Exists(_PathFolder))
                {
                    System.IO.Directory.CreateDirectory(_PathFolder);
                }
                FileInfo info = new FileInfo(_path);
                StreamWriter stream = null;
                // CreateText starts a new file for the day; AppendText keeps the entries already
                // in it.
                if (!info.Exists)
                    stream = info.CreateText();
                else
                    stream = info.AppendText();
                // WriteLine adds its own line break after the appended ";\r\n", so each entry is
                // followed by an empty line.
                stream.WriteLine(cmd + ";\r\n");
                stream.Flush();
                stream.Close();
            }
            catch (Exception ex)
            { }
        }
        
        /// <summary>
        /// 打开连接
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            try
            {
                // On failure the error is logged and false is returned; only the reader overload
                // without parameters checks State again afterwards.
                oleConn.Open();
                isOpened = true;
                return true;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error("Connected database has error,the reason is :" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Only an open connection is closed; in any other state nothing changes and isOpened
            // keeps its value, but true is still returned.
            if (oleConn.State == ConnectionState.Open)
            {
                oleConn.Close();
                isOpened = false;
            }
            return true;
        }

        /// <summary>
        ///获取数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public OleDbDataReader GetOleDataReader(string sql)
        {

            lock (obj)
            {
                OleDbDataReader dataReader = null;
                try
                {
                    if (oleConn.State != ConnectionState.Open)
                        this.Open();
                    // If Open failed the state is still not Open, the command is skipped, and the
                    // null reader is returned.
                    if (oleConn.State == ConnectionState.Open)
                    {
                        cmd.CommandText = sql;
                        cmd.CommandType = CommandType.Text;
                        // The connection is left open for the returned reader, and the caller must
                        // close the reader, as IUnit does in its finally block.
                        dataReader = cmd.ExecuteReader();
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        dataReader.Close();
                    }
                    catch { }
                    // Any exception, including one from ExecuteReader, ends in null, so callers
                    // must test for null before calling Read.
                    return null;
                }
                return dataReader;
            }
        }

       /// <summary>
       /// 执行查询语句并返回DataReader
       /// </summary>
       /// <param name="sql">sql语句</param>
       /// <param name="parameters">参数</param>
       /// <returns>返回DataReader</returns>
        public OleDbDataReader GetOleDataReader(string sql, IDataParameter[] parameters)
        {
            lock (obj)
            {
                OleDbDataReader dataReader = null;
                try
                {
                    if (oleConn.State != ConnectionState.Open)
                        this.Open();
                    // State is not checked again after Open here; if the open failed,
                    // ExecuteReader throws and the catch returns null.
                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.Text;
                    // Parameters are cleared and refilled on every call; a null array or an item
                    // that is not an OleDbParameter throws in the loop and gives null.
                    cmd.Parameters.Clear();
                    foreach (OleDbParameter parameter in parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                    dataReader = cmd.ExecuteReader();
                }
                catch (Exception ex)
                {
                    try
                    {
                        dataReader.Close();
                    }
                    catch { }
                    return null;
                }
                return dataReader;
            }
        }

        /// <summary>
        ///获取数据集
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSetBySQL(string sql, string tablename)
        {

            lock (obj)
            {
                DataSet ds = null;
                try
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "";
                    cmd.CommandText = sql;
                    if (oleConn.State != ConnectionState.Open)
                        this.Open();
                    // The adapter runs cmd as its select command and puts the rows into a table
                    // named tablename inside the new DataSet.
                    OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
                    ds = new DataSet();
                    oda.Fill(ds, tablename);
                }
                catch (Exception ex)
                {

                    // Any failure, including a failed open, gives null rather than an empty
                    // DataSet.
                    return null;
                }
                return ds;
            }
        }

        /// <summary>
        /// 执行查询语句并返回dataset
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns>返回DataSet</returns>
        public DataSet GetDataSetBySQL(string sql, string tablename, IDataParameter[] parameters)
        {
            lock (obj)
            {
                DataSet ds = null;
                try
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "";
                    cmd.CommandText = sql;
                    if (oleConn.State != ConnectionState.Open)
                        this.Open();

                    // Cleared first so parameters from the last call do not stay on the shared
                    // command.
                    cmd.Parameters.Clear();
                    foreach (OleDbParameter parameter in parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                    OleDbDataAdapter oda = new OleDbDataAdapter(cmd);
                    ds = new DataSet();
                    oda.Fill(ds, tablename);
                }
                catch (Exception ex)
                {
                    return null;
                }
                return ds;
            }
        }

        /// <summary>
        /// 返回执行结果
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public int ExecuteSQL(string sql, IDataParameter[] parameters)
        {
            lock (obj)
            {
                // Stays -1 when any step throws, so -1 stands for failure; otherwise it is the
                // value ExecuteNonQuery returned.
                int reVal = -1;
                try
                {
                    if (oleConn.State != ConnectionState.Open)
                        this.Open();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;
                    cmd.Parameters.Clear();
                    foreach (OleDbParameter parameter in parameters)
                    {
                        cmd.Parameters.Add(parameter);
                    }
                    reVal = cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // The failed SQL and the error message are logged, and the connection stays
                    // open, unlike in the overload without parameters.
                    Utils.LoggingService.Error("Execute sql :" + sql);
                    Utils.LoggingService.Error("Execute sql has error,the reason is :" + ex.Message);
                }
                return reVal;
            }
        }

        /// <summary>
        /// 执行一个Sql语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>返回执行结果行数</returns>
        public int ExecuteSQL(string sql)
        {
            lock (obj)
            {
                int reVal = -1;
                try
                {
                    if (oleConn.State != ConnectionState.Open)
                        this.Open();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = sql;
                    reVal = cmd.ExecuteNonQuery();
                    // A successful run also writes its result count to the exception log file.
                    SaveExceptionLog("ExecuteSQL result :" + reVal.ToString());
                }
                catch (Exception ex)
                {
                    Utils.LoggingService.Error("Execute sql :" + sql);
                    Utils.LoggingService.Error("Execute sql has error,the reason is :" + ex.Message);
                    SaveExceptionLog("Execute sql has error,the reason is :" + ex.ToString());
                }
                finally
                {
                    // Closed after every statement, whether it worked or not, so the next call has
                    // to open the connection again.
                    oleConn.Close();
                }

                return reVal;
            }
         }

        /// <summary>
        /// 执行多个Sql语句
        /// </summary>
        /// <param name="sqls">sql语句</param>
        /// <returns>成功返回1，失败返回-1</returns>
        public int ExecuteSQL(List<string> sqls)
        {
            // Locks on the shared obj, like the other query methods, so they cannot run on the
            // shared command and connection at the same time.
            lock (obj)
            {
                // Becomes 1 only after every statement has run and the commit has succeeded; any
                // exception leaves -1.
                int val = -1;
                OleDbTransaction trans = null;
                try
                {
                    // Any connection that is not closed is closed and opened again, so the
                    // transaction starts on a newly opened connection.
                    if (oleConn.State != ConnectionState.Closed)
                        this.Close();
                    this.Open();
                    // If Open failed, BeginTransaction throws while trans is still null, so no
                    // rollback is attempted and -1 is returned.
                    trans = oleConn.BeginTransaction();
                    cmd.Transaction = trans;
                    foreach (string sql in sqls)
                    {
                        cmd.CommandType = CommandType.Text;
                        cmd.CommandText = "";
                        cmd.CommandText = sql;
                        cmd.ExecuteNonQuery();
                    }
                    // The commit comes only after the loop, so either all statements are kept or,
                    // when one fails, all are rolled back; an empty list commits nothing and
                    // returns 1.
                    trans.Commit();
                    val = 1;
                }
                catch (Exception ex)
                {
                    if (trans != null)
                        trans.Rollback();
                    val = -1;
                }
                finally 
                {
                    // Closed in every case, so a later reader or DataSet call opens the connection
                    // again.
                    oleConn.Close();
                }
                return val;
            }
        }
    }
}
