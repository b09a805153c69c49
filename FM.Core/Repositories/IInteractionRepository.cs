/*
 * Declares the drug interaction contract: three Check overloads that examine medications, an
 * analysis call, and calls that record, activate and load handled flags for treatments and for
 * interaction pairs per patient. Interaction pairs are keyed by a FEST interaction id string plus
 * two treatment ids, while treatments are keyed by their own id.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;

namespace FM.Core.Repositories
{
    public interface IInteractionRepository
    {
        void Check(IList<LibItemInfo> items);
        /// <summary>
        /// The three Check overloads differ in shape: one new medication against current ones
        /// yields warnings, a whole medication list yields check results, and LibItemInfo items
        /// return nothing.
        /// </summary>
        IEnumerable<InteractionWarningBase> Check(InteractionMedication newMedication, IList<InteractionMedication> currentMedications);
        IList<InteractionCheckResult> Check(IList<InteractionMedication> medications);

        void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id, string treatment1MedicationName, string treatment2MedicationName, bool isHandled, string interactionAdditionalInfo);
        void SetTreatmentHandledFlag(Guid treatmentId, string medicationName, bool isHandled, string treatmentAdditionalInfo);
        void SetHandledInteractionActiveFlag(Guid handledInteractionId, bool isActive);
        void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive);
        IList<InteractionInformation> AnalyseInteractions(IList<InteractionMedication> medications);
        IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId);
        IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId);
        Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId);
        HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId);
        HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId, Guid treatment1Id, Guid treatment2Id);
    }
}
