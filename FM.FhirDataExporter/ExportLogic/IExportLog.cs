/*
 * Logging contract in which StartLog begins a log and Log records a message.
 */
namespace FM.FhirDataExporter.ExportLogic
{
    public interface IExportLog
    {
        void StartLog();

        void Log(string message);
    }
}
