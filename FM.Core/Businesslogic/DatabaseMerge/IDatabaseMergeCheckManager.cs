/*
 * Background task manager contract for database merge checks, also exposing incremental merge
 * progress as log items.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    public interface IDatabaseMergeCheckManager : IBackgroundTaskManager<DatabaseMergeTaskParameters>
    {
        IList<DatabaseMergeLogItem> GetIncrementalMergeProgress();
    }
}
