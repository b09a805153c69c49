/*
 * Recalls earlier versions of a prescription with a reason text and code, or every active
 * prescription for one patient.
 */
using FM.Common.DataModel;

namespace FM.Core.Businesslogic.Resept
{
    public interface IPreviousVersionsRecaller
    {
        void RecallPreviousVersionsIfNeeded(VibItem resept, string reason, RecallReasonCodes recallReasonCode);
        void RecallAllActivePrescriptions(System.Guid patientId);
    }
}
