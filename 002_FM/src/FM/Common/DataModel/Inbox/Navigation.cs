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
        Admin
    }
}
