/*
 * Marks a class with the schema version it migrates to; the code-based schema task provider reads
 * this value when it groups tasks.
 */
using System;

namespace FM.Core.Framework.DatabaseMigration
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DatabaseSchemaMigrationForVersionAttribute : MigrationForVersionAttribute
    {
        public DatabaseSchemaMigrationForVersionAttribute(int version) : base(version) {}
    }
}
