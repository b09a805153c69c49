using System;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Stores the database schema version and a log of schema updates.
    /// </summary>
    public interface IDatabaseSchemaVersionRepository
    {
        /// <summary>
        /// Get the latest successful migration, or 0 if no successful migration has been made
        /// </summary>
        int GetSchemaVersion();

        void SetSchemaVersion(int version);

        void LogSchemaUpdate(int version, bool successful);

        /// <summary>
        /// Single user mode blocks other connections while the schema changes;
        /// AlterDatabaseMultiUserMode must follow, even after a failure.
        /// </summary>
        void AlterDatabaseSingleUserMode();

        void AlterDatabaseMultiUserMode();

        /// <summary>
        /// Find the time of the last (successful) update
        /// </summary>
        DateTime? GetLatestSchemaUpdateDate();
    }
}
