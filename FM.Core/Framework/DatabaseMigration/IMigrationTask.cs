namespace FM.Core.Framework.DatabaseMigration
{
    /// <summary>
    /// Unit of work for database schema migrations
    /// </summary>
    public interface IMigrationTask
    {
        /// <summary>
        /// Task name for logging
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Task priority. Lower numbers run first.
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Executes the migration task.
        /// </summary>
        /// <param name="version">Current database version before running.</param>
        void Execute(int version);
    }
}
