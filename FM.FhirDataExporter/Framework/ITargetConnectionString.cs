/*
 * Holds a target connection string that is set through Initialize and read through
 * ConnectionString.
 */
namespace FM.FhirDataExporter.Framework
{
    public interface ITargetConnectionString
    {
        void Initialize(string connectionString);
        string ConnectionString { get; }
    }
}
