/*
 * Queries the interaction tables of a data context for a list of medications. Pairs of substance
 * rows from the same interaction, one in group "A" and one in another group, both matching
 * medication hashes, are kept only when the interaction has a display rule in the allowed set;
 * their reference rows are then attached. A separate path matches the medications' ATC codes
 * against the unknown-interactions table and turns each match into a warning that names the
 * medication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using VALMEBEX.Common.DataModel.Warnings;
using FM.Common.DataModel.Warnings;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    /// <inheritdoc cref="IInteractionRepository" />
    public partial class InteractionRepository : IInteractionRepository
    {
        /// <summary>
        /// Returns tuples of (interaction, group-A substance, other-group substance, references).
        /// For example, hashes h1 and h2, where interaction 7 lists h1 in group A and h2 in group
        /// B, give one tuple for interaction 7 if that interaction has an allowed display rule.
        /// </summary>
        private IEnumerable<Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity, List<InteractionReferenceEntity>>> CheckInteractions(
            FmDataContextBase db, IEnumerable<InteractionMedication> medications)
        {
            // Duplicate medications collapse to one hash, and the list feeds the Contains tests in
            // the query below.
            var substanceIdentifications = medications.Select(medication => medication.Hash).Distinct().ToList();
            var allowedDisplayRules = GetDisplayRules();

            // Fixing groupA to "A" yields each pair once, in A-to-other order and never reversed;
            // the Id inequality stops a row pairing with itself.
            var query = from groupA in db.InteractionSubstanceEntities
                        join groupB in db.InteractionSubstanceEntities on groupA.InteractionId equals groupB.InteractionId
                        where groupA.Id != groupB.Id
                            && groupA.SubstanceGroup == "A"
                            && groupA.SubstanceGroup != groupB.SubstanceGroup
                            && substanceIdentifications.Contains(groupA.SubstanceIdentification)
                            && substanceIdentifications.Contains(groupB.SubstanceIdentification)
                        select new { groupA, groupB };

            var combinedQuery = query.Select(x => new Tuple<InteractionSubstanceEntity, InteractionSubstanceEntity>(x.groupA, x.groupB));
            var interactions = combinedQuery.Distinct().ToList();
            var interactionIds = interactions.Select(i => i.Item2.InteractionId).ToList();
            // Interaction rows are loaded in one query and matched to pairs by id in memory below.
            var interactionEntities = db.InteractionEntities.Where(interaction => interactionIds.Contains(interaction.Id)).ToList();

            // ToList materializes the tuples before the display-rule filter runs in memory. A
            // tuple survives when any of its interaction's display rules is in
            // allowedDisplayRules. Item4 starts empty and is filled later.
            var foundInteractions =
                interactions.Select(
                    interaction =>
                        new Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity,
                            List<InteractionReferenceEntity>>(
                            interactionEntities.FirstOrDefault(
                                x => x.Id == interaction.Item2.InteractionId),
                            interaction.Item1, interaction.Item2, new List<InteractionReferenceEntity>())).ToList().Select(
                                interaction => new
                                {
                                    interaction,
                                    rules =
                                        interaction.Item1.InteractionDisplayRuleEntities.Select(rule => rule.DisplayRule)
                                })
                                .Where(a => allowedDisplayRules.Intersect(a.rules).Any())
                                .Select(a => a.interaction)
                                .ToList();

            // Runs after filtering, so references are fetched only for the interactions that
            // remain; it fills each tuple's Item4 in place.
            LoadReferences(db, foundInteractions);

            return foundInteractions;
        }

        /// <summary>
        /// Fetches references for all given interactions in one query, then hands each tuple the
        /// references with its interaction id, so tuples sharing an interaction get the same
        /// references.
        /// </summary>
        private void LoadReferences(FmDataContextBase db, IList<Tuple<InteractionEntity, InteractionSubstanceEntity, InteractionSubstanceEntity, List<InteractionReferenceEntity>>> interactions)
        {

            var interactionIds = interactions.Select(interaction=>interaction.Item1.Id);
            var references = db.InteractionReferenceEntities.Where(reference => interactionIds.Contains(reference.InteractionId)).ToList();
            foreach (var interaction in interactions)
            {
                interaction.Item4.AddRange(references.Where(reference => reference.InteractionId==interaction.Item1.Id));

            }
        }

        private IEnumerable<InteractionsUnknownEntity> CheckForInteractionsUnknown(FmDataContextBase db, IEnumerable<InteractionMedication> medications)
        {
            // Blank or whitespace codes are dropped so they cannot match table rows.
            var atcCodes = medications.Where(medication => !string.IsNullOrWhiteSpace(medication.AtcCode)).Select(
                medication => medication.AtcCode);

            // The query is returned unexecuted and runs when the caller enumerates it.
            return db.InteractionsUnknownEntities.Where(unknown => atcCodes.Contains(unknown.Atc));
        }

        private IEnumerable<InteractionWarningBase> CheckForInteractionsUnknownAndConvertToWarning(FmDataContextBase db, IList<InteractionMedication> medications)
        {
            var interactionsUnknownWarnings = new List<InteractionsUnknownWarning>();
            foreach (var interactionUnknown in CheckForInteractionsUnknown(db, medications))
            {
                // Each unknown row gives one warning, named after the first medication carrying
                // that code, even when several medications share it.
                var medication = medications.Where(med => med.AtcCode == interactionUnknown.Atc).FirstOrDefault();
                if (medication != null)
                {
                    interactionsUnknownWarnings.Add(new InteractionsUnknownWarning{MedicationName = medication.MedicationName});
                }

            }

            return interactionsUnknownWarnings;
        }
    }
}
