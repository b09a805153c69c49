using System;

namespace FM.Core.Framework
{
    /// <summary>
    /// Interface for serializing the execution of a background task and managing its progress.
    /// </summary>
    /// <typeparam name="TParameter">The type of the parameter that will be passed into  <see cref="IBackgroundTask{TParameter}"/>.</typeparam>
    public interface IBackgroundTaskManager<in TParameter>
    {
        /// <summary>
        /// Starts an instance of <see cref="IBackgroundTask{TParameter}"/> in a new thread.
        /// </summary>
        /// <param name="parameter">The parameter to pass to any new instance of <see cref="IBackgroundTask{TParameter}"/>. Can be null.</param>
        void Start(TParameter parameter);

        /// <summary>
        /// Returns the current state of the background task, or the last known state if the background task is not running.
        /// </summary>
        /// <returns>Current states as message (first item of the Tuble) and IsRunning (last item of the Tuble)</returns>
        Tuple<string, bool> GetProgress();
    }
}
