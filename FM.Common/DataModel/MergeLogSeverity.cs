/*
 * Severity or kind of a merge log entry. The lowercase warning and error are aliases that carry
 * the same values as Warning and Error, while information and Information are distinct values.
 */
namespace FM.Common.DataModel
{
    public enum MergeLogSeverity
    {
        Start,
        Info,
        Warning,
        Error,
        SpecialWarning,
        End,
        ImportantMessage,
        Silence,
        Success,
        WarningDataChanged,
        information,
        finished,
        Information,
        EndOfOperation,
        PossibleTriggerLinkingConflicts,
        Progress,
        Fail,
        Message,
        Debug,
        Fatal,
        warning = Warning,
        error = Error
    }
}
