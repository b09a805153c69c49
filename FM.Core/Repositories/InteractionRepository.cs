/*
 * Marks library items with drug interaction results. Check loads handled treatments for the items'
 * history groups, turns the items into pairs of interaction medication and library item, and finds
 * the interactions among them. It flags items whose interactions are unknown or whose preparations
 * hold unknown items. For each interaction found, it updates the medications on both sides with
 * the opposite side's names, the severity and the handled state. All results are written onto the
 * library item half of each pair.
 */
using FM.Common.ClientServerApi;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;
using FM.Common.Framework.I18N;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FM.Core.Repositories
{
    public partial class InteractionRepository : IInteractionRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IServerConfiguration serverConfiguration;
        private readonly IInteractionMedicationBuilder interactionMedicationBuilder;
        private readonly IClock clock;
        private readonly IUserInformation userInformation;
        private readonly IPreparationRepository preparationRepository;
        private readonly IVibItemRepository vibItemRepository;
        /// <summary>
        /// Taken from the shared I18NProperties instance instead of the constructor, so it is not
        /// replaced in tests the way the injected services are.
        /// </summary>
        private readonly I18NProperties i18N;

        public InteractionRepository(IDataContextProvider dataContextProvider, IServerConfiguration serverConfiguration, IInteractionMedicationBuilder interactionMedicationBuilder, IClock clock, IUserInformation userInformation, IPreparationRepository preparationRepository, IVibItemRepository vibItemRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
            this.interactionMedicationBuilder = interactionMedicationBuilder;
            this.clock = clock;
            this.userInformation = userInformation;
            this.preparationRepository = preparationRepository;
            this.vibItemRepository = vibItemRepository;
            i18N = I18NProperties.Instance;
        }

        /// <summary>
        /// One data context serves every lookup in this call. Nothing is returned; results are set
        /// as properties on the Item2 library items from the builder.
        /// </summary>
        public void Check(IList<LibItemInfo> items)
        {
            var db = dataContextProvider.GetNewDataContext();
            var handledTreatments = new List<InteractionTreatmentsHandledEntity>();

            // Guid.Empty stands for an item with no history group, so such items are left out, and
            // handled treatments are queried only when at least one real id remains.
            var treatmentIds = items.Where(item => item.HistoryGroupId != Guid.Empty).Select(item => item.HistoryGroupId).ToList();

            if (treatmentIds.Any()) handledTreatments.AddRange(GetHandledTreatment(treatmentIds, db));

            var medications = interactionMedicationBuilder.GetInteractionMedicationsWithLibItems(items);

            // Materialised once because the results are used twice: for the distinct interaction
            // ids and for the per-interaction loop.
            var interactionInformations = CheckInteractions(db, medications.Select(medication => medication.Item1).ToList())
                .ToList();

            foreach (var interactionUnknown in CheckForInteractionsUnknown(db, medications.Select(medication => medication.Item1)))
            {
                // Only the first pair whose ATC code matches is flagged, and a code with no
                // matching pair is ignored.
                var libitem = medications
                    .Where(med => med.Item1.AtcCode == interactionUnknown.Atc)
                    .Select(med => med.Item2)
                    .FirstOrDefault();

                if (libitem != null)
                {
                    libitem.InteractionsUnknown = true;
                }
            }

            foreach (var item in medications)
            {
                var medication = item.Item1;
                // Unknown preparation items are checked only for medications of the Preparation
                // type.
                if (medication.MedicationType == InteractionMedication.InteractionMedicationType.Preparation && CheckUnknownPreparationItems(medication))
                {
                    item.Item2.InteractionsUnknownPreparationItems = true;
                }
            }

            // Distinct ids let the handled interactions be loaded once per interaction, even when
            // many substance pairs share one.
            var intesectedInteractionIds = interactionInformations.Select(x => x.Item1.FestInteractionId).Distinct().ToList();

            var handledInteractions = GetHandledInteractions(intesectedInteractionIds, db, serverConfiguration);

            foreach (var item in interactionInformations)
            {
                var medicationASubstance = item.Item2;
                var medicationBSubstance = item.Item3;
                // One interaction can match more than one medication with the same substance, so names
                // and history groups are collected as lists.
                var medicationAList = medications.Where(med => med.Item1.Hash == medicationASubstance.SubstanceIdentification).Select(x => new Tuple<string, Guid?>(x.Item2.NavnFormStyrke, x.Item2.HistoryGroupId)).ToList();
                var medicationBList = medications.Where(med => med.Item1.Hash == medicationBSubstance.SubstanceIdentification).Select(x => new Tuple<string, Guid?>(x.Item2.NavnFormStyrke, x.Item2.HistoryGroupId)).ToList();

                // Severity comes from the interaction's Relevance and is the same for both sides.
                var severity = ConvertToSeverity(item.Item1.Relevance);

                // Each medication on side A gets the B medications in its interaction lists, and
                // each on side B the A medications.
                medications.Where(med => med.Item1.Hash == medicationASubstance.SubstanceIdentification).ToList().ForEach(med =>
                    UpdateInteractionsForMedication(medicationASubstance, medicationBSubstance, medicationBList, med, severity, handledInteractions, handledTreatments, db));

                // Side B goes through the sub-medication update and receives the side A list,
                // mirroring the call above.
                medications.Where(med => med.Item1.Hash == medicationBSubstance.SubstanceIdentification).ToList().ForEach(med =>
                    UpdateInteractionsForSubMedication(medicationASubstance, medicationBSubstance, medicationAList, med, severity, handledInteractions, handledTreatments, db));
            }
        }

        /// <summary>
        /// Builds the medication name plus an optional handled note. With a user, a date and a
        /// comment, the result is "name (handled-by text: comment)". Without a comment it is "name
        /// (handled-by text)". If the user or the date is missing, only the name is returned.
        /// </summary>
        private string FormatInteractionTooltip(string medicationName, string handledUser, DateTime? handledDateTime, string handledComment)
        {
            var handledString = string.Empty;

            if (handledUser != null && handledDateTime.HasValue)
            {
                // The bracket opened here is closed by the next step, which can also add the
                // comment.
                handledString = $" ({i18N.AppServerInteractionHandledBy(handledUser, i18N.ShortDate(handledDateTime.Value))}";

                // A comment that is empty or only whitespace is treated as absent.
                handledString = string.IsNullOrWhiteSpace(handledComment)
                    ? $"{handledString})"
                    : $"{handledString}: {handledComment})";
            }

            return $"{medicationName}{handledString}";
        }
    }
}
