namespace FM.Core.Framework.DatabaseMigration
{
    /// <summary>
    /// Provides access to the database schema requirements for FM.
    /// </summary>
    public interface IDatabaseSchemaRequirementsProvider
    {
        /// <summary>
        /// Gets the required schema version to be used by FM.
        /// </summary>
        /// <returns>The required schema version.</returns>
        int GetRequiredSchemaVersion();
    }
}
