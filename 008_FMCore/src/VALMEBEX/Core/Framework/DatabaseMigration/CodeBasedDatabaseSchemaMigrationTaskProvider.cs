using System;
using System.Reflection;
using VALMEBEX.Common.Framework;

namespace VALMEBEX.Core.Framework.DatabaseMigration
{
    public class CodeBasedDatabaseSchemaMigrationTaskProvider : CodeBasedMigrationTaskProvider, IDatabaseSchemaMigrationTaskProvider
    {
        public CodeBasedDatabaseSchemaMigrationTaskProvider(Assembly assembly, IServiceLocator serviceLocator) : base(assembly, serviceLocator) {}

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
