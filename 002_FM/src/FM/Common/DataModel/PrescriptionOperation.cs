namespace FM.Common.DataModel
{
    /// <summary>
    /// Kind of step recorded against a prescription's history.
    /// </summary>
    public enum PrescriptionOperation
    {
        Undo,
        Reject,
        MeonaRestorePoint,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Delete,
        DischargedPrescription,
        Restore,
        UnRecall,
        RxNew,
        RxReject,
    }
}
