// Stands in for System.Data.OleDb.OleDbCommand and OleDbDataAdapter: the Jet SQL is translated
// where SQLite reads it otherwise (JetSql) and run through Mono.Data.Sqlite, binding the
// parameters by position as OleDb does.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace OleDbSqlite
{
    public class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection { get; set; }
        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (OleDbConnection)value; }
        }

        /// <summary>Kept as given; SQLite runs every command of a connection inside that
        /// connection's open transaction, so the inner command needs no link to it.</summary>
        public new OleDbTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (OleDbTransaction)value; }
        }

        public new OleDbParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        public override void Cancel() { }

        public override void Prepare() { }

        private SqliteCommand Build()
        {
            if (Connection == null || Connection.inner == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            int slots;
            var command = new SqliteCommand(JetSql.Translate(CommandText, out slots), Connection.inner);
            for (int i = 0; i < slots && i < parameters.Count; i++)
            {
                object value = parameters[i].Value;
                // Dates are kept to the second, as Jet shows them and as #date# literals give them.
                if (value is DateTime)
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                command.Parameters.Add(new SqliteParameter { Value = value ?? DBNull.Value });
            }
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

        public new OleDbDataReader ExecuteReader()
        {
            return (OleDbDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            SqliteCommand command = Build();
            try
            {
                return new OleDbDataReader(command, command.ExecuteReader(behavior));
            }
            catch
            {
                command.Dispose();
                throw;
            }
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection)) { }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
            : this(selectCommandText, new OleDbConnection(selectConnectionString)) { }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
