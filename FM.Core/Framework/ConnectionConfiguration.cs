/*
 * Holds the settings for one database connection and, at construction, turns them into a
 * connection string using the subclass builder that matches the connection type. Build then
 * returns that stored string, while timeout handling is left to subclasses.
 */
using System;
using DoseConverter = Alvitia.DoseConverter.DoseConverter;

namespace FM.Core.Framework
{
    public abstract class ConnectionConfiguration
    {
        public string Server { get; }
        public string Database { get; }
        public int CommandTimeout { get; }
        public bool IntegratedSecurity { get; }
        public string Username { get; }
        public string Password { get; }

        public DBConnectionType DBType { get; }
        public string DBConnectionString { get; }

        public ConnectionConfiguration(string server, string database, int commandTimeout, bool integratedSecurity, string username, string password, DBConnectionType dbType)
        {
            Server = server;
            Database = database;
            CommandTimeout = commandTimeout;
            IntegratedSecurity = integratedSecurity;
            Username = username;
            Password = password;
            DBType = dbType;

            // The builders are called from the base constructor, so they run before any subclass
            // constructor body and can rely only on the properties assigned above.
            switch (DBType)
            {
                case DBConnectionType.MSSQL:
                    DBConnectionString = BuildMSSQLConnectionString();
                    break;
                case DBConnectionType.MySQL:
                    DBConnectionString = BuildMySQLConnectionString();
                    break;
                default:
                    // Any type other than the two handled ones throws here, so no instance exists
                    // without a connection string.
                    throw new Exception($"DBConnectionType: {DBType} is not supported in FM");
            }
        }

        public string Build()
        {
            return DBConnectionString;
        }

        protected abstract void SetCommandTimeout();
        public abstract void SetTimeout(int timeout);
        protected abstract string BuildMySQLConnectionString();
        protected abstract string BuildMSSQLConnectionString();
    }
}
