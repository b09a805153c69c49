/*
 * Works out the next daily run at one fixed time: TimeSpanOfDay when set, otherwise TimeOfDay
 * whole hours after midnight, moved to tomorrow when today's slot is already used or missed.
 */
using System;
using FM.Common.Framework;

namespace FM.Core.Framework.ScheduleManager
{
    public class FixedTimeEverydaySchedule : ISchedule
    {
        private readonly IClock clock;
        private static readonly TimeSpan Slack = TimeSpan.FromSeconds(5);

        public FixedTimeEverydaySchedule(IClock clock)
        {
            this.clock = clock;
        }

        public int TimeOfDay { get; set; }

        public TimeSpan? TimeSpanOfDay { get; set; }


        public DateTime? CalculateNextRun(DateTime? lastRun)
        {
            var nextRun = TimeSpanOfDay == null
                              ? clock.Today.AddHours(TimeOfDay)
                              : clock.Today.Add(TimeSpanOfDay.Value);

            if (lastRun == null)
            {
                if (clock.Now > nextRun + Slack)
                {
                    //the time has passed today, run first time tomorrow
                    nextRun = nextRun.AddDays(1);
                }
            }
            else if (lastRun >= nextRun)
            {
                // Example: slot 02:00 and lastRun today at 02:00 gives tomorrow 02:00; a lastRun
                // from yesterday gives today 02:00 even when that time has passed.
                nextRun = nextRun.AddDays(1);
            }

            return nextRun;
        }

    }
}
