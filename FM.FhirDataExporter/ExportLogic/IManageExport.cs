/*
 * Starts an export from a source connection string with an onExportDone callback, and StopExport
 * halts it.
 */
using System;

namespace FM.FhirDataExporter.ExportLogic
{
    public interface IManageExport
    {
        void StartManagedExport(string sourceConnectionString, bool runWithTests, Action onExportDone);
        void StopExport();
    }
}
