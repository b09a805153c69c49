/*
 * Wraps one ITask with its run state, last start time and last error. RunTask serializes runs of
 * the task with a lock and runs it inside a request scope, optionally also inside a read-committed
 * transaction. Any exception becomes an Error or Retry state according to the schedule's retry
 * policy. A successful run after a failure logs that the task has recovered.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework.ScheduleManager
{
    public class TaskInfo
    {
        private readonly ILog log;
        private readonly IClock clock;

        public string Name
        {
            get
            {
                return Task.Name;
            }
        }

        public TaskState State { get; private set; }
        public DateTime? LastExecuted { get; private set; }
        public ITask Task { get; private set; }
        public Exception ErrorCause { get; private set; }
        public string ErrorMessage { get; private set; }

        private readonly object lockObject = new object();

        public TaskInfo(ITask task, ILog log, IClock clock)
        {
            LastExecuted = null;
            State = TaskState.NotRunning;
            Task = task;
            this.log = log;
            this.clock = clock;
        }

        private void SetErrorDetails(ITraceEvent traceEvent, Exception e, ICollection<Type> retryExceptions)
        {
            if (e != null && retryExceptions != null)
            {
                // Retry exceptions are matched by exact type, so derived exceptions do not match;
                // an empty list makes every failure a retry, and a null list makes every failure
                // an error.
                if (retryExceptions.Contains(e.GetType()) || retryExceptions.Count == 0)
                {
                    State = TaskState.Retry;
                }
                else
                {
                    State = TaskState.Error;
                }
            }
            else
            {
                State = TaskState.Error;
            }

            ErrorMessage = traceEvent.Message;
            ErrorCause = e;
            log.TraceException(traceEvent);
        }

        public void RunTask(ScheduleInfo schedule)
        {
            lock (lockObject)
            {
                try
                {
                    using (new RequestScope())
                    {
                        if (Task.UseTransactionScope)
                        {
                            RunWithTransactionScope(schedule);
                        }
                        else
                        {
                            DoRunTask(schedule);
                        }
                    }
                }
                catch (Exception ex)
                {
                    SetErrorDetails(new ErrorRunningTask(schedule.Name, Name, ex), ex, schedule.RetryPolicy.RetryExceptions);
                }
            }
        }

        private void RunWithTransactionScope(ScheduleInfo schedule)
        {
            var options = new TransactionOptions
            {
                IsolationLevel = IsolationLevel.ReadCommitted,
                Timeout = Transactions.MaximumTransactionTimeout
            };
            // Complete is reached only if the task returns; if it throws, disposing the scope
            // without Complete rolls the work back before the exception reaches RunTask's catch.
            using (var ts = new TransactionScope(TransactionScopeOption.Required, options))
            {
                DoRunTask(schedule);
                ts.Complete();
            }
        }

        private void DoRunTask(ScheduleInfo schedule)
        {
            // Captured before State is overwritten, so the recovery message can be logged after a
            // successful run.
            bool faulted = State == TaskState.Error || State == TaskState.Retry;

            State = TaskState.Running;
            // If Task.Run throws, State stays Running until RunTask's catch replaces it with Error
            // or Retry, and LastExecuted keeps this start time.
            LastExecuted = clock.Now;
            Task.Run();
            State = TaskState.NotRunning;

            if (faulted)
            {
                log.Trace(new TaskRecovered(schedule.Name, Name));
            }
        }
    }
}
