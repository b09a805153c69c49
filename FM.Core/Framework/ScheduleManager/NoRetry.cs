/*
 * Retry policy whose hooks do nothing and whose CalculateNextRetry always returns null, so it
 * never proposes a retry time.
 */
using System;

namespace FM.Core.Framework.ScheduleManager
{
    internal class NoRetry : TaskRetryPolicyBase
    {
        public override void NewScheduledRun()
        {
            return;
        }

        public override void SuccessOrNoRetry()
        {
            return;
        }
        public override void Retry()
        {
            return;
        }

        public override DateTime? CalculateNextRetry(DateTime? lastExecuted)
        {
            return null;
        }
    }
}
