using System.Data.SqlClient;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// The data contexts of the database being merged in (DatabaseMergeRepository): the server's own connection
    /// string, its database (initial catalog) replaced by SecondaryDatabaseName, on the same server.
    /// </summary>
    public class SecondaryDataContextProvider : DataContextProvider, ISecondaryDataContextProvider
    {
        private readonly IDatabaseConfiguration dbConfiguration;

        public SecondaryDataContextProvider(IDatabaseConfiguration dbConfiguration, IProvideSqlConnection sqlConnection)
            : base(dbConfiguration, sqlConnection)
        {
            this.dbConfiguration = dbConfiguration;
        }

        public string SecondaryDatabaseName { get; set; }

        protected override string GetConnectionString()
        {
            return new SqlConnectionStringBuilder(dbConfiguration.DatabaseConnectionString) { InitialCatalog = SecondaryDatabaseName }.ConnectionString;
        }
    }
}
