namespace FM.Core.Framework.DatabaseMigration
{
    /// <summary>
    /// Service for running the migration process.
    /// <seealso cref="IMigrationTaskProvider"/> for the source of tasks and <seealso cref="IMigrationTask"/> for the work.
    /// </summary>
    public interface IMigrationTaskRunner
    {
        /// <summary>
        /// Runs the migrations from the given version and returns whether they succeeded.
        /// </summary>
        bool Migrate(IConsoleLogger logger, int version);
    }
}
