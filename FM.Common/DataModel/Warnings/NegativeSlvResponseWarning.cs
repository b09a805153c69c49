/*
 * Patient medication warning for a rejected SLV response, tied to a mailbox item and carrying the
 * rejection reason.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{

    [DataContract]
    public class NegativeSlvResponseWarning : PatientMedicationWarning
    {
        public NegativeSlvResponseWarning(Guid mailBoxItemId, string medicationName,
            IList<string> activeIngredients, string rejectingReason)
            : base(mailBoxItemId, medicationName, activeIngredients)
        {
            RejectingReason = rejectingReason;

            // The base constructors add no actions, so StopPrescription and Cancel are the only
            // allowed ones.
            allowedActions.AddRange(new[] {Actions.StopPrescription, Actions.Cancel});
        }

        [DataMember]
        public string RejectingReason { get; private set; }
    }
}
