/*
 * Oracle implementation of DbProvider, using the managed Oracle client for both the command and
 * the connection.
 */
using Oracle.ManagedDataAccess.Client;
using System;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class OracleDbSuport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            return new OracleCommand(Text);
        }

        public override DbConnection CreateConnection(DbProvider.DbConnectionStringData connData)
        {
            // DataSource takes host:port/service form. For example, HostName db01, ServicePort
            // 1521 and InitialCatalog ORCL give db01:1521/ORCL. The port is written as given, even
            // 0.
            OracleConnectionStringBuilder _oracleConnectionStringBuilder = new OracleConnectionStringBuilder()
            {
                DataSource = String.Format("{0}:{1}/{2}", connData.HostName, connData.ServicePort, connData.InitialCatalog),
                UserID = connData.User,
                Password = connData.Password
            };
            return new OracleConnection(_oracleConnectionStringBuilder.ConnectionString);
        }
    }
}
