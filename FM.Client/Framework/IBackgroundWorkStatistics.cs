using System;

namespace FM.Client.Framework
{
    public interface IBackgroundWorkStatistics
    {
        /// <summary>
        /// Counts all background jobs, blocking and non-blocking.
        /// </summary>
        int NumberOfBackgroundJobs { get; }
        /// <summary>
        /// Number of blocking (usually short-lived, e.g. a backend proxy validation call) 
        /// background jobs. 
        /// </summary>
        int NumberOfBlockingBackgroundJobs { get; }
        string CurrentJobDescription { get; }
        event EventHandler NumberOfBackgroundJobsChanged;
        /// <summary>
        /// The job counts as running until the returned object is disposed, so it must always be
        /// disposed, even when the work fails.
        /// </summary>
        IDisposable NewBackgroundJob(string description);
        void RefreshBackgroundStatistics();
    }
}
