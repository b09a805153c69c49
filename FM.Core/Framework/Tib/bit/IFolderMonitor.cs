using System;

namespace FM.Core.Framework.Tib.bit
{
    /// <summary>
    /// Raised once for each new file that the monitor finds in its folder.
    /// </summary>
    public delegate void NewMessage(object sender, NewMessageEventArgs e);

    /// <summary>
    /// Watches one folder and retries files that are still locked until MaximumRetryPeriod has
    /// passed.
    /// </summary>
    public interface IFolderMonitor
    {
        /// <summary>
        /// Subscribers must be attached before Start, or they can miss files.
        /// </summary>
        event NewMessage OnNewMessage;

        /// <summary>
        /// Used for logging
        /// </summary>
        string ServiceName { get; set; }

        /// <summary>
        /// Time to wait before retrying a file that cannot be opened immediately
        /// </summary>
        /// <remarks>First retry will be done after RetryDelay, and subsequent retries
        /// will be done with the same delay. Example: RetryDelay is set to 10 seconds,
        /// and the file cannot get opened. First retry will happen after 10 seconds, 
        /// and then the next retry after 20 seconds. The monitor will retry until
        /// MaximumRetryPeriod has elapsed, after which it will give up</remarks>
        TimeSpan RetryDelay { get; set; }

        /// <summary>
        /// The longest period of time the monitor will retry before giving up
        /// </summary>
        TimeSpan MaximumRetryPeriod { get; set; }

        /// <summary>
        /// The directory that is watched for incoming message files.
        /// </summary>
        string Folder { get; set; }

        void Start();

        void Stop();
    }
}
