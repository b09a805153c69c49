/*
 * Operations on a prescription, such as undo, reject, restore, delete or unrecall.
 */
namespace FM.Common.DataModel
{
    public enum PrescriptionOperation
    {
        Undo,
        Reject,
        MeonaRestorePoint,
        RxNew,
        RxReject,
        Restore,
        Delete,
        DischargedPrescription,
        UnRecall
    }
}
