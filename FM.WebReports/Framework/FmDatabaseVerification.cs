/*
 * Checks that each configured FM database can be used. For each connection string in turn, it
 * points the shared database configuration at that string. It then asks the application server,
 * the schema migrator and the business-code migrator about it, always after that override. The
 * first failure stops the loop, sets ErrorMessage and returns false. Any exception thrown inside a
 * check is caught and reported the same way. After the loop the configuration is left on the last
 * string processed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using FM.Core;
using FM.Core.AppServer;
using FM.Core.Framework.DatabaseMigration;
using FM.Core.Framework.DatabaseMigration.BusinessCode;

namespace FM.WebReports.Framework
{
    public class FmDatabaseVerification : IDatabaseVerification
    {
        readonly IDatabaseConfiguration configuration;
        readonly IApplicationServer server;
        readonly IDatabaseSchemaMigrator schemaMigrator;
        readonly IBusinessCodeDataMigrator businessCodeDataMigrator;

        public FmDatabaseVerification(IDatabaseConfiguration configuration,
                                        IApplicationServer server,
                                        IDatabaseSchemaMigrator schemaMigrator,
                                        IBusinessCodeDataMigrator businessCodeDataMigrator)
        {
            this.configuration = configuration;
            this.server = server;
            this.schemaMigrator = schemaMigrator;
            this.businessCodeDataMigrator = businessCodeDataMigrator;
        }

        public bool Verify(IEnumerable<string> connectionStrings)
        {
            // Null or empty input fails before the configuration is touched, with a message
            // pointing at web.config.
            if (connectionStrings == null || !connectionStrings.Any())
            {
                ErrorMessage = "The FM database connection string(s) must be specified in the web.config file";
                return false;
            }

            foreach (var connectionString in connectionStrings)
            {
                try
                {
                    // Parsed first, so a malformed string throws into the catch below before it
                    // reaches the configuration; InitialCatalog also names the database in the
                    // messages below.
                    var csBuilder = new SqlConnectionStringBuilder(connectionString);
                    configuration.OverrideRegistryConnectionString(connectionString);
                    // If the server is not configured after the override, this is reported as an
                    // invalid connection string and the whole string is shown.
                    if (!server.HasBeenConfigured)
                    {
                        ErrorMessage = string.Format("The FM connection string is invalid:\n{0}", connectionString);
                        return false;
                    }

                    // Any exception from this call lands in the catch below and is reported with
                    // its message.
                    schemaMigrator.AssertSchemaVersionIsNotTooNew();
                    if (schemaMigrator.SchemaMigrationNeeded)
                    {
                        ErrorMessage = string.Format("FM database schema update needed for database {0}", csBuilder.InitialCatalog);
                        return false;
                    }

                    if (businessCodeDataMigrator.IsMigrationNeeded)
                    {
                        ErrorMessage = string.Format("FM BusinessCode migration needed for database {0}", csBuilder.InitialCatalog);
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Every exception from parsing or from the checks becomes this message, which
                    // includes the failing connection string and the exception text.
                    ErrorMessage = string.Format("Invalid database connection string in web.config: \n{0}.Error message: {1}", connectionString, ex.Message);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Set by Verify on each false return and read by the caller after a failure.
        /// </summary>
        public string ErrorMessage { get; private set; }
    }
}
