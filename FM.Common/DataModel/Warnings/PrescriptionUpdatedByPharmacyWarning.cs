/*
 * Patient diff warning that receives its PrescriptionDiff at construction. No base constructor
 * adds actions, so Update and Cancel are its only allowed actions.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class PrescriptionUpdatedByPharmacyWarning : PatientDiffWarning
    {
        public PrescriptionUpdatedByPharmacyWarning(Guid mailBoxItemId, string medicationName,
            IList<string> activeIngredients, PrescriptionDiff prescriptionDiff)
            : base(mailBoxItemId, medicationName, activeIngredients)
        {
            PrescriptionDiff = prescriptionDiff;
            allowedActions.AddRange(new[] { Actions.Update, Actions.Cancel });
        }
    }
}
