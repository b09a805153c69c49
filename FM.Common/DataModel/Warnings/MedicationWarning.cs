/*
 * Abstract base for medication warnings with no members of its own. Its KnownType list tells
 * DataContractSerializer which subtypes may appear where a MedicationWarning is declared.
 */
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [KnownType(typeof(CaveWarning))]
    [KnownType(typeof(HeadOfHistoryChainInM1PendingWarning))]
    [KnownType(typeof(InconsistentMedicationDataWarning))]
    [KnownType(typeof(InteractionWarning))]
    [KnownType(typeof(OutdatedFestRecordWarning))]
    [KnownType(typeof(OutdatedRefusjonWarning))]
    [KnownType(typeof(PreviouslyDiscontinuedWarning))]
    [KnownType(typeof(ClinicalWarning))]
    [KnownType(typeof(DataWarning))]
    [KnownType(typeof(GenericSubstitutionWarning))]
    [DataContract]
    public abstract class MedicationWarning : Warning
    {
    }
}
