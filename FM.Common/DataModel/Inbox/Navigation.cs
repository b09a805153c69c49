/*
 * Lists the top-level inbox views; members have no explicit values, so each is numbered from 0 in
 * declared order.
 */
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
        PRODUCT,
        MSGVIEW,
        /// <summary>
        /// None is 6, not 0, so default(Navigation) is Inbox rather than None.
        /// </summary>
        None,
        InboxReport,
        LargeMultidoseReport,
        OtherRole,
        S40Inbox,
        OpenedFromPatientRecord,
        OpenedFromAdministration,
        OpenedFromProviderOverview
    }
}
