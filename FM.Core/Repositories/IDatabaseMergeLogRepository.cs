/*
 * Logs a database merge. StartNewLog returns a Guid that the other calls take as mergeId, and
 * entries carry a MergeLogSeverity. EndLog takes a success flag.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    public interface IDatabaseMergeLogRepository
    {
        Guid StartNewLog(bool isMerging, string secondaryDatabaseName);
        void EndLog(Guid mergeId, bool success);
        void Log(Guid mergeId, MergeLogSeverity severity, string text, string simplifiedText = "");
        void LogToFile(Guid mergeId, MergeLogSeverity severity, string text, DateTime time);
        /// <summary>
        /// lastItemId is nullable, so callers may pass null instead of an earlier item id.
        /// </summary>
        IList<DatabaseMergeLogItem> GetMergeLogItems(Guid mergeId, Guid? lastItemId);
        void BulkLogToFile(IList<DatabaseMergeLogItem> logItems, Guid mergeId);
    }
}
