/*
 * Runs one schedule on a background thread: each pass sleeps until the next scheduled or retry
 * time, then runs the schedule's tasks and reports the outcome to its retry policy. A scheduled
 * run executes every task after calling NewScheduledRun, while a retry run executes only tasks
 * left in the Retry state. The loop ends when Stop sets the stop flag and interrupts the thread,
 * or when the schedule has no next scheduled run. Unexpected errors are logged once per streak and
 * followed by a ten-second pause.
 */
using System;
using System.Threading;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework.ScheduleManager
{
    public class ScheduleWorker : IScheduleWorker
    {
        private readonly IClock clock;
        private readonly ISuspendCurrentThread suspendCurrentThread;
        private readonly Thread thread;
        private bool isStopping;
        private bool faultedOnLastRun;
        private string name;
        private readonly ILog log;
        private ScheduleInfo ScheduleInfo { get; set; }

        public ScheduleWorker(ILog log, IClock clock, ISuspendCurrentThread suspendCurrentThread)
        {
            this.clock = clock;
            this.suspendCurrentThread = suspendCurrentThread;
            this.log = log;
            // Created here but started only by Start, which can succeed just once because a Thread
            // cannot be restarted; as a background thread it does not keep the process alive.
            thread = new Thread(Execute) { IsBackground = true };
        }

        public void Start(ScheduleInfo scheduleInfo)
        {
            ScheduleInfo = scheduleInfo;
            Name = scheduleInfo.Name;
            log.Trace(new StartScheduleWorker(Name));
            thread.Start();
        }

        public void Stop()
        {
            log.Trace(new StopScheduleWorker(Name));
            isStopping = true;
            thread.Interrupt();
            thread.Interrupt(); // We need to interrupt twice. Second time if it is in suspendThread command
            // Join waits until Execute has left its loop, including any task run already in
            // progress.
            thread.Join();
        }
        
        private string Name
        {
            get { return name; }
            set
            {
                name = value;
                if (thread != null)
                {
                    thread.Name = name;
                }
            }
        }
        
        private void Execute()
        {
            while (!isStopping)
            {
                try
                {
                    try
                    {
                        ScheduleInfo.State = ScheduleState.Idle;
                        DateTime? nextScheduled = ScheduleInfo.NextScheduledRun;
                        DateTime? nextRetry = ScheduleInfo.NextRetryRun;
                        // A null next scheduled run ends the schedule: the worker detaches itself
                        // from the ScheduleInfo and leaves its loop after this pass.
                        if (nextScheduled != null)
                        {
                            int millisecondsToNextScheduledRun = MillisecondsFromNow(nextScheduled.Value);
                            int millisecondsToNextRetryRun = nextRetry.HasValue ? MillisecondsFromNow(nextRetry.Value) : int.MaxValue;

                            if (Math.Min(millisecondsToNextScheduledRun, millisecondsToNextRetryRun) <= 0)
                            {
                                bool isScheduledRun = false;
                                // Missing retry time counts as int.MaxValue, so the scheduled run
                                // wins. Ties go to the retry path: when both times are overdue and
                                // clamp to 0, only Retry-state tasks run and NewScheduledRun is
                                // not called.
                                if (millisecondsToNextScheduledRun < millisecondsToNextRetryRun)
                                {
                                    ScheduleInfo.RetryPolicy.NewScheduledRun();
                                    isScheduledRun = true;
                                }
                                ScheduleInfo.State = ScheduleState.Running;
                                RunTasks(!isScheduledRun);
                            }
                            else
                            {
                                // Sleeps until the earlier of the two times; an interrupt from
                                // Stop ends the wait early through the ThreadInterruptedException
                                // catch, and the loop then re-checks the stop flag.
                                suspendCurrentThread.Suspend(Math.Min(millisecondsToNextScheduledRun, millisecondsToNextRetryRun));
                            }
                        }
                        else
                        {
                            ScheduleInfo.Worker = null;
                            isStopping = true;
                        }
                        if(faultedOnLastRun)
                        {
                            log.Trace(new ScheduleWorkerExecutionRecovered(Name));
                            faultedOnLastRun = false;
                        }
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Only the first failure of a streak is logged, so an error repeating
                        // every ten seconds does not flood the log.
                        if (!faultedOnLastRun)
                        {
                            log.TraceException(new ScheduleWorkerExecutionError(Name, ex));
                            faultedOnLastRun = true;
                        }
                        suspendCurrentThread.Suspend(10000);
                    }
                }
                catch 
                {
                    // Reached when the inner catch itself throws, e.g. an interrupt during its
                    // ten-second pause; this catch pauses again before the loop re-checks the stop
                    // flag.
                    try
                    {
                        suspendCurrentThread.Suspend(10000);
                    }
                    catch (ThreadInterruptedException)
                    {
                    }
                }
            }
        }

        private void RunTasks(bool runOnlyFailedTasks)
        {
            log.Trace(new ProcessingSchedule(name));
            bool retryNeeded = false;
            foreach (var taskInfo in ScheduleInfo.Tasks)
            {
                // A task runs when the schedule's RunTaskNow allows it, which is checked before
                // each task, and either this is a full run or the task is in the Retry state.
                if (ScheduleInfo.RunTaskNow() && (runOnlyFailedTasks && taskInfo.State == TaskState.Retry || !runOnlyFailedTasks))
                {
                    log.Trace(new RunningTask(ScheduleInfo.Name, taskInfo.Name));
                    taskInfo.RunTask(ScheduleInfo);
                    retryNeeded = retryNeeded || taskInfo.State == TaskState.Retry;
                }
            }
            ScheduleInfo.LastRun = clock.Now;
            // The policy hears Retry if any task that ran ended in the Retry state; otherwise it
            // hears SuccessOrNoRetry.
            if (retryNeeded)
            {
                ScheduleInfo.RetryPolicy.Retry();
            }
            if (!retryNeeded)
            {
                ScheduleInfo.RetryPolicy.SuccessOrNoRetry();
            }
        }

        /// <summary>
        /// Past times clamp to 0, so an overdue run fires at once. Waits longer than about
        /// 24.8 days clamp to int.MaxValue milliseconds, and the loop recomputes after waking.
        /// </summary>
        private int MillisecondsFromNow(DateTime time)
        {
            DateTime now = clock.Now;
            if (time < now) return 0;
            return (int)Math.Min((time - now).TotalMilliseconds, int.MaxValue);
        }
    }
}
