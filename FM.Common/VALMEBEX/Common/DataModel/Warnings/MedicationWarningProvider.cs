using System;
using System.Collections.Generic;
using System.Linq;
using VALMEBEX.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using FM.Common.DataModel;

namespace VALMEBEX.Common.DataModel.Warnings
{
    /// <summary>
    ///     Provider for <see cref="IConstructMedicationWarnings" />, highly interface centric development towards <see cref="IMedicationWarning" />'s
    /// </summary>
    public class MedicationWarningProvider : IConstructMedicationWarnings
    {
        #region IConstructMedicationWarnings Members

        /// <summary>
        ///     Makes an interaction warning <see cref="InteractionWarning" />
        /// </summary>
        /// <returns></returns>
        public InteractionWarning MakeInteractionWarning()
        {
            // Every call returns a new, empty instance, and nothing is filled in here.
            return new InteractionWarning();
        }

        /// <summary>
        ///     Makes the discontinued warning <see cref="PreviouslyDiscontinuedWarning" />
        /// </summary>
        /// <param name="discontinuationDate">The discontinuation date.</param>
        /// <param name="comments">The comments.</param>
        /// <param name="activeIngredients">The active ingredients</param>
        /// <param name="medicationName">Name of the medicine</param>
        /// <param name="discontinuationId">The discontinuation Id</param>
        /// <returns></returns>
        public PreviouslyDiscontinuedWarning MakePreviouslyDiscontinuedWarning(DateTime discontinuationDate,
                                                                               string comments,
                                                                               IList<IActiveIngredient>
                                                                                   activeIngredients,
                                                                               string medicationName,
                                                                               Guid discontinuationId)
        {
            // Unlike the other factories, this one has no null check: a null activeIngredients
            // throws when Select runs, so callers must pass a list, even an empty one. The names
            // are copied into a new list, so later changes to the caller's list do not reach the
            // warning.
            return new PreviouslyDiscontinuedWarning
            {
                DiscontinuationDate = discontinuationDate,
                Comment = comments,
                ActiveIngredients = activeIngredients.Select(x => x.Name).ToList(),
                MedicationName = medicationName,
                DiscontinuationId = discontinuationId
            };
        }
        /// <summary>
        /// Makes the intervention warning.
        /// </summary>
        /// <param name="medicineName">Name of the medicine.</param>
        /// <param name="interventions">The interventions.</param>
        /// <param name="prescriptionDiff">The prescription diff.</param>
        /// <param name="mailBoxItemId">The mail box item id.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <returns></returns>
        public InterventionPatientWarning MakeInterventionWarning(string medicineName, IList<InterventionWarningDetail> interventions, PrescriptionDiff prescriptionDiff, Guid mailBoxItemId, IList<IActiveIngredient> activeIngredients)
        {
            // A null ingredient list becomes an empty list, so the warning always gets a non-null
            // names list. Only the names are kept, in the same order and with duplicates. For
            // example, two ingredients with the same name give a list with that name twice.
            var activeIngredientNames = activeIngredients != null ? activeIngredients.Select(x => x.Name).ToList() : new List<string>();
            // The constructor takes its arguments in a different order from this method (diff
            // before mail box item id), so keep the two orders apart when you edit either one.
            return new InterventionPatientWarning(medicineName, interventions, prescriptionDiff, mailBoxItemId, activeIngredientNames);
        }

        /// <summary>
        /// Makes the prescription updated by pharmacy warning.
        /// </summary>
        /// <param name="mailBoxItemId">The mail box item id.</param>
        /// <param name="medicationName">Name of the medication.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <param name="prescriptionDiff">The prescription diff.</param>
        /// <returns></returns>
        public PrescriptionUpdatedByPharmacyWarning MakePrescriptionUpdatedByPharmacyWarning(Guid mailBoxItemId, string medicationName, IList<IActiveIngredient> activeIngredients, PrescriptionDiff prescriptionDiff)
        {
            // A null list is handled the same way as in MakeInterventionWarning. The result is a
            // new list of names that the caller's list does not share.
            var activeIngredientNames = activeIngredients != null ? activeIngredients.Select(x => x.Name).ToList() : new List<string>();
            // The constructor takes the mail box item id first, matching this method's parameter
            // order.
            return new PrescriptionUpdatedByPharmacyWarning(mailBoxItemId, medicationName, activeIngredientNames, prescriptionDiff);
        }

        /// <summary>
        /// Makes the negative slv response warning.
        /// </summary>
        /// <param name="mailBoxItemid">The mail box itemid.</param>
        /// <param name="medicationName">Name of the medication.</param>
        /// <param name="activeIngredients">The active ingredients.</param>
        /// <param name="rejectingReason">The rejecting reason.</param>
        /// <returns></returns>
        public NegativeSlvResponseWarning MakeNegativeSlvResponseWarning(Guid mailBoxItemid, string medicationName, IList<IActiveIngredient> activeIngredients, string rejectingReason)
        {
            // A null ingredient list gives an empty names list. The rejecting reason is passed on
            // as is and is not checked for null or empty.
            var activeIngredientNames = activeIngredients != null ? activeIngredients.Select(x => x.Name).ToList() : new List<string>();
            return new NegativeSlvResponseWarning(mailBoxItemid, medicationName, activeIngredientNames, rejectingReason);
        }

        /// <summary>
        /// Makes the head of history chain in M1 pending warning.
        /// </summary>
        /// <returns></returns>
        public HeadOfHistoryChainInM1PendingWarning MakeHeadOfHistoryChainInM1PendingWarning()
        {
            // Every call returns a new instance that takes no input, so any details are set by the
            // caller.
            return new HeadOfHistoryChainInM1PendingWarning();
        }

        #endregion
    }
}
