namespace FM.Core.Businesslogic.Import
{
    using FM.Core.Framework;

    /// <summary>
    /// Runs one import (of the files under a path) at a time in the background, like
    /// IExportTaskManager does the export; WcfImportService hands its calls to it.
    /// </summary>
    public interface IImportTaskManager : IBackgroundTaskManager<string>
    {
    }
}
