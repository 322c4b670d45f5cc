// Stands in for System.Data.OleDb.OleDbConnection (Jet provider): opens the file that the
// connection string's Data Source names as an SQLite database through Mono.Data.Sqlite.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace OleDbSqlite
{
    public class OleDbConnection : DbConnection
    {
        internal SqliteConnection inner;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        /// <summary>The file behind Data Source, in this system's path form. The Jet password
        /// part of the connection string is not needed by SQLite and is not read.</summary>
        public override string DataSource
        {
            get
            {
                foreach (string part in (ConnectionString ?? "").Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return JetFile.Map(part.Substring(eq + 1).Trim().Trim('"'));
                }
                return "";
            }
        }

        public override string Database { get { return DataSource; } }

        public override string ServerVersion { get { return "04.00.0000"; } }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string file = DataSource;
            if (file.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) || file.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("Excel workbooks are not served by the SQLite stand-in: " + file);
            // Like Jet, a missing file is an error.
            if (!System.IO.File.Exists(file))
                throw new System.IO.FileNotFoundException("Could not find file '" + file + "'.", file);
            inner = new SqliteConnection("Data Source=" + file + ";FailIfMissing=True");
            inner.Open();
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Close();
                inner = null;
            }
        }

        public new OleDbTransaction BeginTransaction()
        {
            return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (inner == null)
                throw new InvalidOperationException("The connection is closed.");
            return new OleDbTransaction(this, inner.BeginTransaction());
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public class OleDbTransaction : DbTransaction
    {
        private readonly OleDbConnection connection;
        private readonly SqliteTransaction inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }

        public override IsolationLevel IsolationLevel { get { return inner.IsolationLevel; } }

        public override void Commit() { inner.Commit(); }

        public override void Rollback() { inner.Rollback(); }
    }
}
