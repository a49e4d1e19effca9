using Devart.Data.MySql;
using System;

namespace ClientSendDataAgent
{
    public class MySQLServerDbAllVersionsSuport : DbProvider
    {
        public override System.Data.Common.DbCommand CreateCommand(string Text)
        {
            return new MySqlCommand(Text);
        }

        public override System.Data.Common.DbConnection CreateConnection(DbConnectionStringData connData)
        {
            int portNumber;

            portNumber = Convert.ToInt32(connData.ServicePort);

            MySqlConnectionStringBuilder cb = new MySqlConnectionStringBuilder
            {
                Server = connData.HostName,
                Database = connData.InitialCatalog,
                UserId = connData.User,
                Password = connData.Password
            };

            if (portNumber > 0) { cb.Port = portNumber; }

            return new MySqlConnection(cb.ConnectionString);
        }
    }
}
