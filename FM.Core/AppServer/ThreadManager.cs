/*
 * Runs actions later or on background threads. RunAfterDelay uses a one-shot timer;
 * RunInBackgroundThread starts a new thread at once, while CreateNewBackgroundThread returns it
 * unstarted. Threads are created as background threads, so they don't keep the process alive.
 */
namespace FM.Core.AppServer
{
    using System;
    using System.Threading;
    using System.Timers;

    using FM.Common.Framework;

    public class ThreadManager : IThreadManager
    {
        /// <summary>
        /// Runs the given action by using System.Timer class.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="delay">The delay.</param>
        public void RunAfterDelay(Action action, TimeSpan delay)
        {
            // AutoReset false fires the action once; Interval must be positive, so a zero delay
            // throws ArgumentException.
            var timer = new System.Timers.Timer
                            {
                                AutoReset = false,
                                Enabled = false,
                                Interval = delay.TotalMilliseconds
                            };
            // Elapsed is raised on a thread-pool thread, so the action runs there, not on the
            // caller's thread.
            timer.Elapsed += (source, eventArgs) => action();
            timer.Start();
        }

        public void RunInBackgroundThread(Action action, string threadName = null)
        {
            CreateBackgroundThread(action, threadName).Start();
        }

        /// <summary>
        /// The caller must call Start on the returned thread.
        /// </summary>
        public Thread CreateNewBackgroundThread(Action action, string threadName = null)
        {
            return CreateBackgroundThread(action, threadName);
        }

        private Thread CreateBackgroundThread(Action action, string threadName = null)
        {
            var thread = new Thread(new ActionRunner(action).Run)
            {
                IsBackground = true
            };

            // Null or blank names leave the thread unnamed.
            if (!string.IsNullOrWhiteSpace(threadName))
            {
                thread.Name = threadName;
            }

            return thread;
        }

        /// <summary>
        /// Class that allows an action to be run as a ThreadStart
        /// </summary>
        private class ActionRunner
        {
            private readonly Action action;

            /// <summary>
            /// Wraps the action in a parameterless instance method that matches the ThreadStart
            /// delegate.
            /// </summary>
            public ActionRunner(Action action)
            {
                this.action = action;
            }

            public void Run()
            {
                this.action();
            }
        }
    }
}
