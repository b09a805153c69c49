/*
 * Base for retry policies: subclasses supply the run hooks and the next-retry calculation, and
 * RetryExceptions stays null unless assigned, which TaskInfo treats as every failure being an
 * error.
 */
using System;
using System.Collections.Generic;

namespace FM.Core.Framework.ScheduleManager
{
    internal abstract class TaskRetryPolicyBase : ITaskRetryPolicy
    {

        public abstract void NewScheduledRun();

        public List<Type> RetryExceptions
        {
            get;
            set;
        }

        public abstract void SuccessOrNoRetry();

        public abstract void Retry();

        public abstract DateTime? CalculateNextRetry(DateTime? lastExecuted);
    }
}
