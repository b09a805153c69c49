/*
 * Keeps the list of named schedules and, when the manager starts, starts a worker for each, taken
 * from the service locator. Schedules whose worker fails to start are kept in a separate list and
 * retried by one background thread every five seconds until the list is empty or the thread is
 * interrupted by a stop or restart. Stopping asks every worker to stop, logging rather than
 * throwing failures, and then ends the retry thread. Most members take the same lock object;
 * Monitor locks are reentrant, so the nested locks here do not block their own thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework.ScheduleManager
{
    public class ScheduleManager : IScheduleManager
    {
        private readonly ILog log;
        private readonly IClock clock;
        private readonly IServiceLocator locator;
        private readonly ISuspendCurrentThread suspendCurrentThread;
        private readonly List<ScheduleInfo> schedules;
        private readonly object lockObject = new object();
        /// <summary>
        /// Schedules whose worker threw on start; StartSchedule removes an earlier entry with the
        /// same name first, so each name appears at most once.
        /// </summary>
        private readonly List<ScheduleInfo> schedulesFailedToStart = new List<ScheduleInfo>();
        private bool isStarted;
        /// <summary>
        /// Set by StartThreadForFailedSchedules and cleared by the thread itself when its loop
        /// ends.
        /// </summary>
        private Thread startFailedSchedulesThread;

        public ScheduleManager(ILog log, IClock clock, IServiceLocator locator, ISuspendCurrentThread suspendCurrentThread)
        {
            this.log = log;
            this.clock = clock;
            this.locator = locator;
            this.suspendCurrentThread = suspendCurrentThread;
            schedules = new List<ScheduleInfo>();
        }

        public bool IsStarted
        {
            get { return isStarted; }
        }

        public int NumberOfRealSchedules
        {
            get
            {
                lock (lockObject)
                {
                    return schedules.Count;
                }
            }
        }

        public void Start()
        {
            lock (lockObject)
            {
                if (!isStarted)
                {
                    log.Trace(new StartScheduleManager());
                    StartSchedules();
                    // Set only after StartSchedules returns, so a second Start while running is
                    // ignored; a failed worker start still leaves the manager started.
                    isStarted = true;
                }
            }
        }

        public void Stop()
        {
            lock (lockObject)
            {
                if (isStarted)
                {
                    log.Trace(new StopScheduleManager());

                    StopRunningSchedules();

                    isStarted = false;
                }
            }
        }

        private void StartSchedules()
        {
            lock (lockObject)
            {
                // Workers from an earlier start and the retry thread are stopped before new
                // workers replace them, and the failed list is rebuilt from scratch.
                StopRunningSchedules();
                schedulesFailedToStart.Clear();
                foreach (var scheduleInfo in schedules)
                {
                    StartSchedule(scheduleInfo);
                }

                if (schedulesFailedToStart.Count > 0)
                {
                    StartThreadForFailedSchedules();
                }
            }
        }

        private void StartSchedule(ScheduleInfo scheduleInfo)
        {
            // Drops an earlier failure for the same name so a schedule is never queued twice for
            // retry.
            var inSchedulesFailedToStart = schedulesFailedToStart.Where(x => x.Name == scheduleInfo.Name).FirstOrDefault();
            if (inSchedulesFailedToStart != null)
            {
                schedulesFailedToStart.Remove(inSchedulesFailedToStart);
            }

            try
            {
                StartScheduleWorker(scheduleInfo);
            }
            catch (Exception e)
            {
                schedulesFailedToStart.Add(scheduleInfo);
                // The failure puts the schedule into the Error state and logs a start error; it is
                // not rethrown, so the remaining schedules still start.
                scheduleInfo.SetErrorDetails(new StartScheduleError(scheduleInfo.Name, e), e);
            }
        }

        public void AddSchedule(string name, ISchedule schedule, IEnumerable<ITask> tasks, ITaskRetryPolicy retryPolicy)
        {
            lock (lockObject)
            {
                // Each task is wrapped with the manager's log and clock. Adding does not start a
                // worker; that happens on Start or through RestartSchedule.
                var tasksToExecute = tasks.Select(task => new TaskInfo(task, log, clock)).ToList();
                var scheduleInfo = new ScheduleInfo(name, ScheduleState.Idle, tasksToExecute, retryPolicy, log)
                    {
                        Schedule = schedule
                    };
                schedules.Add(scheduleInfo);
                Monitoring.ScheduleInfoWMI.Publish(scheduleInfo, log);
            }
        }

        public void RestartSchedule(string name, ISchedule schedule, IEnumerable<ITask> tasks, ITaskRetryPolicy retryPolicy)
        {
            lock (lockObject)
            {
                if (!isStarted)
                {
                    throw new InvalidOperationException("Cannot re-start a schedule when the schedule manager has not started or has been stopped");
                }

                // Stops the old worker and drops it from both lists; an unknown name does nothing.
                StopAndRemoveSchedule(name);

                AddSchedule(name, schedule, tasks, retryPolicy);

                // AddSchedule appends, so the last entry is the schedule just added.
                var lastScheduleInfo = schedules.Last();

                StartSchedule(lastScheduleInfo);

                // A failed start is retried as in StartSchedules; the retry thread is started anew.
                if (schedulesFailedToStart.Contains(lastScheduleInfo))
                {
                    // Stopping first leaves a single retry thread; with no thread running, the
                    // stop does nothing.
                    StopThreadForFailedSchedules();
                    StartThreadForFailedSchedules();
                }
            }
        }

        public void StopAndRemoveSchedule(string name)
        {
            // Takes the first schedule with the exact, case-sensitive name; a missing name does
            // nothing.
            var scheduleInfo = schedules.Where(scheduleInfo1 => scheduleInfo1.Name.Equals(name)).FirstOrDefault();
            if (scheduleInfo != null)
            {
                StopAndRemoveSingleRunningSchedule(scheduleInfo);
            }
        }

        public DateTime? GetNextRunTime(string scheduleName)
        {
            DateTime? result = null;
            var scheduleInfo = schedules.Where(scheduleInfo1 => scheduleInfo1.Name.Equals(scheduleName)).FirstOrDefault();
            if (scheduleInfo != null)
            {
                // Computed from the schedule's LastRun at call time; null for an unknown name or
                // when no next run exists.
                result = scheduleInfo.NextScheduledRun;
            }
            return result;
        }

        private void StartScheduleWorker(ScheduleInfo scheduleInfo)
        {
            lock (lockObject)
            {
                // The worker is resolved on every start and stored on the schedule before Start is
                // called, so StopRunningSchedules can reach it even when Start throws.
                var scheduleWorker = locator.Get<IScheduleWorker>();
                scheduleInfo.Worker = scheduleWorker;
                scheduleWorker.Start(scheduleInfo);
            }
        }

        private void StopRunningSchedules()
        {
            log.Trace(new StopSchedules());

            lock (lockObject)
            {
                foreach (var scheduleInfo in schedules)
                {
                    // Schedules without an assigned worker are skipped. A stop failure is logged
                    // and the loop goes on, so one failing worker does not leave the others
                    // running.
                    if (scheduleInfo.Worker != null)
                    {
                        log.Trace(new StopSchedule(scheduleInfo.Name));
                        try
                        {
                            scheduleInfo.Worker.Stop();
                        }
                        catch (Exception e)
                        {
                            log.TraceException(new StopScheduleError(scheduleInfo.Name, e));
                        }
                    }
                }
            }

            StopThreadForFailedSchedules();
        }

        private void StopAndRemoveSingleRunningSchedule(ScheduleInfo scheduleInfo)
        {
            lock (lockObject)
            {
                if (scheduleInfo.Worker != null)
                {
                    log.Trace(new StopSchedule(scheduleInfo.Name));
                    try
                    {
                        scheduleInfo.Worker.Stop();
                    }
                    catch (Exception e)
                    {
                        log.TraceException(new StopScheduleError(scheduleInfo.Name, e));
                    }
                }
                // Removing from both lists keeps the retry thread from starting a schedule that is
                // gone.
                if (schedules.Contains(scheduleInfo))
                {
                    schedules.Remove(scheduleInfo);
                }
                if (schedulesFailedToStart.Contains(scheduleInfo))
                {
                    schedulesFailedToStart.Remove(scheduleInfo);
                }
            }
        }

        private void StartThreadForFailedSchedules()
        {
            // A background thread, so it does not keep the process alive on shutdown.
            startFailedSchedulesThread = new Thread(ExecuteStartFailedSchedules)
                                             {
                                                 Name = "StartFailedSchedules",
                                                 IsBackground = true
                                             };
            startFailedSchedulesThread.Start();
        }

        private void StopThreadForFailedSchedules()
        {
            lock (lockObject)
            {
                // Join waits until the retry loop has ended before the caller goes on. The thread
                // is read once, as the loop clears the field when it ends.
                var thread = startFailedSchedulesThread;
                if (thread != null)
                {
                    thread.Interrupt();
                    thread.Interrupt();
                    thread.Join();
                }
            }
        }

        private void ExecuteStartFailedSchedules()
        {
            // The manager lock is taken only while the failed schedules are tried, not during the
            // 5-second pause, so other locked calls do not wait for the retries.
            while (schedulesFailedToStart.Count > 0)
            {
                try
                {
                    // An interrupt (from Stop or a restart) ends the loop.
                    suspendCurrentThread.Suspend(5000);
                    // Runs only after each pause, so the first retry comes five seconds after the
                    // failure rather than at once.
                    TryStartFailedSchedules();
                }
                catch (ThreadInterruptedException)
                {
                    break;
                }
                catch (Exception e)
                {
                    // Any other failure is logged and the loop retries after the next pause.
                    log.Trace(new ErrorWhenTryingToStartFailedSchedule(e));
                }
            }
            startFailedSchedulesThread = null;
        }

        private void TryStartFailedSchedules()
        {
            lock (lockObject)
            {
                // Walks the list backwards so RemoveAt(i) only shifts entries already visited.
                // Example: [A, B, C] where C and B start: i=2 removes C, i=1 removes B, i=0 tries
                // A.
                for (var i = schedulesFailedToStart.Count - 1; i >= 0; i--)
                {
                    var scheduleInfo = schedulesFailedToStart[i];

                    try
                    {
                        StartScheduleWorker(scheduleInfo);
                        schedulesFailedToStart.RemoveAt(i);
                        log.Trace(new FailedScheduleStarted(scheduleInfo.Name));
                    }
                    catch (Exception e)
                    {
                        // A schedule that still fails stays in the list and its error details are
                        // refreshed.
                        scheduleInfo.SetErrorDetails(e.Message, e);
                    }
                }
            }
        }
    }
}
