/*
 * Plugs an empty step into the base class's run, so Start reports only whether the secondary
 * database passed the checks.
 */
using System;
using System.Collections.Generic;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// Checks that the secondary database can be merged in, changing nothing.
    /// </summary>
    public class DatabaseMergeCheckTask : DatabaseMergeTaskBase, IDatabaseMergeCheckTask
    {
        /// <summary>
        /// False makes Start open the merge log as a check run, not a merge.
        /// </summary>
        public DatabaseMergeCheckTask(IDatabaseMergeRepository mergeRepository, IDatabaseMergeLogRepository mergeLogRepository)
            : base(mergeRepository, mergeLogRepository, false)
        {
        }

        protected override bool Run(DatabaseMergeTaskParameters parameters, Dictionary<Guid, Guid> convertedPatientMappings)
        {
            // True leaves the checks' result unchanged.
            return true;
        }
    }
}
