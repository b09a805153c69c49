/*
 * Lets a report run be cancelled cooperatively. The runner registers its thread with AddReport,
 * Cancel only flips the stored flag to true, and the running code later polls
 * CheckReportCancellation to either throw or clean up. Cancel and CheckReportCancellation share
 * one lock, so a flag set by Cancel is seen whole by the next check.
 */
using System;
using System.Threading;
using VALMEBEX.Common;
using FM.Common;
using FM.Core.Repositories;

namespace FM.Core.AppServer.DynamicReports
{
    public class CancellationReportGeneration : ICancelReportGeneration
    {
        private readonly IDynamicReportsRepository dynamicReportsRepository;
        private readonly ICancellationReportCache cancellationReportCache;
        private readonly object lockObject = new object();

        public CancellationReportGeneration(IDynamicReportsRepository dynamicReportsRepository, ICancellationReportCache cancellationReportCache)
        {
            this.dynamicReportsRepository = dynamicReportsRepository;
            this.cancellationReportCache = cancellationReportCache;
        }

        /// <summary>
        /// Each registration sets the shared cache's expiry to one hour and sweeps stale entries
        /// before inserting the entry with its flag cleared.
        /// </summary>
        public void AddReport(Guid reportId, Thread reportThread)
        {
            //Timeout is in seconds; 3600 = 1 hour
            cancellationReportCache.ExpireSeconds = 1*3600;

            cancellationReportCache.CheckStaleness();

            cancellationReportCache[reportId] = new Tuple<Thread, bool>(reportThread, false);
        }

        /// <summary>
        /// Returns false when the id was never added or is no longer in the cache. Tuple is
        /// immutable, so the entry is replaced, keeping the same thread, rather than edited.
        /// </summary>
        public bool Cancel(Guid reportId)
        {
            var result = false;

            lock (lockObject)
            {
                Tuple<Thread, bool> entry;
                if (cancellationReportCache.TryGetValue(reportId, out entry))
                {
                    cancellationReportCache[reportId] = new Tuple<Thread, bool>(entry.Item1, true);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// This needs to be invoked each time the CheckReportCancellation with parameter interruptReportGeneration is set to true. If this method is not called, reports will remain in the cache.
        /// </summary>
        public void CleanUpAfterCancelling(Guid reportId)
        {
            cancellationReportCache.Remove(reportId);

            dynamicReportsRepository.DeleteUnsaved(reportId);
        }

        /// <summary>
        /// This runs inside the lock, and so does the nested cleanup call.
        /// </summary>
        public void CheckReportCancellation(Guid reportId, bool interruptReportGeneration = true)
        {
            lock (lockObject)
            {
                Tuple<Thread, bool> entry;
                // An entry that is missing or not flagged means nothing happens.
                if (cancellationReportCache.TryGetValue(reportId, out entry) && entry.Item2)
                {
                    //exit
                    if (interruptReportGeneration)
                    {
                        throw new ReportCanceledException();
                    }
                    CleanUpAfterCancelling(reportId);
                }
            }
        }
    }

    public class ReportCanceledException : Exception
    {
        //empty, test can not be found if declared in IReportGenerationEngine
    }
}
