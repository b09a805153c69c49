/*
 * Abstract base for patient warnings with no members of its own. Its KnownType list lets the
 * serializer accept each listed subtype where a PatientWarning is declared.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [KnownType(typeof(PatientMedicationWarning))]
    [KnownType(typeof(NegativeSlvResponseWarning))]
    [KnownType(typeof(PatientDiffWarning))]
    [KnownType(typeof(InterventionPatientWarning))]
    [KnownType(typeof(PrescriptionUpdatedByPharmacyWarning))]
    [KnownType(typeof(UnknownAtcCaveWarning))]
    [DataContract]
    public abstract class PatientWarning : Warning
    {
    }
}
