namespace FM.Core.Framework.DatabaseMigration.BusinessCode
{
    /// <summary>
    /// Runs the data migration tasks written in business code.
    /// </summary>
    public interface IBusinessCodeDataMigrationTaskRunner : IMigrationTaskRunner
    {
    }

    /// <summary>
    /// A provider of business code data migration tasks.
    /// </summary>
    public interface IBusinessCodeDataMigrationTaskProvider : IMigrationTaskProvider
    {
    }

    /// <summary>
    /// A data migration task written in business code; the provider picks up the types that carry this interface.
    /// </summary>
    public interface IBusinessCodeDataMigrationTask : IMigrationTask
    {
    }
}
