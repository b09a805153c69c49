/*
 * Root of the warning hierarchy. The KnownType list lets DataContractSerializer read and write
 * each listed subtype through a Warning reference. Each warning carries the actions a user may
 * take on it: subclass constructors fill the protected allowedActions list, and AllowedActions
 * returns that same list.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [KnownType(typeof(MedicationWarning))]
    [KnownType(typeof(PatientWarning))]
    [KnownType(typeof(CaveWarning))]
    [KnownType(typeof(ClinicalWarning))]
    [KnownType(typeof(DataWarning))]
    [KnownType(typeof(HeadOfHistoryChainInM1PendingWarning))]
    [KnownType(typeof(InconsistentMedicationDataWarning))]
    [KnownType(typeof(InteractionWarning))]
    [KnownType(typeof(InterventionMedicationWarning))]
    [KnownType(typeof(InterventionPatientWarning))]
    [KnownType(typeof(NegativeSlvResponseWarning))]
    [KnownType(typeof(OutdatedFestRecordWarning))]
    [KnownType(typeof(OutdatedRefusjonWarning))]
    [KnownType(typeof(PatientDiffWarning))]
    [KnownType(typeof(PrescriptionUpdatedByPharmacyWarning))]
    [KnownType(typeof(PreviouslyDiscontinuedWarning))]
    [KnownType(typeof(GenericSubstitutionWarning))]
    [KnownType(typeof(UnknownAtcCaveWarning))]
    [KnownType(typeof(PrivilegeWarning))]
    [DataContract]
    public abstract class Warning
    {
        /// <summary>
        /// EnumMember without a Value serializes each member by name, so renaming one changes the
        /// serialized form.
        /// </summary>
        [DataContract]
        public enum Actions
        {
            [EnumMember]
            Renew,
            [EnumMember]
            RenewWithChange,
            [EnumMember]
            Update,
            [EnumMember]
            UpdateWithChange,
            [EnumMember]
            Import,
            [EnumMember]
            ImportWithChange,
            [EnumMember]
            StopPrescription,
            [EnumMember]
            Cancel,
            [EnumMember]
            RenewWithoutChange,
            [EnumMember]
            AcceptOtherClinician,
            [EnumMember]
            ImportWithChangeOption
        }

        /// <summary>
        /// Virtual, and it returns the live list rather than a copy.
        /// </summary>
        public virtual IList<Actions> AllowedActions
        {
            get { return allowedActions; }
        }

        /// <summary>
        /// Readonly fixes only the reference; constructors append to the contents, and the contents
        /// are serialized.
        /// </summary>
        [DataMember]
        protected readonly List<Actions> allowedActions = new List<Actions>();
    }
}
