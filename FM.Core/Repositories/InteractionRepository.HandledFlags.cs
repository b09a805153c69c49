/*
 * Records which drug interaction warnings and single treatments a user has marked as handled,
 * reads those marks back, and builds the warning list for a set of medications. Every public
 * method opens a new data context from dataContextProvider, so its changes are committed by its
 * own SubmitChanges call. The only state shared across calls is the injected user information,
 * clock and server configuration. Handled interactions are kept as history rows that are
 * deactivated and replaced, while handled treatments are one row per treatment that is updated in
 * place. AnalyseInteractions merges unknown-substance warnings, unknown preparation-item warnings
 * and pairwise interaction warnings into one list keyed by medication internal ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class InteractionRepository : IInteractionRepository
    {
        /// <summary>
        /// The lookup matches the two treatment ids in either order, so (A, B) and (B, A) find the
        /// same record, and it considers only an active row for the given FEST interaction id.
        /// </summary>
        public void SetInteractionHandledFlag(string festInteractionId, Guid treatment1Id, Guid treatment2Id,
            string treatment1MedicationName, string treatment2MedicationName, bool isHandled,
            string interactionAdditionalInfo)
        {
            var db = dataContextProvider.GetNewDataContext();
            var interaction = db.InteractionsHandledEntities
                .FirstOrDefault(x => ((x.Treatment1Id == treatment1Id && x.Treatment2Id == treatment2Id)
                                      || (x.Treatment1Id == treatment2Id && x.Treatment2Id == treatment1Id)) &&
                                     x.FestInteractionId == festInteractionId &&
                                     x.IsActive);

            var userId = userInformation.UserId;
            // A new row is needed when no active row exists and the interaction is being marked
            // handled, or when an active row exists but the current user or the comment differs
            // from it. For example, if user U marked it with comment "x" and U now unmarks it with
            // the same comment, nothing is inserted and the old row is simply deactivated. If
            // another user marks it, the old row is deactivated and a new one inserted. If there
            // is no row and isHandled is false, nothing changes.
            var insertRequired = !(interaction != null) && isHandled
                                 || interaction != null
                                 && (userId != interaction.HandledBy ||
                                     interactionAdditionalInfo != interaction.Comment);

            if (interaction != null)
            {
                // The existing row stays active only when it is reused and the flag is still set;
                // when a replacement is inserted, the old row is always deactivated, so the new
                // row takes its place.
                interaction.IsActive = !insertRequired && isHandled;
            }

            if (insertRequired)
            {
                // The new row's IsActive follows isHandled, so when a different user unmarks an
                // interaction an inactive row is still written, recording who unmarked it and
                // when.
                db.InteractionsHandledEntities.InsertOnSubmit(
                    new InteractionsHandledEntity
                    {
                        Id = SequentialGuid.NewGuid(),
                        FestInteractionId = festInteractionId,
                        Treatment1Id = treatment1Id,
                        Treatment2Id = treatment2Id,
                        Treatment1MedicationName = treatment1MedicationName,
                        Treatment2MedicationName = treatment2MedicationName,
                        IsActive = isHandled,
                        Comment = interactionAdditionalInfo,
                        HandledBy = userId,
                        HandledTimestamp = clock.Now
                    });
            }

            // The deactivation and the insert are committed together in one submit.
            db.SubmitChanges();
        }

        /// <summary>
        /// Finds a handled row by its own id whether active or not, then replays
        /// SetInteractionHandledFlag with that row's ids, names and comment under the current user,
        /// so the same deactivate-or-insert rules apply. An unknown id does nothing.
        /// </summary>
        public void SetHandledInteractionActiveFlag(Guid handledInteractionId, bool isActive)
        {
            var handledInteraction = dataContextProvider.GetNewDataContext().InteractionsHandledEntities
                .Where(e => e.Id == handledInteractionId).FirstOrDefault();
            if (handledInteraction != null)
            {
                SetInteractionHandledFlag(handledInteraction.FestInteractionId, handledInteraction.Treatment1Id,
                    handledInteraction.Treatment2Id, handledInteraction.Treatment1MedicationName,
                    handledInteraction.Treatment2MedicationName, isActive,
                    handledInteraction.Comment);
            }
        }

        /// <summary>
        /// Unlike the interaction path, this flips the treatment row in place and writes no
        /// history: HandledBy and the timestamp keep their old values. An unknown treatment id
        /// submits nothing.
        /// </summary>
        public void SetHandledTreatmentActiveFlag(Guid treatmentId, bool isActive)
        {
            var db = dataContextProvider.GetNewDataContext();
            var treatment = db.InteractionTreatmentsHandledEntities
                .Where(e => e.TreatmentId == treatmentId).FirstOrDefault();
            if (treatment != null)
            {
                treatment.IsActive = isActive;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// An existing row takes the new flag and comment but keeps its original HandledBy and
        /// timestamp. A new row is created only when marking as handled, so unmarking a treatment
        /// with no row writes nothing.
        /// </summary>
        public void SetTreatmentHandledFlag(Guid treatmentId, string medicationName, bool isHandled,
            string treatmentAdditionalInfo)
        {
            var db = dataContextProvider.GetNewDataContext();
            var treatment = db.InteractionTreatmentsHandledEntities.FirstOrDefault(x => x.TreatmentId == treatmentId);

            if (treatment != null)
            {
                treatment.IsActive = isHandled;
                treatment.Comment = treatmentAdditionalInfo;
            }
            else if (isHandled)
            {
                db.InteractionTreatmentsHandledEntities.InsertOnSubmit(new InteractionTreatmentsHandledEntity
                {
                    TreatmentId = treatmentId,
                    MedicationName = medicationName,
                    IsActive = true,
                    Comment = treatmentAdditionalInfo,
                    HandledBy = userInformation.UserId,
                    HandledTimestamp = clock.Now
                });
            }

            db.SubmitChanges();
        }

        public IList<InteractionInformation> AnalyseInteractions(
            IList<InteractionMedication> medications)
        {
            var interactions = new List<InteractionInformation>();

            var db = dataContextProvider.GetNewDataContext();
            // Only medications with a non-blank Hash take part in the pairwise check, while the
            // unknown-interaction check below receives all medications.
            var foundInteractions = CheckInteractions(
                    db,
                    medications.Where(medication => !string.IsNullOrWhiteSpace(medication.Hash)))
                .ToList();

            // The join on ATC code gives one unknown warning per matching medication: two
            // medications sharing an ATC code each get a warning, and a warning that matches no
            // medication is dropped.
            interactions.AddRange(
                from warning in CheckForInteractionsUnknown(db, medications)
                join medication in medications on warning.Atc equals medication.AtcCode
                select new InteractionInformation(
                    medication.InternalId,
                    new InteractionsUnknownWarning
                    {
                        MedicationName = medication.MedicationName
                    }));

            // preparation items
            interactions.AddRange(
                medications.Where(medication =>
                    medication.MedicationType == InteractionMedication.InteractionMedicationType.Preparation &&
                    CheckUnknownPreparationItems(medication))
                    .Select(medication =>
                        new InteractionInformation(
                            medication.InternalId,
                            (InteractionsUnknownWarning) new InteractionsUnknownPreparationItemsWarning
                            {
                                MedicationName = medication.MedicationName
                            })));
            // Each found tuple carries the interaction data in Item1, the two substances in Item2
            // and Item3, and references in Item4.
            foreach (var interaction in foundInteractions)
            {
                var medicationASubstance = interaction.Item2;
                var medicationBSubstance = interaction.Item3;

                // Substances are mapped back to medications by matching Hash to
                // SubstanceIdentification. Several medications can share a hash, so every A/B
                // combination gets its own warning; two medications with substance A and one with
                // substance B give two warnings.
                var medicationsA =
                    medications.Where(x => x.Hash == medicationASubstance.SubstanceIdentification).ToList();
                var medicationsB =
                    medications.Where(x => x.Hash == medicationBSubstance.SubstanceIdentification).ToList();

                foreach (var medicationA in medicationsA)
                {
                    foreach (var medicationB in medicationsB)
                    {
                        var warning = new InteractionWarning
                        {
                            MedicationA = medicationA != null ? medicationA.MedicationName : string.Empty,
                            MedicationAGroupName = medicationASubstance.SubstanceGroupName,
                            MedicationATreatmentId = medicationA?.TreatmentId,
                            MedicationB = medicationB != null ? medicationB.MedicationName : string.Empty,
                            MedicationBTreatmentId = medicationB?.TreatmentId,
                            MedicationBGroupName = medicationBSubstance.SubstanceGroupName,
                            ClinicalConsequences = interaction.Item1.ClinicalConsequences,
                            SituationCriteria = interaction.Item1.SituationKriteria,
                            InteractionMechanism = interaction.Item1.InteractionMechanism,
                            HandlingOptions = interaction.Item1.Handling,
                            Severity = ConvertToSeverity(interaction.Item1.Relevance),
                            SourceType = ConvertSourceType(interaction.Item1.SourceType),
                            InteractionReferences = ConvertReferences(interaction.Item4),
                            FestInteractionId = interaction.Item1.FestInteractionId
                        };
                        // The entry references both medications' internal ids.
                        var interactionInformation =
                            new InteractionInformation(medicationA.InternalId, medicationB.InternalId, warning);
                        interactions.Add(interactionInformation);
                    }
                }
            }

            return interactions;
        }

        /// <summary>
        /// Joins handled rows to treatments only to filter by patient. Inactive rows are returned
        /// too, and HandledBy is null when no user is linked.
        /// </summary>
        public IList<HandledTreatment> LoadHandledTreatmentsForPatient(Guid patientId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var query =
                from ith in db.InteractionTreatmentsHandledEntities
                join treatment in db.TreatmentEntities on ith.TreatmentId equals treatment.Id
                where treatment.PatientId == patientId
                select new { ith, treatment };

            return query.Select(h => new HandledTreatment
            {
                TreatmentId = h.ith.TreatmentId,
                MedicationName = h.ith.MedicationName,
                IsActive = h.ith.IsActive,
                AdditionalInformation = h.ith.Comment,
                HandledTimestamp = h.ith.HandledTimestamp,
                HandledBy = h.ith.UserEntity != null ? h.ith.UserEntity.GetUserFullname(db) : null
            }).ToList();
        }

        public Tuple<bool, string> IsTreatmentMarkedAsHandled(Guid treatmentId)
        {
            var db = dataContextProvider.GetNewDataContext();
            // Only an active row is read, so whenever a row is found the returned flag is true; a
            // missing or inactive row gives (false, null).
            var treatment = db.InteractionTreatmentsHandledEntities.FirstOrDefault(x => x.TreatmentId == treatmentId && x.IsActive);

            if (treatment == null)
            {
                return new Tuple<bool, string>(false, null);
            }

            return new Tuple<bool, string>(treatment.IsActive, treatment.Comment);
        }

        /// <summary>
        /// Reads the treatment's row whether active or not and returns null for an unknown id. Here
        /// HandledBy is an empty string, not null, when no user is linked.
        /// </summary>
        public HandledTreatment GetHandledTreatmentAdditionlInformation(Guid treatmentId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var treatment = db.InteractionTreatmentsHandledEntities.FirstOrDefault(x => x.TreatmentId == treatmentId);
            if (treatment == null)
            {
                return null;
            }

            return new HandledTreatment
            {
                HandledTimestamp = treatment.HandledTimestamp,
                HandledBy = treatment.UserEntity != null ? treatment.UserEntity.GetUserFullname(db) : string.Empty,
                AdditionalInformation = treatment.Comment
            };
        }

        public HandledInteractionWarning GetHandledInteractionAdditionalInformation(string festInteractionId,
            Guid treatment1Id, Guid treatment2Id)
        {
            var db = dataContextProvider.GetNewDataContext();
            // All handled-interaction rows are loaded in timestamp order, so that LastOrDefault
            // below picks the most recent match.
            var interactions = db.InteractionsHandledEntities.OrderBy(x => x.HandledTimestamp).ToList();
            // A row qualifies in either treatment order if it is active or was written by the
            // current user, compared by user name. The current user therefore also sees their own
            // latest inactive entry, while other users see only the latest active one.
            var interaction = interactions.LastOrDefault(x =>
                ((x.Treatment1Id == treatment1Id && x.Treatment2Id == treatment2Id &&
                  (x.IsActive || x.UserEntity.UserName == userInformation.UserName))
                 || (x.Treatment1Id == treatment2Id && x.Treatment2Id == treatment1Id &&
                     (x.IsActive || x.UserEntity.UserName == userInformation.UserName)))
                && x.FestInteractionId == festInteractionId);

            if (interaction == null)
            {
                return null;
            }

            return new HandledInteractionWarning
            {
                HandledBy = interaction.UserEntity != null ? interaction.UserEntity.GetUserFullname(db) : string.Empty,
                HandledTimeStamp = interaction.HandledTimestamp,
                AdditionalInformation = interaction.Comment
            };
        }

        /// <summary>
        /// Returns the first character of V for each configured display rule, as a materialized
        /// list.
        /// </summary>
        private IEnumerable<char> GetDisplayRules()
        {
            return serverConfiguration.InteractionDisplayRules.Select(displayRule => displayRule.V[0]).ToList();
        }
    }
}
