/*
 * Schema-specific task runner: the inherited Migrate loop runs the tasks gathered from every
 * IDatabaseSchemaMigrationTaskProvider registered with the service locator.
 */
using System.Collections.Generic;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration
{
    public class DatabaseSchemaMigrationTaskRunner : MigrationTaskRunner, IDatabaseSchemaMigrationTaskRunner
    {
        private readonly IServiceLocator serviceLocator;

        public DatabaseSchemaMigrationTaskRunner(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }
        
        protected override IEnumerable<IMigrationTaskProvider> GetAllProviders()
        {
            // Providers are looked up again on every call, so each Migrate sees whatever the
            // locator currently has registered.
            return serviceLocator.GetAll<IDatabaseSchemaMigrationTaskProvider>() as IEnumerable<IMigrationTaskProvider>;
        }
    }
}
