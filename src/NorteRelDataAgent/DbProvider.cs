/*
 * Abstract factory that lets Program build a connection and a command for the chosen database
 * engine from one set of host, port, catalog and credential values.
 */
using System;
using System.Data.Common;

namespace ClientSendDataAgent
{
    public abstract class DbProvider
    {
        public struct DbConnectionStringData
        {
            public String HostName { get; set; }
            public int ServicePort { get; set; }
            public String InitialCatalog { get; set; }
            public String User { get; set; }
            public String Password { get; set; }
        }

        public abstract DbConnection CreateConnection(DbConnectionStringData connData);
        public abstract DbCommand CreateCommand(string Text);
    }
}
