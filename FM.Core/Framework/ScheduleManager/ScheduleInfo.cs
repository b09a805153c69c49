/*
 * Holds the runtime record of one named schedule: its tasks, timing, retry policy, worker, last
 * run and error state. Next run and next retry times are not stored but recomputed from LastRun on
 * every read through the schedule and the retry policy. State changes are made under a lock and
 * logged once per actual change; SetErrorDetails sets the Error state together with the message
 * and exception.
 */
using System;
using System.Collections.Generic;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework.ScheduleManager
{
    public class ScheduleInfo
    {
        private readonly object lockObject = new object();
        private ILog Log { get; set; }
        private string errorMessage;
        private ScheduleState state;

        public ScheduleInfo(string name, ScheduleState state, IEnumerable<TaskInfo> tasks, ITaskRetryPolicy retryPolicy, ILog log)
        {
            this.state = state;
            Log = log;
            Name = name;
            Tasks = tasks;
            RetryPolicy = retryPolicy;
        }

        public ScheduleState State
        {
            get
            {
                lock (lockObject)
                {
                    return state;
                }
            }
            set
            {
                lock (lockObject)
                {
                    // Assigning the current state again logs nothing.
                    if (state != value)
                    {
                        state = value;
                        Log.Trace(new ScheduleStateChanged(Name, state.ToString()));
                    }
                }
            }
        }

        public ISchedule Schedule { get; set; }
        public ITaskRetryPolicy RetryPolicy { get; private set; }
        public IScheduleWorker Worker { get; set; }

        public DateTime? LastRun { get; set; }
        public string Name { get; private set; }
        public Exception ErrorCause { get; private set; }

        public string ErrorMessage
        {
            get
            {
                return errorMessage;
            }
            set
            {
                // Keeps the message being replaced, so one earlier error stays readable; setting
                // the same text twice makes both properties equal.
                PreviousErrorMessage = errorMessage;
                errorMessage = value;
            }
        }

        public string PreviousErrorMessage { get; private set; }
        public IEnumerable<TaskInfo> Tasks { get; private set; }

        /// <summary>
        /// Null if there are no Next Run
        /// </summary>
        public DateTime? NextScheduledRun
        {
            get
            {
                // Recomputed on each read from LastRun, so it moves as soon as LastRun is set;
                // null when no Schedule is assigned or the schedule has no next run.
                return CalcNextScheduledRun(LastRun);
            }
        }
        public DateTime? NextRetryRun
        {
            get
            {
                return CalcNextRetryRun(LastRun);
            }
        }

        /// <summary>
        /// Null if there are no Next Run
        /// </summary>
        /// <param name="lastExecuted"></param>
        /// <returns></returns>
        private DateTime? CalcNextScheduledRun(DateTime? lastExecuted)
        {
            if (Schedule == null)
            {
                return null;
            }
            var nextRun = Schedule.CalculateNextRun(lastExecuted);
            return nextRun;
        }

        private DateTime? CalcNextRetryRun(DateTime? lastExecuted)
        {
            var nextRetry = RetryPolicy.CalculateNextRetry(lastExecuted);
            return nextRetry;
        }

        public void SetErrorDetails(string message, Exception e)
        {
            // Setting State here logs a state change unless the schedule is already in Error.
            State = ScheduleState.Error;
            ErrorMessage = message;
            ErrorCause = e;
        }

        public void SetErrorDetails(ITraceEvent traceEvent, Exception e)
        {
            SetErrorDetails(e.Message, e);
            Log.Trace(traceEvent);
        }

        public bool RunTaskNow()
        {
            // True whenever the schedule yields any next run time, past or future; the time is not
            // compared with now.
            return (NextScheduledRun != null);
        }
    }
}
