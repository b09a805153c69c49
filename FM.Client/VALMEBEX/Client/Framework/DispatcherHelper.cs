using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using StructureMap;
using FM.Client.Framework;

namespace VALMEBEX.Client.Framework
{
    /// <summary>
    /// Helper methods to execute actions on both the UI thread and in the background
    /// </summary>
    public static class DispatcherHelper
    {
        /// <summary>
        /// The handle to the background work statistics data
        /// </summary>
        private static readonly BackgroundWorkStatistics BackgroundWorkStatistics = ObjectFactory.TryGetInstance<IBackgroundWorkStatistics>() as BackgroundWorkStatistics;

        /// <summary>
        /// The general handler for unhandled exceptions
        /// </summary>
        private static readonly IUnhandledExceptionManager UnhandledExceptionManager = ObjectFactory.TryGetInstance<IUnhandledExceptionManager>();

        #region Background execution

        /// <summary>
        /// Executes code on a separate thread and returns the results on the UI thread
        /// </summary>
        /// <param name="run">The function to execute on a separate thread</param>
        /// <param name="onCompletion">The callback to execute with the results when the execution is complete</param>
        /// <param name="msg">A message to display when the code is executing</param>
        /// <param name="blocking">Set to true to block the UI</param>
        public static void ExecuteOnSeparateThread<T>(Func<T> run, Action<IResult<T>> onCompletion = null, string msg = null, bool blocking = true)
        {
            string methodCalling = msg;
            // Captured on the calling thread; callers are expected to be on the UI thread so
            // results come back there.
            var dispatcher = Dispatcher.CurrentDispatcher;

            // The statistics may be absent if the container has no BackgroundWorkStatistics
            // registration, in which case nothing is counted.
            if (BackgroundWorkStatistics != null)
            {
                BackgroundWorkStatistics.JobStarting(methodCalling, blocking);
            }

            // Run on a different thread
            Task.Factory.StartNew(run).ContinueWith(x => ContinueWith(run, x, onCompletion, dispatcher, methodCalling, blocking));
        }

        /// <summary>
        /// Executes code on a separate thread and returns the results on the UI thread
        /// </summary>
        /// <param name="run">The function to execute on a separate thread</param>
        /// <param name="onCompletion">The callback to execute when execution is complete</param>
        public static void ExecuteOnSeparateThread(Action run, Action<IResult> onCompletion = null)
        {
            // This overload always blocks and passes no message.
            ExecuteOnSeparateThread(
                () =>
                    {
                        run();
                        return (object)null;
                    }, 
                result =>
                    {
                        if (onCompletion != null)
                        {
                            onCompletion(result);
                        }
                    });
        }

        /// <summary>
        /// A method used to wait for a return value to complete without blocking the UI thread
        /// </summary>
        /// <param name="run">The function to run</param>
        public static void ExecuteOnSeparateThreadAndWaitForReturn(Action run)
        {
            ExecuteOnSeparateThreadAndWaitForReturn(
                () =>
                    {
                        run();
                        return true;
                    }, true);
        }

        /// <summary>
        /// A method used to wait for a return value to complete without blocking the UI thread
        /// </summary>
        /// <typeparam name="T">The type of object returned from the function</typeparam>
        /// <param name="run">The function to run</param>
        /// <returns>Returns the object returned from the function</returns>
        public static T ExecuteOnSeparateThreadAndWaitForReturn<T>(Func<T> run, bool blocking = true)
        {
            IResult<T> result = null;
            DispatcherFrame frame = new DispatcherFrame();
            // The callback ends the nested frame and records the result.
            ExecuteOnSeparateThread(run, (x) =>
            {
                frame.Continue = false;
                result = x;
         }, null, blocking);
            // Pumps UI messages until the callback runs, so the UI stays responsive, but
            // re-entrant UI events can run here.
            Dispatcher.PushFrame(frame);
            if (result != null)
            {
                if (result.Successful)
                {
                    return result.Value;
                }
                else
                {
                    // The original exception is wrapped again, so callers must unwrap
                    // InnerException.
                    throw new AggregateException(result.Exception);
                }
            }
            else
            {
                throw new InvalidOperationException("This should not happen...");
            }
        }

        /// <summary>
        /// Called when a background task is complete
        /// </summary>
        /// <typeparam name="T">The type of result</typeparam>
        /// <param name="run">The action originally run</param>
        /// <param name="task">The task that completed</param>
        /// <param name="callback">The callback to return and give results</param>
        /// <param name="dispatcher">The dispatcher of the UI thread</param>
        /// <param name="msg">The description of the action to show while executing</param>
        /// <param name="blocking">Set to true to block the UI</param>
        private static void ContinueWith<T>(Func<T> run, Task<T> task, Action<IResult<T>> callback, Dispatcher dispatcher, string msg, bool blocking)
        {
            Result<T> ret;
            if (task.Status == TaskStatus.Faulted)
            {
                // A single inner exception is unwrapped so handlers see the real error type.
                ret = new Result<T> { Successful = false, Value = default(T), Exception = ExtractRelevantException(task.Exception) };
            }
            else
            {
                // Cancelled tasks are not checked here; reading Result on a cancelled task throws
                // inside the continuation.
                ret = new Result<T> { Successful = true, Value = task.Result };
            }

            if (BackgroundWorkStatistics != null)
            {
                // The counter drops before the callback runs, so the UI unblocks before results
                // are applied.
                BackgroundWorkStatistics.JobStopped(msg, blocking);
            }

            if (callback != null)
            {
                // Synchronous Invoke ensures the callback has had a chance to set Handled before
                // the check below.
                dispatcher.Invoke(DispatcherPriority.Normal, (Action)(() => callback(ret)));
            }

            if (!ret.Successful && !ret.Handled)
            {
                // A retry reuses the same callback but passes no message, and blocking returns to
                // its default of true.
                ret.Retry = () => ExecuteOnSeparateThread(run, callback, null);
                // Unhandled failures go to the global manager only if no callback marked them
                // handled.
                UnhandledExceptionManager.ProcessUnhandledError(ret);
            }
        }

        /// <summary>
        /// Method to extract an exception from an aggregate exception if that is all it is
        /// </summary>
        /// <param name="e">Exception to extract from if possible</param>
        /// <returns>Exception extracted or the same exception as before</returns>
        private static Exception ExtractRelevantException(Exception e)
        {
            var aggregate = e as AggregateException;
            if (aggregate != null)
            {
                // Aggregates with several inner exceptions are kept whole.
                if (aggregate.InnerExceptions.Count == 1)
                {
                    return aggregate.InnerExceptions.First();
                }
            }

            return e;
        }
        #endregion

        #region UI Thread

        /// <summary>
        /// Executes an action on the UI thread and returns immediatly
        /// </summary>
        /// <param name="action"></param>
        public static void ExecuteOnUiThread(Action action)
        {
            Dispatcher dispatcher = Application.Current?.Dispatcher;
            
            // With no running application, the action is silently skipped.
            if (dispatcher != null)
            {
                if (dispatcher == Dispatcher.CurrentDispatcher)
                {
                    // Already on the UI thread, so it runs inline and synchronously.
                    action();
                }
                else
                {
                    // Fire-and-forget: exceptions surface on the UI thread, not to the caller.
                    dispatcher.BeginInvoke(DispatcherPriority.Normal, action);
                }
            }
        }

        /// <summary>
        /// Executes a function on the GUI thread and waits for a response
        /// </summary>
        /// <typeparam name="T">The return type</typeparam>
        /// <param name="run">The function to run</param>
        /// <returns>The return value</returns>
        public static T ExecuteSyncOnUiThreadAndReturnValue<T>(Func<T> run)
        {
            Dispatcher dispatcher = Application.Current?.Dispatcher;
            
            if (dispatcher != null)
            {
                return dispatcher == Dispatcher.CurrentDispatcher ? run() : dispatcher.Invoke(run);
            }
            // Without an application dispatcher, the function never runs and the default of T is
            // returned.
            return default(T);
        }

        /// <summary>
        /// Executes an action on the UI thread and blocks execution until it has been executed
        /// </summary>
        /// <param name="run"></param>
        public static void ExecuteSyncOnUiThread(Action run)
        {
            Dispatcher dispatcher = Application.Current?.Dispatcher;
            if (dispatcher != null)
            {
                if (dispatcher == Dispatcher.CurrentDispatcher)
                {
                    run();
                }
                else
                {
                    dispatcher.Invoke(run);
                }
            }
        }
        #endregion

        /// <summary>
        /// Invokes a Do nothing method on the UI thread, thus causing all pending updates to get through.  Especially useful in conjunction with IBlockAllUpdates
        /// Like that is Application.DoEvents
        /// Alows the UI to update without waiting for an action to complete
        /// </summary>
        public static void AllowUiToUpdate()
        {
            DispatcherFrame frame = new DispatcherFrame();
            // ApplicationIdle runs after all higher-priority work such as rendering and input, so
            // the pushed frame drains them first.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
                new DispatcherOperationCallback(delegate
                {
                    frame.Continue = false;
                    return null;
                }), null);

            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Refreshes the background done indicator if bound to background statistics
        /// </summary>
        public static void RefreshBackgroundStatistics()
        {
            BackgroundWorkStatistics?.RefreshBackgroundStatistics();
        }
    }
}
