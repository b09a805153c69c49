using System;
using System.Collections.Generic;

namespace FM.Core.Framework.ScheduleManager
{
    /// <summary>
    /// Determines how long to wait before trying to execute a task again after an error
    /// </summary>
    public interface ITaskRetryPolicy
    {
        /// <summary>
        /// A new scheduled execution is starting. This makes it possible to reset the policy,
        /// if necessary
        /// </summary>
        void NewScheduledRun();

        /// <summary>
        /// The task completed successfully, or no more retries are needed. This makes it possible to reset the policy,
        /// if necessary
        /// </summary>
        void SuccessOrNoRetry();

        /// <summary>
        /// The task is about to retry
        /// </summary>
        void Retry();

        /// <summary>
        /// Given the last time the task was executed, calculate the next retry time
        /// </summary>
        DateTime? CalculateNextRetry(DateTime? lastExecuted);

        /// <summary>
        /// Whatever exceptions are considered to need retry.
        /// </summary>
        List<Type> RetryExceptions { get; set; }
    }
}
