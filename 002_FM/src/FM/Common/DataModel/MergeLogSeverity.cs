namespace FM.Common.DataModel
{
    /// <summary>
    /// Start and End mark the bounds of one merge run in the log.
    /// </summary>
    public enum MergeLogSeverity
    {
        Start,
        Info,
        Warning,
        Error,
        SpecialWarning,
        End
    }
}
