using System;

namespace VALMEBEX.Core.Framework.DatabaseMigration
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DatabaseSchemaMigrationForVersionAttribute : MigrationForVersionAttribute
    {
        public DatabaseSchemaMigrationForVersionAttribute(int version) : base(version) {}
    }
}
