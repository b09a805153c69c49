/*
 * Abstract patient medication warning that adds a PrescriptionDiff of old and new versions. This
 * constructor leaves the diff unset for subclasses to fill, and the KnownType entries let both
 * listed subclasses deserialize through this type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [KnownType(typeof(InterventionPatientWarning))]
    [KnownType(typeof(PrescriptionUpdatedByPharmacyWarning))]
    [DataContract]
    public abstract class PatientDiffWarning : PatientMedicationWarning
    {
        [DataMember]
        public PrescriptionDiff PrescriptionDiff { get; set; }

        protected PatientDiffWarning(Guid mailBoxItemId, string medicationName,
            IList<string> activeIngredients)
            : base(mailBoxItemId, medicationName, activeIngredients)
        {
        }
    }
}
