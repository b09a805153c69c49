namespace FM.Client.Framework
{
    /// <summary>
    /// Used by a context owner and context subscribers to indicate why the 
    /// the context is requesting changes or canceling
    /// </summary>
    public enum ContextChangeRequestReason
    {
        /// <summary>
        /// The "system" is requesting the context to change. 
        /// E.g. the application is about to shut down and the context
        /// needs to be cleaned up, saved, synced or whatever the 
        /// controller may need.
        /// </summary>
        ApplicationClosing,
        /// <summary>
        /// The context owner is creating a new context (replacing the former
        /// context). New context portals are allowed to warn and/or block this.
        /// </summary>
        NewContext
    }
}
