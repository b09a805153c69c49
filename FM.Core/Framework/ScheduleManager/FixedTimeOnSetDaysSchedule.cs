/*
 * Finds the next run of a weekly schedule that fires at UpdateTimeOfDay on chosen weekdays.
 * CalculateNextRun rejects a last run in the future, then checks in order: no days or no time
 * means no run; a first call runs at once after a server start when the last update is older than
 * the threshold; a slot reached under five seconds ago and not yet run is returned; otherwise
 * RunsAfterDays counts days to the next allowed weekday and the slot time is added to that date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Businesslogic.Resept;
using FM.Core.Exceptions;

namespace FM.Core.Framework.ScheduleManager
{
    /// <summary>
    /// Task are executed every week on the days given by the configuration.
    /// The days are specified by DayOfWeek.
    /// Task are executed when the server started if configured so.
    /// </summary>
    public class FixedTimeOnSetDaysSchedule : ISchedule
    {
        private readonly IFixedTimeScheduleConfiguration configuration;
        private readonly IClock clock;
        private readonly List<int> days;
        private static readonly TimeSpan Slack = TimeSpan.FromSeconds(5);

        public FixedTimeOnSetDaysSchedule(IFixedTimeScheduleConfiguration configuration, IClock clock)
        {
            this.configuration = configuration;
            this.clock = clock;
            // Snapshot of the configured weekdays as ints sorted ascending, Sunday being 0 and
            // Saturday 6; later changes to configuration.WeekDays do not reach it.
            days = configuration.WeekDays.OrderBy(dayOfWeek => dayOfWeek).Select(dayOfWeek => (int)dayOfWeek).ToList();
        }

        /// <summary>
        /// Check if execution should start whitin the slack.
        /// If it's has not been executed today then run otherwise
        /// calulate the next execution date.
        /// </summary>
        /// <param name="lastRun"></param>
        /// <returns></returns>
        public DateTime? CalculateNextRun(DateTime? lastRun)
        {
            if (lastRun > clock.Now)
            {
                throw new BusinessLogicException("Schedule cannot have executed in the future");
            }
            if ((configuration.WeekDays.Count == 0) || (configuration.UpdateTimeOfDay == null))
            {
                return null;
            }
            // When ServerStartThreshold is null the subtraction yields null and the comparison is
            // false, so no start-up run happens.
            if (lastRun==null && configuration.RunWhenServerStarts && configuration.LastUpdate != null
                && (clock.Now - configuration.ServerStartThreshold) > configuration.LastUpdate)
            {
                return clock.Now;
            }
            var dateNow = GetLastScheduleDateTimeWithinSlack(lastRun);
            if (dateNow != null)
            {
                return dateNow;
            }
            var nextRun = clock.Today.AddDays(RunsAfterDays(configuration.UpdateTimeOfDay.Value));
            return nextRun + configuration.UpdateTimeOfDay;
        }
        private int RunsAfterDays(TimeSpan timeOfDay)
        {
            var today = (int) clock.Now.DayOfWeek;
            if (days.Contains(today) && (clock.Now.TimeOfDay < timeOfDay))
            {
                return 0;
            }
            // Days are sorted, so this is the nearest later weekday this week; 0 means none, as
            // Sunday can never be later than today.
            var nextDay = days.Where(day => day > today).FirstOrDefault();
            if (nextDay > 0)
            {
                return nextDay - today;
            }
            var firstDay = days.Where(day => day <= today).FirstOrDefault();
            // Wraps into next week to the earliest configured day. Example: days Monday (1) and
            // Wednesday (3), today Friday (5): no later day, firstDay 1, so 7 - 5 + 1 = 3 days,
            // next Monday.
            return 7 - today + firstDay;
        }

        private DateTime? GetLastScheduleDateTimeWithinSlack(DateTime? lastRun)
        {
            // Holds only on a run day when now is past the slot by less than five seconds.
            // Example: slot 06:00, now 06:00:03, lastRun null or before today 06:00, gives today
            // 06:00.
            if (days.Contains((int) clock.Now.DayOfWeek)
                && (clock.Now.TimeOfDay > configuration.UpdateTimeOfDay)
                && (clock.Now.TimeOfDay - Slack < configuration.UpdateTimeOfDay))
            {
                if (lastRun != null)
                {
                    if ((clock.Today + configuration.UpdateTimeOfDay) > lastRun)
                    {
                        return clock.Today + configuration.UpdateTimeOfDay;
                    }
                }
                else
                {
                    return clock.Today + configuration.UpdateTimeOfDay;
                }
            }
            return null;
        }
    }
}
