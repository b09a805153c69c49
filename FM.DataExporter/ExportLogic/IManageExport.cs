/*
 * Starts an export from a connection string and path with a completion callback, and stops it.
 */
using System;

namespace FM.DataExporter.ExportLogic
{
    public interface IManageExport
    {
        void StartManagedExport(string connectionString, string exportPath, bool exportMessages, bool runWithTests, Action onExportDone);

        void StopExport();
    }
}
