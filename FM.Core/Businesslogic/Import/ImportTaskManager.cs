using FM.Common.Framework;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.Import
{
    /// <summary>
    /// Runs import tasks in the background, passing the folder of the files to import as a string argument.
    /// </summary>
    public class ImportTaskManager : BackgroundTaskManagerBase<IImportTask, string>, IImportTaskManager
    {
        public ImportTaskManager(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }
    }
}
