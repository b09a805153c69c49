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
        /// The kinds the main window provider acts on (001): nothing to call back, bring the window
        /// to the front, the EPJ callback when the inbox, patient or CAVE window closes, or only a
        /// callback the EPJ asks for through the API.
        /// </summary>
        NoCallback,
        BringToFront,
        CallbackCloseInbox,
        CallbackClosePatient,
        CallBackCloseCave,
        CallbackOnlyRequestedThroughApi,

        /// <summary>
        /// Kept last, after the three concrete callback kinds.
        /// </summary>
        Unspecified
    }
}
