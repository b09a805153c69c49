namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel.Warnings;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The interaction checks of a medication about to be added, the patient's handled interactions, and whether a
    /// medication's interaction is marked as handled.
    /// </summary>
    public partial class InteractionRepository
    {
        /// <summary>
        /// The interactions between the new medication and the current ones, with their handled marks, and a
        /// warning when FEST knows no interactions for the new medication's ATC code.
        /// </summary>
        public IEnumerable<InteractionWarningBase> Check(InteractionMedication newMedication, IList<InteractionMedication> currentMedications)
        {
            var db = dataContextProvider.GetNewDataContext();
            var medications = currentMedications.Concat(new[] { newMedication }).Where(m => !string.IsNullOrWhiteSpace(m.Hash)).ToList();
            var interactions = CheckInteractions(db, medications)
                .Where(i => i.Item2.SubstanceIdentification == newMedication.Hash || i.Item3.SubstanceIdentification == newMedication.Hash)
                .ToList();

            var handledInteractions = GetHandledInteractions(interactions.Select(i => i.Item1.FestInteractionId).Distinct().ToList(), db, serverConfiguration);
            var treatmentIds = currentMedications.Where(m => m.TreatmentId.HasValue).Select(m => m.TreatmentId.Value).ToList();
            var handledTreatmentIds = treatmentIds.Any() ? GetHandledTreatment(treatmentIds, db).Select(t => t.TreatmentId).ToList() : new List<Guid>();

            var warnings = ConvertToInteractionWarning(currentMedications, interactions, newMedication, handledInteractions, handledTreatmentIds).ToList();
            warnings.AddRange(CheckForInteractionsUnknownAndConvertToWarning(db, new List<InteractionMedication> { newMedication }));
            return warnings;
        }

        /// <summary>
        /// The interactions marked as handled on the patient's treatments, active or not, with what FEST says of
        /// each (NotReadFromFest when FEST no longer has it).
        /// </summary>
        public IList<HandledInteractionWarning> LoadHandledInteractionsForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var handled = (from h in db.InteractionsHandledEntities
                           join treatment in db.TreatmentEntities on h.Treatment1Id equals treatment.Id
                           where treatment.PatientId == patientId
                           select h).ToList();
            var festIds = handled.Select(h => h.FestInteractionId).Distinct().ToList();
            var interactions = db.InteractionEntities.Where(i => festIds.Contains(i.FestInteractionId)).ToList();

            return handled.Select(h =>
            {
                var interaction = interactions.FirstOrDefault(i => i.FestInteractionId == h.FestInteractionId);
                return new HandledInteractionWarning
                {
                    HandledInteractionId = h.Id,
                    IsActive = h.IsActive,
                    IsMarkedAsHandled = h.IsActive,
                    FestInteractionId = h.FestInteractionId,
                    MedicationA = h.Treatment1MedicationName,
                    MedicationATreatmentId = h.Treatment1Id,
                    MedicationB = h.Treatment2MedicationName,
                    MedicationBTreatmentId = h.Treatment2Id,
                    AdditionalInformation = h.Comment,
                    HandledTimeStamp = h.HandledTimestamp,
                    HandledBy = h.UserEntity != null ? h.UserEntity.GetUserFullname(db) : null,
                    NotReadFromFest = interaction == null,
                    ClinicalConsequences = interaction?.ClinicalConsequences,
                    SituationCriteria = interaction?.SituationKriteria,
                    InteractionMechanism = interaction?.InteractionMechanism,
                    HandlingOptions = interaction?.Handling,
                    Severity = interaction != null ? ConvertToSeverity(interaction.Relevance) : default(InteractionWarning.InteractionSeverity),
                };
            }).ToList();
        }

        /// <summary>
        /// True when the treatment is marked as handled as a whole, or the interaction is marked as handled (and
        /// still active) with the treatment on either side.
        /// </summary>
        private static bool GetIsMarkedAsHandled(IEnumerable<InteractionTreatmentsHandledEntity> handledTreatments, IList<Tuple<string, Guid, Guid, string, string, DateTime?, bool>> handledInteractions, Guid? treatmentId, string festInteractionId)
        {
            if (!treatmentId.HasValue)
            {
                return false;
            }

            return handledTreatments.Any(t => t.TreatmentId == treatmentId.Value)
                   || handledInteractions.Any(i => i.Item7 && i.Item1 == festInteractionId && (i.Item2 == treatmentId.Value || i.Item3 == treatmentId.Value));
        }
    }
}
