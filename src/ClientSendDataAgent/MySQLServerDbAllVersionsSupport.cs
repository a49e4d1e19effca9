using Devart.Data.MySql;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class MySQLServerDbAllVersionsSupport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            return new MySqlCommand(Text);
        }

        /// <summary>
        /// Builds a connection string from connData and returns the connection without opening it.
        /// The caller opens and disposes it.
        /// </summary>
        public override DbConnection CreateConnection(DbConnectionStringData connData)
        {
            // Instancia do objeto que vai montar a string de conexão.
            MySqlConnectionStringBuilder mySqlConnectionStringBuilder = new MySqlConnectionStringBuilder();
            mySqlConnectionStringBuilder.Server = connData.HostName;             // IP where the MySQL instance is running
            mySqlConnectionStringBuilder.Database = connData.InitialCatalog;     // Database on target IP
            mySqlConnectionStringBuilder.UserId = connData.User;                 // "user_name"
            mySqlConnectionStringBuilder.Password = connData.Password;           // "your_password"

            // The port is set only when it is positive. Zero or a negative value keeps the
            // builder's default port.
            if(connData.ServicePort > 0)
            {
                mySqlConnectionStringBuilder.Port = connData.ServicePort;       // Port Number where the database instance is running
            }
            
            // Fazendo conexão com o banco de dados.
            return new MySqlConnection(mySqlConnectionStringBuilder.ConnectionString);
        }
    }
}
