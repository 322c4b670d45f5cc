// Stands in for System.Data.SqlServerCe (SqlCeConnection, SqlCeCommand, SqlCeParameter): the .sdf file
// is an SQLite database, opened through Mono.Data.Sqlite; parameters bind by name, without regard to case, as SQL CE binds them.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;
using OleDbSqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeConnection : DbConnection
    {
        internal SqliteConnection inner;

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }

        /// <summary>The file behind Data Source, in this system's path form; the password part is not needed by SQLite.</summary>
        public override string DataSource
        {
            get
            {
                foreach (string part in ConnectionString.Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return JetFile.Map(part.Substring(eq + 1).Trim());
                }
                return "";
            }
        }

        public override string Database { get { return DataSource; } }
        public override string ServerVersion { get { return "3.5"; } }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        /// <summary>A missing file is made from its schema script (same name ending in .sql) where one lies beside it; else, as in SQL CE, it is an error.</summary>
        public override void Open()
        {
            if (!JetFile.Ensure(DataSource, ""))
                throw new System.IO.FileNotFoundException("The database file cannot be found: " + DataSource, DataSource);
            inner = new SqliteConnection("Data Source=" + DataSource + ";FailIfMissing=True");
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

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public class SqlCeCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection { get; set; }
        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (SqlCeConnection)value; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new SqlCeParameter CreateParameter() { return new SqlCeParameter(); }
        protected override DbParameter CreateDbParameter() { return CreateParameter(); }

        public override void Cancel() { }
        public override void Prepare() { }

        private SqliteCommand Build()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection.");
            SqliteCommand command = new SqliteCommand(CommandText, Connection.inner);
            foreach (OleDbParameter p in parameters)
                command.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value ?? DBNull.Value));
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = Build())
                return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return Build().ExecuteReader(behavior);
        }
    }

    /// <summary>A value bound by its name; the OleDb stand-in's parameter and collection carry it.</summary>
    public class SqlCeParameter : OleDbParameter
    {
    }
}
