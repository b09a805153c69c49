using System.Collections.Generic;
using FM.Common.Framework;
using FM.Core.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// Runs the merge itself in the background, one run at a time; the log of the last run is read
    /// piece by piece while it runs, and closed when the run ends.
    /// </summary>
    public class DatabaseMergeManager : BackgroundTaskManagerBase<IDatabaseMergeTask, DatabaseMergeTaskParameters>, IDatabaseMergeManager
    {
        public DatabaseMergeManager(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        /// <summary>
        /// The log items written since the last call; none before any run.
        /// </summary>
        public IList<DatabaseMergeLogItem> GetIncrementalMergeProgress()
        {
            var current = task;
            return current != null ? current.GetIncrementalMergeProgress() : new List<DatabaseMergeLogItem>();
        }

        protected override void OnTaskCompleted(bool successful)
        {
            task?.EndLog();
        }
    }
}
