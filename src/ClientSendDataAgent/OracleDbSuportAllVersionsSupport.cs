/*
 * Supplies Oracle commands and connections to the shared DbProvider base, packing host, port and
 * catalog into one server address; the connection comes back unopened.
 */
using Devart.Data.Oracle;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class OracleDbSuportAllVersionsSupport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            return new OracleCommand(Text);
        }

        public override DbConnection CreateConnection(DbConnectionStringData connData)
        {
            OracleConnectionStringBuilder v_Builder = new OracleConnectionStringBuilder();
            // Joins as host:port/catalog, so host db1, port 1521 and catalog XE give db1:1521/XE;
            // the port is written in whatever its value.
            v_Builder.Server = $"{connData.HostName}:{connData.ServicePort}/{connData.InitialCatalog}";
            v_Builder.UserId = connData.User;
            v_Builder.Password = connData.Password;

            return new OracleConnection(v_Builder.ConnectionString);
        }
    }
}
