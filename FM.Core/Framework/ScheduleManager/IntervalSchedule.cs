/*
 * Runs first at once and then every fixed interval after the previous run, using IntervalInDays
 * when set, else IntervalInSeconds.
 */
using System;
using FM.Common.Framework;

namespace FM.Core.Framework.ScheduleManager
{
    public class IntervalSchedule : ISchedule
    {
        private readonly IClock clock;

        public IntervalSchedule(IClock clock)
        {
            this.clock = clock;
        }

        public int IntervalInSeconds { get; set; }

        public double? IntervalInDays { get; set; }

        public DateTime? CalculateNextRun(DateTime? lastRun)
        {
            if (lastRun == null)
            {
                return clock.Now;
            }

            var interval = IntervalInDays != null
                              ? TimeSpan.FromDays((double)IntervalInDays)
                              : TimeSpan.FromSeconds(IntervalInSeconds);

            // Counted from the last run, not from now: lastRun 10:00 with 3600 seconds gives 11:00
            // even when called later.
            return lastRun.Value + interval;
        }
    }
}
