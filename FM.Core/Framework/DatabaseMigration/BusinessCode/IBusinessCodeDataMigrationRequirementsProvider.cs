namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
    /// <summary>
    /// Provides access to the business code data migration requirements for FM.
    /// </summary>
    public interface IBusinessCodeDataMigrationRequirementsProvider
    {
        /// <summary>
        /// Gets the required business code data migration version to be used by FM.
        /// </summary>
        /// <returns>The required business code data migration version.</returns>
        int GetRequiredMigrationVersion();
    }
}
