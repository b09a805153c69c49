/*
 * Returns registry connection strings in a dictionary keyed by string.
 */
using System.Collections.Generic;

namespace FM.FhirDataExporter.Framework
{
    public interface IExportDataRegistryProvider
    {
        Dictionary<string, string> GetRegistryConnectionStrings();
    }
}
