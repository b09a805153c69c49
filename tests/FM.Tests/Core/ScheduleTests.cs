/*
 * Exercises FixedTimeEverydaySchedule and IntervalSchedule through CalculateNextRun. Each schedule
 * is built on a private Clock pinned to one instant, so expected times are exact. The argument to
 * CalculateNextRun is the previous run, and null means the schedule has not run yet.
 */
namespace FM.Tests.Core
{
    using System;

    using FM.Common.Framework;
    using FM.Core.Framework.ScheduleManager;

    using Xunit;

    /// <summary>
    /// When the scheduled tasks run next: the daily ones at their time of day (today while that time
    /// has not passed, with a few seconds' slack on the first run), the interval ones after their
    /// interval, days before seconds.
    /// </summary>
    public class ScheduleTests
    {
        /// <summary>
        /// Midnight of a fixed day; every clock reading and expected value is built from it.
        /// </summary>
        private static readonly DateTime Today = new DateTime(2024, 3, 10);

        [Fact]
        public void ADailyTaskRunsTodayUntilItsTimeHasPassed()
        {
            var beforeTwo = new FixedTimeEverydaySchedule(new Clock(Today.AddHours(1))) { TimeOfDay = 2 };
            // At 02:00:04, four seconds late, the next run is still today at 02:00: the slack the
            // first run allows.
            var justAfterTwo = new FixedTimeEverydaySchedule(new Clock(Today.AddHours(2).AddSeconds(4))) { TimeOfDay = 2 };
            var afterTwo = new FixedTimeEverydaySchedule(new Clock(Today.AddHours(3))) { TimeOfDay = 2 };

            Assert.Equal(Today.AddHours(2), beforeTwo.CalculateNextRun(null));
            Assert.Equal(Today.AddHours(2), justAfterTwo.CalculateNextRun(null));
            // At 03:00 the time has passed, so the first run moves to 02:00 the next day.
            Assert.Equal(Today.AddDays(1).AddHours(2), afterTwo.CalculateNextRun(null));
        }

        [Fact]
        public void ADailyTaskThatRanTodayRunsAgainTomorrowAtItsTimeSpan()
        {
            var schedule = new FixedTimeEverydaySchedule(new Clock(Today.AddHours(5))) { TimeSpanOfDay = new TimeSpan(4, 30, 0) };

            // A last run today at 04:30 gives tomorrow at 04:30.
            Assert.Equal(Today.AddDays(1).Add(new TimeSpan(4, 30, 0)), schedule.CalculateNextRun(Today.Add(new TimeSpan(4, 30, 0))));
            // A last run the day before gives today at 04:30, a time already past on the 05:00
            // clock.
            Assert.Equal(Today.Add(new TimeSpan(4, 30, 0)), schedule.CalculateNextRun(Today.AddDays(-1).Add(new TimeSpan(4, 30, 0))));
        }

        [Fact]
        public void AnIntervalTaskRunsAtOnceThenAfterItsInterval()
        {
            var now = Today.AddHours(8);
            var seconds = new IntervalSchedule(new Clock(now)) { IntervalInSeconds = 90 };
            var days = new IntervalSchedule(new Clock(now)) { IntervalInSeconds = 90, IntervalInDays = 0.5 };

            // Never run, so the next run is the clock's now.
            Assert.Equal(now, seconds.CalculateNextRun(null));
            Assert.Equal(now.AddSeconds(90), seconds.CalculateNextRun(now));
            // IntervalInDays 0.5 wins over IntervalInSeconds 90: 0.5 × 24 h gives 12 hours after
            // the last run.
            Assert.Equal(now.AddHours(12), days.CalculateNextRun(now));
        }

        /// <summary>
        /// Fixed IClock whose Today is the date part of Now.
        /// </summary>
        private class Clock : IClock
        {
            public Clock(DateTime now)
            {
                Now = now;
            }

            public DateTime Now { get; }

            public DateTime Today => Now.Date;
        }
    }
}
