using Devart.Data.PostgreSql;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class PostgreSQLDbSupport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            PgSqlCommand command = new PgSqlCommand(Text);
            return command;
        }

        public override DbConnection CreateConnection(DbConnectionStringData connData)
        {
            PgSqlConnectionStringBuilder pgSqlConnection = new PgSqlConnectionStringBuilder()
            {
                Host = connData.HostName,
                Database = connData.InitialCatalog,
                UserId = connData.User,
                Password = connData.Password,
                Port = connData.ServicePort
            };
            PgSqlConnection pgSqlDatabase = new PgSqlConnection(pgSqlConnection.ConnectionString);
            return pgSqlDatabase;
        }
    }
}
