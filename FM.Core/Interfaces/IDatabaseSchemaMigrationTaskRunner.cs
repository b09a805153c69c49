namespace FM.Core.Framework.DatabaseMigration
{
    /// <summary>
    /// Runs the schema migration tasks of every IDatabaseSchemaMigrationTaskProvider.
    /// </summary>
    public interface IDatabaseSchemaMigrationTaskRunner : IMigrationTaskRunner
    {
    }

    /// <summary>
    /// A provider of schema migration tasks (code based or SQL scripts).
    /// </summary>
    public interface IDatabaseSchemaMigrationTaskProvider : IMigrationTaskProvider
    {
    }

    /// <summary>
    /// A schema migration task; providers pick up the types that carry this interface.
    /// </summary>
    public interface IDatabaseSchemaMigrationTask : IMigrationTask
    {
    }
}
