using System;

namespace FM.Client.ViewModel
{
    public interface IWantNotificationOnSamstemming
    {
        /// <summary>
        /// Samstemming has started or has ended
        /// </summary>
        /// <param name="start">true if start, false if stop</param>
        /// <param name="noSamstemmingSession">User has chosen to start samstemming, but started a new prescription that caused samstemming to stop.</param>
        /// <param name="caveHasChanged">Indicates if the cave list has been changed during samstemming.</param>
        void SamstemmingHasChanged(bool start, bool noSamstemmingSession, bool caveHasChanged);

        /// <summary>
        /// Register listener
        /// </summary>
        /// <param name="listener">Action to perform when a change has occurred</param>
        void RegisterListener(Action<Boolean, Boolean, Boolean> listener);

        /// <summary>
        /// Remove listener
        /// </summary>
        /// <param name="listener">Action to remove from the invocation list</param>
        void UnRegisterListener(Action<Boolean, Boolean, Boolean> listener);
    }
}
