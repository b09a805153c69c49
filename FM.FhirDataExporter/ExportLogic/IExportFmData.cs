/*
 * Starts and stops an export run, and Start takes a flag for running tests.
 */
namespace FM.FhirDataExporter.ExportLogic
{
    public interface IExportFmData
    {
        void Start(bool runWithTests);
        void Stop();
    }
}
