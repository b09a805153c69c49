/*
 * Extends the core database configuration with connection and command timeouts.
 */
using FM.Core;

namespace FM.DataExporter.Framework
{
    public interface IDatabaseExportConfiguration : IDatabaseConfiguration
    {
        /// <summary>
        /// The connection timeout is write-only here, unlike CommandTimeout.
        /// </summary>
        void SetConnectionTimeout(int timeout);
        int CommandTimeout { get; set; }
    }
}
