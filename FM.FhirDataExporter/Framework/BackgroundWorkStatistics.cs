/*
 * Tracks how many background jobs are running, and how many of them are blocking, in counters that
 * are safe to change from several threads. It raises NumberOfBackgroundJobsChanged through the UI
 * dispatcher whenever a count changes or a refresh is requested. NewBackgroundJob returns a handle
 * that counts one blocking job and sets CurrentJobDescription until the handle is disposed. Each
 * JobStarting must be paired with a JobStopped that uses the same blocking flag, or the counts
 * drift.
 */
namespace FM.FhirDataExporter.Framework
{
    using System;
    using System.Threading;

    public class BackgroundWorkStatistics : IBackgroundWorkStatistics
    {
        private int numberOfJobs;

        private int numberOfBlockingJobs;

        public int NumberOfBackgroundJobs
        {
            get
            {
                return this.numberOfJobs;
            }
        }

        public int NumberOfBlockingBackgroundJobs
        {
            get
            {
                return this.numberOfBlockingJobs;
            }
        }

        public string CurrentJobDescription { get; private set; }

        public event EventHandler NumberOfBackgroundJobsChanged;

        public BackgroundWorkStatistics()
        {
            this.CurrentJobDescription = string.Empty;
        }

        public IDisposable NewBackgroundJob(string description)
        {
            return new BackgroundJobHandle(this, description);
        }

        public void JobStarting(string msg, bool blocking)
        {
            // Interlocked keeps the counts correct when jobs start and stop on different threads.
            // Because the event may run later on the UI thread, handlers read the counts when they
            // run, and those counts can already have moved on.
            Interlocked.Increment(ref this.numberOfJobs);

            if (blocking)
            {
                Interlocked.Increment(ref this.numberOfBlockingJobs);
            }

            this.RaiseNumberOfBackgroundJobsChanged();
        }

        public void JobStopped(string msg, bool blocking)
        {
            Interlocked.Decrement(ref this.numberOfJobs);

            if (blocking)
            {
                Interlocked.Decrement(ref this.numberOfBlockingJobs);
            }

            this.RaiseNumberOfBackgroundJobsChanged();
        }

        public void RefreshBackgroundStatistics()
        {
            this.RaiseNumberOfBackgroundJobsChanged();
        }

        /// <summary>
        /// Raise event so that it can run on the UI thread.
        /// </summary>
        private void RaiseNumberOfBackgroundJobsChanged()
        {
            // The first null check avoids posting work when nobody listens. The handler is read
            // again inside the lambda because subscribers may change before the queued call runs.
            if (this.NumberOfBackgroundJobsChanged != null)
            {
                DispatcherHelper.ExecuteOnUiThread(() =>
                {
                    var handler = this.NumberOfBackgroundJobsChanged;
                    if (handler != null)
                    {
                        handler(this, new EventArgs());
                    }
                });
            }
        }

        private class BackgroundJobHandle : IDisposable
        {
            private readonly BackgroundWorkStatistics parent;

            private readonly string previousDescription;

            public BackgroundJobHandle(BackgroundWorkStatistics parent, string description)
            {
                this.parent = parent;
                this.previousDescription = parent.CurrentJobDescription;

                // The outermost description wins: if a description is already set, a nested handle
                // keeps it. So opening "Export" and then "Write" still shows "Export".
                parent.CurrentJobDescription = string.IsNullOrWhiteSpace(this.previousDescription) ? description : this.previousDescription;

                parent.JobStarting(description, true);
            }

            public void Dispose()
            {
                // Restores the description that was current when the handle was created. Handles
                // disposed out of reverse creation order can therefore leave an older or stale
                // description showing.
                var descr = this.parent.CurrentJobDescription;
                this.parent.CurrentJobDescription = this.previousDescription;
                this.parent.JobStopped(descr, true);
            }
        }
    }
}
