/*
 * Background task manager for IExportTask with a string argument; all of its behaviour comes from
 * BackgroundTaskManagerBase.
 */
using FM.Common.Framework;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.Export
{
    public class ExportTaskManager : BackgroundTaskManagerBase<IExportTask, string>, IExportTaskManager
    {
        public ExportTaskManager(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }
    }
}
