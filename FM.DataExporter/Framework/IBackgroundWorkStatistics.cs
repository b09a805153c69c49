/*
 * Tracks background jobs: NewBackgroundJob registers a described job and returns an IDisposable
 * handle, while counts and the current description are exposed for display.
 */
using System;

namespace FM.DataExporter.Framework
{
    public interface IBackgroundWorkStatistics
    {
        int NumberOfBackgroundJobs { get; }
        int NumberOfBlockingBackgroundJobs { get; }
        string CurrentJobDescription { get; }

        /// <summary>
        /// Only the job count has a change event, so blocking-count or description changes need a
        /// refresh or a poll.
        /// </summary>
        event EventHandler NumberOfBackgroundJobsChanged;

        IDisposable NewBackgroundJob(string description);

        void RefreshBackgroundStatistics();
    }
}
