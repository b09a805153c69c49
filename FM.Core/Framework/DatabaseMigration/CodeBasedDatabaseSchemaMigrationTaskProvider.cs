/*
 * Specialises the reflection-based provider to schema migrations. The base scan keeps assembly
 * types assignable to IDatabaseSchemaMigrationTask and reads their version from
 * DatabaseSchemaMigrationForVersionAttribute.
 */
using System;
using System.Reflection;
using FM.Common.Framework;

namespace FM.Core.Framework.DatabaseMigration
{
    public class CodeBasedDatabaseSchemaMigrationTaskProvider : CodeBasedMigrationTaskProvider, IDatabaseSchemaMigrationTaskProvider
    {
        public CodeBasedDatabaseSchemaMigrationTaskProvider(Assembly assembly, IServiceLocator serviceLocator) : base(assembly, serviceLocator) {}

        /// <summary>
        /// Only this attribute type is read, so a class carrying only a business-code version
        /// attribute is not picked up by this provider.
        /// </summary>
        protected override Type GetAttributeTypeFilter()
        {
            return typeof(DatabaseSchemaMigrationForVersionAttribute);
        }

        protected override Type GetTypeOfTask()
        {
            return typeof(IDatabaseSchemaMigrationTask);
        }
    }
}
