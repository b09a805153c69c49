/*
 * Works out the schema version the code requires as the largest most-recent version reported by
 * any registered schema task provider.
 */
using System;
using System.Linq;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration
{
    public class DatabaseSchemaRequirementsProvider : IDatabaseSchemaRequirementsProvider
    {
        private readonly IServiceLocator serviceLocator;

        public DatabaseSchemaRequirementsProvider(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public int GetRequiredSchemaVersion()
        {
            // The seed is 0, so no providers, or providers without tasks, give a required version
            // of 0; providers reporting 7 and 12 give 12.
            return serviceLocator.GetAll<IDatabaseSchemaMigrationTaskProvider>().Aggregate(0, (current, provider) => Math.Max(current, provider.GetMostRecentVersion()));
        }
    }
}
