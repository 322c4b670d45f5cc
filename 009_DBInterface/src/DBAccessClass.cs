/*
 * Wraps one database connection and one reusable command object for an Access-style database file,
 * opening the connection on demand before each query or update. Every query and update method
 * overwrites the shared cmd's text and, in the parameter overloads, its parameter list, so calls
 * on one instance must not overlap. GetInstance hands out a lazily created shared instance, though
 * the constructor is also public. The list overload of ExecuteSQL reopens the connection and runs
 * all statements in one transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using OleDbSqlite;
using System.Collections.Generic;

namespace DBInterface
{
    //此类用于Access操作
    public class DBAccessClass
    {
        #region 基本对象设定

        /// <summary>
        /// Format template: the constructor puts the database file path into {0} and the database
        /// password into {1}, then stores the filled-in string back here.
        /// </summary>
        private string connectString = "Provider=Microsoft.Jet.OleDb.4.0;Data Source={0};User ID=admin;Password=;Jet OLEDB:Database Password={1};";
        internal OleDbConnection oleConn;
        /// <summary>
        /// Single command reused by every method; its connection is bound once in the constructor.
        /// </summary>
        private OleDbCommand cmd = new OleDbCommand();
        /// <summary>
        /// The query methods check this flag rather than the connection's state, so only Open and
        /// Close should change it.
        /// </summary>
        public bool isOpened = false;

        private static DBAccessClass instance = null;
        private static readonly object obj = new object();

        /// <summary>
        /// Only the first call's filename and password are used; later calls return the existing
        /// instance whatever arguments they pass.
        /// </summary>
        public static DBAccessClass GetInstance(string filename, string password)
        {
            if (instance == null)
            {
                lock (obj)
                {
                    // Second check inside the lock stops two threads that both saw null from each
                    // creating an instance.
                    if (instance == null)
                    {
                        instance = new DBAccessClass(filename, password);
                    }
                }
            }

            return instance;
        }

        /// <summary>
        /// 构造器
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="password"></param>
        public DBAccessClass(string filename, string password)
        {
            // For example, filename "data.mdb" and password "pw" give "...Data
            // Source=data.mdb;...Database Password=pw;".
            connectString = string.Format(connectString, filename, password);
            oleConn = new OleDbConnection(connectString);
            cmd.Connection = oleConn;
        }

        /// <summary>
        /// 连接db
        /// </summary>
        /// <returns></returns>
        public bool Open()
        {
            try
            {
                oleConn.Open();
                // The flag is set only after Open returns without an exception; the method
                // therefore either returns true or rethrows, never false.
                isOpened = true;
                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 关闭db
        /// </summary>
        /// <returns></returns>
        public bool Close()
        {
            // Acting only when the state is Open makes repeated calls harmless; true is returned
            // in every case.
            if (oleConn.State == ConnectionState.Open)
            {
                oleConn.Close();
                isOpened = false;
            }

            return true;
        }

        #endregion

        /// <summary>
        /// 根据sql来查询
        /// </summary>
        /// <returns></returns>
        public OleDbDataReader GetOleDataReader(string sql)
        {
            OleDbDataReader oledr = null;
            try
            {
                //判断当前数据库是否连通
                if (!isOpened)
                {
                    // Open throws on failure, so once execution passes this call the isOpened
                    // check below holds.
                    Open();
                }
                //设置cmd的连接关系，为统一连接命令，此方法提供外面程序调用
                if (isOpened)
                {
                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.Text;


                    // The reader is returned still open on the shared connection; closing it is
                    // left to the caller.
                    oledr = (OleDbDataReader)cmd.ExecuteReader();
                    return oledr;
                }
            }
            catch (Exception exp)
            {
                try
                {
                    // Any error from this cleanup is swallowed so that the original exception is
                    // the one rethrown.
                    oledr.Close();
                }
                catch
                {
                }

                throw exp;
            }
            // Reached only if isOpened is still false after the open step, in which case null is
            // returned.
            return oledr;
        }

        public OleDbDataReader GetOleDataReader(string sql, IDataParameter[] parameters)
        {
            OleDbDataReader oledr = null;
            try
            {
                //判断当前数据库是否连通
                if (!isOpened)
                {
                    Open();
                }
                //设置cmd的连接关系，为统一连接命令，此方法提供外面程序调用
                {
                    cmd.CommandText = sql;
                    cmd.CommandType = CommandType.Text;
                    // Clearing first drops parameters left from the previous call; each element
                    // must be an OleDbParameter or the cast throws, and that exception is
                    // rethrown.
                    cmd.Parameters.Clear();
                    OleDbParameter mypar;
                    foreach (IDataParameter par in parameters)
                    {
                        mypar = (OleDbParameter)par;
                        cmd.Parameters.Add(mypar);
                    }

                    oledr = (OleDbDataReader)cmd.ExecuteReader();
                }

                return oledr;
            }
            catch (Exception exp)
            {
                try
                {
                    oledr.Close();
                }
                catch
                {
                }

                throw exp;
            }
        }

        public DataSet GetDataSetBySQL(string sql, string tablename)
        {
            DataSet ds = null;
            try
            {
                cmd.CommandType = CommandType.Text;
                // Text is cleared and then set, so the command carries only this call's SQL.
                cmd.CommandText = "";
                cmd.CommandText = sql;
                //判断当前数据库是否连通
                if (!isOpened)
                {
                    Open();
                }
                // The adapter wraps the shared command, so it uses the same connection and text;
                // Fill stores the rows in a table named tablename.
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                da.Fill(ds, tablename);

            }
            catch (Exception exp)
            {
                throw exp;
            }
            return ds;
        }

        public DataSet GetDataSetBySQL(string sql, string tablename, IDataParameter[] parameters)
        {
            DataSet ds = null;
            try
            {
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "";
                cmd.CommandText = sql;
                //判断当前数据库是否连通
                if (!isOpened)
                {
                    Open();
                }

                cmd.Parameters.Clear();
                OleDbParameter mypar;
                foreach (IDataParameter par in parameters)
                {
                    mypar = (OleDbParameter)par;
                    cmd.Parameters.Add(mypar);
                }

                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                ds = new DataSet();
                da.Fill(ds, tablename);
            }
            catch (Exception)
            {
                // Unlike the overload without parameters, this one returns null on any failure
                // instead of rethrowing, so callers must check for null.
                return null;
            }
            return ds;
        }

        /// <summary>
        /// 执行sql为insert、update、delete语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteSQL(string sql, IDataParameter[] parameters)
        {
            int result = -1;
            try
            {
                //判断当前数据库是否连通
                if (!isOpened)
                {
                    Open();
                }
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                cmd.Parameters.Clear();
                foreach (IDataParameter par in parameters)
                {
                    OleDbParameter mypar = (OleDbParameter)par;
                    cmd.Parameters.Add(mypar);
                }
                // Because exceptions are rethrown, the returned value is always what
                // ExecuteNonQuery reports and never the initial -1.
                result = cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }



        /// <summary>
        /// 执行sql为insert、update、delete语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public int ExecuteSQL(string sql)
        {
            int result = -1;
            try
            {
                //判断当前数据库是否连通
                if (!isOpened)
                {
                    Open();
                }
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = sql;
                result = cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 批量执行多条sql
        /// </summary>
        /// <param name="sqls"></param>
        /// <returns></returns>
        public int ExecuteSQL(List<string> sqls)
        {
            int result = -1;
            OleDbTransaction ot = null;
            try
            {
                //关闭当前已连接的数据库
                if (this.isOpened)
                {
                    // Closing and reopening makes the transaction start on a freshly opened
                    // connection.
                    this.Close();
                }
                //重新打开全新的数据库
                this.Open();
                ot = this.oleConn.BeginTransaction();
                // Attaching the transaction to the shared command makes every statement in the
                // loop run inside it.
                cmd.Transaction = ot;
                foreach (string sql in sqls)
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandText = "";
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }
                ot.Commit();
                // 1 means the whole batch committed; it is not a row count, and an empty list
                // commits an empty transaction and also returns 1.
                result = 1;
            }
            catch (Exception ex)
            {
                if (ot != null)
                {
                    // Rollback undoes the statements already run in this batch before the
                    // exception is rethrown, so the method returns 1 or throws.
                    ot.Rollback();
                }
                result = -1;
                throw ex;
            }
            return result;
        }
    }
}
