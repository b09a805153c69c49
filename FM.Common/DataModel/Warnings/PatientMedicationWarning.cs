/*
 * Abstract patient warning tied to one mailbox item and one medication, storing the name and
 * active ingredients given to the constructor. The setters are private, so the values change only
 * here or through deserialization.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [KnownType(typeof(NegativeSlvResponseWarning))]
    [KnownType(typeof(PatientDiffWarning))]
    [KnownType(typeof(InterventionPatientWarning))]
    [KnownType(typeof(PrescriptionUpdatedByPharmacyWarning))]
    [DataContract]
    public abstract class PatientMedicationWarning : PatientWarning, IInboxRelatedWarning
    {
        [DataMember]
        public string MedicationName { get; private set; }

        [DataMember]
        public IList<string> ActiveIngredients { get; private set; }

        /// <summary>
        /// The constructor always supplies a value, so null can arise only from serialized data.
        /// </summary>
        [DataMember]
        public Guid? MailBoxItemId { get; private set; }

        protected PatientMedicationWarning(Guid mailBoxItemId, string medicationName, IList<string> activeIngredients)
        {
            MailBoxItemId = mailBoxItemId;
            MedicationName = medicationName;
            ActiveIngredients = activeIngredients;
        }
    }
}
