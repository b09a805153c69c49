/*
 * Declares a single calculation from a nullable last run time to a nullable next run time.
 */
using System;

namespace FM.Core.Framework.ScheduleManager
{
    public interface ISchedule
    {
        DateTime? CalculateNextRun(DateTime? lastRun);
    }
}
