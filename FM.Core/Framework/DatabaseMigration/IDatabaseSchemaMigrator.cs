namespace FM.Core.Framework.DatabaseMigration
{
    /// <summary>
    /// Provides a method to upgrade the database to the latest version.
    /// </summary>
    public interface IDatabaseSchemaMigrator
    {
        /// <summary>
        /// Migrates the schema of the database to the required state.
        /// </summary>
        /// <returns>True if the schema was successfully migrated, otherwise false.</returns>
        bool MigrateSchema(IConsoleLogger logger);

        /// <summary>
        /// Indicates whether or not it is necessary to migrate the schema of the database.
        /// </summary>
        bool SchemaMigrationNeeded { get; }

        /// <summary>
        /// Throws an exception if the current database schema version is too new to work with this version of FM.
        /// </summary>
        void AssertSchemaVersionIsNotTooNew();
    }
}
