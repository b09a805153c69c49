/*
 * Reads and writes the business code data migration version, held as text in the
 * SystemConfiguration row with a fixed Id, and records each migration attempt in a log table that
 * it creates when it is missing. Each method gets a new data context from the provider and runs
 * SQL directly on that context's connection, cast to SqlConnection. The version is an integer
 * stored as a string, so GetDataMigrationVersion parses what SetDataMigrationVersion writes.
 * SetDataMigrationVersion only updates the row, so the configuration row must already exist before
 * any version is set.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public class BusinessCodeDataMigrationVersionRepository : IBusinessCodeDataMigrationVersionRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;
        /// <summary>
        /// Id of the SystemConfiguration row that holds the version; the get and set methods both
        /// use it.
        /// </summary>
        private const string DataMigrationVersionKey = "System.BusinessCodeDataMigrationVersion";

        public BusinessCodeDataMigrationVersionRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
        }

        public int GetDataMigrationVersion()
        {
            var context = dataContextProvider.GetNewDataContext();
            // Stays 0 when no row has the key, so a missing row reads as version 0.
            var version = 0;

            using (var command = new SqlCommand("select * from SystemConfiguration where Id=@Id", context.Connection as SqlConnection))
            {
                command.Parameters.Add("@Id", SqlDbType.NVarChar, 100).Value = DataMigrationVersionKey;
                
                var result = command.ExecuteReader();
                // Only the first row is used, and its Value must be an integer string: "12" gives
                // 12, while a non-numeric Value makes int.Parse throw.
                if (result.Read())
                    version = int.Parse(result.GetString(result.GetOrdinal("Value")));
            }

            return version;
        }

        public void SetDataMigrationVersion(int version)
        {
            var context = dataContextProvider.GetNewDataContext();
            using (var command = new SqlCommand("update SystemConfiguration set Value=@Value where Id=@Id", context.Connection as SqlConnection))
            {
                var paramKey = command.Parameters.Add("@Id", SqlDbType.NVarChar, 100);
                // Size -1 declares the parameter as NVarChar(max).
                var paramVersion = command.Parameters.Add("@Value", SqlDbType.NVarChar, -1);

                paramKey.Value = DataMigrationVersionKey;
                // Stored as text, for example version 12 becomes "12", which
                // GetDataMigrationVersion parses back.
                paramVersion.Value = version.ToString();
                
                // The update touches zero rows when the key row is absent; nothing is inserted
                // here, so that case throws instead.
                if (command.ExecuteNonQuery() != 1)
                    throw new InvalidOperationException("Business code data migration version property is not defined in the database.");
            }
        }

        public void LogDataMigration(int version, bool successful)
        {
            var context = dataContextProvider.GetNewDataContext();

            var tableExists = true;
            // The query returns no rows because of "where 1=2", so it only checks that the table
            // and its version column resolve; any exception at all is taken to mean the table is
            // missing.
            using (var command = new SqlCommand("select [version] from BusinessCodeDataMigrationLogs where 1=2", context.Connection as SqlConnection))
            {
                try
                {
                    command.ExecuteReader().Dispose();
                }
                catch
                {
                    tableExists = false;
                }
            }
            if (!tableExists)
            {
                using (var command = new SqlCommand("create table dbo.BusinessCodeDataMigrationLogs (Version int NOT NULL, Date datetime NOT NULL, Successful bit NOT NULL)", context.Connection as SqlConnection))
                {
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception exception)
                    {
                        throw new InvalidOperationException("Cannot create BusinessCodeDataMigrationLogs table.", exception);
                    }
                }
            }

            // Runs after the table check, so the table exists here either way; one row is added
            // per call, successful or not.
            using (var command = new SqlCommand("insert into BusinessCodeDataMigrationLogs([version],[date],[successful]) values (@Version, @Date, @Successful)", context.Connection as SqlConnection))
            {
                var paramVersion = command.Parameters.Add("@Version", SqlDbType.Int);
                var paramDate = command.Parameters.Add("@Date", SqlDbType.DateTime);
                var paramSuccessful = command.Parameters.Add("@Successful", SqlDbType.Bit);

                paramVersion.Value = version;
                // The timestamp comes from the injected IClock.
                paramDate.Value = clock.Now;
                paramSuccessful.Value = successful;

                if (command.ExecuteNonQuery() != 1)
                    throw new InvalidOperationException("Logging business code data migration version failed.");
            }
        }
    }
}
