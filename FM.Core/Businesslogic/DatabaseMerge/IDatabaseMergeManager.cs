/*
 * Background task manager contract for running a database merge, also exposing incremental merge
 * progress as log items.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    public interface IDatabaseMergeManager : IBackgroundTaskManager<DatabaseMergeTaskParameters>
    {
        IList<DatabaseMergeLogItem> GetIncrementalMergeProgress();
    }
}
