/*
 * Supplies PostgreSQL commands and connections to the shared DbProvider base; the connection is
 * built from a connection string and returned without being opened.
 */
using Devart.Data.PostgreSql;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class PostgreSQLDbSupport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            return new PgSqlCommand(Text);
        }

        public override DbConnection CreateConnection(DbConnectionStringData connData)
        {
            // Each connection field is copied straight into the builder, the port included, so the
            // port is set even when ServicePort is zero.
            PgSqlConnectionStringBuilder pgSqlConnectionStringBuilder = new PgSqlConnectionStringBuilder()
            {
                Host = connData.HostName,
                Database = connData.InitialCatalog,
                UserId = connData.User,
                Password = connData.Password,
                Port = connData.ServicePort
            };
            return new PgSqlConnection(pgSqlConnectionStringBuilder.ConnectionString);
        }
    }
}
