namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
    /// <summary>
    /// Provides a method to upgrade the business code database to the latest version
    /// by updated the business code database tables with fresh content from FEST.
    /// </summary>
    public interface IBusinessCodeDataMigrator
    {
        /// <summary>
        /// Migrates the business code database tables to the required state.
        /// </summary>
        /// <returns>True if the business code database tables were successfully migrated, otherwise false.</returns>
        bool MigrateData(IConsoleLogger consoleLogger);

        /// <summary>
        /// Indicates whether or not it is necessary to migrate the business code database tables.
        /// </summary>
        bool IsMigrationNeeded { get; }
    }
}
