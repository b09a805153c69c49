/*
 * Maps each non-null LIB item to one InteractionMedication through the same Build step, either
 * after dropping stopped and recalled items or paired with the item it came from; the clock is
 * used only for the stopped check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Warnings;
using FM.Common.Framework;

namespace FM.Common.Utilities
{
    /// <summary>
    /// Turns LIB prescriptions into the medications an interaction check compares: the kind of
    /// object (FEST package, branded product, generic, free text or preparation) and its id, the
    /// first ATC code and the active ingredients. Stopped and recalled prescriptions are left out
    /// unless the caller asks for all.
    /// </summary>
    public class InteractionMedicationBuilder : IInteractionMedicationBuilder
    {
        private readonly IClock clock;

        public InteractionMedicationBuilder(IClock clock)
        {
            this.clock = clock;
        }

        /// <summary>
        /// With filterSeponatedAndRecalledItems false only null items are left out; the input order
        /// is kept.
        /// </summary>
        public IList<InteractionMedication> FilterAndGetInteractionMedications(IList<LibItemInfo> libItems, bool filterSeponatedAndRecalledItems = true)
        {
            return libItems
                .Where(item => item != null && (!filterSeponatedAndRecalledItems || !IsSeponatedOrRecalled(item)))
                .Select(Build)
                .ToList();
        }

        /// <summary>
        /// Never filters stopped or recalled items, so each non-null item gets a tuple, in input
        /// order.
        /// </summary>
        public IList<Tuple<InteractionMedication, LibItemInfo>> GetInteractionMedicationsWithLibItems(IList<LibItemInfo> libItems)
        {
            return libItems
                .Where(item => item != null)
                .Select(item => Tuple.Create(Build(item), item))
                .ToList();
        }

        private bool IsSeponatedOrRecalled(LibItemInfo item)
        {
            return item.IsStopped(clock) || item.VibItemState == VibItemStates.RecalledRf;
        }

        private static InteractionMedication Build(LibItemInfo item)
        {
            InteractionMedication.InteractionMedicationType type;
            var medicationId = item.LegemiddelId;
            // The checks run in this order, so an item with more than one flag set takes the first
            // type that matches; for example an item that is both pakning and merkevare becomes
            // LegemiddelPakning.
            if (item.IsPakning)
            {
                type = InteractionMedication.InteractionMedicationType.LegemiddelPakning;
            }
            else if (item.IsMerkevare)
            {
                type = InteractionMedication.InteractionMedicationType.LegemiddelMerkevare;
            }
            else if (item.IsVirkestoff)
            {
                type = InteractionMedication.InteractionMedicationType.LegemiddelVirkestoff;
            }
            else if (item.IsPreparation)
            {
                type = InteractionMedication.InteractionMedicationType.Preparation;
                // Preparations and free text use their own id when it is set and fall back to
                // LegemiddelId otherwise; every other type keeps LegemiddelId.
                medicationId = item.PreparationId?.ToString() ?? medicationId;
            }
            else if (item.IsFreeText)
            {
                type = InteractionMedication.InteractionMedicationType.FreeTextMedication;
                medicationId = item.FreeTextMedicationId?.ToString() ?? medicationId;
            }
            else
            {
                type = InteractionMedication.InteractionMedicationType.Medication;
            }

            // Only the first non-blank ATC code is passed on; it is null when the list is missing
            // or holds only blanks.
            var atcCode = item.AtcCodesComplete?.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x));
            // Ingredients without a name are dropped; the sequence is null when VirkestoffList is
            // null.
            var activeIngredients = item.VirkestoffList?.Where(x => x != null && !string.IsNullOrWhiteSpace(x.Name)).Select(x => x.Name);

            return new InteractionMedication(type, medicationId, item.VibItemId,
                item.HistoryGroupId, item.PrescriptionId, item.NavnFormStyrke, atcCode, activeIngredients);
        }
    }
}
