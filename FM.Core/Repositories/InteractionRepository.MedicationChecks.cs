/*
 * Turns interaction records from the database into per-medication check results and pairwise
 * interaction warnings, and marks which of them users have already handled. Check opens one data
 * context and loads active handled-treatment rows for the medications' treatment IDs. It then runs
 * the interaction and unknown-interaction lookups, flags preparations whose contents cannot be
 * checked, and loads handled-interaction rows for the interactions found.
 * ConvertToInteractionWarning consumes interaction tuples and seven-item handled tuples of the
 * shapes that the interaction lookup and GetHandledInteractions produce. The handled tuple holds
 * interaction ID, the two treatment IDs, comment, handler name, timestamp and active flag, in that
 * order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Core.Exceptions;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    public partial class InteractionRepository : IInteractionRepository
    {
        /// <summary>
        /// Builds one warning per interaction and per distinct matching B-side medication. The A
        /// side is a single medication: newMedication when its Hash equals substance A's
        /// identification, otherwise the first matching medication, or none. The list of
        /// InteractionWarning is returned as the base-type sequence through interface covariance.
        /// </summary>
        private IEnumerable<InteractionWarningBase> ConvertToInteractionWarning(
            IList<InteractionMedication> medications,
            IEnumerable<Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity, List<InteractionReferenceEntity>>> interactions,
            InteractionMedication newMedication,
            IList<Tuple<string, Guid, Guid, string, string, DateTime?, bool>> handledInteractions,
            IList<Guid> handledTreatmentIds)
        {
            var result = new List<InteractionWarning>();

            foreach (var dbInteraction in interactions)
            {
                var medicationASubstance = dbInteraction.Item2;
                var medicationBSubstance = dbInteraction.Item3;

                // When no medication matches, medicationA stays null and the warning gets an empty
                // name and a null treatment ID.
                var medicationA =
                    (newMedication != null && newMedication.Hash == medicationASubstance.SubstanceIdentification)
                        ? newMedication
                        : medications.Where(m => m.Hash == medicationASubstance.SubstanceIdentification)
                            .FirstOrDefault();

                // Several medications with the same substance hash can yield several warnings for
                // one interaction; the comparer decides which of them count as duplicates and are
                // dropped.
                foreach (var medicationB in medications.ToList().Where(m => m.Hash == medicationBSubstance.SubstanceIdentification).Distinct(new MedicationsWithDifferentNamesComparer()))
                {
                    var interactionWarning = new InteractionWarning
                                {
                                    MedicationA = medicationA != null ? medicationA.MedicationName : string.Empty,
                                    MedicationAGroupName = medicationASubstance.SubstanceGroupName,
                                    MedicationATreatmentId = medicationA == null ? default(Guid?) : medicationA.TreatmentId,
                                    MedicationB = medicationB != null ? medicationB.MedicationName : string.Empty,
                                    MedicationBTreatmentId = medicationB == null ? default(Guid?) : medicationB.TreatmentId,
                                    MedicationBGroupName = medicationBSubstance.SubstanceGroupName,
                                    ClinicalConsequences = dbInteraction.Item1.ClinicalConsequences,
                                    SituationCriteria = dbInteraction.Item1.SituationKriteria,
                                    InteractionMechanism = dbInteraction.Item1.InteractionMechanism,
                                    HandlingOptions = dbInteraction.Item1.Handling,
                                    Severity = ConvertToSeverity(dbInteraction.Item1.Relevance),
                                    SourceType = ConvertSourceType(dbInteraction.Item1.SourceType),
                                    InteractionReferences = ConvertReferences(dbInteraction.Item4),
                                    FestInteractionId = dbInteraction.Item1.FestInteractionId,
                                };

                    // A handled record may hold the pair in either order, so the reversed pair is
                    // tried second; for example a record with Treatment1Id T1 and Treatment2Id T2
                    // matches a warning whose A is T2 and whose B is T1. The interaction ID test
                    // is a string Contains on the stored ID, not equality.
                    var handled = handledInteractions.FirstOrDefault(x => x.Item1.Contains(interactionWarning.FestInteractionId) && x.Item2 == interactionWarning.MedicationATreatmentId && x.Item3 == interactionWarning.MedicationBTreatmentId) ??
                                  handledInteractions.FirstOrDefault(x => x.Item1.Contains(interactionWarning.FestInteractionId) && x.Item2 == interactionWarning.MedicationBTreatmentId && x.Item3 == interactionWarning.MedicationATreatmentId);

                    // Both treatment IDs must be present, since a handled record names two
                    // treatments, and the matched record's active flag must be set.
                    interactionWarning.IsMarkedAsHandled = interactionWarning.MedicationATreatmentId != null && interactionWarning.MedicationBTreatmentId != null
                                                           &&
                                                           handled != null && handled.Item7;

                    // Unlike the pair check above, one handled treatment on either side is enough.
                    interactionWarning.IsTreatmentMarkedAsHandled = (interactionWarning.MedicationATreatmentId != null &&
                                                                     handledTreatmentIds.Contains(interactionWarning.MedicationATreatmentId.Value)) ||
                                                                    (interactionWarning.MedicationBTreatmentId != null &&
                                                                     handledTreatmentIds.Contains(interactionWarning.MedicationBTreatmentId.Value));

                    // Comment, handler name and timestamp come from the same matched record and
                    // stay null when none matched.
                    interactionWarning.AdditionalInformation = handled == null ? null : handled.Item4;
                    interactionWarning.HandledBy = handled == null ? null : handled.Item5;
                    interactionWarning.HandledTimeStamp = handled == null ? null : handled.Item6;

                    result.Add(interactionWarning);
                }
            }

            return result;
        }

        /// <summary>
        /// Copies each reference's Source and Link into a new list, so the result no longer depends
        /// on the entity sequence.
        /// </summary>
        private IList<InteractionWarning.InteractionReference> ConvertReferences(IEnumerable<InteractionReferenceEntity> references)
        {
            return references.Select(reference => new InteractionWarning.InteractionReference
            {
                Source = reference.Source,
                Url = reference.Link
            }).ToList();
        }

        /// <summary>
        /// Finds the coding-system entry whose V equals the character as an invariant string and
        /// returns its DN; an unknown code gives null rather than an error.
        /// </summary>
        private string ConvertSourceType(char sourceType)
        {
            return CodingSystems.InteractionSourceType.All.Where(source => source.V == sourceType.ToString(CultureInfo.InvariantCulture)).Select(source => source.DN).FirstOrDefault();
        }

        /// <summary>
        /// Maps the relevance character to a severity: '1' gives Within, '2' Between and '3' Any.
        /// </summary>
        private static InteractionWarning.InteractionSeverity ConvertToSeverity(char relevance)
        {
            switch (relevance)
            {
                case '1':
                    return InteractionWarning.InteractionSeverity.Within;
                case '2':
                    return InteractionWarning.InteractionSeverity.Between;
                case '3':
                    return InteractionWarning.InteractionSeverity.Any;
                default:
                    // Any other character stops the whole check, since both Check and
                    // ConvertToInteractionWarning call this for every interaction they process.
                    throw new ArgumentFaultException(
                        string.Format("Unknown interaction relevance [{0}]", relevance));
            }
        }

        /// <summary>
        /// Returns one result per input medication, in input order, created from its VibItemId and
        /// PrescriptionId and then updated by the unknown-interaction, preparation and severity
        /// passes below.
        /// </summary>
        public IList<InteractionCheckResult> Check(IList<InteractionMedication> medications)
        {
            // All queries in this call share this one data context.
            var db = this.dataContextProvider.GetNewDataContext();

            var handledTreatments = new List<InteractionTreatmentsHandledEntity>();

            // Medications without a treatment ID are left out here, so they can never match a
            // handled treatment.
            var treatmentIds = medications.Select(item => new
                                                          {
                                                              Item = item,
                                                              TreatmentId = (Guid?)item.TreatmentId
                                                          }).Where(a => a.TreatmentId != null).Select(
                                                              a => a.TreatmentId.Value)
                .ToList();

            // An empty list skips the query; AddRange enumerates the deferred query at once, while
            // the context is in use.
            if (treatmentIds.Any())
            {
                handledTreatments.AddRange(GetHandledTreatment(treatmentIds, db));
            }

            // Each tuple keeps the hash, ATC code and treatment ID beside the result so later
            // passes can find results by those keys; entry i in this list belongs to medication i.
            var interactionCheckResults = medications.Select(medication => new Tuple<string, string, Guid?, InteractionCheckResult>(medication.Hash, medication.AtcCode, medication.TreatmentId, new InteractionCheckResult(medication.VibItemId, medication.PrescriptionId))).ToList();
            // Medications with a blank hash take no part in the interaction lookup but still get a
            // result.
            var interactions = CheckInteractions(db, medications.Where(medication => !string.IsNullOrWhiteSpace(medication.Hash))).ToList();

            // Each unknown-interaction row flags every result whose ATC code equals its Atc; the
            // OR keeps a flag already set by an earlier row.
            foreach (InteractionsUnknownEntity interactionUnknown in CheckForInteractionsUnknown(db, medications))
            {
                interactionCheckResults.ForEach(
                    x => x.Item4.InteractionsUnknown = x.Item4.InteractionsUnknown || x.Item2 == interactionUnknown.Atc);
            }

            // Only preparations are examined here; other medication types keep their unknown-items
            // flag unchanged.
            for (var i = 0; i < medications.Count; i++)
            {
                var medication = medications[i];
                if (medication.MedicationType == InteractionMedication.InteractionMedicationType.Preparation)
                {
                    if (CheckUnknownPreparationItems(medication))
                    {
                        // The result is found by position, since results follow the input order.
                        var result = interactionCheckResults[i];

                        if (result != null)
                        {
                            result.Item4.InteractionsUnknownPreparationItems = true;
                        }
                    }
                }
            }

            // Distinct IDs keep the handled-interaction query from repeating a value when one
            // interaction ID comes back in several tuples.
            var festInteractionIds = interactions.Select(x => x.Item1.FestInteractionId).Distinct().ToList();

            var handledInteractions = GetHandledInteractions(festInteractionIds, db, this.serverConfiguration);

            foreach (var dbInteraction in interactions)
            {
                var medicationASubstance = dbInteraction.Item2;
                var medicationBSubstance = dbInteraction.Item3;

                // Medications on each side of the interaction, matched by hash and reduced to name
                // and treatment ID.
                var medicationAList =
                    medications.Where(m => m.Hash == medicationASubstance.SubstanceIdentification)
                        .Select(x => new Tuple<string, Guid?>(x.MedicationName, x.TreatmentId))
                        .ToList();

                var medicationBList =
                    medications.Where(m => m.Hash == medicationBSubstance.SubstanceIdentification)
                        .Select(x => new Tuple<string, Guid?>(x.MedicationName, x.TreatmentId))
                        .ToList();

                var severity = ConvertToSeverity(dbInteraction.Item1.Relevance);

                // Results are matched by treatment ID, so every result sharing a treatment ID with
                // an A-side medication is updated; a null treatment ID matches other nulls, since
                // Contains compares Guid? values.
                interactionCheckResults.Where(x => medicationAList.Select(t => t.Item2).Contains(x.Item3)).ToList()
                    .ForEach(
                        item =>
                            {
                                // The lambda does not use t, so the test is true whenever the list
                                // is non-empty and the result's Severity differs from this
                                // interaction's severity. SeverityMatches is then cleared, and
                                // HasMarkedAsHandled is ORed, so once set it stays set across
                                // later interactions.
                                if (medicationAList.Any(t => item.Item4.Severity != severity))
                                {
                                    item.Item4.SeverityMatches = false;
                                    item.Item4.HasMarkedAsHandled = item.Item4.HasMarkedAsHandled || GetIsMarkedAsHandled(handledTreatments, handledInteractions, item.Item3, dbInteraction.Item1.FestInteractionId);
                                }
                            });

                // The B side gets the same update as the A side.
                interactionCheckResults.Where(x => medicationBList.Select(t => t.Item2).Contains(x.Item3)).ToList()
                    .ForEach(
                        item =>
                            {
                                if (medicationBList.Any(t => item.Item4.Severity != severity))
                                {
                                    item.Item4.SeverityMatches = false;
                                    item.Item4.HasMarkedAsHandled = item.Item4.HasMarkedAsHandled || GetIsMarkedAsHandled(handledTreatments, handledInteractions, item.Item3, dbInteraction.Item1.FestInteractionId);
                                }
                            });
            }

            // Drops the lookup keys and keeps input order.
            return interactionCheckResults.Select(ret => ret.Item4).ToList();
        }

        /// <summary>
        /// Returns true when a preparation's contents cannot all be checked for interactions. A
        /// MedicationId that parses as a Guid is loaded as a stored preparation. Otherwise a
        /// non-empty VibItemId is loaded as a prescribed item. With neither, the preparation counts
        /// as unknown.
        /// </summary>
        private bool CheckUnknownPreparationItems(InteractionMedication medication)
        {
            var preparationItemIsUnknown = false;

            Guid preparationId;
            if (Guid.TryParse(medication.MedicationId, out preparationId))
            {
                var preparation = this.preparationRepository.Load(preparationId);
                // A stored preparation that cannot be loaded leaves the result false.
                if (preparation != null)
                {
                    // Any item of the other, free-text or virkestoff kinds, or no items at all,
                    // makes the preparation unknown; for example two items of which one is free
                    // text give true.
                    preparationItemIsUnknown = preparation.Items.OfType<IOtherPreparationItem>().Any() ||
                                               preparation.Items.OfType<IFreeTextMedicationPreparationItem>().Any()
                                               || preparation.Items.OfType<IVirkestoffPreparationItem>().Any()
                                               || !preparation.Items.Any();
                }
            }
            else if (medication.VibItemId != Guid.Empty)
            {
                var vibItem = this.vibItemRepository.LoadVibItemById(medication.VibItemId, false, false, true);

                // This chain has no null checks, so it relies on the loaded item carrying a
                // prescription with a Legemiddelblanding.
                var preparation = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding;
                // A component counts as unknown when it has a LegemiddelMerkevare with a blank Id
                // and no Atc; an empty component list also counts as unknown.
                if (
                    preparation.BestanddelLegemiddel.Any(
                        legemiddel =>
                        legemiddel.LegemiddelMerkevare != null && string.IsNullOrWhiteSpace(legemiddel.LegemiddelMerkevare.Id)
                        && legemiddel.LegemiddelMerkevare.Atc == null)
                    || !preparation.BestanddelLegemiddel.Any())
                {
                    preparationItemIsUnknown = true;
                }
            }
            else
            {
                preparationItemIsUnknown = true;
            }
            return preparationItemIsUnknown;
        }

        /// <summary>
        /// Returns a deferred query for active handled-treatment rows whose TreatmentId is in the
        /// list; it runs only when the caller enumerates it.
        /// </summary>
        private static IEnumerable<InteractionTreatmentsHandledEntity> GetHandledTreatment(List<Guid> treatmentIds, FmDataContext db)
        {
            return db.InteractionTreatmentsHandledEntities.Where(entity => treatmentIds.Contains(entity.TreatmentId) && entity.IsActive);
        }

        private static IList<Tuple<string, Guid, Guid, string, string, DateTime?, bool>> GetHandledInteractions(
            List<string> festInteractionIds,
            FmDataContext db, IServerConfiguration serverConfig)
        {
            // The query projects only the needed columns and is materialized with ToList before
            // GetUserFullname is called, so the name lookup runs in memory once per row and is not
            // part of the database query. A null UserEntity gives a null handler name. Because
            // IsActive is filtered here, Item7 of every returned tuple is true.
            var handledInteractions = db.InteractionsHandledEntities.Where(x => festInteractionIds.Contains(x.FestInteractionId) && x.IsActive).Select(
                        x =>
                        new
                            {
                                x.FestInteractionId,
                                x.Treatment1Id,
                                x.Treatment2Id,
                                x.Comment,
                                x.UserEntity,
                                x.HandledTimestamp,
                                x.IsActive
                            }).ToList().Select(
                x => new Tuple<string, Guid, Guid, string, string, DateTime?, bool>(
                    x.FestInteractionId,
                    x.Treatment1Id,
                    x.Treatment2Id,
                    x.Comment,
                    x.UserEntity == null ? null : x.UserEntity.GetUserFullname(db),
                    x.HandledTimestamp,
                    x.IsActive)).ToList();
            return handledInteractions;
        }
    }
}
