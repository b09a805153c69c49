namespace FM.Client.Framework
{
    /// <summary>
    /// Answers from controllers indicating if or if not they are currently 
    /// ready to change to a new controller
    /// </summary>
    public enum CanContextChangeResponseType
    {
        /// <summary>
        /// The controller indicates it cannot be closed. 
        /// Example: queued up data that has not been persisted to the backend server
        /// or user edits that has been sent to the controller but not yet persisted.
        /// This answer blocks the controller change
        /// </summary>
        Block,
        /// <summary>
        /// The controller indicated that it should NOT be closed
        /// but changing controller will not cause data loss on the controller.
        /// This indicates an inconvenience for the user. E.g. the open view has unsaved
        /// edits to a data model. 
        /// </summary>
        Warn,
        /// <summary>
        /// The controller allows itself to be closed without warning the user.
        /// </summary>
        Allow
    }

}
