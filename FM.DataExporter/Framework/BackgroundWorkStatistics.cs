namespace FM.DataExporter.Framework
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Threading;

    /// <summary>
    /// This class keeps the statistics of how many BackgroundJob's there runs.
    /// </summary>
    [SuppressMessage(
        "Microsoft.StyleCop.CSharp.ReadabilityRules",
        "SA1101:PrefixLocalCallsWithThis",
        Justification = "Only members from the base class "
        + "System.Windows.DependencyObject and members inherited from "
        + "System.Windows.DependencyObject that are used must be preceded "
        + "with 'this.'. Base class members should be preceded with 'this.'. "
        + "Here the owner of the member is clear so these statements should be made simply.")]
    [SuppressMessage(
        "Microsoft.StyleCop.CSharp.MaintainabilityRules",
        "SA1400:AccessModifierMustBeDeclared",
        Justification = "It is stated that this file must be like this. Stated in part 18 in Ola Nordmann and Kari Nordmann "
        + "coding requirements document from 11-09-2009.")]
    [SuppressMessage(
        "Microsoft.StyleCop.CSharp.DocumentationRules",
        "SA1651:DoNotUsePlaceholderElements",
        Justification = "Comment is incomplete as it is.")]
    [SuppressMessage(
        "Microsoft.StyleCop.CSharp.OrderingRules",
        "SA1201:ElementsMustAppearInTheCorrectOrder",
        Justification = "declared constants must be placed first in classes")]
    public class BackgroundWorkStatistics : IBackgroundWorkStatistics
    {
        private int numberOfJobs;
        private int numberOfBlockingJobs;

        public int NumberOfBackgroundJobs => this.numberOfJobs;

        public int NumberOfBlockingBackgroundJobs => this.numberOfBlockingJobs;

        /// <summary>
        /// Gets the the text desribing the background-work going on. Empty string if no background work is executed.
        /// </summary>
        /// <value>The the text desribing the background-work going on. Empty string if no background work is executed.</value>
        public string CurrentJobDescription { get; private set; }

        /// <summary>
        /// An event that is raised every NumberOfBackgroundJobs has changed its value.
        /// </summary>
        public event EventHandler NumberOfBackgroundJobsChanged;

        public BackgroundWorkStatistics()
        {
            this.CurrentJobDescription = string.Empty;
        }
        
        /// <summary>
        /// The returned handle counts as a blocking job until it is disposed, so callers should
        /// wrap the work in a using block.
        /// </summary>
        public IDisposable NewBackgroundJob(string description)
        {
            return new BackgroundJobHandle(this, description);
        }

        /// <summary>
        /// This function should be called by IBackgroundOperation-implementation-classes when they start working.
        /// </summary>
        /// <param name="msg">Message that contains some information about the job.</param>
        /// <param name="blocking">true if this job is blocking in the GUI.</param>
        public void JobStarting(string msg, bool blocking)
        {
            // Interlocked keeps the counters correct when jobs start and stop on several threads
            // at once.
            Interlocked.Increment(ref this.numberOfJobs);
            if (blocking)
            {
                Interlocked.Increment(ref this.numberOfBlockingJobs);
            }
            this.RaiseNumberOfBackgroundJobsChanged();
        }

        /// <summary>
        /// This function should be called by IBackgroundOperation-implementation-classes when they finish working.
        /// </summary>
        /// <param name="msg">Message that contains some information about the job.</param>
        /// <param name="blocking">true if this job is blocking in the GUI.</param>
        public void JobStopped(string msg, bool blocking)
        {
            Interlocked.Decrement(ref this.numberOfJobs);
            if (blocking)
            {
                Interlocked.Decrement(ref this.numberOfBlockingJobs);
            }
            this.RaiseNumberOfBackgroundJobsChanged();
        }

        /// <summary>
        /// Raises the change event again without changing any count, so listeners can redraw.
        /// </summary>
        public void RefreshBackgroundStatistics()
        {
            this.RaiseNumberOfBackgroundJobsChanged();
        }

        private void RaiseNumberOfBackgroundJobsChanged()
        {
            // The event is raised asynchronously, so a handler may read counts that have changed
            // again since the event was raised.
            if (this.NumberOfBackgroundJobsChanged != null)
            {
                DispatcherHelper.ExecuteOnUiThread(
                    () => this.NumberOfBackgroundJobsChanged?.Invoke(this, new EventArgs()));
            }
        }

        /// <summary>
        /// When an instance of JobHandle is aquired, it registers a new backgroundJob-job. 
        /// 
        /// When the instance is disposed, the backgroundJob-job is considered done.
        /// This class is private because the constructor makes too many assumption about the statistics instance,
        /// so the instance should only be instantiated in the NewBackgroundJob.
        /// </summary>
        private class BackgroundJobHandle : IDisposable
        {
            private readonly BackgroundWorkStatistics parent;
            private readonly string previousDescription;
            
            /// <summary>
            /// Nested handles keep the outer description: with "Saving" already shown, a new
            /// "Loading" job still shows "Saving".
            /// </summary>
            public BackgroundJobHandle(BackgroundWorkStatistics parent, string description)
            {
                this.parent = parent;
                this.previousDescription = parent.CurrentJobDescription;
                // if we already have a job-description on the stack, we do not set the new description.
                parent.CurrentJobDescription = string.IsNullOrWhiteSpace(this.previousDescription)
                    ? description
                    : this.previousDescription;
                
                // register the new job
                parent.JobStarting(description, true);
            }

            /// <summary>
            /// Restores the description that was current when this handle was created, so handles
            /// must be disposed in reverse order of creation.
            /// </summary>
            public void Dispose()
            {
                var thisDescription = this.parent.CurrentJobDescription;
                this.parent.CurrentJobDescription = this.previousDescription;
                // The description sent here is whatever was current just before the restore, which
                // may not be this job's own description.
                this.parent.JobStopped(thisDescription, true);    
            }
        }
    }
}
