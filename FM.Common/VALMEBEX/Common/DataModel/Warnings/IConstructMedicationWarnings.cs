using System;
using System.Collections.Generic;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel.Warnings
{
    /// <summary>
    /// Interface for creating <see cref="IMedicationWarning"/> based on input parameters to method
    /// </summary>
    public interface IConstructMedicationWarnings
    {
        /// <summary>
        /// Makes the interaction warning <see cref="InteractionWarning"/>
        /// </summary>
        /// <returns></returns>
        InteractionWarning MakeInteractionWarning();

        /// <summary>
        /// Makes the discontinued warning <see cref="PreviouslyDiscontinuedWarning"/>
        /// </summary>
        /// <param name="discontinuationDate">The discontinuation date.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <param name="medicationName">Name of the medicine</param>
        /// <param name="discontinuationId">The discontinuation Id</param>
        /// <returns></returns>
        PreviouslyDiscontinuedWarning MakePreviouslyDiscontinuedWarning(DateTime discontinuationDate, string comments, IList<IActiveIngredient> activeIngredients, string medicationName, Guid discontinuationId);
        /// <summary>
        /// Makes the intervention warning.
        /// </summary>
        /// <param name="medicineName">Name of the medicine.</param>
        /// <param name="interventions">The interventions.</param>
        /// <param name="prescriptionDiff">The prescription diff.</param>
        /// <param name="mailBoxItemId">The mail box item id.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <returns></returns>
        InterventionPatientWarning MakeInterventionWarning(string medicineName, IList<InterventionWarningDetail> interventions, PrescriptionDiff prescriptionDiff, Guid mailBoxItemId, IList<IActiveIngredient> activeIngredients);
        /// <summary>
        /// Makes the prescription updated by pharmacy warning.
        /// </summary>
        /// <param name="mailBoxItemId">The mail box item id.</param>
        /// <param name="medicationName">Name of the medication.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <param name="prescriptionDiff">The prescription diff.</param>
        /// <returns></returns>
        PrescriptionUpdatedByPharmacyWarning MakePrescriptionUpdatedByPharmacyWarning(Guid mailBoxItemId, string medicationName, IList<IActiveIngredient> activeIngredients, PrescriptionDiff prescriptionDiff);
        /// <summary>
        /// Makes the negative slv response warning.
        /// </summary>
        /// <param name="mailBoxItemId">The mail box item id.</param>
        /// <param name="medicationName">Name of the medication.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <param name="rejectingReason">The rejecting reason.</param>
        /// <returns></returns>
        NegativeSlvResponseWarning MakeNegativeSlvResponseWarning(Guid mailBoxItemId, string medicationName, IList<IActiveIngredient> activeIngredients, string rejectingReason);
        /// <summary>
        /// Makes the head of history chain in M1 pending warning.
        /// </summary>
        /// <returns></returns>
        HeadOfHistoryChainInM1PendingWarning MakeHeadOfHistoryChainInM1PendingWarning();
    }
}
