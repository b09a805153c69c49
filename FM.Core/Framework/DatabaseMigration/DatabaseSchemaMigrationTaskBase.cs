/*
 * Base for schema migration tasks that pass their own name and sort priority through to
 * MigrationTaskBase.
 */
namespace FM.Core.Framework.DatabaseMigration
{
    public abstract class DatabaseSchemaMigrationTaskBase : MigrationTaskBase, IDatabaseSchemaMigrationTask
    {
        protected DatabaseSchemaMigrationTaskBase(string name, int priority) : base(name, priority) { }
    }
}
