/*
 * Runs one task of type TTask at a time on a thread-pool thread and reports its progress. Start
 * sets the in-progress flag, then resolves the task from the service locator inside a RequestScope
 * and runs it. It then calls the OnTaskCompleted hook with the outcome in a second scope.
 * GetProgress pairs the most recent task's progress text with the flag. Exceptions from the run or
 * the hook are logged through ILog, anything escaping the logging is swallowed, and the flag is
 * cleared on each of these paths.
 */
using System;
using System.Threading.Tasks;

using FM.Common.Framework;
using FM.Common.Framework.Logging;
using FM.Core.Framework.Logging;

namespace FM.Core.Framework
{
    public abstract class BackgroundTaskManagerBase<TTask, TParameter> : IBackgroundTaskManager<TParameter> where TTask : class, IBackgroundTask<TParameter> where TParameter : class
    {        
        protected readonly IServiceLocator serviceLocator;
        protected TTask task;

        private bool inProgress;

        protected BackgroundTaskManagerBase(IServiceLocator serviceLocator)
        {
            this.serviceLocator = serviceLocator;
        }

        public void Start(TParameter parameter)
        {
            // A call made while a run is active returns without starting anything or raising an
            // error. The flag is set before the work is queued, so a call made right after sees
            // it.
            if (inProgress)
            {
                return;
            }

            inProgress = true;

            Task.Factory.StartNew(() =>
            {
                try
                {
                    try
                    {
                        var successful = false;

                        try
                        {
                            using (var scope = new RequestScope())
                            {
                                // Stored in a field rather than a local so that GetProgress can
                                // read the task while it runs and after it ends.
                                task = serviceLocator.Get<TTask>();
                                // If resolving or starting the task throws, successful stays
                                // false, and the finally block still reports that false outcome to
                                // OnTaskCompleted.
                                successful = task.Start(parameter);
                            }
                        }
                        finally
                        {
                            // A new scope is opened because the one used to run the task has
                            // already been disposed by this point.
                            using (var scope = new RequestScope())
                            {
                                OnTaskCompleted(successful);
                                inProgress = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error records the task type's name, so the log shows which subclass
                        // failed.
                        serviceLocator.Get<ILog>().TraceException(new BackgroundTaskExecutionError(typeof(TTask).ToString(), ex));
                        inProgress = false;
                    }
                }
                catch
                {
                    // Ignore
                    inProgress = false;
                }
            });
        }

        protected virtual void OnTaskCompleted(bool successful)
        {
        }

        public Tuple<string, bool> GetProgress()
        {
            // Before the first run the progress text is empty. After a run the last task's text is
            // still returned, paired with false.
            return new Tuple<string, bool>(task != null ? task.GetProgress() : string.Empty, inProgress);
        }
    }
}
