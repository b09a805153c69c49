using System;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Class that allows full screen to be blocked
    /// </summary>
    public class BlockAllUpdates : IBlockAllUpdates
    {
        /// <summary>
        /// The background work statistics
        /// </summary>
        private readonly IBackgroundWorkStatistics backgroundWorkStatistics;

        /// <summary>
        /// Gets a value indicating whether this instance is blocked.
        /// </summary>
        public bool IsBlocked { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockAllUpdates"/> class.
        /// </summary>
        /// <param name="backgroundWorkStatistics">The background work statistics.</param>
        public BlockAllUpdates(IBackgroundWorkStatistics backgroundWorkStatistics)
        {
            this.backgroundWorkStatistics = backgroundWorkStatistics;
            // The statistics object holds a reference to this handler, which keeps this instance
            // alive as long as the statistics object lives.
            this.backgroundWorkStatistics.NumberOfBackgroundJobsChanged += UpdateIsBlocked;
        }

        ~BlockAllUpdates()
        {
            this.backgroundWorkStatistics.NumberOfBackgroundJobsChanged -= UpdateIsBlocked;
        }

        /// <summary>
        /// Updates the is blocked property
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void UpdateIsBlocked(object sender, EventArgs e)
        {
            // The change is computed before the update so the event fires only on a transition
            // between zero and non-zero blocking jobs.
            bool changed = IsBlocked != (backgroundWorkStatistics.NumberOfBlockingBackgroundJobs > 0);

            // The count is read twice, so a job starting or stopping between the reads can make
            // changed and IsBlocked disagree.
            IsBlocked = backgroundWorkStatistics.NumberOfBlockingBackgroundJobs > 0;

            if (IsBlockedChanged != null && changed)
            {
                IsBlockedChanged(this, new BlockAllUpdatesArgs(IsBlocked));
            }
        }

        /// <summary>
        /// Event raised when the status changes
        /// </summary>
        public event IsBlockedChangedHandler IsBlockedChanged;

        /// <summary>
        /// Handler for IsBlocked changed
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The arguments holding the new blocked state.</param>
        public delegate void IsBlockedChangedHandler(object sender, BlockAllUpdatesArgs args);
    }

    /// <summary>
    /// Class to pass to IsBlockedChanged
    /// </summary>
    public class BlockAllUpdatesArgs : EventArgs
    {
        /// <summary>
        /// Whether the new state is blocked or not
        /// </summary>
        public readonly bool IsBlocked;

        /// <summary>
        /// Initializes a new instance of the <see cref="BlockAllUpdatesArgs"/> class.
        /// </summary>
        /// <param name="isBlocked">if set to <c>true</c> [is blocked].</param>
        public BlockAllUpdatesArgs(bool isBlocked)
        {
            IsBlocked = isBlocked;
        }
    }
}
