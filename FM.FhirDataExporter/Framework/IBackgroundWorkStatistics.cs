/*
 * Tracks background jobs. NewBackgroundJob registers a job under a description and returns a
 * disposable. The interface also exposes the job counts, the current job description, a change
 * event and a refresh method.
 */
using System;

namespace FM.FhirDataExporter.Framework
{
    public interface IBackgroundWorkStatistics
    {
        int NumberOfBackgroundJobs { get; }
        int NumberOfBlockingBackgroundJobs { get; }
        string CurrentJobDescription { get; }
        event EventHandler NumberOfBackgroundJobsChanged;

        IDisposable NewBackgroundJob(string description);
        void RefreshBackgroundStatistics();
    }
}
