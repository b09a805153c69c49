using System;

namespace FM.Client.Model
{
    /// <summary>
    /// Import of patient data from a folder on the server (S58); ImportService forwards to the server.
    /// </summary>
    public interface IImportService
    {
        void StartImport(string path);

        /// <summary>
        /// The progress text, and whether the import has finished.
        /// </summary>
        Tuple<string, bool> GetCurrentImportProgress();
    }
}
