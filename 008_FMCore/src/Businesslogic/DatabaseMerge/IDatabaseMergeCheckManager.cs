using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Framework;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// Background task manager for database merge checks; progress can be polled while a check
    /// runs.
    /// </summary>
    public interface IDatabaseMergeCheckManager : IBackgroundTaskManager<DatabaseMergeTaskParameters>
    {
        IList<DatabaseMergeLogItem> GetIncrementalMergeProgress();
    }
}
