namespace FM.Core.Businesslogic.Export
{
    using FM.Core.Framework;

    /// <summary>
    /// Runs one export at a time in the background; ExportTaskManager serves it.
    /// </summary>
    public interface IExportTaskManager : IBackgroundTaskManager<string>
    {
    }
}
