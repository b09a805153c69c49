/*
 * Logging contract: StartLog begins a log, and Log appends messages.
 */
namespace FM.DataExporter.ExportLogic
{
    public interface IExportLog
    {
        void StartLog();

        void Log(string message);
    }
}
