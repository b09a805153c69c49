namespace FM.Common.DataModel.Inbox
{
    /// <summary>
    /// Top-level views of the inbox.
    /// </summary>
    public enum Navigation
    {
        Inbox,
        Report,
        Patient,
        Admin,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        None,
        InboxReport,
        LargeMultidoseReport,
        OtherRole,
        S40Inbox,
        OpenedFromPatientRecord,
        OpenedFromAdministration,
        OpenedFromProviderOverview,
    }
}
