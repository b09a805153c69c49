namespace FM.Core.Repositories
{
    /// <summary>
    /// Keeps track of which data migration has been applied, so the same migration is not run
    /// again.
    /// </summary>
    public interface IBusinessCodeDataMigrationVersionRepository
    {
        /// <summary>
        /// Get the latest successful migration, or 0 if no successful migration has been made
        /// </summary>
        int GetDataMigrationVersion();

        /// <summary>
        /// Sets the value to that used by the client
        /// </summary>
        void SetDataMigrationVersion(int version);

        /// <summary>
        /// Log a migration
        /// </summary>
        void LogDataMigration(int version, bool successful);
    }
}
