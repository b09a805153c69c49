namespace FM.Core.Businesslogic.Medication
{
    /// <summary>
    /// Rebuilds the medication search index after catalogue changes.
    /// </summary>
    public interface IAutomaticMedicationSearchIndexer
    {
        /// <summary>
        /// Returns true if re-indexing is needed. (Note: this method can cause some computing load on the system).
        /// </summary>
        bool IsReindexNeeded { get; }

        /// <summary>
        /// True when reindexing was run.
        /// </summary>
        bool ReIndexIfNeeded();
    }
}
