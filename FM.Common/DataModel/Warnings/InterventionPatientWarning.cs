using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    /// <summary>
    /// A pharmacy changed a prescription at delivery (an intervention) and told the prescriber through
    /// the inbox; accepting renews the prescription from the delivery.
    /// </summary>
    [DataContract]
    public class InterventionPatientWarning : PatientDiffWarning
    {
        public InterventionPatientWarning(string medicationName, IList<InterventionWarningDetail> interventionDetails,
            PrescriptionDiff prescriptionDiff, Guid mailBoxItemId, IList<string> activeIngredients)
            : base(mailBoxItemId, medicationName, activeIngredients)
        {
            InterventionDetails = interventionDetails;
            PrescriptionDiff = prescriptionDiff;
            allowedActions.AddRange(new[] { Actions.Renew, Actions.Cancel });
        }

        [DataMember]
        public IList<InterventionWarningDetail> InterventionDetails { get; private set; }
    }
}
