using FM.Core.Framework;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// One import of the patient files under a folder (as IExportTask is one export); ImportTask serves it.
    /// </summary>
    public interface IImportTask : IBackgroundTask<string>
    {
    }
}
