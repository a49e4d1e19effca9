using Devart.Data.MySql;
using System;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public class MySQLServerDbAllVersionsSupport : DbProvider
    {
        public override DbCommand CreateCommand(string Text)
        {
            MySqlCommand command = new MySqlCommand(Text);
            return command;
        }

        public override DbConnection CreateConnection(DbConnectionStringData connData)
        {
            int? port = Convert.ToInt32(connData.ServicePort);

            // Instancia do objeto que vai montar a string de conexão.
            MySqlConnectionStringBuilder mySqlConnection = new MySqlConnectionStringBuilder();
            mySqlConnection.Server = connData.HostName;             // IP where the MySQL instance is running
            mySqlConnection.Database = connData.InitialCatalog;     // Database on target IP
            mySqlConnection.UserId = connData.User;                 // "user_name"
            mySqlConnection.Password = connData.Password;           // "your_password"

            if(port > 0)
            {
                mySqlConnection.Port = Convert.ToInt32(port);       // Port Number where the database instance is running
            }
            
            // Fazendo conexão com o banco de dados.
            MySqlConnection mySqlDatabase = new MySqlConnection(mySqlConnection.ConnectionString);

            return mySqlDatabase;
        }
    }
}
