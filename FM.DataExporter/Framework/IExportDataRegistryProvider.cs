using System.Collections.Generic;

namespace FM.DataExporter.Framework
{
    public interface IExportDataRegistryProvider
    {
        /// <summary>
        /// Returns registry connection strings keyed by string.
        /// </summary>
        Dictionary<string, string> GetRegistryConnectionStrings();
    }
}
