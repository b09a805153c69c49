/*
 * Detects double medication: two entries that share an ATC code prefix, an active ingredient id or
 * the same medication id. It does this in four settings: search results against current
 * medications, one new medication against current ones, a collection of checkable items against
 * itself, and a list of medications against itself. Each public Check copies the configured ATC
 * level into the static UseAtcLevel before calling its private helpers, which read it to cut ATC
 * codes to that many characters. ATC codes match when either cut code starts with the other, and
 * codes that are blank or start with "Ikke " are left out of every test that decides whether a
 * warning is raised.
 */
namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.DataModel.Warnings;

    public class DoubleMedicationChecker : IDoubleMedicationChecker
    {
        private readonly IServerConfiguration serverConfiguration;

        /// <summary>
        /// Static, so it is shared by every instance. Each public Check sets it from the server
        /// configuration before any helper cuts an ATC code with it. It is a character count: at
        /// level 5, "C09AA05" is cut to "C09AA", and a code shorter than the level is kept whole.
        /// </summary>
        private static int UseAtcLevel { get; set; }

        public DoubleMedicationChecker(IServerConfiguration serverConfiguration)
        {
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Marks each search result that matches a current medication by ATC prefix, active
        /// ingredient or medication id, and appends the matching current medications' names. Each
        /// rule appends its own matches, so a name found by two rules appears twice in
        /// DoubleMedicationNames.
        /// </summary>
        public void Check(IList<MedicineSearchResultItem> searchResultItems, IList<InteractionMedication> currentMedications)
        {
            UseAtcLevel = this.serverConfiguration.AtcLevelForDoubleMedicationCheck;
            CheckForDoubleMedicationByAtc(searchResultItems, currentMedications);
            CheckForDoubleMedicationByVirkestoff(searchResultItems, currentMedications);
            CheckForDoubleMedicationByFestId(searchResultItems, currentMedications);
        }

        /// <summary>
        /// Gathers the warnings of all three rules for the new medication against each current
        /// medication.
        /// </summary>
        public IEnumerable<DoubleMedicationWarning> Check(InteractionMedication newMedication, IList<InteractionMedication> currentMedications)
        {
            var result = new List<DoubleMedicationWarning>();

            UseAtcLevel = this.serverConfiguration.AtcLevelForDoubleMedicationCheck;

            result.AddRange(this.CheckForDoubleMedicationByAtc(newMedication, currentMedications));
            result.AddRange(this.CheckForDoubleMedicationByVirkestoff(newMedication, currentMedications));
            result.AddRange(this.CheckForDoubleMedicationByFestId(newMedication, currentMedications));

            // Keeps the first warning per OtherMedicationName, so a current medication found by
            // several rules is reported once; two different current medications with the same name
            // also collapse into one warning.
            return result.GroupBy(x => x.OtherMedicationName).Select(y => y.First());
        }

        /// <summary>
        /// Compares the items with one another. Slot j of each item's DoubleMedicationWarningNames
        /// later receives the name of item j when that item is its double, so the lists line up
        /// with the positions in items. With one item or none the method returns before the reset
        /// below, leaving names and flags as they were.
        /// </summary>
        public void Check(IList<IDoubleMedicationCheckable> items)
        {
            var count = items.Count;

            if (count <= 1)
            {
                return;
            }

            foreach (var item in items)
            {
                // new string[count] gives count null entries;
                // SetDoubleMedicationWarningAndStringsForCollection assigns by index, which needs
                // these slots to exist.
                item.DoubleMedicationWarningNames = new List<string>(new string[count]);
            }

            UseAtcLevel = this.serverConfiguration.AtcLevelForDoubleMedicationCheck;
            CheckForDoubleMedicationByVirkestoff(items);
            CheckForDoubleMedicationByFestId(items);
            CheckForDoubleMedicationByAtc(items);
        }

        /// <summary>
        /// Returns one result per medication, in input order. Medications matched by ATC prefix get
        /// the flag and the ATC level for the tooltip, while those matched only by active
        /// ingredient or medication id get the flag alone. A medication counts as matched when its
        /// non-empty VibItemId or its non-blank PrescriptionId appears among the ids returned by a
        /// helper.
        /// </summary>
        public IList<InteractionCheckResult> Check(IList<InteractionMedication> medications)
        {
            UseAtcLevel = this.serverConfiguration.AtcLevelForDoubleMedicationCheck;

            var vibItemIds = new List<Tuple<Guid, string>>();
            vibItemIds.AddRange(this.CheckForDoubleMedicationByVirkestoff(medications));
            vibItemIds.AddRange(this.CheckForDoubleMedicationByFestId(medications));
            var atcVibItemIds = this.CheckForDoubleMedicationByAtc(medications);

            var results = medications
                .Select(medication => new InteractionCheckResult(medication.VibItemId, medication.PrescriptionId))
                .ToList();

            var atcVibIds = atcVibItemIds
                .Where(item => item.Item1 != Guid.Empty)
                .Select(item => item.Item1)
                .Distinct()
                .ToList();

            var atcPrescriptionIds = atcVibItemIds
                .Where(item => !string.IsNullOrWhiteSpace(item.Item2))
                .Select(item => item.Item2)
                .Distinct()
                .ToList();

            results.Where(x => (x.VibItemId != Guid.Empty && atcVibIds.Contains(x.VibItemId)) || (!string.IsNullOrWhiteSpace(x.PrescriptionId) && atcPrescriptionIds.Contains(x.PrescriptionId)))
                .ToList()
                .ForEach(x =>
                    {
                        x.HasDoubleMedicationWarning = true;
                        x.AtcLevelForDoubleMedicationTooltip = UseAtcLevel;
                    });

            // Ids already hit by ATC are dropped from this second pass, which sets only the flag
            // and never a tooltip level.
            var vibItems = vibItemIds
                .Where(item => item.Item1 != Guid.Empty && !atcVibIds.Contains(item.Item1))
                .Select(item => item.Item1)
                .Distinct()
                .ToList();

            var prescriptionIds = vibItemIds
                .Where(item => !string.IsNullOrWhiteSpace(item.Item2) && !atcPrescriptionIds.Contains(item.Item2))
                .Select(item => item.Item2)
                .Distinct()
                .ToList();

            results.Where(x => (x.VibItemId != Guid.Empty && vibItems.Contains(x.VibItemId)) || (!string.IsNullOrWhiteSpace(x.PrescriptionId) && prescriptionIds.Contains(x.PrescriptionId)))
                .ToList()
                .ForEach(x => x.HasDoubleMedicationWarning = true);

            return results;
        }

        /// <summary>
        /// Expands each item into one entry per ATC code cut to UseAtcLevel, skipping blank codes,
        /// codes starting with "Ikke " and items that have neither a VibItemId nor a
        /// PrescriptionId. Two entries match when one cut code starts with the other, such as
        /// "C09AA" and "C09". Both items are then flagged, named in each other's slots and given
        /// the level for the tooltip.
        /// </summary>
        private static void CheckForDoubleMedicationByAtc(IEnumerable<IDoubleMedicationCheckable> items)
        {
            var itemsWithAtc = items
                .SelectMany(
                    item => item.AtcCodesComplete,
                    (item, atc) => new
                    {
                        item,
                        atc
                    })
                .Where(a => !string.IsNullOrWhiteSpace(a.atc) && !a.atc.StartsWith("Ikke "))
                .Select(a => new Tuple<string, IDoubleMedicationCheckable>(a.atc.Substring(0, Math.Min(a.atc.Length, UseAtcLevel)), a.item))
                .Where(x => x.Item2.VibItemId != Guid.Empty || !string.IsNullOrWhiteSpace(x.Item2.PrescriptionId)).ToList();

            if (itemsWithAtc.Count <= 1)
            {
                return;
            }

            var atcItems = new List<Tuple<string, IDoubleMedicationCheckable>>(itemsWithAtc);
            // Walking backwards and removing entry i before the inner loop compares it only with
            // the entries before it, so each unordered pair is tested once: for [a, b, c] the
            // tests are c with a, c with b, then b with a.
            for (var i = atcItems.Count - 1; i >= 0; i--)
            {
                var item = atcItems[i];
                atcItems.RemoveAt(i);
                foreach (var other in atcItems)
                {
                    // One item with two ATC codes yields two entries here; this test makes such
                    // entries, and entries of items that are versions of each other, skip each
                    // other.
                    if (!NecessaryIdsArePresentAndDoNotMatch(item.Item2, other.Item2))
                    {
                        continue;
                    }

                    if (item.Item1.StartsWith(other.Item1) || other.Item1.StartsWith(item.Item1))
                    {
                        SetDoubleMedicationWarningAndStringsForCollection(items, item, other);
                        item.Item2.AtcLevelForDoubleMedicationTooltip = other.Item2.AtcLevelForDoubleMedicationTooltip = UseAtcLevel;
                    }
                }
            }
        }

        /// <summary>
        /// Makes one entry per active ingredient id of each item that has a VibItemId or a
        /// PrescriptionId, then pairs entries with the same backwards walk as the ATC check; equal
        /// ids on entries of different items mark both items.
        /// </summary>
        private static void CheckForDoubleMedicationByVirkestoff(IEnumerable<IDoubleMedicationCheckable> items)
        {
            var itemsWithFestId = items
                .SelectMany(item => item.VirkestoffList, (item, virkestoff) => new Tuple<string, IDoubleMedicationCheckable>(virkestoff.VirkestoffId, item))
                .Where(v => v.Item2.VibItemId != Guid.Empty || !string.IsNullOrWhiteSpace(v.Item2.PrescriptionId))
                .ToList();

            if (itemsWithFestId.Count <= 1)
            {
                return;
            }

            var list = new List<Tuple<string, IDoubleMedicationCheckable>>(itemsWithFestId);
            for (var i = list.Count - 1; i >= 0; i--)
            {
                var item = list[i];
                list.RemoveAt(i);
                foreach (var other in list)
                {
                    if (!NecessaryIdsArePresentAndDoNotMatch(item.Item2, other.Item2))
                    {
                        continue;
                    }

                    if (item.Item1 == other.Item1)
                    {
                        SetDoubleMedicationWarningAndStringsForCollection(items, item, other);
                    }
                }
            }
        }

        /// <summary>
        /// Pairs items whose GetMedicationId strings are equal, skipping items with a null or empty
        /// id. Unlike the other two collection checks, items without a VibItemId or PrescriptionId
        /// are kept.
        /// </summary>
        private static void CheckForDoubleMedicationByFestId(IEnumerable<IDoubleMedicationCheckable> items)
        {
            var itemsWithFestId = items.Select(item => new Tuple<string, IDoubleMedicationCheckable>(GetMedicationId(item), item)).Where(x => !string.IsNullOrEmpty(x.Item1)).ToList();

            if (itemsWithFestId.Count <= 1)
            {
                return;
            }

            var list = new List<Tuple<string, IDoubleMedicationCheckable>>(itemsWithFestId);
            for (var i = list.Count - 1; i >= 0; i--)
            {
                var item = list[i];
                list.RemoveAt(i);
                foreach (var other in list)
                {
                    if (!NecessaryIdsArePresentAndDoNotMatch(item.Item2, other.Item2))
                    {
                        continue;
                    }

                    if (item.Item1 == other.Item1)
                    {
                        SetDoubleMedicationWarningAndStringsForCollection(items, item, other);
                    }
                }
            }
        }

        /// <summary>
        /// True when the two may be reported as doubles. Item's VibItemId must be empty or differ
        /// from other's current and previous id, and item's previous id must differ from other's
        /// current id. Item's PrescriptionId must be empty or differ from other's. Finally, the two
        /// must sit in different history groups, or neither may have a RecallDate, so same-group
        /// entries are skipped once either has one.
        /// </summary>
        private static bool NecessaryIdsArePresentAndDoNotMatch(IDoubleMedicationCheckable item, IDoubleMedicationCheckable other)
        {
            return (item.VibItemId == Guid.Empty ||
                    (item.VibItemId != other.VibItemId && item.VibItemId != other.PreviousVibItemId && item.PreviousVibItemId != other.VibItemId)) &&
                   (string.IsNullOrEmpty(item.PrescriptionId) ||
                    item.PrescriptionId != other.PrescriptionId) &&
                   (item.HistoryGroupId != other.HistoryGroupId ||
                    (!item.RecallDate.HasValue &&
                    !other.RecallDate.HasValue));
        }

        /// <summary>
        /// Flags both items and writes each one's Name into the other's
        /// DoubleMedicationWarningNames, at the partner's position in collection found with IndexOf
        /// on a fresh list. Because the slot is fixed by position, a pair found again by another
        /// rule overwrites the same slot instead of adding a second name. The slot lists must first
        /// be set up by Check over the same collection.
        /// </summary>
        private static void SetDoubleMedicationWarningAndStringsForCollection(IEnumerable<IDoubleMedicationCheckable> collection, Tuple<string, IDoubleMedicationCheckable> item, Tuple<string, IDoubleMedicationCheckable> other)
        {
            if (collection == null)
            {
                return;
            }

            var list = collection.ToList();
            item.Item2.HasDoubleMedicationWarning = true;
            other.Item2.HasDoubleMedicationWarning = true;
            item.Item2.DoubleMedicationWarningNames[list.IndexOf(other.Item2)] = other.Item2.Name;
            other.Item2.DoubleMedicationWarningNames[list.IndexOf(item.Item2)] = item.Item2.Name;
        }

        /// <summary>
        /// Joins the list with itself on medication type and id, compared by value through the
        /// anonymous key. A pair yields item1's ids when item1 has a non-empty VibItemId different
        /// from item2's, or a non-blank PrescriptionId different from item2's, so a medication
        /// joined with itself drops out. Both orders of a pair are produced, so both medications
        /// are returned; blank MedicationIds are excluded.
        /// </summary>
        private IEnumerable<Tuple<Guid, string>> CheckForDoubleMedicationByFestId(IList<InteractionMedication> medications)
        {
            return medications
                .Join(
                    medications,
                    item1 => new
                    {
                        item1.MedicationType,
                        item1.MedicationId
                    },
                    item2 => new
                    {
                        item2.MedicationType,
                        item2.MedicationId
                    },
                    (item1, item2) => new
                    {
                        item1,
                        item2
                    })
                .Where(a => (a.item1.VibItemId != Guid.Empty && a.item1.VibItemId != a.item2.VibItemId || !string.IsNullOrWhiteSpace(a.item1.PrescriptionId) && a.item1.PrescriptionId != a.item2.PrescriptionId)
                            && !string.IsNullOrWhiteSpace(a.item1.MedicationId))
                .Select(a => new Tuple<Guid, string>(a.item1.VibItemId, a.item1.PrescriptionId))
                .Distinct();
        }

        /// <summary>
        /// Free text is tested before preparation, so an item marked as both uses its free text id.
        /// </summary>
        private static string GetMedicationId(IDoubleMedicationCheckable item)
        {
            if (item.IsFreeText)
            {
                return item.FreeTextMedicationId.ToString();
            }

            if (item.IsPreparation)
            {
                return item.PreparationId.ToString();
            }

            return item.LegemiddelId;
        }

        /// <summary>
        /// Matches a search result when its mapped type and ItemId equal a current medication's
        /// type and non-blank MedicationId. The filter calls GetMedicationType for every search
        /// result, even with no current medications, so a single result of an unmapped type makes
        /// the whole check throw.
        /// </summary>
        private static void CheckForDoubleMedicationByFestId(IEnumerable<MedicineSearchResultItem> searchResultItems, IList<InteractionMedication> currentMedications)
        {
            var currentMedicationFestIds = currentMedications
                .Where(medication => !string.IsNullOrWhiteSpace(medication.MedicationId))
                .Select(medication => new Tuple<InteractionMedication.InteractionMedicationType, string>(medication.MedicationType, medication.MedicationId));

            foreach (var item in searchResultItems.Where(item => currentMedicationFestIds.Contains(new Tuple<InteractionMedication.InteractionMedicationType, string>(GetMedicationType(item), item.ItemId))))
            {
                item.HasDoubleMedicationWarning = true;
                var doubleMedications = currentMedications
                    .Where(medication => medication.MedicationType == GetMedicationType(item) && medication.MedicationId == item.ItemId)
                    .Select(medication => medication.MedicationName);

                item.DoubleMedicationNames.AddRange(doubleMedications);
            }
        }

        /// <summary>
        /// Nothing matches when the new medication's id is blank, because a current id must equal
        /// it and blank current ids are filtered out.
        /// </summary>
        private IEnumerable<DoubleMedicationWarning> CheckForDoubleMedicationByFestId(InteractionMedication newMedication, IEnumerable<InteractionMedication> currentMedications)
        {
            return currentMedications
                .Where(medication => medication.MedicationType == newMedication.MedicationType && medication.MedicationId == newMedication.MedicationId && !string.IsNullOrWhiteSpace(medication.MedicationId))
                .Select(medication => new DoubleMedicationWarning
                    {
                        OtherMedicationName = medication.MedicationName
                    });
        }

        /// <summary>
        /// Maps a search result's kind onto the current-medication type so both sides of the
        /// medication id comparison use the same enum.
        /// </summary>
        private static InteractionMedication.InteractionMedicationType GetMedicationType(MedicineSearchResultItem item)
        {
            // A template takes its type from its template type when one is set. The switch
            // covers only the listed types and throws for the rest.
            var itemType = item.Type == MedicineSearchResultItemType.Template && item.TemplateType != null ? (MedicineSearchResultItemType)item.TemplateType : item.Type;
            switch (itemType)
            {
                case MedicineSearchResultItemType.LegemiddelMerkevare:
                    return InteractionMedication.InteractionMedicationType.LegemiddelMerkevare;
                case MedicineSearchResultItemType.LegemiddelPakning:
                    return InteractionMedication.InteractionMedicationType.LegemiddelPakning;
                case MedicineSearchResultItemType.LegemiddelVirkestoff:
                    return InteractionMedication.InteractionMedicationType.LegemiddelVirkestoff;
                case MedicineSearchResultItemType.Preparation:
                    return InteractionMedication.InteractionMedicationType.Preparation;
                case MedicineSearchResultItemType.FreeTextMedication:
                    return InteractionMedication.InteractionMedicationType.FreeTextMedication;
            }

            throw new ArgumentException("Unknown MedicineSearchResultItem.Type");
        }

        /// <summary>
        /// Flags a search result that has ActiveIngredients and shares at least one non-blank
        /// VirkestoffId with any current medication. It then lists every current medication sharing
        /// any of its ids. The query over current ingredients is lazy and is enumerated again for
        /// each search result.
        /// </summary>
        private static void CheckForDoubleMedicationByVirkestoff(IEnumerable<MedicineSearchResultItem> searchResultItems, IList<InteractionMedication> currentMedications)
        {
            var currentMedicationActiveIngredientIds = currentMedications.SelectMany(medication => medication.ActiveIngredients, (medication, activeIngredient) => activeIngredient);

            foreach (var item in searchResultItems.Where(item => item.ActiveIngredients != null && currentMedicationActiveIngredientIds.Intersect(item.ActiveIngredients.Where(activeIngredient => !string.IsNullOrWhiteSpace(activeIngredient.VirkestoffId)).Select(activeIngredient => activeIngredient.VirkestoffId)).Any()))
            {
                item.HasDoubleMedicationWarning = true;
                var doubleMedications = currentMedications
                    .Where(medication => medication.ActiveIngredients.Intersect(item.ActiveIngredients.Select(activeIngredient => activeIngredient.VirkestoffId)).Any())
                    .Select(medication => medication.MedicationName);

                item.DoubleMedicationNames.AddRange(doubleMedications);
            }
        }

        /// <summary>
        /// Yields one warning per current medication that shares at least one ActiveIngredients
        /// entry with the new medication.
        /// </summary>
        private IEnumerable<DoubleMedicationWarning> CheckForDoubleMedicationByVirkestoff(InteractionMedication newMedication, IEnumerable<InteractionMedication> currentMedications)
        {
            return currentMedications
                .Where(medication => medication.ActiveIngredients.Intersect(newMedication.ActiveIngredients).Any())
                .Select(medication => new DoubleMedicationWarning
                    {
                        OtherMedicationName = medication.MedicationName
                    });
        }

        /// <summary>
        /// Flattens each medication into one entry per active ingredient and joins that list with
        /// itself on the ingredient. A pair yields item1's ids only when its VibItemId or
        /// PrescriptionId differs as in the medication id join, so an ingredient paired with its
        /// own medication drops out. Distinct removes repeats from medications that share several
        /// ingredients.
        /// </summary>
        private IEnumerable<Tuple<Guid, string>> CheckForDoubleMedicationByVirkestoff(IEnumerable<InteractionMedication> medications)
        {
            var activeIngredients = medications
                .SelectMany(
                    medication => medication.ActiveIngredients,
                    (medication, virkestoff) => new Tuple<string, InteractionMedication>(virkestoff, medication)).ToList();

            return activeIngredients
                .Join(
                    activeIngredients,
                    item1 => item1.Item1,
                    item2 => item2.Item1,
                    (item1, item2) => new
                    {
                        item1,
                        item2
                    })
                .Where(a => (a.item1.Item2.VibItemId != Guid.Empty && a.item1.Item2.VibItemId != a.item2.Item2.VibItemId || !string.IsNullOrWhiteSpace(a.item1.Item2.PrescriptionId) && a.item1.Item2.PrescriptionId != a.item2.Item2.PrescriptionId))
                .Select(a => new Tuple<Guid, string>(a.item1.Item2.VibItemId, a.item1.Item2.PrescriptionId))
                .Distinct();
        }

        /// <summary>
        /// Current codes are cut to UseAtcLevel, and the search result's code is cut to each
        /// current code's length before the prefix test. At level 5, current "C09AA05" becomes
        /// "C09AA", and a result with "C09AA02" is cut to "C09AA" and matches. A current code of
        /// just "C09" matches any result starting with "C09".
        /// </summary>
        private static void CheckForDoubleMedicationByAtc(IEnumerable<MedicineSearchResultItem> searchResultItems, IList<InteractionMedication> currentMedications)
        {
            var currentMedicationAtcCodes = currentMedications
                .Where(medication => !string.IsNullOrWhiteSpace(medication.AtcCode) && !medication.AtcCode.StartsWith("Ikke "))
                .Select(medication => medication.AtcCode.Substring(0, Math.Min(medication.AtcCode.Length, UseAtcLevel)));

            foreach (var item in searchResultItems.Where(item => !string.IsNullOrWhiteSpace(item.AtcCode) && !item.AtcCode.StartsWith("Ikke ") && currentMedicationAtcCodes
                .Select(currentAtc => new
                    {
                        currentAtc,
                        itemAtc = item.AtcCode.Substring(0, Math.Min(currentAtc.Length, item.AtcCode.Length))
                    })
                .Where(a => a.currentAtc.StartsWith(a.itemAtc) || a.itemAtc.StartsWith(a.currentAtc))
                .Select(a => a.currentAtc)
                .Any()))
            {
                item.HasDoubleMedicationWarning = true;
                // For the name list, the result's code is cut to UseAtcLevel, and each current
                // code is compared with it at the shorter of the two lengths.
                var itemAtc = item.AtcCode.Substring(0, Math.Min(item.AtcCode.Length, UseAtcLevel));
                var doubleMedications = currentMedications
                    .Where(medication => !string.IsNullOrWhiteSpace(medication.AtcCode))
                    .Select(medication => new
                    {
                        medication,
                        medicationAtc = medication.AtcCode.Substring(0, Math.Min(medication.AtcCode.Length, itemAtc.Length))
                    })
                    .Select(a => new
                    {
                        a,
                        searchResultAtc = itemAtc.Substring(0, Math.Min(a.medication.AtcCode.Length, itemAtc.Length))
                    })
                    .Where(b => b.a.medicationAtc.StartsWith(b.searchResultAtc) || b.searchResultAtc.StartsWith(b.a.medicationAtc))
                    .Select(b => b.a.medication.MedicationName);

                item.DoubleMedicationNames.AddRange(doubleMedications);
            }
        }

        /// <summary>
        /// The new code is cut to UseAtcLevel and each current code to that cut length, and a
        /// warning is raised when either starts with the other. When the new code is blank, starts
        /// with "Ikke " or UseAtcLevel is zero, newMedicationAtc is empty and no ATC warning
        /// results.
        /// </summary>
        private IEnumerable<DoubleMedicationWarning> CheckForDoubleMedicationByAtc(InteractionMedication newMedication, IEnumerable<InteractionMedication> currentMedications)
        {
            var newMedicationAtc = !string.IsNullOrWhiteSpace(newMedication.AtcCode) && !newMedication.AtcCode.StartsWith("Ikke ") ? newMedication.AtcCode.Substring(0, Math.Min(newMedication.AtcCode.Length, UseAtcLevel)) : string.Empty;

            return currentMedications
                .Select(medication => new
                {
                    medication,
                    medicationAtc = !string.IsNullOrWhiteSpace(medication.AtcCode) && !medication.AtcCode.StartsWith("Ikke ") ? medication.AtcCode.Substring(0, Math.Min(medication.AtcCode.Length, newMedicationAtc.Length)) : string.Empty
                })
                .Where(a => !string.IsNullOrWhiteSpace(a.medicationAtc) && !string.IsNullOrWhiteSpace(newMedicationAtc) && (a.medicationAtc.StartsWith(newMedicationAtc) || newMedicationAtc.StartsWith(a.medicationAtc)))
                .Select(a => new DoubleMedicationWarning
                    {
                        OtherMedicationName = a.medication.MedicationName
                    });
        }

        /// <summary>
        /// Cuts each usable code to UseAtcLevel and pairs every medication with every other, itself
        /// included. A pair yields item1's ids when its ids differ as in the other self-joins and
        /// one cut code starts with the other. Both orders are tested, so both medications of a
        /// match are returned.
        /// </summary>
        private IEnumerable<Tuple<Guid, string>> CheckForDoubleMedicationByAtc(IEnumerable<InteractionMedication> medications)
        {
            var atcItems = medications
                .Where(medication => !string.IsNullOrWhiteSpace(medication.AtcCode) && !medication.AtcCode.StartsWith("Ikke "))
                .Select(medication => new Tuple<string, InteractionMedication>(medication.AtcCode.Substring(0, Math.Min(medication.AtcCode.Length, UseAtcLevel)), medication)).ToList();

            return atcItems
                .SelectMany(
                    item1 => atcItems,
                    (item1, item2) => new
                    {
                        item1,
                        item2
                    })
                .Where(a => (a.item1.Item2.VibItemId != Guid.Empty && a.item1.Item2.VibItemId != a.item2.Item2.VibItemId || !string.IsNullOrWhiteSpace(a.item1.Item2.PrescriptionId) && a.item1.Item2.PrescriptionId != a.item2.Item2.PrescriptionId) &&
                            (a.item1.Item1.StartsWith(a.item2.Item1) || a.item2.Item1.StartsWith(a.item1.Item1)))
                .Select(a => new Tuple<Guid, string>(a.item1.Item2.VibItemId, a.item1.Item2.PrescriptionId)).Distinct();
        }
    }
}
