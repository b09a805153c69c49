/*
 * Records each database merge or check run as rows in DatabaseMergeLogEntities and mirrors the
 * entries into a per-run text file in a DatabaseMergeLog folder under temp on the system drive's
 * root. StartNewLog creates the merge id, sets LogStartedTimestamp and writes the Start entry
 * through Log, which stores each entry in the database and then appends it to the file; EndLog
 * writes the End entry. The timestamp names the file and lives only on this instance, so when it
 * is empty LogToFile and BulkLogToFile recover it from the merge's stored Start row.
 * GetMergeLogItems reads the stored entries back, optionally only those newer than a given entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using VALMEBEX.Common.DataModel;

namespace FM.Core.Repositories
{
    internal class DatabaseMergeLogRepository : IDatabaseMergeLogRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IClock clock;
        /// <summary>
        /// Path.GetPathRoot keeps the trailing separator, so with the system directory on drive C
        /// this yields C:\temp\DatabaseMergeLog\.
        /// </summary>
        private string LogFolderPath => Path.GetPathRoot(Environment.SystemDirectory) + @"temp" + Path.DirectorySeparatorChar + @"DatabaseMergeLog" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Only a prefix: callers append LogStartedTimestamp and ".txt", so the file name ends with
        /// the fourteen-digit yyyyMMddHHmmss stamp.
        /// </summary>
        private string LogFilePath => LogFolderPath + @"DatabaseMergeLog - ";
        /// <summary>
        /// Shared by all calls on this instance; a later StartNewLog overwrites it, and every
        /// following file write then goes to the new file.
        /// </summary>
        private string LogStartedTimestamp { get; set; }

        private readonly I18NProperties i18N = I18NProperties.Instance;

        public DatabaseMergeLogRepository(IDataContextProvider dataContextProvider, IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.clock = clock;
            // Created up front so the StreamWriter and File calls below do not fail on a missing
            // directory.
            ValidateLogFolder();
        }

        public Guid StartNewLog(bool isMerging, string secondaryDatabaseName)
        {
            var mergeId = SequentialGuid.NewGuid();
            // Second resolution: this string becomes the file name and is stored on the Start and
            // End rows.
            LogStartedTimestamp = clock.Now.ToString("yyyyMMddHHmmss");
            string primaryDatabaseName;
            using (var db = dataContextProvider.GetNewDataContext())
            {
                primaryDatabaseName = db.Connection.Database;
            }

            // Going through Log also stores the path row and writes the id and path header lines
            // to the file.
            Log(mergeId, MergeLogSeverity.Start,
                isMerging
                    ? i18N.DbMergeStartingMerge(secondaryDatabaseName, primaryDatabaseName)
                    : i18N.DbMergeStartingCheck(secondaryDatabaseName, primaryDatabaseName), "");
            return mergeId;
        }

        public void EndLog(Guid mergeId, bool success)
        {
            Log(mergeId, MergeLogSeverity.End, success ? i18N.DbMergeEndSuccess : i18N.DbMergeEndFailure);
        }

        /// <summary>
        /// The database row holds simplifiedText when it is non-empty, but the file always receives
        /// the full text.
        /// </summary>
        public void Log(Guid mergeId, MergeLogSeverity severity, string text, string simplifiedText = "")
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var filenameTimestamp = string.Empty;
                // Only Start and End rows carry the stamp; GetFilenameFromDb depends on the Start
                // row having it.
                if (severity == MergeLogSeverity.Start || severity == MergeLogSeverity.End)
                {
                    filenameTimestamp = LogStartedTimestamp;
                }

                db.DatabaseMergeLogEntities.InsertOnSubmit(new DatabaseMergeLogEntity
                {
                    Id = SequentialGuid.NewGuid(),
                    MergeId = mergeId,
                    Severity = ConvertSeverityToDbValue(severity),
                    Time = clock.Now,
                    Text = !string.IsNullOrEmpty(simplifiedText) ? simplifiedText : text,
                    MergelogFilename = filenameTimestamp
                });
                db.SubmitChanges();
            }

            // Write to log file on merge start
            switch (severity)
            {
                case MergeLogSeverity.Start:
                    // The Start row is already stored, so this rewrite only affects the extra path
                    // row and the file lines, which show Information instead of Start.
                    severity = MergeLogSeverity.Information;

                    // Save log filepath on log start id
                    using (var db = dataContextProvider.GetNewDataContext())
                    {
                        // Second row for a Start: an Information entry holding the full file path,
                        // so the path also appears among the entries GetMergeLogItems returns.
                        db.DatabaseMergeLogEntities.InsertOnSubmit(new DatabaseMergeLogEntity
                        {
                            Id = SequentialGuid.NewGuid(),
                            MergeId = mergeId,
                            Severity = ConvertSeverityToDbValue(severity),
                            Time = clock.Now,
                            Text = i18N.DbMergePathInformationLog(string.Format("{0}{1}.txt", LogFilePath, LogStartedTimestamp))
                        });
                        db.SubmitChanges();
                    }

                    // The file for a new run therefore begins with the merge id line, then the
                    // path line, then the start message written after the switch.
                    LogToFile(mergeId, severity, i18N.DbMergeMergeLogId(mergeId), clock.Now);
                    LogToFile(mergeId, severity,
                        i18N.DbMergePathInformationLog(string.Format("{0}{1}.txt", LogFilePath, LogStartedTimestamp)),
                        clock.Now);
                    break;
                case MergeLogSeverity.End:
                    // End entries likewise appear as Information in the file while their database
                    // row keeps the End code.
                    severity = MergeLogSeverity.Information;
                    break;
            }

            // Write log to file
            LogToFile(mergeId, severity, text, clock.Now);
        }

        /// <summary>
        /// Opens the file in append mode on every call, creating it if absent; if no Start row
        /// exists the stamp stays empty and the name becomes "DatabaseMergeLog - .txt".
        /// </summary>
        public void LogToFile(Guid mergeId, MergeLogSeverity severity, string text, DateTime time)
        {
            if (string.IsNullOrEmpty(LogStartedTimestamp))
            {
                LogStartedTimestamp = GetFilenameFromDb(mergeId);
            }

            using (var f = new StreamWriter(string.Format("{0}{1}.txt", LogFilePath, LogStartedTimestamp), true))
            {
                // Line format is "Severity@time - text", with time in the default string form of
                // the current culture.
                f.WriteLine("{0}@{1} - {2}", severity, time, text);
            }
        }

        /// <summary>
        /// Appends many items in one write and inserts no database rows; an empty list returns
        /// before resolving the stamp or touching the file.
        /// </summary>
        public void BulkLogToFile(IList<DatabaseMergeLogItem> logItems, Guid mergeId)
        {
            if (logItems.Count > 0)
            {
                if (string.IsNullOrEmpty(LogStartedTimestamp))
                {
                    LogStartedTimestamp = GetFilenameFromDb(mergeId);
                }

                var filePath = string.Format("{0}{1}.txt", LogFilePath, LogStartedTimestamp);
                if (!File.Exists(filePath))
                {
                    // Disposing right away releases the handle that File.Create opens, so
                    // AppendAllLines can open the file.
                    File.Create(filePath).Dispose();
                }

                var lines = logItems.Select(x => (string.Format("{0}@{1} - {2}", x.Severity, x.Time, x.Text)));
                File.AppendAllLines(filePath, lines);
            }
        }

        /// <summary>
        /// Returns MergelogFilename from the first Start row of the merge, or an empty string when
        /// there is none.
        /// </summary>
        private string GetFilenameFromDb(Guid mergeId)
        {
            using (var db = dataContextProvider.GetNewDataContext())
            {
                var row =
                    db.DatabaseMergeLogEntities.FirstOrDefault(
                        x => x.MergeId == mergeId && x.Severity == ConvertSeverityToDbValue(MergeLogSeverity.Start));
                return row != null ? row.MergelogFilename : string.Empty;
            }
        }

        /// <summary>
        /// Validate that the log folder exists
        /// </summary>
        private void ValidateLogFolder()
        {
            if (!Directory.Exists(LogFolderPath))
            {
                Directory.CreateDirectory(LogFolderPath);
            }
        }

        /// <summary>
        /// For polling: with lastItemId set, only entries whose Time is strictly later than that
        /// entry's Time are returned, so later entries sharing its exact Time are skipped; results
        /// are ordered by Ordering.
        /// </summary>
        public IList<DatabaseMergeLogItem> GetMergeLogItems(Guid mergeId, Guid? lastItemId)
        {
            using (var context = dataContextProvider.GetNewDataContext())
            {
                var lastEndTime =
                    lastItemId.HasValue
                        ? (from log in context.DatabaseMergeLogEntities where log.Id == lastItemId.Value select log.Time).FirstOrDefault()
                        : (DateTime?)null;

                var results = from log in context.DatabaseMergeLogEntities
                              where log.MergeId == mergeId
                              orderby log.Ordering
                              select log;

                return lastEndTime != null
                           ? (from log in results
                              where log.Time > lastEndTime.Value
                              select ConvertLogEntity(log)).ToList()
                           : (from log in results
                              select ConvertLogEntity(log)).ToList();
            }
        }

        /// <summary>
        /// MergelogFilename is not copied into the item.
        /// </summary>
        private static DatabaseMergeLogItem ConvertLogEntity(DatabaseMergeLogEntity entity)
        {
            return new DatabaseMergeLogItem
            {
                Id = entity.Id,
                MergeId = entity.MergeId,
                Severity = ConvertDbValueToSeverity(entity.Severity),
                Time = entity.Time,
                Text = entity.Text
            };
        }

        /// <summary>
        /// Stored as single characters; any enum value not listed is saved as 'I'.
        /// </summary>
        private static char ConvertSeverityToDbValue(MergeLogSeverity severity)
        {
            switch (severity)
            {
                case MergeLogSeverity.Start:
                    return 'S';
                case MergeLogSeverity.End:
                    return 'X';
                case MergeLogSeverity.Error:
                    return 'E';
                case MergeLogSeverity.Information:
                    return 'I';
                case MergeLogSeverity.Warning:
                    return 'W';
                case MergeLogSeverity.Progress:
                    return 'P';
                default:
                    return 'I';
            }
        }

        /// <summary>
        /// Inverse of ConvertSeverityToDbValue, so 'S' round-trips to Start; unknown characters
        /// read back as Information.
        /// </summary>
        private static MergeLogSeverity ConvertDbValueToSeverity(char severity)
        {
            switch (severity)
            {
                case 'S':
                    return MergeLogSeverity.Start;
                case 'X':
                    return MergeLogSeverity.End;
                case 'E':
                    return MergeLogSeverity.Error;
                case 'I':
                    return MergeLogSeverity.Information;
                case 'W':
                    return MergeLogSeverity.Warning;
                case 'P':
                    return MergeLogSeverity.Progress;
                default:
                    return MergeLogSeverity.Information;
            }
        }
    }
}
