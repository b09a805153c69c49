using System;

namespace FM.Client.ViewModel
{
    public interface IWantNotifcationOnCaveChanges
    {
        /// <summary>
        /// Something in the cave list has changed. 
        /// </summary>
        void CaveHasChanged();

        /// <summary>
        /// Register listener
        /// </summary>
        /// <param name="listener">Action to perform when a change has occurred</param>
        void RegisterListener(Action listener);

        /// <summary>
        /// Remove listener
        /// </summary>
        /// <param name="listener">Action to remove from the invocation list</param>
        void UnRegisterListener(Action listener);
    }
}
