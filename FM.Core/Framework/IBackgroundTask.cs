namespace FM.Core.Framework
{
    /// <summary>
    /// Base interface for background tasks
    /// </summary>
    /// <typeparam name="TParameter">The type of the parameter that will be passed into the <see cref="Start"/> method. Must be a reference type (or null).</typeparam>
    public interface IBackgroundTask<in TParameter> where TParameter : class
    {
        /// <summary>
        /// Starts the background task.
        /// </summary>
        /// <param name="parameter">The parameter to start with. Can be null.</param>
        /// <returns>true when done, false if stopped prematurely</returns>
        bool Start(TParameter parameter);

        /// <summary>
        /// Gets a message describing the current progress
        /// </summary>
        /// <returns>Progress message as string</returns>
        string GetProgress();
    }
}
