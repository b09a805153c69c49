namespace FM.Common.DataModel
{
    public enum RecallReasonCodes
    {
        // Order here is important: it defines int to enum type mapping.
        Renew,
        Discontinuation,
        RenewWithChange,
        Other
    }
}
