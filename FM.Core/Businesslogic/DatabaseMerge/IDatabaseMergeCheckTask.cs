/*
 * Merge check background task contract that reports incremental progress as log items and can end
 * its log.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Core.Framework;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    public interface IDatabaseMergeCheckTask : IBackgroundTask<DatabaseMergeTaskParameters>
    {
        IList<DatabaseMergeLogItem> GetIncrementalMergeProgress();

        void EndLog();
    }
}
