/*
 * Creates MySQL commands and connections through the Devart provider, building the connection
 * string from the host, database, user and password held in a DbConnectionStringData.
 */
using Devart.Data.MySql;

namespace ClientSendDataAgent
{
    public class MySQLServerDbAllVersionsSuport : DbProvider
    {
        public override System.Data.Common.DbCommand CreateCommand(string Text)
        {
            // The command has no connection attached, so the caller must assign one before
            // executing it.
            return new MySqlCommand(Text);
        }

        public override System.Data.Common.DbConnection CreateConnection(DbConnectionStringData connData)
        {
            MySqlConnectionStringBuilder cb = new MySqlConnectionStringBuilder
            {
                Server = connData.HostName,
                Database = connData.InitialCatalog,
                UserId = connData.User,
                Password = connData.Password
            };

            // A port of zero or less is left unset, so the builder's default port is used.
            if (connData.ServicePort > 0) { cb.Port = connData.ServicePort; }

            return new MySqlConnection(cb.ConnectionString);
        }
    }
}
