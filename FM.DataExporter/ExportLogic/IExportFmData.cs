/*
 * Contract to start an export into a path with two flags, and to stop it.
 */
namespace FM.DataExporter.ExportLogic
{
    public interface IExportFmData
    {
        void Start(string exportPath, bool exportMessages, bool runWithTests);

        void Stop();
    }
}
