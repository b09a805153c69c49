/*
 * Adds a connection timeout setter and a settable command timeout to the database configuration.
 */
using FM.Core;

namespace FM.FhirDataExporter.Framework
{
    public interface IDatabaseExportConfiguration : IDatabaseConfiguration
    {
        void SetConnectionTimeout(int timeout);

        int CommandTimeout { get; set; }
    }
}
