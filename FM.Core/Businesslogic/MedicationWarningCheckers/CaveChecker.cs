/*
 * Loads a patient's cave records and marks medication items that match them by active-ingredient
 * group id, by excipient brand id (LegemiddelMerkevare) or by ATC code prefix. Search results get
 * HasCaveWarning and CaveItems set directly; library items (LibItemInfo) are reset and refilled
 * through InternalCheck; one Check overload changes no items and returns a combined CaveWarning
 * instead. Shared helpers group matched caves by their text into CaveWarningInfo entries.
 * Ingredient group ids and brand names are fetched from repositories during each check. The ATC
 * truncation length comes from server configuration on first use and is then kept on the instance
 * in AtcLevel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Warnings;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.MedicationWarningCheckers
{
    public class CaveChecker : ICaveChecker
    {
        /// <summary>
        /// Repositories are queried during the checks themselves, not up front, so the
        /// ingredient-group and brand lookups cost one call per ingredient or cave as it is
        /// examined.
        /// </summary>
        private readonly ICaveRepository caveRepository;
        private readonly ILegemiddelRepository legemiddelRepository;
        private readonly IVirkestoffRepository virkestoffRepository;
        private readonly IPreparationRepository preparationRepository;
        private readonly IServerConfiguration serverConfiguration;
        /// <summary>
        /// Number of leading ATC characters compared. It stays null until the first ATC comparison,
        /// which loads it from serverConfiguration; after that the value is reused for the life of
        /// the instance, and it can be set beforehand to bypass the configuration.
        /// </summary>
        internal int? AtcLevel { get; set; }

        public CaveChecker(ICaveRepository caveRepository,
                           ILegemiddelRepository legemiddelRepository,
                           IVirkestoffRepository virkestoffRepository,
                           IPreparationRepository preparationRepository,
                           IServerConfiguration serverConfiguration)
        {
            this.caveRepository = caveRepository;
            this.legemiddelRepository = legemiddelRepository;
            this.virkestoffRepository = virkestoffRepository;
            this.preparationRepository = preparationRepository;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Fills search results in two passes. The ingredient and ATC pass assigns CaveItems, and
        /// the excipient pass then unions onto them, so swapping the calls would let the first pass
        /// overwrite excipient results.
        /// </summary>
        public void Check(Guid patientId, IList<MedicineSearchResultItem> items)
        {
            var caves = caveRepository.GetCaveForPatient(patientId).ToList();

            CheckVirkestoffAndAtcCaves(items,
                                       caves.OfType<IVirkestoffCave>().Select(cave => cave).ToList(),
                                       caves.OfType<IAtcCave>().Select(cave => cave).ToList());

            CheckHjelpestoffCaves(items, caves.OfType<IHjelpestoffCave>().Select(cave => cave).ToList());
        }

        /// <summary>
        /// When the patient has no caves this returns before InternalCheck, so items keep whatever
        /// HasCave and CaveItems they already had rather than being reset.
        /// </summary>
        public void Check(Guid patientId, IEnumerable<VibItemInfoBase> items, bool groupByLegemiddelId = false)
        {
            var caves = caveRepository.GetCaveForPatient(patientId).ToList();

            if (!caves.Any())
                return;

            InternalCheck(items, caves, groupByLegemiddelId);
        }

        /// <summary>
        /// Passes caveId to the repository, so only that cave's records are matched. The result is
        /// true only when caves exist and at least one LibItemInfo ends up with HasCave set; with
        /// no caves the items are left untouched and false is returned.
        /// </summary>
        public bool Check(Guid patientId, Guid? caveId, IEnumerable<VibItemInfoBase> items)
        {
            var hasAnyWarning = false;

            var caves = caveRepository.GetCaveForPatient(patientId, caveId);

            if (caves.Any())
            {
                InternalCheck(items, caves);

                // Read after InternalCheck has reset and refilled the items, so it reflects only
                // the caves loaded here.
                hasAnyWarning = items.OfType<LibItemInfo>().Any(x => x.HasCave);
            }

            return hasAnyWarning;
        }

        /// <summary>
        /// Builds per-item results from three kinds of cave: ATC, excipient and active ingredient.
        /// With groupByLegemiddelId set, items sharing an identifier reuse the first item's outcome
        /// instead of being checked again.
        /// </summary>
        private void InternalCheck(IEnumerable<VibItemInfoBase> items, IEnumerable<ICave> caves, bool groupByLegemiddelId = false)
        {
            // Clearing first means a repeated check on the same items cannot leave stale warnings
            // on items that no longer match.
            foreach (var ci in items.OfType<LibItemInfo>().Select(item => item))
            {
                ci.HasCave = false;
                ci.CaveItems = null;
            }

            var virkestoffCaves = caves.OfType<IVirkestoffCave>().Select(cave => cave).ToList();
            // Only instances of the concrete HjelpestoffCave class are picked up here, not every
            // IHjelpestoffCave.
            var hjelpestoffCaves = caves.OfType<HjelpestoffCave>().Select(cave => cave).ToList();
            // Caves with a blank ATC code are dropped so they cannot act as an empty prefix that
            // would match every code.
            var atcCaves = caves.OfType<IAtcCave>().Where(cave => !string.IsNullOrWhiteSpace(cave.AtcCode)).ToList();

            // Cache keyed by registeredId, holding the HasCave flag and the CaveItems list
            // recorded for that identifier. It is filled only when groupByLegemiddelId is true.
            var caveCheckedMedicationIds = new Dictionary<string, Tuple<bool, IList<CaveResultItem>>>();

            foreach (var item in items.OfType<LibItemInfo>().Select(item => item))
            {
                var caveItems = new List<CaveResultItem>();
                // Identifier precedence is PreparationId, then FreeTextMedicationId, then
                // LegemiddelId. An item with both a preparation id and a free-text id is keyed and
                // labelled by the preparation id.
                var registeredId = item.PreparationId.HasValue ? item.PreparationId.Value.ToString() : item.FreeTextMedicationId.HasValue ? item.FreeTextMedicationId.Value.ToString() : item.LegemiddelId;

                if (groupByLegemiddelId)
                {
                    if (string.IsNullOrWhiteSpace(registeredId))
                    {
                        // Falls back to the name-form-strength text so items without any id can
                        // still be grouped, by matching name.
                        registeredId = item.NavnFormStyrke;
                    }

                    if (caveCheckedMedicationIds.ContainsKey(registeredId))
                    {
                        // A reused entry hands out the same list reference, so every item with
                        // this identifier shares one CaveItems list.
                        var caveData = caveCheckedMedicationIds[registeredId];
                        item.HasCave = caveData.Item1;
                        item.CaveItems = caveData.Item2;

                        continue;
                    }
                }

                if (atcCaves.Any())
                {
                    // Copying to a List selects the IList<string> overload of CheckAtcCaves.
                    var atcResult = CheckAtcCaves(new List<string>(item.AtcCodesComplete), atcCaves);

                    if (atcResult != null)
                    {
                        caveItems.AddRange(atcResult.WarningInfos.Select(warning => new CaveResultItem { RegisteredId = registeredId, Name = warning.NamesList, Message = warning.Description, IsAtc = true, CaveGroupId = warning.FirstNamedCaveGroupId }));
                    }
                }

                // Excipient caves apply only to brand or package items, and they match through the
                // item's mapped brand ids rather than its own LegemiddelId.
                if (hjelpestoffCaves.Any() && (item.IsMerkevare || item.IsPakning))
                {
                    var hjelpestoffCavesForItem = hjelpestoffCaves.Where(x => item.MappedLegemiddelMerkevareIds.Contains(x.LegemiddelMerkevareId));

                    foreach (var cave in hjelpestoffCavesForItem)
                    {
                        var legemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(cave.LegemiddelMerkevareId);

                        // Caves whose brand is no longer found in the repository produce no result
                        // item.
                        if (legemiddelMerkevare != null)
                        {
                            caveItems.Add(new CaveResultItem { RegisteredId = registeredId, Name = legemiddelMerkevare.LegemiddelMerkevare.Varenavn, Message = cave.CaveText, IsHjelpestoff = true, CaveGroupId = cave.CaveGroupId });
                        }
                    }
                }

                if (virkestoffCaves.Any())
                {
                    IEnumerable<OppfVirkestoff> oppfVirkestoffs = null;
                    IList<IActiveIngredient> virkestoffList = null;

                    // Ingredients come from the item itself when it carries a non-empty list. Only
                    // otherwise is the repository consulted, based on the item's type flags.
                    if (item.VirkestoffList != null && item.VirkestoffList.Any())
                    {
                        virkestoffList = item.VirkestoffList;
                    }
                    else
                    {
                        // The type checks are independent ifs, so if several flags are set the
                        // last successful lookup wins, in this order: preparation, then free text,
                        // then ingredient, then package, then brand.
                        if (item.IsMerkevare)
                        {
                            var merkevare = legemiddelRepository.GetLegemiddelMerkevare(item.LegemiddelId);

                            if (merkevare != null)
                                oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelMerkevare(merkevare.LegemiddelMerkevare);
                        }

                        if (item.IsPakning)
                        {
                            var pakning = legemiddelRepository.GetLegemiddelpakning(item.LegemiddelId);

                            if (pakning != null)
                                oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelPakning(pakning.Legemiddelpakning);
                        }

                        if (item.IsVirkestoff)
                        {
                            var virkestoff = legemiddelRepository.GetLegemiddelVirkestoff(item.LegemiddelId);

                            if (virkestoff != null)
                                oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByLegemiddelVirkestoff(virkestoff.LegemiddelVirkestoff);
                        }

                        if (item.IsFreeText)
                        {
                            if (item.FreeTextMedicationId.HasValue)
                            {
                                var freeText = virkestoffRepository.GetOppfVirkestoffByFreeTextMedicationId(item.FreeTextMedicationId.Value);

                                if (freeText != null)
                                    oppfVirkestoffs = new List<OppfVirkestoff> { freeText };
                            }
                        }

                        if (item.IsPreparation)
                        {
                            if (item.PreparationId.HasValue)
                            {
                                var preparation = preparationRepository.Load(item.PreparationId.Value);

                                if (preparation != null)
                                    oppfVirkestoffs = virkestoffRepository.GetOppfVirkestoffsByPreparation(preparation);
                            }
                        }
                    }

                    // virkestoffList and oppfVirkestoffs are never both used: a list carried by
                    // the item takes priority over anything looked up from the repository.
                    if (virkestoffList != null)
                    {
                        var virkestoffCaveResult = CheckVirkestoffCaves(virkestoffList, virkestoffCaves);

                        if (virkestoffCaveResult != null)
                        {
                            caveItems.AddRange(virkestoffCaveResult.WarningInfos.Select(warning => new CaveResultItem { RegisteredId = registeredId, Name = warning.NamesList, Message = warning.Description, IsVirkestoff = true, CaveGroupId = warning.FirstNamedCaveGroupId }));
                        }
                    }
                    else if (oppfVirkestoffs != null)
                    {
                        // Each OppfVirkestoff is reduced to its Virkestoff so the Navn/Id overload
                        // can build the name and id pairs.
                        var virkestoffList2 = oppfVirkestoffs.Select(x => x.Virkestoff).ToList();
                        var virkestoffCaveResult = CheckVirkestoffCaves(virkestoffList2, virkestoffCaves);

                        if (virkestoffCaveResult != null)
                        {
                            caveItems.AddRange(virkestoffCaveResult.WarningInfos.Select(warning => new CaveResultItem { RegisteredId = registeredId, Name = warning.NamesList, Message = warning.Description, IsVirkestoff = true, CaveGroupId = warning.FirstNamedCaveGroupId }));
                        }
                    }
                }

                if (caveItems.Any())
                {
                    item.HasCave = true;
                    // Distinct relies on CaveResultItem's own equality to remove duplicates. Items
                    // with no matches keep HasCave false and CaveItems null from the reset above.
                    item.CaveItems = caveItems.Distinct().ToList();
                }

                if (groupByLegemiddelId)
                {
                    // Negative outcomes are cached as well, so later items with the same
                    // identifier skip every lookup even when nothing matched.
                    caveCheckedMedicationIds.Add(registeredId, new Tuple<bool, IList<CaveResultItem>>(item.HasCave, item.CaveItems));
                }
            }
        }

        /// <summary>
        /// Returns null when none of the three checks matched. Otherwise the warning starts from
        /// the ingredient infos, or an empty list when there were none, and the excipient and ATC
        /// results are then added to it.
        /// </summary>
        public CaveWarning Check(Guid patientId, IList<LegemiddelMerkevare> legemiddelMerkevares, IList<Virkestoff> virkestoffs, IEnumerable<CodedValue> atcCodes)
        {
            CaveWarning caveWarning = null;

            var caves = caveRepository.GetCaveForPatient(patientId).ToList();

            var virkestoffCaveWarning = CheckVirkestoffCaves(virkestoffs, caves.OfType<IVirkestoffCave>().ToList());

            var hjelpestoffCaveWarning = CheckHjelpestoffCaves(legemiddelMerkevares, caves.OfType<IHjelpestoffCave>().ToList());

            // Blank-code caves are filtered here and filtered again inside the helpers; each layer
            // can be called on its own.
            var atcCaveWarning = CheckAtcCaves(atcCodes, caves.OfType<IAtcCave>().Where(cave => !string.IsNullOrWhiteSpace(cave.AtcCode)));

            if (virkestoffCaveWarning != null || hjelpestoffCaveWarning != null || atcCaveWarning != null)
            {
                caveWarning = new CaveWarning(virkestoffCaveWarning == null ? new List<CaveWarningInfo>() : virkestoffCaveWarning.WarningInfos);

                caveWarning.Add(hjelpestoffCaveWarning);
                caveWarning.Add(atcCaveWarning);
            }

            return caveWarning;
        }

        /// <summary>
        /// Wraps the distinct ATC infos in a CaveWarning, or returns null when nothing matched, so
        /// callers can test the result for null.
        /// </summary>
        internal CaveWarning CheckAtcCaves(IList<string> atcCodes, IList<IAtcCave> caves)
        {
            var infos = GetDistinctAtcCaveWarnings(atcCodes, caves.Where(cave => !String.IsNullOrWhiteSpace(cave.AtcCode)).ToList());

            if (!infos.Any())
                return null;

            return new CaveWarning(infos);
        }

        internal CaveWarning CheckAtcCaves(IEnumerable<CodedValue> atcCodes, IEnumerable<IAtcCave> caves)
        {
            // Null CodedValue entries are skipped and only each value's V string is compared.
            var infos = GetDistinctAtcCaveWarnings(atcCodes.Where(codedValue => codedValue != null).Select(codedValue => codedValue.V).ToList(), caves.Where(cave => !String.IsNullOrWhiteSpace(cave.AtcCode)).ToList());

            if (!infos.Any())
                return null;

            return new CaveWarning(infos);
        }

        /// <summary>
        /// Both the medication codes and the cave codes are cut to AtcLevel characters, and a cave
        /// matches when a cut medication code starts with the cut cave code. With AtcLevel 5, the
        /// medication code N02BE01 becomes N02BE. A cave coded N02B stays N02B and matches, a cave
        /// coded N02BE01 becomes N02BE and matches, and a cave coded N02BA01 becomes N02BA and does
        /// not match.
        /// </summary>
        private List<CaveWarningInfo> GetDistinctAtcCaveWarnings(IList<string> atcCodes, IList<IAtcCave> caves)
        {
            if (!AtcLevel.HasValue)
            {
                AtcLevel = serverConfiguration.AtcLevelForCaveCheck;
            }

            var distinctInfos = new List<CaveWarningInfo>();

            if (atcCodes != null && atcCodes.Any() && caves != null && caves.Any())
            {
                // Null codes are dropped. Math.Min keeps codes shorter than AtcLevel whole instead
                // of letting Substring throw.
                var codes = atcCodes.Where(code => code != null).Select(code => code.Substring(0, Math.Min(AtcLevel.Value, code.Length))).ToList();
                var matches = caves.Where(cave => !string.IsNullOrWhiteSpace(cave.AtcCode)).Select(atcCave => new { atcCave, atcCode = atcCave.AtcCode.Substring(0, Math.Min(AtcLevel.Value, atcCave.AtcCode.Length)) }).Select(a => new { a, match = codes.Where(x => x.StartsWith(a.atcCode)) }).Where(a => a.match.Any()).Select(a => a.a.atcCave).ToList();

                if (matches.Any())
                {
                    // Sorting by full cave code before grouping by cave text means each distinct
                    // text yields one info whose code and group-id pairs are in code order.
                    // GroupBy keeps both the order of first appearance and the order within each
                    // group.
                    distinctInfos =
                        matches.OrderBy(cave => cave.AtcCode)
                            .GroupBy(cave => cave.CaveText)
                            .Select(b =>
                                new CaveWarningInfo(b.Key,
                                    b.ToList()
                                        .Select(cave => new Tuple<string, Guid>(cave.AtcCode, cave.CaveGroupId))
                                        .ToList())).ToList();
                }
            }
            // Never returns null. The result is an empty list when inputs are null or empty or
            // when nothing matched.
            return distinctInfos;
        }

        /// <summary>
        /// Each pair is name then ingredient id. Every ingredient id is resolved once to its group
        /// id, and caves match on that group id. For each matched cave, the displayed name is the
        /// first ingredient in that group. For example, ingredient ("Ibuprofen", "X1") resolving to
        /// group "G7" labels a cave with GroupId "G7" as Ibuprofen.
        /// </summary>
        internal CaveWarning CheckVirkestoffCaves(IList<Tuple<string, string>> virkestoffs, IList<IVirkestoffCave> caves)
        {
            if (virkestoffs != null && virkestoffs.Any() && caves != null && caves.Any())
            {
                // Materialising here keeps the repository at one call per ingredient; the lazy
                // query on the next line then runs over this list for each cave.
                var virkestoffsWithGroupId = virkestoffs.Select(virkestoff => new Tuple<string, string, string>(virkestoff.Item1, virkestoff.Item2, virkestoffRepository.GetVirkestoffGroupdId(virkestoff.Item2))).ToList();
                var virkestoffGroupIds = virkestoffsWithGroupId.Select(x => x.Item3);
                var matches = caves.Where(cave => virkestoffGroupIds.Contains(cave.GroupId)).ToList();

                if (matches.Any())
                {
                    // Caves sharing a CaveText are merged into one CaveWarningInfo that lists
                    // every matched name together with its CaveGroupId.
                    return new CaveWarning(matches.GroupBy(cave => cave.CaveText).Select(b => new CaveWarningInfo(b.Key, b.ToList().Select(cave => new Tuple<string, Guid>(virkestoffsWithGroupId.Where(virkestoff => virkestoff.Item3 == cave.GroupId).Select(virkestoff => virkestoff.Item1).FirstOrDefault(), cave.CaveGroupId)).ToList())).ToList());
                }
            }

            return null;
        }

        internal CaveWarning CheckVirkestoffCaves(IList<IActiveIngredient> virkestoffs, IList<IVirkestoffCave> caves)
        {
            if (virkestoffs != null && virkestoffs.Any() && caves != null && caves.Any())
            {
                // Converts active ingredients into the name and id pair form used by the shared
                // overload.
                var virkestoffList = virkestoffs.Select(x => new Tuple<string, string>(x.Name, x.VirkestoffId)).ToList();

                return CheckVirkestoffCaves(virkestoffList, caves);
            }

            return null;
        }


        internal CaveWarning CheckVirkestoffCaves(IList<Virkestoff> virkestoffs, IList<IVirkestoffCave> caves)
        {
            if (virkestoffs != null && virkestoffs.Any() && caves != null && caves.Any())
            {
                // Converts Virkestoff records into the same pairs, using Navn and Id.
                var virkestoffList = virkestoffs.Select(x => new Tuple<string, string>(x.Navn, x.Id)).ToList();

                return CheckVirkestoffCaves(virkestoffList, caves);
            }

            return null;
        }

        /// <summary>
        /// Static because it needs no repository: names come from the NavnFormStyrke of the brands
        /// passed in, matched by Id against each cave's LegemiddelMerkevareId.
        /// </summary>
        internal static CaveWarning CheckHjelpestoffCaves(IList<LegemiddelMerkevare> legemiddelMerkevares, IList<IHjelpestoffCave> caves)
        {
            if (legemiddelMerkevares != null && legemiddelMerkevares.Any() && caves != null && caves.Any())
            {
                var legemiddelMerkevareIds = legemiddelMerkevares.Select(legemiddelMerkevare => legemiddelMerkevare.Id);
                var matches = caves.Where(cave => legemiddelMerkevareIds.Contains(cave.LegemiddelMerkevareId)).ToList();

                if (matches.Any())
                {
                    return new CaveWarning(matches.GroupBy(cave => cave.CaveText).Select(b => new CaveWarningInfo(b.Key, b.ToList().Select(cave => new Tuple<string, Guid>(legemiddelMerkevares.Where(legemiddelMerkevare => legemiddelMerkevare.Id == cave.LegemiddelMerkevareId).Select(legemiddelMerkevare => legemiddelMerkevare.NavnFormStyrke).FirstOrDefault(), cave.CaveGroupId)).ToList())).ToList());
                }
            }

            return null;
        }

        internal void CheckHjelpestoffCaves(IList<MedicineSearchResultItem> items, IList<IHjelpestoffCave> caves)
        {
            if (!caves.Any())
                return;

            // Ids are collected and de-duplicated by item type and resolved in two batch calls, so
            // the loop below only performs dictionary reads.
            var legemiddelMerkevareIdsByOppfIds = legemiddelRepository.GetLegemiddelMerkevareIdsByOppfIds(items.Where(item => item.Type == MedicineSearchResultItemType.LegemiddelMerkevare).Select(item => item.Id).Distinct());
            var legemiddelMerkevareIdsByLegemiddelpakningOppfIds = legemiddelRepository.GetLegemiddelMerkevareIdsByLegemiddelpakningOppfIds(items.Where(item => item.Type == MedicineSearchResultItemType.LegemiddelPakning).Select(item => item.Id).Distinct());

            foreach (var item in items)
            {
                // Only brand and package results are considered; items of any other type keep
                // their existing cave data.
                if (item.Type == MedicineSearchResultItemType.LegemiddelMerkevare)
                {
                    var legemiddelId = legemiddelMerkevareIdsByOppfIds[item.Id];

                    if (!string.IsNullOrWhiteSpace(legemiddelId))
                    {
                        var relevantCaves = caves.Where(cave => cave.LegemiddelMerkevareId == legemiddelId).ToList();

                        var name = legemiddelRepository.GetLegemiddelMerkevare(legemiddelId).LegemiddelMerkevare.Varenavn;

                        if (relevantCaves.Any())
                        {
                            item.HasCaveWarning = true;
                            // This adds to any CaveItems set earlier, such as active-ingredient
                            // or ATC results from CheckVirkestoffAndAtcCaves, which runs first.
                            item.CaveItems = (item.CaveItems ?? Enumerable.Empty<CaveResultItem>()).Union(relevantCaves.Select(x => new CaveResultItem
                                {
                                    RegisteredId = item.ItemId,
                                    Name = name,
                                    Message = x.CaveText,
                                    IsHjelpestoff = true
                                })).ToList();
                        }
                    }
                }
                else if (item.Type == MedicineSearchResultItemType.LegemiddelPakning)
                {
                    // A package can map to several brands, and each brand's caves are checked and
                    // merged.
                    var legemiddelMerkevareIds = legemiddelMerkevareIdsByLegemiddelpakningOppfIds[item.Id];

                    if (legemiddelMerkevareIds.Count != 0)
                    {
                        List<CaveResultItem> hjelpestoffCaves = new List<CaveResultItem>();

                        foreach (var legemiddelMerkevareId in legemiddelMerkevareIds)
                        {
                            var caveId = legemiddelMerkevareId;
                            var relevantCaves = caves.Where(cave => cave.LegemiddelMerkevareId == caveId).ToList();

                            var legemiddelMerkevare = legemiddelRepository.GetLegemiddelMerkevare(legemiddelMerkevareId);

                            if (legemiddelMerkevare != null)
                            {
                                var name = legemiddelMerkevare.LegemiddelMerkevare.Varenavn;

                                if (relevantCaves.Any())
                                {
                                    // Union merges the caves of all brands in the package and
                                    // drops entries that are equal under CaveResultItem's
                                    // equality.
                                    hjelpestoffCaves = hjelpestoffCaves.Union(relevantCaves.Select(x => new CaveResultItem { RegisteredId = item.ItemId, Name = name, Message = x.CaveText, IsHjelpestoff = true })).ToList();
                                }
                            }
                        }

                        if (hjelpestoffCaves.Any())
                        {
                            item.HasCaveWarning = true;
                            item.CaveItems = (item.CaveItems ?? Enumerable.Empty<CaveResultItem>()).Union(hjelpestoffCaves).ToList();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns at once when there are neither ingredient nor ATC caves. Otherwise each search
        /// item is checked on its own, and CaveItems is left unchanged on items without any match.
        /// </summary>
        internal void CheckVirkestoffAndAtcCaves(IEnumerable<MedicineSearchResultItem> items, IList<IVirkestoffCave> virkestoffCaves, IList<IAtcCave> atcCaves)
        {
            if (!virkestoffCaves.Any() && !atcCaves.Any())
                return;

            foreach (var item in items)
            {
                var resultItems = new List<CaveResultItem>();

                foreach (var ingredient in item.ActiveIngredients)
                {
                    var ingredient1 = ingredient;
                    // The ingredient's group id is looked up once per cave it is compared with.
                    // Ingredients named ActiveIngredientNotSpecified never match anything.
                    var ingredientCaves = virkestoffCaves.Where(cave => cave.GroupId == virkestoffRepository.GetVirkestoffGroupdId(ingredient1.VirkestoffId) && ingredient1.Name != StringConstants.ActiveIngredientNotSpecified).ToList();

                    if (ingredientCaves.Any())
                    {
                        // Ingredient results use the ingredient's VirkestoffId as RegisteredId,
                        // while ATC results below use the item's ItemId.
                        var freeTextAndMedicineProductResults = ingredientCaves.Select(x => new CaveResultItem { RegisteredId = ingredient1.VirkestoffId, Name = ingredient1.Name, Message = x.CaveText, IsVirkestoff = true, CaveGroupId = x.CaveGroupId });

                        resultItems = resultItems.Union(freeTextAndMedicineProductResults).ToList();
                    }
                }

                // Only the item's single AtcCode is tested. A null code is dropped inside the
                // helper, giving an empty result.
                var atcResultItems = GetDistinctAtcCaveWarnings(new List<string> { item.AtcCode}, atcCaves.Where(cave => !String.IsNullOrWhiteSpace(cave.AtcCode)).ToList());

                var freeTextAndMedicineProductAtcResults = atcResultItems?.Select(warning => new CaveResultItem { RegisteredId = item.ItemId, Name = warning.NamesList, Message = warning.Description, IsAtc = true, CaveGroupId = warning.FirstNamedCaveGroupId });

                // Union removes ATC entries that duplicate ingredient entries.
                var freeTextAndMedicineProductCaveItems = atcResultItems == null ? resultItems : resultItems.ToList().Union(freeTextAndMedicineProductAtcResults).ToList();

                if (freeTextAndMedicineProductCaveItems.Any())
                {
                    item.HasCaveWarning = true;
                    // Items that already carry warnings are overwritten only when a new match
                    // exists. The later excipient check may add to this list in turn.
                    item.CaveItems = freeTextAndMedicineProductCaveItems;
                }
            }
        }
    }
}
