/*
 * Starts a ScheduleWorker on a schedule whose CalculateNextRun answers forty days past a fixed
 * clock. A fake suspender records the requested sleep and then blocks the worker thread. The test
 * checks that the one recorded wait is positive and that the retry policy saw no new scheduled
 * run.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    using FM.Common.Framework;
    using FM.Common.Framework.Logging;
    using FM.Core.Framework.ScheduleManager;

    using Xunit;

    /// <summary>
    /// A schedule worker whose next run lies further ahead than a single wait can cover.
    /// </summary>
    public class ScheduleWorkerLongWaitTests
    {
        private class Clock : IClock
        {
            /// <summary>
            /// Fixed instant from which the schedule's forty-day answer is computed.
            /// </summary>
            public DateTime Now { get; } = new DateTime(2024, 3, 10, 8, 0, 0);

            public DateTime Today => Now.Date;
        }

        private class Waits : ISuspendCurrentThread
        {
            /// <summary>
            /// Every wait requested, in milliseconds, read after Stop.
            /// </summary>
            public readonly List<int> Milliseconds = new List<int>();

            public readonly ManualResetEventSlim Waiting = new ManualResetEventSlim();

            /// <summary>
            /// Signals the test, then blocks the worker thread for good, so the worker never asks
            /// for a second wait.
            /// </summary>
            public void Suspend(int sleepTimeInMilliseconds)
            {
                this.Milliseconds.Add(sleepTimeInMilliseconds);
                this.Waiting.Set();
                Thread.Sleep(Timeout.Infinite);
            }
        }

        [Fact]
        public void ARunMonthsAheadIsWaitedForAndNotRunAtOnce()
        {
            var clock = new Clock();
            var waits = new Waits();
            var retries = new CallRecorder<ITaskRetryPolicy>();
            var schedule = new ScheduleInfo("monthly", ScheduleState.Idle, new List<TaskInfo>(), retries.Instance, new CallRecorder<ILog>().Instance)
            {
                Schedule = new CallRecorder<ISchedule>().Answer("CalculateNextRun", args => (DateTime?)clock.Now.AddDays(40)).Instance
            };
            var worker = new ScheduleWorker(new CallRecorder<ILog>().Instance, clock, waits);

            worker.Start(schedule);
            // Gives the worker up to five seconds to reach Suspend.
            var waited = waits.Waiting.Wait(TimeSpan.FromSeconds(5));
            worker.Stop();

            Assert.True(waited);
            // A positive value shows the over-long span did not reach Suspend as a negative or
            // zero int.
            Assert.True(waits.Milliseconds.Single() > 0);
            // No NewScheduledRun call on the retry policy means the task was not run at once.
            Assert.DoesNotContain(retries.Calls, c => c.Item1 == "NewScheduledRun");
        }
    }
}
