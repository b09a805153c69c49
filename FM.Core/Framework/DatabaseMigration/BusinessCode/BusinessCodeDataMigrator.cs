/*
 * Brings stored business-code data up to the version the registered providers require, one version
 * at a time. The required version comes from the requirements provider and the current one from
 * the version repository, read in a fresh RequestScope. Each version step has its own RequestScope
 * and its own new transaction, which runs the tasks and records the new version together, so a
 * failed step leaves earlier steps committed.
 */
using System;
using System.Transactions;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;
using FM.Core.Repositories;

namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
  // ReSharper disable once InconsistentNaming
  public class BusinessCodeDataMigrator : IBusinessCodeDataMigrator
  {
    private readonly IServiceLocator serviceLocator;
    private readonly IBusinessCodeDataMigrationRequirementsProvider requirementsProvider;
    private readonly ILog log;

    public BusinessCodeDataMigrator(IServiceLocator serviceLocator, IBusinessCodeDataMigrationRequirementsProvider requirementsProvider, ILog log)
    {
      this.serviceLocator = serviceLocator;
      this.requirementsProvider = requirementsProvider;
      this.log = log;
    }

    #region Implementation of IBusinessCodeDataMigrator

    /// <summary>
    /// Only a required version above the stored one reports true; a stored version ahead of it also
    /// reports false.
    /// </summary>
    public bool IsMigrationNeeded
    {
      get
      {
        var requiredVersion = requirementsProvider.GetRequiredMigrationVersion();
        var currentVersion = GetCurrentVersion();
        return requiredVersion > currentVersion;
      }
    }

    public bool MigrateData(IConsoleLogger logger)
    {
      // Each step below opens its own RequestScope, so the call is refused while one is already
      // active.
      if (RequestScope.Current != null)
      {
        throw new InvalidOperationException("Operation cannot be executed inside a RequestScope.");
      }

      var requiredVersion = requirementsProvider.GetRequiredMigrationVersion();
      var currentVersion = GetCurrentVersion();
      var result = false;
      if (requiredVersion == currentVersion)
      {
        result = true;
      }
      else if (requiredVersion > currentVersion)
      {
        log.Trace(new BusinessCodeDataMigrationStarted(currentVersion, requiredVersion), false);
        try
        {
          // Example: stored 2 and required 5 runs versions 3, 4 and 5 in order; an exception in 4
          // leaves 3 committed, skips 5 and returns false.
          for (var i = currentVersion + 1; i <= requiredVersion; i++)
          {
            var success = false;
            var migrationRun = false;
            using (new RequestScope())
            {
              try
              {
                 var transactionOptions = new TransactionOptions { IsolationLevel = IsolationLevel.ReadCommitted, Timeout = TimeSpan.FromMinutes(60)};
                 // RequiresNew keeps each step out of any ambient transaction.
                 using (var scope = new TransactionScope(TransactionScopeOption.RequiresNew, transactionOptions))
                 {
                   var runner = serviceLocator.Get<IBusinessCodeDataMigrationTaskRunner>();
                   var migrationVersion = serviceLocator.Get<IBusinessCodeDataMigrationVersionRepository>();
                   success = runner.Migrate(logger, i);
                   // The version is written even when Migrate returns false, so that step is
                   // committed and not retried.
                   migrationVersion.SetDataMigrationVersion(i);
                   scope.Complete();
                   migrationRun = true;
                 }
              }
              finally
              {
                // Logs a step that succeeded, or one that threw before committing (as not run); a
                // step whose Migrate returned false is not logged. This runs after the scope is
                // disposed, outside the rolled-back work.
                if (success || !migrationRun)
                {
                  var migrationVersion = serviceLocator.Get<IBusinessCodeDataMigrationVersionRepository>();
                  migrationVersion.LogDataMigration(i, migrationRun);                  
                }
              }
            }
          }
          result = true;
          log.Trace(new BusinessCodeDataMigrationSuccessful(logger.ToString()), false);
        }
        catch (Exception e)
        {
          logger.WriteLine("Data migration failed:\n{0}", e);
          log.Trace(new BusinessCodeDataMigrationFailed(logger.ToString()), false);
        }
      }
      else
      {
        // Stored version ahead of the required one: nothing runs and false is returned.
        logger.WriteLine("Data migration version is '{0}' but the system requires '{1}'", currentVersion, requiredVersion);
        log.Trace(new BusinessCodeDataMigrationNotPossible(currentVersion, requiredVersion), false);
      }

      return result;
    }

    private int GetCurrentVersion()
    {
      using (new RequestScope())
      {
        return serviceLocator.Get<IBusinessCodeDataMigrationVersionRepository>().GetDataMigrationVersion();
      }
    }

    #endregion
  }
}
