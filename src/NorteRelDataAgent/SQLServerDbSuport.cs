/*
 * SQL Server implementation of DbProvider, building a SqlCommand and a SqlConnection from the
 * shared connection data.
 */
using System.Data.Common;
using System.Data.SqlClient;

namespace ClientSendDataAgent
{
    public class SQLServerDbSuport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            return new SqlCommand(Text);
        }

        public override DbConnection CreateConnection(DbConnectionStringData connData)
        {
            // A positive port is appended after a comma, so host db01 with port 1433 gives
            // db01,1433. Port 0 leaves the host name alone.
            SqlConnectionStringBuilder _sqlConnectionStringBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = connData.HostName + (connData.ServicePort > 0 ? "," + connData.ServicePort.ToString() : ""),
                InitialCatalog = connData.InitialCatalog,
                UserID = connData.User,
                Password = connData.Password
            };
            return new SqlConnection(_sqlConnectionStringBuilder.ConnectionString);
        }
    }

}
