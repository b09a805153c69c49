namespace FM.Tests.Core
{
    using System;
    using System.Threading;

    using FM.Common.Framework.Logging;
    using FM.Core.Framework.ScheduleManager;

    using Xunit;

    /// <summary>
    /// A schedule that fails to start is retried on a thread of its own, which does not hold up the
    /// manager's other calls while it waits for the next try.
    /// </summary>
    public class ScheduleManagerTests
    {
        private class Waits : ISuspendCurrentThread
        {
            public readonly ManualResetEventSlim Waiting = new ManualResetEventSlim();

            public void Suspend(int sleepTimeInMilliseconds)
            {
                this.Waiting.Set();
                Thread.Sleep(Timeout.Infinite);
            }
        }

        [Fact]
        public void AScheduleThatKeepsFailingToStartDoesNotHoldUpStop()
        {
            var waits = new Waits();
            // The locator has no schedule worker, so the schedule fails to start.
            var manager = new ScheduleManager(new CallRecorder<ILog>().Instance, null, new ServiceLocatorFake(), waits);
            manager.AddSchedule("failing", new CallRecorder<ISchedule>().Instance, new ITask[0], new CallRecorder<ITaskRetryPolicy>().Instance);
            manager.Start();
            Assert.True(waits.Waiting.Wait(TimeSpan.FromSeconds(5)));

            var stop = new Thread(manager.Stop) { IsBackground = true };
            stop.Start();

            Assert.True(stop.Join(TimeSpan.FromSeconds(5)));
            Assert.False(manager.IsStarted);
        }

        [Fact]
        public void AScheduleThatFailsToStartOnARestartIsRetried()
        {
            var waits = new Waits();
            var manager = new ScheduleManager(new CallRecorder<ILog>().Instance, null, new ServiceLocatorFake(), waits);
            manager.Start();
            // The locator has no schedule worker, so the restarted schedule fails to start.
            manager.RestartSchedule("failing", new CallRecorder<ISchedule>().Instance, new ITask[0], new CallRecorder<ITaskRetryPolicy>().Instance);

            Assert.True(waits.Waiting.Wait(TimeSpan.FromSeconds(5)));
            manager.Stop();
        }
    }
}
