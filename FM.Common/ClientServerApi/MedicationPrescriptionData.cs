/*
 * Carries a medication prescription between client and server as a data contract, extending
 * BasePrescriptionData with treatment dates, amounts, dosing, reimbursement and substitution
 * settings. The prescribed item travels as raw XML and is turned back into a typed object only
 * when PrescribableItem is read. RequestedBy is derived from the base Prescriber and is not
 * serialized.
 */
using System;
using System.Xml.Linq;
using FM.Common.DataModel;

namespace FM.Common.ClientServerApi
{
    using System.Runtime.Serialization;

    [DataContract]
    public class MedicationPrescriptionData : BasePrescriptionData
    {
        /// <summary>
        /// Backing store for PrescribableItem. It is serialized as untyped XML because the property
        /// itself is not a data member.
        /// </summary>
        [DataMember]
        private XElement prescribableItem;

        [DataMember]
        public Guid OldVibItemId { get; set; }

        [DataMember]
        public DateTime TreatmentStop { get; set; }

        [DataMember]
        public string TreatmentStopReason { get; set; }

        [DataMember]
        public DateTime TreatmentStart { get; set; }

        [DataMember]
        public XElement AmountInPackages { get; set; }

        [DataMember]
        public string Application { get; set; }

        [DataMember]
        public CodedString Use { get; set; }

        [DataMember]
        public CodedValue Refusionskode { get; set; }

        [DataMember]
        public int AllowedReUseCount { get; set; }

        [DataMember]
        public bool GenericSubstitutionNotAllowed { get; set; }

        [DataMember]
        public XElement PrescribeAmount { get; set; }

        [DataMember]
        public string SimpleDose { get; set; }

        [DataMember]
        public string ReasonForDrugAuthorizationRequest { get; set; }

        [DataMember]
        public bool SendApplicationDirectlyToSlv { get; set; }

        [DataMember]
        public bool GuardianAccessReservation { get; set; }

        [DataMember]
        public string ChangeReason { get; set; }

        /// <summary>
        /// Setting the property stores the object's UnTyped XML. Each read returns null when no XML
        /// is stored, and otherwise runs LegemiddelConverter.ConvertLegemiddel on it.
        /// </summary>
        public IPrescribableObject PrescribableItem
        {
            set => prescribableItem = value.UnTyped;
            get =>
                prescribableItem == null
                    ? null
                    : LegemiddelConverter.ConvertLegemiddel(prescribableItem);
        }

        [DataMember]
        public bool RemoveStructuredDosing { get; set; }

        [DataMember]
        public AdvancedStructuredDosingInfo AdvancedStructuredDosing { get; set; }

        [DataMember]
        public bool LinkMedicineToKortdose { get; set; }

        [DataMember]
        public bool DisableAutomaticCalculations { get; set; }

        /// <summary>
        /// Uses Prescriber.Username when it is set. When the username is null or empty, it falls
        /// back to Name and Hpr joined by a space, so Name "N" with Hpr "H" gives "N H". The value
        /// is null when there is no Prescriber.
        /// </summary>
        public string RequestedBy =>
            Prescriber != null
                ? (string.IsNullOrEmpty(Prescriber.Username)
                    ? $"{Prescriber.Name} {Prescriber.Hpr}"
                    : Prescriber.Username)
                : null;

        [DataMember]
        public bool IsAntiCoagulant { get; set; }

        /// <summary>
        /// Declared as a public field rather than a property. DataMember still serializes it.
        /// </summary>
        [DataMember]
        public AntiCoagulantDosingProperties AntiCoagulantDosingProperties;

        [DataMember]
        public Guid? UndoParentVibItemId { get; set; }
    }
}
