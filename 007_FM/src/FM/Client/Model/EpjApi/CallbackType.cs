namespace FM.Client.Model.EpjApi
{
    /// <summary>
    /// Callbacks the EPJ integration can request.
    /// </summary>
    public enum CallbackType
    {
        /// <summary>
        /// No callback requested.
        /// </summary>
        None,
        StartPasient,
        StartInbox,
        StartCave,

        /// <summary>
        /// Kept last, after the three concrete callback kinds.
        /// </summary>
        Unspecified
    }
}
