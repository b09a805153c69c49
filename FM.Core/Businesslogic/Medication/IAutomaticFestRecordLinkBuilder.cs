namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Rebuilds FEST record links after catalogue changes.
    /// </summary>
    public interface IAutomaticFestRecordLinkBuilder
    {
        /// <summary>
        /// Returns true if a rebuild is needed. (Note: this method can cause some computing load on the system).
        /// </summary>
        bool IsRebuildNeeded { get; }

        /// <summary>
        /// Rebuilds only when IsRebuildNeeded is true; true means a rebuild was run.
        /// </summary>
        bool ReBuildIfNeeded();

    }
}
