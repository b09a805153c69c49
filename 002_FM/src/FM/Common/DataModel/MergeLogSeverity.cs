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
        End,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Debug,
        Fail,
        Fatal,
        Message,
        Progress,
        ImportantMessage,
        Silence,
        Success,
        WarningDataChanged,
        finished,
        EndOfOperation,
        PossibleTriggerLinkingConflicts,
        // Other names the callers use for members above (same value).
        Information = Info,
        information = Info,
        warning = Warning,
        error = Error,
    }
}
