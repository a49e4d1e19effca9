/*
 * MySQL implementation of DbProvider: wraps the script text in a MySqlCommand and builds a
 * connection string from the shared data.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class MySQLServerDbSuport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            return new MySqlCommand(Text);
        }

        public override DbConnection CreateConnection(DbProvider.DbConnectionStringData connData)
        {
            // Convert.ToUInt16 throws OverflowException for a negative port or one above 65535. A
            // port of 0 leaves Port unset, so the builder's default applies.
            uint _Port = Convert.ToUInt16(connData.ServicePort);
            MySqlConnectionStringBuilder _connectionStringBuilder = new MySqlConnectionStringBuilder()
            {
                Server = connData.HostName,
                Database = connData.InitialCatalog,
                UserID = connData.User,
                Password = connData.Password
            };
            if (_Port > 0) { _connectionStringBuilder.Port = _Port; }
            return new MySqlConnection(_connectionStringBuilder.ConnectionString);
        }
    }
}
