using System;
using System.Threading;
using System.Windows;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// An implementation of the IbackgroundWorkStatistics interface
    /// </summary>
    public class BackgroundWorkStatistics : IBackgroundWorkStatistics
    {
        /// <summary>
        /// The total number of active background jobs
        /// </summary>
        private int numberOfJobs;

        /// <summary>
        /// The total number of blocking jobs
        /// </summary>
        private int numberOfBlockingJobs;

        /// <summary>
        /// Gets the current number of background jobs
        /// </summary>
        public int NumberOfBackgroundJobs
        {
            get
            {
                return numberOfJobs;
            }
        }

        /// <summary>
        /// Gets the number of blocking background jobs
        /// </summary>
        public int NumberOfBlockingBackgroundJobs
        {
            get
            {
                return numberOfBlockingJobs;
            }
        }

        /// <summary>
        /// Gets the current job description.
        /// </summary>
        public string CurrentJobDescription { get; private set; }

        /// <summary>
        /// Happens when the number of background jobs change
        /// </summary>
        public event EventHandler NumberOfBackgroundJobsChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="BackgroundWorkStatistics" /> class.
        /// </summary>
        public BackgroundWorkStatistics()
        {
            CurrentJobDescription = string.Empty;
        }

        /// <summary>
        /// New background jobs start 
        /// </summary>
        /// <param name="description">Some indication of what is going on</param>
        /// <returns>Returns IDisposable representing the background job</returns>
        public IDisposable NewBackgroundJob(string description)
        {
            return new BackgroundJobHandle(this, description);
        }

        /// <summary>
        /// Indicate a new background job is starting
        /// </summary>
        public void JobStarting(string msg, bool blocking)
        {
            // Interlocked keeps the counters correct when jobs start and stop from worker threads
            // at the same time.
            Interlocked.Increment(ref numberOfJobs);

            if (blocking)
            {
                Interlocked.Increment(ref numberOfBlockingJobs);
            }

            // Raised after both counters change, so listeners always see a consistent pair of
            // totals.
            RaiseNumberOfBackgroundJobsChanged();
        }

        /// <summary>
        /// Indicate a background job has stopped
        /// </summary>
        public void JobStopped(string msg, bool blocking)
        {
            // Every JobStopped must pair with an earlier JobStarting using the same blocking flag,
            // or the blocking count drifts and can go negative or stay above zero.
            Interlocked.Decrement(ref numberOfJobs);

            if (blocking)
            {
                Interlocked.Decrement(ref numberOfBlockingJobs);
            }

            RaiseNumberOfBackgroundJobsChanged();
        }

        /// <summary>
        /// Forces events relating to the number of background jobs to be refreshed to the UI
        /// </summary>
        public void RefreshBackgroundStatistics()
        {
            RaiseNumberOfBackgroundJobsChanged();
        }

        /// <summary>
        /// Fire event NumberOfBackgroundJobsChanged
        /// </summary>
        private void RaiseNumberOfBackgroundJobsChanged()
        {
            if (NumberOfBackgroundJobsChanged != null)
            {
                // Listeners always run on the UI thread; if there is no application dispatcher the
                // event is silently dropped.
                DispatcherHelper.ExecuteOnUiThread(() => NumberOfBackgroundJobsChanged?.Invoke(this, new EventArgs()));
            }
        }

        /// <summary>
        /// Used to clean up resources once a background job is complete
        /// </summary>
        private class BackgroundJobHandle : IDisposable
        {
            /// <summary>
            /// The parent background statistics object
            /// </summary>
            private readonly BackgroundWorkStatistics parent;

            /// <summary>
            /// The description of the previous job on the stack, or null
            /// </summary>
            private readonly string previousDescription;

            /// <summary>
            /// Initializes a new instance of the <see cref="BackgroundJobHandle"/> class.
            /// </summary>
            /// <param name="parent">The parent.</param>
            public BackgroundJobHandle(BackgroundWorkStatistics parent, string description)
            {
                this.parent = parent;
                this.previousDescription = parent.CurrentJobDescription;
                // An inner job keeps the outer job's description visible, e.g. outer "Loading"
                // then inner "Saving" still shows "Loading".
                parent.CurrentJobDescription = string.IsNullOrWhiteSpace(previousDescription) ? description : previousDescription;
                // Jobs created through handles always count as blocking.
                parent.JobStarting(description, true);
            }

            /// <summary>
            /// Dispose used to clean up resources
            /// </summary>
            public void Dispose()
            {
                // Disposing twice would decrement the counters twice, so each handle must be
                // disposed exactly once.
                string msg = parent.CurrentJobDescription;
                // Restores the value seen at creation, so handles must be disposed in reverse
                // order of creation for the description to unwind correctly.
                parent.CurrentJobDescription = previousDescription;
                parent.JobStopped(msg, true);
            }
        }
    }
}
