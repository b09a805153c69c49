namespace FM.Client.Model
{
    /// <summary>
    /// Holds fixed thresholds used by medication review logic.
    /// </summary>
    public static class MedicationReviewConstants
    {
        /// <summary>
        /// The number of prescriptions where a medication review triggers
        /// A higher number means less supervision, and vice versa
        /// </summary>
        public static int MedicationReviewCountThreshold
        {
            // This is a constant value, so changing it requires a rebuild.
            get { return 4; }
        }
    }
}
