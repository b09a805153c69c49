/*
 * Factory contract for medication warning objects covering interactions, earlier discontinuations,
 * pharmacy interventions, prescriptions updated by a pharmacy, negative SLV responses and a head
 * of history chain pending in M1. Four of the six factories take the medication name and its
 * active ingredients, and three also take a mailbox item id. The interaction and history chain
 * warnings are made without arguments.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Businesslogic
{
    public interface IConstructMedicationWarnings
    {
        InteractionWarning MakeInteractionWarning();

        PreviouslyDiscontinuedWarning MakePreviouslyDiscontinuedWarning(DateTime discontinuationDate, string comments,
            IList<IActiveIngredient> activeIngredients, string medicationName, Guid discontinuationId);

        InterventionPatientWarning MakeInterventionWarning(string medicineName,
            IList<InterventionWarningDetail> interventions, PrescriptionDiff prescriptionDiff, Guid mailBoxItemId,
            IList<IActiveIngredient> activeIngredients);

        PrescriptionUpdatedByPharmacyWarning MakePrescriptionUpdatedByPharmacyWarning(Guid mailBoxItemId,
            string medicationName, IList<IActiveIngredient> activeIngredients, PrescriptionDiff prescriptionDiff);

        NegativeSlvResponseWarning MakeNegativeSlvResponseWarning(Guid mailBoxItemId, string medicationName,
            IList<IActiveIngredient> activeIngredients, string rejectingReason);

        HeadOfHistoryChainInM1PendingWarning MakeHeadOfHistoryChainInM1PendingWarning();
    }
}
