namespace FM.Client.Framework
{
    /// <summary>
    /// Interface for a <see cref="ISystemNotification"/> manager responsible for notify users.
    /// The manager is responsible for displaying the the message the needs to be notified to the user, 
    /// at any time, even if the current module is not being used or application main window
    /// is minimized, etc.
    /// Normally, it will also play a eventually message.
    /// </summary>
    public interface ISystemNotification
    {
        /// <summary>
        /// Show a message as a toast popup.
        /// The type and/or color of the message, should be selected depending on the importance and type of message.
        /// </summary>
        /// <param name="message">The message to display.</param>
        /// <param name="title">The message title displayed in an emphasis size and/or color, similar to an subject.</param>
        void ShowNotification(string message, string title = null);
    }
}
