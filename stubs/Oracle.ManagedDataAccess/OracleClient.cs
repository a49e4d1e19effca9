// Stand-in for Oracle.ManagedDataAccess (ODP.NET), which is not served for .NET Framework and
// whose server can't be had here: it builds the connection string as OracleDbSuport asks, and
// opening a connection fails because no Oracle server can be reached from this stand-in.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public string DataSource { get { return (string)this["Data Source"]; } set { this["Data Source"] = value; } }
        public string UserID { get { return (string)this["User Id"]; } set { this["User Id"] = value; } }
        public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }
    }

    public class OracleConnection : DbConnection
    {
        internal static Exception NoServer() => new InvalidOperationException("No Oracle server can be reached from this stand-in of Oracle.ManagedDataAccess.");

        public OracleConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database => string.Empty;
        public override string DataSource => new OracleConnectionStringBuilder { ConnectionString = ConnectionString }.DataSource;
        public override string ServerVersion => throw NoServer();
        /// <summary>
        /// State is always Closed here because Open never succeeds, whereas the real connection
        /// reports Open after a successful Open.
        /// </summary>
        public override ConnectionState State => ConnectionState.Closed;
        public override void Open() => throw NoServer();
        public override void Close() { }
        public override void ChangeDatabase(string databaseName) => throw NoServer();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw NoServer();
        protected override DbCommand CreateDbCommand() => new OracleCommand(null) { Connection = this };
    }

    public class OracleCommand : DbCommand
    {
        public OracleCommand(string commandText) { CommandText = commandText; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        /// <summary>
        /// Reading Parameters throws NotSupportedException in this stub, unlike ODP.NET, whose
        /// command returns an OracleParameterCollection.
        /// </summary>
        protected override DbParameterCollection DbParameterCollection => throw new NotSupportedException();
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { }
        public override void Prepare() => throw OracleConnection.NoServer();
        public override int ExecuteNonQuery() => throw OracleConnection.NoServer();
        public override object ExecuteScalar() => throw OracleConnection.NoServer();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => throw OracleConnection.NoServer();
        /// <summary>
        /// CreateParameter throws here, whereas the real OracleCommand returns a new
        /// OracleParameter.
        /// </summary>
        protected override DbParameter CreateDbParameter() => throw new NotSupportedException();
    }
}
