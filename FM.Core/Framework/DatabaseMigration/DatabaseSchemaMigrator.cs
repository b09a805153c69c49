/*
 * Compares the schema version stored in the database with the highest version any schema task
 * provider declares, and raises the database one version at a time. MigrateSchema must run outside
 * any RequestScope. For each version it opens a fresh RequestScope and a new ReadCommitted
 * transaction, runs that version's tasks through the task runner, and records the new version
 * number inside the same transaction scope. The schema update log is written after that scope
 * ends, so failed steps are recorded too. A database newer than the code is rejected with
 * DatabaseSchemaTooNewException, both by AssertSchemaVersionIsNotTooNew and by MigrateSchema.
 */
using System;
using System.Transactions;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Exceptions;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;

namespace FM.Core.Framework.DatabaseMigration
{
    public class DatabaseSchemaMigrator : IDatabaseSchemaMigrator
    {
        private readonly IServiceLocator serviceLocator;
        private readonly IDatabaseSchemaRequirementsProvider requirementsProvider;
        private readonly ILog log;

        public DatabaseSchemaMigrator(IServiceLocator serviceLocator, IDatabaseSchemaRequirementsProvider requirementsProvider, ILog log)
        {
            this.requirementsProvider = requirementsProvider;
            this.log = log;
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Throws only when the database is ahead of the code: required 12 with current 14 throws,
        /// while required 14 with current 12 passes.
        /// </summary>
        public void AssertSchemaVersionIsNotTooNew()
        {
            var requiredSchemaVersion = requirementsProvider.GetRequiredSchemaVersion();
            var currentSchemaVersion = GetCurrentVersion();
            if (requiredSchemaVersion < currentSchemaVersion)
            {
                throw new DatabaseSchemaTooNewException(currentSchemaVersion, requiredSchemaVersion);
            }
        }

        /// <summary>
        /// True only when the database is behind; a database that is ahead reports false here and
        /// is caught by AssertSchemaVersionIsNotTooNew instead.
        /// </summary>
        public bool SchemaMigrationNeeded
        {
            get
            {
                var requiredSchemaVersion = requirementsProvider.GetRequiredSchemaVersion();
                var currentSchemaVersion = GetCurrentVersion();

                return currentSchemaVersion < requiredSchemaVersion;
            }
        }

        /// <summary>
        /// Returns true when the schema already matches or every step committed. Returns false when
        /// a step threw: the exception is written to logger and swallowed. Throws when the database
        /// is ahead of the code.
        /// </summary>
        public bool MigrateSchema(IConsoleLogger logger)
        {
            // This is checked before anything else, because GetCurrentVersion and every migration
            // step open their own RequestScope.
            if (RequestScope.Current != null)
            {
                throw new InvalidOperationException("Operation cannot be executed inside a RequestScope.");
            }

            var requiredSchemaVersion = requirementsProvider.GetRequiredSchemaVersion();
            var currentSchemaVersion = GetCurrentVersion();

            var migratedSuccessfully = false;

            if (requiredSchemaVersion == currentSchemaVersion)
            {
                migratedSuccessfully = true;
            }
            else if (requiredSchemaVersion > currentSchemaVersion)
            {
                log.Trace(new DatabaseSchemaMigrationStarted(currentSchemaVersion, requiredSchemaVersion));

                try
                {
                    // Steps run strictly in order and none is skipped: current 5 and required 8
                    // runs versions 6, 7 and 8, and each is committed before the next starts.
                    for (var version = currentSchemaVersion + 1; version <= requiredSchemaVersion; version++)
                    {
                        // Both flags are reset for each step, so the finally block can tell a
                        // failed step (successfulMigration false) from a committed one.
                        var anyTasks = false;
                        var successfulMigration = false;

                        // RequestScope must be created "outside of" the TransactionScope since
                        // the FmDataContext will be created within the TransactionScope, and
                        // the FmDataContext has to be created within a RequestScope.
                        using (new RequestScope())
                        {
                            try
                            {
                                // RequiresNew gives each version step its own transaction even
                                // when an ambient one exists; the timeout is
                                // Transactions.MaximumTransactionTimeout.
                                using (var transactionScope = new TransactionScope(TransactionScopeOption.RequiresNew, new TransactionOptions{IsolationLevel = IsolationLevel.ReadCommitted, Timeout = Transactions.MaximumTransactionTimeout}))
                                {
                                    // Resolved for each step inside the scopes opened above, not
                                    // once for the whole loop.
                                    var migrationTaskRunner = serviceLocator.Get<IDatabaseSchemaMigrationTaskRunner>();
                                    var schemaVersionRepository = serviceLocator.Get<IDatabaseSchemaVersionRepository>();
                                    
                                    // Reports whether any provider had tasks for this version; a
                                    // version with no tasks still gets its number written below.
                                    anyTasks = migrationTaskRunner.Migrate(logger, version);

                                    // The version is recorded inside the same transaction scope as
                                    // the tasks, so it is committed together with them.
                                    schemaVersionRepository.SetSchemaVersion(version);

                                    // Without Complete, the transaction rolls back when the using
                                    // block disposes it; an exception from Migrate or
                                    // SetSchemaVersion skips this call.
                                    transactionScope.Complete();

                                    // Set only after Complete, so an exception anywhere above
                                    // leaves it false and the finally block logs a failed update.
                                    successfulMigration = true;
                                }
                            }
                            finally
                            {
                                // This is in a "finally" block so that the log is saved
                                // outside of the TransactionScope. This way the log is
                                // saved even if an exception is throw inside the scope.

                                if (anyTasks || !successfulMigration)
                                {
                                    // A successful version with no tasks is not logged, but every
                                    // failure is, including one that threw before any task ran.
                                    LogSchemaUpdate(version, successfulMigration);
                                }
                            }
                        }
                    }

                    // Reached only when every step from current+1 through required has committed.
                    migratedSuccessfully = true;

                    // The console logger's ToString() text is attached to the trace event.
                    log.Trace(new DatabaseSchemaMigrationSuccessful(logger.ToString()));
                }
                catch(Exception exception)
                {
                    // The exception stops here and the method returns false. Steps committed
                    // before the failure stay committed, so the next run starts from the last
                    // recorded version.
                    logger.WriteLine("Schema migration failed:\n{0}", exception);

                    log.Trace(new DatabaseSchemaMigrationFailed(logger.ToString()));
                }
            }
            else
            {
                // The database is ahead of the code, for example current 15 and required 12;
                // nothing is migrated and the exception reaches the caller.
                logger.WriteLine("Database schema version is '{0}' but the system requires '{1}'", currentSchemaVersion, requiredSchemaVersion);

                log.Trace(new DatabaseSchemaMigrationNotPossible(currentSchemaVersion, requiredSchemaVersion));

                throw new DatabaseSchemaTooNewException(currentSchemaVersion, requiredSchemaVersion);
            }

            return migratedSuccessfully;
        }

        /// <summary>
        /// Called from a finally block, so swallowing its failures keeps a logging error from
        /// replacing the step's own outcome or exception.
        /// </summary>
        private void LogSchemaUpdate(int version, bool updateIsSuccessful)
        {
            try
            {
                serviceLocator.Get<IDatabaseSchemaVersionRepository>().LogSchemaUpdate(version, updateIsSuccessful);
            }
            catch(Exception)
            {
                // No reason to break the migration process if there is a minor issue with the schema update log
            }
        }

        /// <summary>
        /// Opens a short-lived RequestScope just for this read and disposes it before returning.
        /// </summary>
        private int GetCurrentVersion()
        {
            using (new RequestScope())
            {
                var repository = serviceLocator.Get<IDatabaseSchemaVersionRepository>();
                return repository.GetSchemaVersion();
            }
        }
    }
}
