using FM.Common.DataModel;
using System;
using System.Linq;
using System.Collections.Generic;
using FM.Common.Framework;
using FM.Core.Repositories;
using FM.Common.Utilities;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M25.V2013_10_08;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Core.Businesslogic.Samstemming
{
    /// <summary>
    /// Pairs a patient's local prescriptions with external ones from M25 and M96 messages, in a
    /// fixed order of passes. Each pass removes what it matched from its working lists, so a later
    /// pass only sees items that no earlier pass paired.
    /// </summary>
    public class MatchLocalAndExternalSamstemmingItems : IMatchLocalAndExternalSamstemmingItems
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly ISamstemmingConverter converters;
        private readonly IClock clock;
        private readonly IPatientRepository patientRepository;
        private readonly ReseptFormidler.IProcessM25Message processM25Message;
        private readonly IM25MessagesRepository m25MessagesRepository;
        private readonly IPersistExternalPrescriptions persistExternal;

        public MatchLocalAndExternalSamstemmingItems(IVibItemRepository vibItemRepository, ISamstemmingConverter converters, IClock clock, IPatientRepository patientRepository, ReseptFormidler.IProcessM25Message processM25Message,
            IM25MessagesRepository m25MessagesRepository, IPersistExternalPrescriptions persistExternal)
        {
            this.vibItemRepository = vibItemRepository;
            this.converters = converters;
            this.clock = clock;
            this.patientRepository = patientRepository;
            this.processM25Message = processM25Message;
            this.m25MessagesRepository = m25MessagesRepository;
            this.persistExternal = persistExternal;
        }

        /// <summary>
        /// This matching algorithm does not strictly match according to the specification in TBEH_2.34, because the assumption is made that in BK/PLL, there
        /// can be no duplicate reseptIds for new prescriptions and that a RF-Id can only exist once. Thus, when cross-matching reseptIds only happens, and cross matching
        /// may not happen when a single item matches on a ReseptId that has already been 'paired' with another local/external item. The algorithm also makes the assumption that
        /// there cannot be an entire new chain of history from the clinic that is associated with an existing local chain where the external has the newer prescriptions.
        /// </summary>
        public List<SamstemmingLibPair> Match(Guid patientId, List<SamstemmingItem> local, List<SamstemmingItem> external, bool isLibResponsible, bool hasPatientDischarge, bool isPllRegistered)
        {
            // The patient info can be null. Every later use goes through a null-conditional.
            var patientLimitedInfo = this.patientRepository.GetPatientLimitedInfoById(patientId);
            var lastKjLookup = patientLimitedInfo?.LastKjLookupTime;
            var lastM96Query = patientLimitedInfo?.LastM95Time;
            // A lifted comparison with a null operand is false, so the M95 time is taken whenever
            // either value is missing. Example: a lookup at 10:00 and an M95 at 09:00 give 10:00,
            // but a missing lookup gives the M95 time.
            DateTime? mostRecentKjLookupOrM96Query = lastKjLookup > lastM96Query ? lastKjLookup : lastM96Query;
            var lastM251Date = this.m25MessagesRepository.GetLastReceivedM25Dates(patientId)?.LastM251Date;

            var hydratedIvibHistory = new List<IVibItem>();
            var deletedPrescriptions = new List<LibItemInfo>();
            var result = new List<SamstemmingLibPair>();

            // Collects ids whose LIB link was cleared by RemoveLibId. It feeds
            // PersistSingleExternalItemIfNeeded in the fifth pass and ResetExternalIds at the end.
            var libIdsChanged = new List<Guid>();
            // Only items flagged FromM25 take part in passes one to five. Items flagged FromM96 go
            // through their own loops, and an item with both flags is in both lists.
            var external6stringList = external.Where(x => x.FromM25).ToList();
            var externalM96List = external.Where(x => x.FromM96).ToList();
            //Make a copy of local at the begining, since local will be altered during the matching
            var completeLocalList = local.ToList();

            //FIRST PASS
            //External items are matched 1-1 against local:
            // - Only matching on LIB/M25 id
            // - If an match is found, local is added, else just external
            var reversedLocal = local.Reverse<SamstemmingItem>();//found an issue where changing editing an item in RF goes to top instead og bottom of list, here is the fix
            // Loops over a reversed sequence of local, which is deferred, while local.Remove is
            // called inside the loop. The order of these steps decides which local item wins a
            // shared external match.
            foreach (var localItem in reversedLocal)
            {
                // Matches on resept id relations only: NewReseptId to ReseptId or RF id history,
                // in either direction, or two items that point at each other as the other
                // treatment.
                var externalMatches = external6stringList.FirstOrDefault(x => MatchItemsOnReseptIdNewReseptIdRelations(localItem, x));
                // The LIB id now belongs to this external, so any other local or already paired
                // item holding it loses it. Without this, two local items could end up claiming
                // the same LIB identity.
                if (externalMatches?.LibId != null)
                    RemoveLibId(local, result, externalMatches.LibId.Value, libIdsChanged);//this is done so libids will not have any confusion of which of matching localvalue to use during the samstemming matching

                if (externalMatches != null)
                {
                    // If this local item is already paired, the external is merged into that
                    // pair's history instead of creating a second pair for the same local item.
                    if (!TryAddingToExistingMatchHistory(localItem.InternalId, externalMatches, result, localItem))
                    {
                        var externalLibPair = new SamstemmingLibPair { Local = localItem, External = externalMatches };
                        result.Add(externalLibPair);

                        UpdateLocalLibIdIfNeeded(isLibResponsible, isPllRegistered, externalLibPair);
                    }
                    // Both sides are removed so that later passes cannot pair them again.
                    external6stringList.Remove(externalMatches);
                    local.Remove(localItem);
                }
            }

            //SECOND PASS
            //External items are matched 1-1 against local but without considering LIB id, which is already taken into account:
            // - Match on ReseptId via equality and not by Guid, pga. niarskjema won't contain internalIds, but only DRAFT-prescriptions will have a ReseptId in practice.
            // - If found in external, also set LibId belonging to PrescriptionMaster to null.
            reversedLocal = completeLocalList.Reverse<SamstemmingItem>();//found an issue where changing editing an item in RF goes to top instead og bottom of list, here is the fix
            // Iterates the full copy made before the first pass, so local items already paired
            // there are visited again. Their matches merge through
            // TryAddingToExistingMatchHistory.
            foreach (var localItem in reversedLocal)
            {
                // A blank ReseptId never matches, so items without a resept id are left for the
                // LibId and history passes.
                var externalMatches = external6stringList.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x.ReseptId) && x.ReseptId == localItem.ReseptId);
                if (externalMatches?.LibId != null)
                {
                    // The line is marked for rejection only when this system owns LIB and the two
                    // items already carry different LIB ids.
                    externalMatches.ShouldBeRejected = isLibResponsible && localItem.LibId != null && localItem.LibId != externalMatches.LibId;
                    externalMatches.ReseptIdLocallyKnown = true;
                    RemoveLibId(local, result, externalMatches.LibId.Value, libIdsChanged);
                }
                if (externalMatches != null)
                {
                    if (!TryAddingToExistingMatchHistory(localItem.InternalId, externalMatches, result, localItem))
                    {
                        var externalLibPair = new SamstemmingLibPair { Local = localItem, External = externalMatches, LocalIsNewer = localItem.IsHeadOfHistoryChain };
                        result.Add(externalLibPair);

                        UpdateLocalLibIdIfNeeded(isLibResponsible, isPllRegistered, externalLibPair);
                    }

                    external6stringList.Remove(externalMatches);
                    // The item may already have been taken out of local by the first pass, so
                    // removal is guarded by a lookup.
                    var removeLocal = local.FirstOrDefault(x => x == localItem);
                    if (removeLocal != null)
                        local.Remove(removeLocal);
                }
            }

            //THIRD PASS
            //Local items are matched 1-1 against external:
            // - This time match 1-1 from local to external by LibId (greedy match)
            reversedLocal = local.Reverse<SamstemmingItem>(); //found an issue where changing editing an item in RF goes to top instead og bottom of list, here is the fix
            foreach (var localItem in reversedLocal)
            {
                // Only local items with a LibId can match here. The null check stops two items
                // that both lack a LibId from pairing.
                var externalMatches = external6stringList.FirstOrDefault(x => x.LibId == localItem.LibId && localItem.LibId != null);

                if (externalMatches != null)
                {
                    var reseptIdMatchesWithinTreatment = !String.IsNullOrWhiteSpace(localItem.ReseptId)
                        && !String.IsNullOrWhiteSpace(externalMatches.ReseptId)
                        && localItem.ReseptId == externalMatches.ReseptId;

                    // The resept id counts as known if it equals the local one. Otherwise the
                    // repository is asked about its uniqueness, which is skipped for a blank id.
                    externalMatches.ReseptIdLocallyKnown = reseptIdMatchesWithinTreatment || (!String.IsNullOrWhiteSpace(externalMatches.ReseptId) && vibItemRepository.ValidateSingleReseptIdUniqueness(externalMatches.ReseptId, true, true));
                    if (!TryAddingToExistingMatchHistory(localItem.InternalId, externalMatches, result, localItem))
                    {
                        // The local history is dropped before pairing. Items merged into an
                        // existing pair instead keep theirs, because
                        // TryAddingToExistingMatchHistory moves it.
                        localItem.ImmediateHistory = null;
                        var externalLibPair = new SamstemmingLibPair { Local = localItem, External = externalMatches };
                        result.Add(externalLibPair);

                        UpdateLocalLibIdIfNeeded(isLibResponsible, isPllRegistered, externalLibPair);
                    }
                    local.Remove(localItem);
                    external6stringList.Remove(externalMatches);
                }
            }

            // Stored history is loaded only if some external item is still unmatched, because only
            // the later passes read it.
            if (external6stringList.Any() || externalM96List.Any())
            {
                foreach (var historyItem in vibItemRepository.LoadHistoryForPatientAsVibItems(patientId).ToList())
                {
                    // Only LIB items that are not vaccines can match. The rules below decide which
                    // stored items may be matched by resept id or LibId.
                    if (historyItem.IsLib && !historyItem.IsVaccine)
                    {
                        //Local history hydrated with Vib information for later external lookups
                        if (historyItem.InVib)
                        {
                            hydratedIvibHistory.Add(historyItem);
                        }
                        else
                        {
                            // Items from a non-paper M8 source, and stopped heads that were never
                            // imported to Vib, fall through to the checks for stopped heads below.
                            // Everything else is kept.
                            if (CodingSystems.ItemSource.FromNonPaperM8(historyItem.ItemSource) == false && (historyItem.NotImportedToVib && historyItem.IsHeadOfHistoryChain) == false)
                            {
                                //Add everything not imported to vib
                                hydratedIvibHistory.Add(historyItem);
                                continue;
                            }

                            // A head of chain is considered only once its stop date has been
                            // reached.
                            if (historyItem.IsHeadOfHistoryChain && historyItem.TreatmentStop != null && historyItem.TreatmentStop.StopDate <= clock.Now)
                            {
                                if (historyItem.PrescriptionType != CodingSystems.PrescriptionType.ImportedPrescription
                                    && (historyItem.PrescriptionType != CodingSystems.PrescriptionType.RegistrationOnly || historyItem.InVib || CodingSystems.ItemSource.FromM25(historyItem.ItemSource) == false))
                                {
                                    //Add everything not of type Imported or never in Vib, with prior exception for M25 registration-only prescriptions...
                                    hydratedIvibHistory.Add(historyItem);
                                    continue;
                                }

                                //... where we need to make allowance for the fact that the user may have stopped such an item in the past.
                                if (historyItem.CurrentState == VibItemStates.InRf && historyItem.IsDraft == false && vibItemRepository.HasThisVibItemBeenInVib(historyItem.Id))
                                {
                                    hydratedIvibHistory.Add(historyItem);
                                    continue;
                                }
                            }
                        }
                    }
                }
            }

            //FOURTH PASS
            //All the M25 items are now matched against all prescriptions (lib) for the patient
            //Store in SamstemmingLibPair here and not later on since external can match multiple
            foreach (var externalItem in external6stringList.Reverse<SamstemmingItem>())
            {
                // A stopped head of chain may match only items that came from M25 or are still
                // ekspederbar or under ekspedering in RF.
                var canMatchWithSeponertHeadOfHistory = externalItem.FromM25 || externalItem.StateInRf == ReseptStatus.Ekspederbar || externalItem.StateInRf == ReseptStatus.UnderEkspedering;

                //Check 1 - First match on LibId explicitly set by PLL somewhere later in the process or by the clinic in their M25 files
                IVibItem historyMatch = null;
                if (externalItem.LibId != null)
                    historyMatch = hydratedIvibHistory.FirstOrDefault(x => x.ExternalId == externalItem.LibId && (x.IsHeadOfHistoryChain == false || canMatchWithSeponertHeadOfHistory && x.TreatmentStop != null && x.TreatmentStop.StopDate <= clock.Now));

                //Check 2 - match on ReseptId against lib item RfId
                if (historyMatch == null)
                {
                    // The RF id is compared without regard to case. A blank ReseptId never
                    // matches.
                    historyMatch = hydratedIvibHistory.FirstOrDefault(x => !String.IsNullOrWhiteSpace(externalItem.ReseptId) && String.Compare(x.RfId, externalItem.ReseptId, true) == 0 && (x.IsHeadOfHistoryChain == false || canMatchWithSeponertHeadOfHistory && x.TreatmentStop != null && x.TreatmentStop.StopDate <= clock.Now));
                    if (historyMatch?.ExternalId != null)
                    {
                        RemoveLibId(local, result, historyMatch.ExternalId.Value, libIdsChanged);//this is done so libids will not have any confusion of which of matching localvalue to use during the samstemming matching
                        // Both LIB identities appear among the M25 items for one resept id. The
                        // branch below either rejects the line or splits it into a new chain.
                        if (historyMatch.ExternalId != externalItem.LibId && external.Any(x => x.FromM25 && x.LibId == externalItem.LibId) && external.Any(x => x.FromM25 && x.LibId == historyMatch.ExternalId))
                        {
                            //Different LIB identity for the same resept id - the presupposition is that the clinic has created a new chain for
                            //an earlier given resept, but the LIB has kept track of the new resept id too.
                            if (isLibResponsible)
                            {
                                // The line is rejected, but the item stays in the working list, so
                                // the head resolution and pairing below still run for it.
                                processM25Message.RejectLine((EnkeltoppforingLIB)externalItem.EVibElement, patientId);
                            }
                            else
                            {
                                //For PL assosciated items, create new chain based on old.
                                externalItem.RequiresNewTreatment = true;
                                externalItem.OriginalMatchedVibItemId = historyMatch.Id;

                                // The item goes out unpaired, carrying the id of the matched item
                                // it should branch from.
                                var unmatchedExternal = new SamstemmingLibPair { External = externalItem };
                                result.Add(unmatchedExternal);
                                // Removing the current item during this loop is allowed because
                                // the loop runs over Reverse, which buffers its source when
                                // enumeration starts.
                                external6stringList.Remove(externalItem);
                                continue;
                            }
                        }
                    }
                }

                //Check 3 (final) - resolve the head of the matched history chain
                Guid? matchedElem = null;
                if (historyMatch != null)
                {
                    // A match on an older chain member is turned into a match on the chain head,
                    // so pairs are always keyed by the head.
                    var headOfChain = hydratedIvibHistory.FirstOrDefault(x => x.HistoryGroupId == historyMatch.HistoryGroupId && x.IsHeadOfHistoryChain);

                    // If the head is already paired, the item is merged into that pair. Otherwise
                    // the head itself becomes the local side, and it may be null if the chain has
                    // no head.
                    if (headOfChain != null && result.Any(x => x.Local != null && x.Local.InternalId == headOfChain.Id))
                        matchedElem = headOfChain.Id;//If  head of chain is already in the results list, we make sure to merge into that since it is the head
                    else
                        historyMatch = headOfChain;//In practice this must mean that head of chain cannot be externally mathced, otherwise it would have been merged in
                }


                //Convert from VibItem to Samstemming if matched
                var match = historyMatch != null ? converters.FromVibItem(historyMatch, patientLimitedInfo, lastM96Query, isExternal: false) : null;

                if (match != null)
                {
                    // This is true whenever ReseptId is non-blank. The uniqueness call is only
                    // made for a blank id.
                    externalItem.ReseptIdLocallyKnown = !String.IsNullOrWhiteSpace(externalItem.ReseptId) || vibItemRepository.ValidateSingleReseptIdUniqueness(externalItem.ReseptId, true, true);
                    // The external item is merged into an existing pair. A new pair is made only
                    // when the head is not yet paired.
                    if (!TryAddingToExistingMatchHistory(matchedElem ?? match.InternalId, externalItem, result))
                    {
                        var localExternalLibPair = new SamstemmingLibPair { Local = match, External = externalItem };
                        result.Add(localExternalLibPair);

                        UpdateLocalLibIdIfNeeded(isLibResponsible, isPllRegistered, localExternalLibPair);
                    }
                    var localElem = local.FirstOrDefault(x => x.InternalId != null && x.InternalId == match.InternalId);
                    if (localElem != null)
                        local.Remove(localElem);

                    external6stringList.Remove(externalItem);
                }
            }

            // Items whose ReseptId equals some local NewReseptId sort first, then items equal to
            // some local ReseptId. This way renewals attach before the items they replace.
            foreach (var externalM96Item in externalM96List.OrderBy(x => !completeLocalList.Any(y => !String.IsNullOrWhiteSpace(y.NewReseptId) && x.ReseptId == y.NewReseptId))
                .ThenBy(x => !completeLocalList.Any(y => x.ReseptId == y.ReseptId)))
            {
                // The first condition compares ReseptIds with no blank check, so two blank or null
                // ids match each other.
                var match = completeLocalList.FirstOrDefault(x => x.ReseptId == externalM96Item.ReseptId || MatchItemsOnReseptIdNewReseptIdRelations(x, externalM96Item));
                if (match == null)
                {
                    match = completeLocalList.FirstOrDefault(x => !String.IsNullOrWhiteSpace(x.ReseptId) && externalM96Item.ReseptId == x.ReseptId);
                    if (match != null)
                        externalM96Item.ReseptIdLocallyKnown = true;
                }

                Guid? matchedElem = null;
                if (match == null)
                {
                    // The RF id is tried first and NewReseptId second, both compared without
                    // regard to case.
                    var historyMatch = hydratedIvibHistory.FirstOrDefault(x => !string.IsNullOrWhiteSpace(externalM96Item.ReseptId) && string.Compare(x.RfId, externalM96Item.ReseptId, true) == 0) ??
                                              hydratedIvibHistory.FirstOrDefault(x => !string.IsNullOrWhiteSpace(externalM96Item.ReseptId) && String.Compare(x.NewReseptId, externalM96Item.ReseptId, true) == 0);

                    if (historyMatch != null && historyMatch.IsHeadOfHistoryChain == false)
                    {
                        var headOfChain = hydratedIvibHistory.FirstOrDefault(x => x.HistoryGroupId == historyMatch.HistoryGroupId && x.IsHeadOfHistoryChain);

                        if (headOfChain != null && result.Any(x => x.Local != null && x.Local.InternalId == headOfChain.Id))
                            matchedElem = headOfChain.Id;//If the head of chain is already in the results list, we make sure to merge into that since it is the head
                        else
                            historyMatch = headOfChain;//In practice this must mean that head of chain cannot be externally mathced, otherwise it would have been merged in
                    }

                    match = historyMatch != null ? converters.FromVibItem(historyMatch, patientLimitedInfo, lastM96Query, isExternal: false) : null;
                }

                if (match != null)
                {
                    if (!TryAddingToExistingMatchHistory(matchedElem ?? match.InternalId, externalM96Item, result))
                    {
                        externalM96Item.ReseptIdLocallyKnown = vibItemRepository.ValidateSingleReseptIdUniqueness(externalM96Item.ReseptId, true, true);

                        // Merging history here is needed only when the local item is expired or
                        // stopped.
                        var mustRecalculateHistoryTreeWhereExternalMightBeHead = match.IsExpired || match.IsNotStopped(clock) == false;
                        // A recalled or fully delivered external cannot replace a local head.
                        var externalIsMoreInformativeIfLocalIsNotPotentiallyEkspederbare = externalM96Item.StateInRf == ReseptStatus.Tilbakekalt || externalM96Item.IsFullyDelivered;

                        //Cases where no history merge should happen:
                        //1. Local is not expired and not stopped, so we can use more detailed information from clinic without merging
                        //2. External *local* head of chain is recalled or fully delivered and cannot be erased over with other history (must be rectified 'manually' via ekspedering or recall instead in RF).
                        if (!(mustRecalculateHistoryTreeWhereExternalMightBeHead && externalIsMoreInformativeIfLocalIsNotPotentiallyEkspederbare))
                        {
                            // The earlier stop date wins. Example: a local stop on the 3rd and an
                            // external stop on the 10th leave the external stopped on the 3rd.
                            if (match.StopDate != null && externalM96Item.StopDate != null && externalM96Item.StopDate > match.StopDate)
                                externalM96Item.StopDate = match.StopDate;

                            var externalLibPair = new SamstemmingLibPair { Local = match, External = externalM96Item };
                            result.Add(externalLibPair);

                            UpdateLocalLibIdIfNeeded(isLibResponsible, isPllRegistered, externalLibPair);
                        }
                    }
                    var localElem = local.FirstOrDefault(x => x.InternalId != null && x.InternalId == match.InternalId);
                    if (localElem != null)
                        local.Remove(localElem);
                    // The item is taken out of the list even when no pair was made. Matched M96
                    // items never reach the sixth pass.
                    externalM96List.Remove(externalM96Item);
                }
            }

            //Process remaining items in externalM96List, not matching the above rules. NewReseptId already existing in local-list will be ignored
            if (externalM96List.Any())
            {
                // This is a deferred query, so each time it runs it reflects pairs added to the
                // result during the loop.
                var localExternalTuples = result.Where(x => x.Local != null && x.External != null);

                //First we'll process the oldest items first to end up history-chaining on the first item in the chain.
                foreach (var item in externalM96List.OrderByDescending(x => x.PrescribedDate))
                {
                    var pair = localExternalTuples.FirstOrDefault(x => LeftHasNewReseptIdMatchingRightRfIdHistory(item, x.External) ||
                                x.External.HistoryItems != null && x.External.HistoryItems.Any(y => LeftHasNewReseptIdMatchingRightRfIdHistory(y, item)));

                    // Set even when no merge happens, so items left for the sixth pass carry the
                    // flag too.
                    item.NeedsClientRefresh = true;
                    if (pair != null && TryAddingToExistingMatchHistory(pair.Local.InternalId, item, result))
                    {
                        externalM96List.Remove(item);
                    }
                    else
                    {
                        // This is the fallback for items that could not be chained by resept id:
                        // it merges into a pair whose external has the same LibId.
                        var comitItem = result.FirstOrDefault(r => r.External?.LibId != null && r.External.LibId == item.LibId);
                        if (comitItem != null && TryAddingToExistingMatchHistory(comitItem.External.InternalId, item, result))//When PllRegistered, the local id's might probably have been set (by user input), so in that case external won't match based on Ekspederbar or Underekspedering status for headoflists - therefore we match via LibId instead.
                        {
                            externalM96List.Remove(item);
                        }
                    }
                }
            }

            if (external6stringList.Any() || externalM96List.Any())
            {
                // Deleted prescriptions are loaded only when some unmatched external item might
                // need to be flagged as deleted.
                deletedPrescriptions = this.vibItemRepository.LoadDeletedPrescriptions(patientId).Where(x => x.IsLib).Select(x => x as LibItemInfo).ToList();
            }

            //FIFTH PASS
            //External M25 items now added now as local item, since no local could be matches 1-1
            reversedLocal = external6stringList.Reverse<SamstemmingItem>();//found an issue where changing editing an item in RF goes to top instead og bottom of list, here is the fix
            foreach (var externalItem in reversedLocal)
            {
                // An external counts as deleted if a deleted LIB item shares its LibId, its
                // ReseptId or its NewReseptId. Blank or null values never match.
                externalItem.Deleted = deletedPrescriptions.Any(x => (x.ExternalId != null && externalItem.LibId != null && x.ExternalId == externalItem.LibId) || (!string.IsNullOrWhiteSpace(x.ReseptId) && !string.IsNullOrWhiteSpace(externalItem.ReseptId) && x.ReseptId == externalItem.ReseptId) || (!string.IsNullOrWhiteSpace(x.NewReseptId) && !string.IsNullOrWhiteSpace(externalItem.NewReseptId) && x.NewReseptId == externalItem.NewReseptId));
                // A deleted item is dropped from the caller's external list unless it was
                // discarded or removed, or is still ekspederbar or under ekspedering.
                if (externalItem.Deleted && !externalItem.IsDiscarded && !externalItem.IsRemoved && externalItem.StateInRf != ReseptStatus.Ekspederbar && externalItem.StateInRf != ReseptStatus.UnderEkspedering)
                    external.Remove(externalItem);
                else
                {
                    SamstemmingItem persistItem = null;
                    if (libIdsChanged.Any() && externalItem.LibId != null)
                    {
                        // The item is persisted again only when some LIB link changed during
                        // matching. A returned item replaces it in the caller's external list and
                        // in the new pair.
                        persistItem = this.persistExternal.PersistSingleExternalItemIfNeeded(externalItem, libIdsChanged, patientLimitedInfo, lastM96Query);
                        if (persistItem != null)
                        {
                            external.Remove(externalItem);
                            external.Add(persistItem);
                        }
                    }
                    // The external history merge is tried with the item before persisting, not
                    // with persistItem.
                    if (TryAddToExternalHistory(externalItem, result) == false)
                        result.Add(new SamstemmingLibPair { External = persistItem ?? externalItem });
                }
            }

            //SIXTH PASS
            //External M96 items now added now as local item, since neither local nor external m25 items could be matched
            foreach (var externalItem in externalM96List.Reverse<SamstemmingItem>())//found an issue where changing editing an item in RF goes to top instead og bottom of list, here is the fix
            {
                // The treatment stop date is preferred over the plain stop date.
                var potentialStop = externalItem.TreatmentStop?.StopDate ?? externalItem.StopDate;

                //! External expired older than today should be removed (except for marking as deleted below)
                if (externalItem.IsNotPotentiallyEkspederbare && potentialStop != null && potentialStop != DateTime.MinValue && ((potentialStop.Value.TimeOfDay == new TimeSpan(0, 0, 0) && potentialStop < clock.Today) || (potentialStop.Value.TimeOfDay != new TimeSpan(0, 0, 0) && potentialStop < clock.Now)))
                {
                    external.Remove(externalItem);
                    continue;
                }

                // Uses |= so that a Deleted flag that was already set is never cleared.
                externalItem.Deleted |= deletedPrescriptions.Any(x => (x.ExternalId != null && externalItem.LibId != null && x.ExternalId == externalItem.LibId) || (!String.IsNullOrWhiteSpace(x.ReseptId) && !String.IsNullOrWhiteSpace(externalItem.ReseptId) && x.ReseptId == externalItem.ReseptId) || (!String.IsNullOrWhiteSpace(x.NewReseptId) && !String.IsNullOrWhiteSpace(externalItem.NewReseptId) && x.NewReseptId == externalItem.NewReseptId));
                // An item that is NotInRf is dropped once it is deleted, whatever its RF state.
                if (externalItem.Deleted && ((!externalItem.IsDiscarded && !externalItem.IsRemoved && externalItem.StateInRf != ReseptStatus.Ekspederbar && externalItem.StateInRf != ReseptStatus.UnderEkspedering) || externalItem.CurrentVibItemState == VibItemStates.NotInRf))
                    external.Remove(externalItem);
                else
                {
                    if (TryAddToExternalHistory(externalItem, result) == false)
                        result.Add(new SamstemmingLibPair { External = externalItem });
                }
            }

            //SEVENTH PASS
            //All remaning local that that has not been matched against external items, which means local items not in external are obsolete
            local.ForEach(x =>
            {
                var pair = new SamstemmingLibPair { Local = x };
                UpdateLocalLibIdIfNeeded(isLibResponsible, isPllRegistered, pair);
                result.Add(pair);
            });

            // Removes pairs in which both sides are stopped, except pairs kept by the conditions
            // below.
            result.RemoveAll(x =>
            {
                // Pairs are kept when the patient has a discharge and the local item carries the
                // discharge state.
                if ((!hasPatientDischarge || x.Local == null || x.Local.DischargeState != DischargeState.PatientDischarge)
                    && x.External?.TreatmentStop != null && (x.External.TreatmentStop.StopDate != clock.Today && x.External.TreatmentStop.StopDate < clock.Now || x.External.TreatmentStop.StopDate == clock.Today && !x.External.IsNotStopped(clock)) && (x.External.IsNotPotentiallyEkspederbare || x.External.CurrentVibItemState == VibItemStates.NotInRf && !x.External.FromM25)
                    && x.Local != null && (x.Local.TreatmentStop != null && !x.Local.MatchedItemStopUpdatedInSession &&
                        !(x.Local.AutoStopped && !(x.Local.StateChangedDate < mostRecentKjLookupOrM96Query) && (lastM251Date == null || !(x.Local.StateChangedDate < lastM251Date.Value))) &&
                        (x.Local.TreatmentStop.StopDate != clock.Today && x.Local.TreatmentStop.StopDate < clock.Now ||
                            (x.Local.TreatmentStop.StopDate == clock.Today && x.Local.TreatmentStop.StoppedActivelyByUser && x.Local.TreatmentStop.ActionTime.Date == clock.Today) ||
                            (x.Local.TreatmentStop.StopDate == clock.Today && x.Local.AutoStopped)) || x.Local.Deleted) && !x.Local.IsDraft && !x.Local.IsDraftImport &&
                            (isLibResponsible == false || x?.External?.PrescriptionQuestions == null || !x.External.PrescriptionQuestions.Any(y => y.Answer == null))) //Local can be expired and been merged into

                    return true;

                return false;

            });

            // Missing patient info counts as not PLL-registered.
            if (libIdsChanged.Any() && !isLibResponsible && !(patientLimitedInfo?.PllRegistered ?? false))
                vibItemRepository.ResetExternalIds(libIdsChanged);

            PrepareExternalHistoryItems(result);

            return result;
        }

        /// <summary>
        /// The first argument is compared through its NewReseptId and the second through its
        /// ReseptId or RF id history. The order of the arguments matters.
        /// </summary>
        static bool MatchItemsOnReseptIdNewReseptIdRelations(SamstemmingItem rfIdSensitive, SamstemmingItem newReseptIdSensitive)
        {
            return LeftHasNewReseptIdMatchingRightRfIdHistory(rfIdSensitive, newReseptIdSensitive) ||
                    LeftHasNewReseptIdHistoryMatchingRightRfId(rfIdSensitive, newReseptIdSensitive) ||
                    LeftAndRightAreInSameTreatment(rfIdSensitive, newReseptIdSensitive);
        }

        static bool LeftHasNewReseptIdMatchingRightRfIdHistory(SamstemmingItem left, SamstemmingItem right)
        {
            var leftHasRightInHistory = false;
            // A blank NewReseptId on the left never matches. The right side matches on its own
            // ReseptId or on any RF id in its history.
            if (left != null && right != null)
                leftHasRightInHistory = (!String.IsNullOrWhiteSpace(left.NewReseptId)) && (right.ReseptId == left.NewReseptId || (right.RfIdHistoryInfo?.HasRfId(left.NewReseptId) ?? false));
            return leftHasRightInHistory;
        }

        static bool LeftHasNewReseptIdHistoryMatchingRightRfId(SamstemmingItem left, SamstemmingItem right)
        {
            var leftHasRightInHistory = false;
            if (left != null && right != null)
                leftHasRightInHistory = left.RfIdHistoryInfo?.HasNewReseptId(right.ReseptId) ?? false;
            return leftHasRightInHistory;
        }

        static bool LeftAndRightAreInSameTreatment(SamstemmingItem left, SamstemmingItem right)
        {
            return LeftHasInternalIdMatchingOtherTreatmentPrescriptionIdOfRight(left, right) && LeftHasInternalIdMatchingOtherTreatmentPrescriptionIdOfRight(right, left);
        }

        static bool LeftHasInternalIdMatchingOtherTreatmentPrescriptionIdOfRight(SamstemmingItem left, SamstemmingItem right)
        {
            // A null or empty internal id never matches, so a treatment link needs real ids on
            // both sides.
            return left.InternalId != null && left.InternalId.Value != Guid.Empty && left.InternalId == right.LocalLibItemInfo?.OtherTreatmentPrescriptionId;
        }

        /// <summary>
        /// Keeps the stored external id in step with the pair, writing it to the repository and to
        /// the local item together.
        /// </summary>
        void UpdateLocalLibIdIfNeeded(bool isLibResponsible, bool isForPllRegistered, SamstemmingLibPair pair)
        {
            // The local item has no external, and this system is neither LIB-responsible nor
            // PLL-registered, so the local LIB link is cleared.
            if (!isLibResponsible && !isForPllRegistered && pair?.Local != null && pair.External == null && pair.Local.LibId != null)
            {
                this.vibItemRepository.UpdateExternalId(pair.Local.InternalId.Value, null, false);
                pair.Local.LibId = null;
            }
            else if ((!isLibResponsible && pair?.Local != null && pair.External != null && pair.Local.InternalId != null || (isLibResponsible && pair?.Local != null && pair.External != null && pair.Local.LibId == null && pair.External.LibId != null)) &&
                (pair.External.LibId == null || (pair.External.FromM25 && pair.Local.LibId != pair.External.LibId)))
            {
                // Uses InternalId.Value. In the LIB-responsible branch, a paired local item with
                // no internal id would throw here.
                this.vibItemRepository.UpdateExternalId(pair.Local.InternalId.Value, pair.External.LibId, false);
                pair.Local.LibId = pair.External.LibId;
            }
        }

        /// <summary>
        /// Returns true only when a pair for localInternalId already exists. The local history is
        /// moved onto externalItem even when false is returned.
        /// </summary>
        static bool TryAddingToExistingMatchHistory(Guid? localInternalId, SamstemmingItem externalItem, List<SamstemmingLibPair> result, SamstemmingItem localItem = null)
        {
            var tryMergeIntoMatchHistory = false;
            if (localItem != null && localItem.ImmediateHistory != null && localItem.ImmediateHistory.Count > 0)
            {
                // The history is copied onto the external and cleared on the local item, so it is
                // carried by one item only.
                externalItem.ImmediateHistory = new List<SamstemmingItem>(localItem.ImmediateHistory);
                localItem.ImmediateHistory = null;
            }

            //Use the previous element of the local item for history merge, if prev is not created after, i.e. localitem has already been stopped
            if (localItem?.PreviousItem != null && (localItem.NewReseptId == externalItem.ReseptId || localItem.PreviousItem.CreateDate < externalItem.CreateDate))
            {
                localItem.PreviousItem.IsExternal = true;
                if (externalItem.ImmediateHistory != null)
                    externalItem.ImmediateHistory.Add(localItem.PreviousItem);
                else
                    externalItem.ImmediateHistory = new List<SamstemmingItem> { localItem.PreviousItem };
            }

            var samePrescriptionIdOrHistoryInDifferentTreatments = result.FirstOrDefault(x => x.Local != null && x.Local.InternalId != null && x.Local.InternalId == localInternalId);
            if (samePrescriptionIdOrHistoryInDifferentTreatments != null)
            {
                var leftLocalAndRightExternalHaveReseptIdRelation = LeftHasNewReseptIdMatchingRightRfIdHistory(samePrescriptionIdOrHistoryInDifferentTreatments.Local, samePrescriptionIdOrHistoryInDifferentTreatments.External);
                var leftExternalIsNewPrescriptionOfKnownReseptIdHistory = LeftHasNewReseptIdMatchingRightRfIdHistory(samePrescriptionIdOrHistoryInDifferentTreatments.External, externalItem);
                var leftExternalIsNewPrescriptionOfUknownReseptIdHistory = LeftHasNewReseptIdMatchingRightRfIdHistory(externalItem, samePrescriptionIdOrHistoryInDifferentTreatments.External);

                //Making the external preferred based on head of chain presupposes that the external must not only reflect a
                //re-stocking/revitalization of existing prescriptions, but an actual entirely new set of prescriptions identified by a number of included prescription ids, i.e. a new treatment chain replacing the previous.
                var existingExternalIsPreferredHeadOfChain = samePrescriptionIdOrHistoryInDifferentTreatments.External.IsHeadOfHistoryChain && !leftExternalIsNewPrescriptionOfKnownReseptIdHistory &&
                    (leftLocalAndRightExternalHaveReseptIdRelation || leftExternalIsNewPrescriptionOfUknownReseptIdHistory || samePrescriptionIdOrHistoryInDifferentTreatments.Local.InternalId == samePrescriptionIdOrHistoryInDifferentTreatments.External.InternalId);

                // The pair's current external stays the head if it is from a non-eResept type,
                // shares a LibId or is in the same treatment, and it is also newer.
                var localIsNewer = (CodingSystems.VibItemTypeM25.NotEresept(samePrescriptionIdOrHistoryInDifferentTreatments.External.Type)
                    || samePrescriptionIdOrHistoryInDifferentTreatments.External.LibId != null && samePrescriptionIdOrHistoryInDifferentTreatments.External.LibId == externalItem.LibId
                    || LeftAndRightAreInSameTreatment(samePrescriptionIdOrHistoryInDifferentTreatments.External, externalItem))
                    && LeftIsNewer(samePrescriptionIdOrHistoryInDifferentTreatments.External, externalItem);
                var localIsBasedOnOtherThanNewReseptId = LeftIsMoreRecentBasedOnOtherThanNewReseptId(samePrescriptionIdOrHistoryInDifferentTreatments.External, externalItem);
                // The new external replaces the current one only if none of the three rules keeps
                // the current one. The displaced item then becomes history.
                if (!existingExternalIsPreferredHeadOfChain && !localIsNewer && !localIsBasedOnOtherThanNewReseptId)
                {
                    var externalTmp = samePrescriptionIdOrHistoryInDifferentTreatments.External;
                    samePrescriptionIdOrHistoryInDifferentTreatments.External = externalItem;
                    externalItem = externalTmp;
                }

                if (samePrescriptionIdOrHistoryInDifferentTreatments.External.HistoryItems == null)
                    samePrescriptionIdOrHistoryInDifferentTreatments.External.HistoryItems = new List<SamstemmingItem>();

                // MakeHistory flattens the item's own history into this list, so history stays one
                // level deep.
                samePrescriptionIdOrHistoryInDifferentTreatments.External.HistoryItems.AddRange(MakeHistory(externalItem));

                tryMergeIntoMatchHistory = true;
            }
            return tryMergeIntoMatchHistory;
        }

        static bool LeftIsMoreRecentBasedOnOtherThanNewReseptId(SamstemmingItem left, SamstemmingItem right)
        {
            var basedOnRightTreatment = false;
            // The PreviousItem id is preferred, with the local info's previous Vib item id as a
            // fallback.
            var basedOnRightPrescriptionId = left.PreviousItem?.InternalId ?? left.LocalLibItemInfo?.PreviousVibItemId;
            if (!GuidUtils.IsNullOrEmpty(basedOnRightPrescriptionId))
                basedOnRightTreatment = basedOnRightPrescriptionId == right.InternalId;
            if (basedOnRightTreatment == false)
            {
                // When exactly one of the two is a head of chain, that one counts as more recent.
                // Otherwise the later date decides.
                if (left.IsHeadOfHistoryChain ^ right.IsHeadOfHistoryChain)//^ = XOR
                    basedOnRightTreatment = left.IsHeadOfHistoryChain;
                else
                    basedOnRightTreatment = LeftIsNewer(left, right);
            }
            return basedOnRightTreatment;
        }

        static IEnumerable<SamstemmingItem> MakeHistory(SamstemmingItem sItem)
        {
            // The item and every item in its old history are flagged for client refresh. The
            // item's own HistoryItems is cleared, so nothing is counted twice.
            sItem.NeedsClientRefresh = true;
            var historyItems = new List<SamstemmingItem> { sItem };
            //It the item have an history already convert it to a single level history and add it to the new history as well
            if (sItem.HistoryItems != null)
            {
                foreach (var item in sItem.HistoryItems)
                {
                    item.NeedsClientRefresh = true;
                    historyItems.Add(item);
                }
                sItem.HistoryItems = null;
            }
            return historyItems;
        }

        static bool LeftIsNewer(SamstemmingItem left, SamstemmingItem right)
        {
            return GetMaxPrescriptionDate(left) > GetMaxPrescriptionDate(right);
        }

        /// <summary>
        /// Returns the latest of the issue, prescribed and create dates, or MinValue if that is
        /// null. A lifted comparison with null is false, so a null date can win over a set one.
        /// Example: a null issue date with a prescribed date on the 5th and a create date on the
        /// 2nd returns the 5th.
        /// </summary>
        private static DateTime GetMaxPrescriptionDate(SamstemmingItem item)
        {
            return (item.PrescriptionIssueDate > item.PrescribedDate
                    ? (item.PrescriptionIssueDate > item.CreateDate ? item.PrescriptionIssueDate : item.CreateDate)
                    : (item.PrescribedDate > item.CreateDate ? item.PrescribedDate : item.CreateDate)) ?? DateTime.MinValue;
        }

        /// <summary>
        /// First tries to attach the item as history of a newer external. Then it tries to put the
        /// item on top of an older one. Last, it tries a pair whose history holds the predecessor.
        /// </summary>
        static bool TryAddToExternalHistory(SamstemmingItem externalItem, List<SamstemmingLibPair> result)
        {
            var tryMergeIntoMatchHistory = false;

            var externalPair = result.FirstOrDefault(r =>
                (r.External?.LocalLibItemInfo?.PreviousVibItemId != null && r.External?.LocalLibItemInfo?.PreviousVibItemId == externalItem.InternalId) ||
                (!string.IsNullOrWhiteSpace(r.External?.ReseptId) && r.External.ReseptId == externalItem.NewReseptId));
            if (externalPair != null)
            {
                // FromM25 is kept if either item came from M25.
                externalPair.External.FromM25 = externalItem.FromM25 || externalPair.External.FromM25;
                if (externalPair.External.HistoryItems == null)
                    externalPair.External.HistoryItems = new List<SamstemmingItem>();
                externalPair.External.HistoryItems.AddRange(MakeHistory(externalItem));
                tryMergeIntoMatchHistory = true;
            }
            else
            {
                //Add item to top if not in history and last to stop is ~= null
                var externalPair1 = result.FirstOrDefault(r =>
                    (r.External?.InternalId != null && r.External.InternalId == externalItem.LocalLibItemInfo?.PreviousVibItemId) ||
                    (!string.IsNullOrWhiteSpace(r.External?.LocalLibItemInfo?.NewReseptId) && r.External.LocalLibItemInfo.NewReseptId == externalItem.ReseptId));
                if (externalPair1 != null)
                {
                    var previousExternal = externalPair1.External;
                    // The new item becomes the pair's external, and the old one moves into its
                    // history.
                    externalPair1.External = externalItem;
                    externalPair1.External.FromM25 = externalItem.FromM25 || externalPair1.External.FromM25;
                    if (externalPair1.External.HistoryItems == null)
                        externalPair1.External.HistoryItems = new List<SamstemmingItem>();
                    externalPair1.External.HistoryItems.AddRange(MakeHistory(previousExternal));
                    tryMergeIntoMatchHistory = true;
                }
            }

            if (!tryMergeIntoMatchHistory)
            {
                var historyPair = result.FirstOrDefault(r => r.External?.HistoryItems != null && r.External.HistoryItems.Any(h => !string.IsNullOrWhiteSpace(h.ReseptId) && h.ReseptId == externalItem.NewReseptId));
                if (historyPair != null)
                {
                    //Local can either be discarded or deleted, but still used as reference in history
                    historyPair.External.HistoryItems.AddRange(MakeHistory(externalItem));
                    tryMergeIntoMatchHistory = true;
                }
            }
            return tryMergeIntoMatchHistory;
        }

        private static void PrepareExternalHistoryItems(List<SamstemmingLibPair> result)
        {
            //Add local ekspederbar as history for external tilbakekalt
            if (result != null && result.Any())
            {
                // ToList takes a snapshot, because the loop reassigns each item's External.
                foreach (var item in result.Where(x => x.Local != null && x.External?.HistoryItems != null && x.External.HistoryItems.Any()).ToList())
                {
                    if (item.External.FromM25)
                    {
                        if (item.External.StateInRf == ReseptStatus.Tilbakekalt || item.External.StateInRf == ReseptStatus.UnderEkspedering ||
                            (item.External.CurrentVibItemState == VibItemStates.RecalledRf || (item.External.CurrentVibItemState == VibItemStates.InRf && item.External.LocalLibItemInfo?.IsHeadOfHistoryChain == false)))
                        {
                            // The external is recalled, under ekspedering, or a non-head still in
                            // RF, and an ekspederbar history item shares the local ReseptId. That
                            // history item becomes the external, with the rest as its history.
                            if (item.External.HistoryItems.Any(x => x.ReseptId == item.Local.ReseptId && x.StateInRf == ReseptStatus.Ekspederbar))
                            {
                                //Separate the items of same type/state and that must be replaced by a series of prior orders.
                                var historyItem = item.External.HistoryItems.First(x => x.ReseptId == item.Local.ReseptId && x.StateInRf == ReseptStatus.Ekspederbar);

                                historyItem.HistoryItems = new List<SamstemmingItem>(item.External.HistoryItems.Where(x => x.InternalId != historyItem.InternalId));
                                item.External.HistoryItems = null;
                                historyItem.HistoryItems.AddRange(MakeHistory(item.External));

                                item.External = historyItem;
                                item.ExternalAndLocalConsideredEqual = true;
                            }
                        }
                    }

                    //Enforcing sort order by date
                    item.External.HistoryItems = item.External.HistoryItems.OrderByDescending(GetMaxPrescriptionDate).ToList();
                }
            }
        }

        /// <summary>
        /// Clears the given LIB id from all remaining local items and paired local items. For local
        /// items, it records their history group so the stored ids can be reset later. The same
        /// group can be recorded more than once.
        /// </summary>
        private static void RemoveLibId(List<SamstemmingItem> local, List<SamstemmingLibPair> result, Guid idToRemove, List<Guid> treatmentsToResetExternalId)
        {
            local.ForEach(x =>
            {
                if (x.LibId == idToRemove)
                {
                    if (x.LocalLibItemInfo != null)
                        treatmentsToResetExternalId.Add(x.LocalLibItemInfo.HistoryGroupId);
                    x.LibId = null;
                }
            });

            result.ForEach(x =>
            {
                if (x.Local != null && x.Local.LibId == idToRemove)
                    x.Local.LibId = null;
            });
        }
    }
}
