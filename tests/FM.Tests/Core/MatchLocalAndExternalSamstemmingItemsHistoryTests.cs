/*
 * Tests how MatchLocalAndExternalSamstemmingItems pairs local items with incoming list entries
 * (M25) when stored history is involved. Item builds head-of-chain items, Stored builds IVibItem
 * stubs whose getters give fixed values through a CallRecorder, and Matcher wires the matcher with
 * the given repository and converter recorders plus bare recorders for every other dependency. The
 * first test feeds stored history through LoadHistoryForPatientAsVibItems. The second leaves the
 * repository without answers and reads back the recorded ResetExternalIds call.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Businesslogic.Samstemming;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Samstemming matching where an M25 entry meets the stored history of a chain whose head is already paired, and
    /// where list ids change for a patient whose stored info is missing.
    /// </summary>
    public class MatchLocalAndExternalSamstemmingItemsHistoryTests
    {
        /// <summary>
        /// Each item gets a fresh InternalId unless one is passed, and always starts as head of its
        /// history chain, so any item that ends up in history got there through the matcher.
        /// </summary>
        private static SamstemmingItem Item(string name, string reseptId = null, Guid? libId = null, bool fromM25 = false, Guid? internalId = null)
        {
            return new SamstemmingItem { Name = name, InternalId = internalId ?? Guid.NewGuid(), ReseptId = reseptId, LibId = libId, FromM25 = fromM25, IsHeadOfHistoryChain = true };
        }

        /// <summary>
        /// The recorder answers property getters by their accessor name, "get_" plus the property;
        /// every stub answers IsLib and InVib as true and takes its id, history group, head flag
        /// and external id from the caller.
        /// </summary>
        private static IVibItem Stored(Guid id, Guid historyGroupId, bool isHead, Guid? externalId)
        {
            var values = new Dictionary<string, object>
            {
                { "get_Id", id }, { "get_HistoryGroupId", historyGroupId }, { "get_IsHeadOfHistoryChain", isHead },
                { "get_ExternalId", externalId }, { "get_IsLib", true }, { "get_InVib", true }
            };
            var recorder = new CallRecorder<IVibItem>();
            foreach (var value in values)
            {
                // Copying the entry's value into a local gives each lambda the answer of its own
                // entry.
                var answer = value.Value;
                recorder.Answer(value.Key, args => answer);
            }

            return recorder.Instance;
        }

        private static MatchLocalAndExternalSamstemmingItems Matcher(CallRecorder<IVibItemRepository> vibItems, CallRecorder<ISamstemmingConverter> converter)
        {
            return new MatchLocalAndExternalSamstemmingItems(
                vibItems.Instance,
                converter.Instance,
                new SystemClock(),
                new CallRecorder<IPatientRepository>().Instance,
                new CallRecorder<IProcessM25Message>().Instance,
                new CallRecorder<IM25MessagesRepository>().Instance,
                new CallRecorder<IPersistExternalPrescriptions>().Instance);
        }

        [Fact]
        public void AnEntryMatchingTheHistoryOfAnAlreadyPairedHeadIsMergedIntoThatPairAndNotLost()
        {
            // The local head shares R-2 with pairedEntry, so they pair by prescription id;
            // olderEntry (R-0) matches no local item, and only its LibId links it, as the
            // ExternalId of the stored non-head in the chain whose stored head has the local
            // head's id.
            var headId = Guid.NewGuid();
            var chain = Guid.NewGuid();
            var oldListId = Guid.NewGuid();
            var head = Item("local Paracet", reseptId: "R-2", internalId: headId);
            var pairedEntry = Item("M25 Paracet", reseptId: "R-2", libId: Guid.NewGuid(), fromM25: true);
            var olderEntry = Item("M25 Paracet before", reseptId: "R-0", libId: oldListId, fromM25: true);
            var converted = Item("stored Paracet before");
            var vibItems = new CallRecorder<IVibItemRepository>().Answer("LoadHistoryForPatientAsVibItems", args => new List<IVibItem>
            {
                Stored(headId, chain, true, null),
                Stored(Guid.NewGuid(), chain, false, oldListId)
            });
            // The converter gives the same item for any stored item, so the asserts can tell
            // whether a stored history row took the place of the M25 entry.
            var converter = new CallRecorder<ISamstemmingConverter>().Answer("FromVibItem", args => converted);

            var pairs = Matcher(vibItems, converter).Match(Guid.NewGuid(), new List<SamstemmingItem> { head },
                new List<SamstemmingItem> { pairedEntry, olderEntry }, isLibResponsible: false, hasPatientDischarge: false, isPllRegistered: false);

            var pair = pairs.Single(p => p.Local == head);
            // The pair's external entry and its history, with a null HistoryItems taken as empty.
            var merged = new[] { pair.External }.Concat(pair.External.HistoryItems ?? new List<SamstemmingItem>()).ToList();
            Assert.Contains(olderEntry, merged);
            Assert.Contains(pairedEntry, merged);
            Assert.DoesNotContain(converted, merged);
        }

        [Fact]
        public void ListIdsTakenFromLocalItemsOfAPatientWithoutStoredInfoAreReset()
        {
            var listId = Guid.NewGuid();
            // GetUninitializedObject makes the LibItemInfo without running any constructor; only
            // HistoryGroupId is set on it.
            var localInfo = (LibItemInfo)FormatterServices.GetUninitializedObject(typeof(LibItemInfo));
            localInfo.HistoryGroupId = Guid.NewGuid();
            var local = Item("local Paracet", reseptId: "R-1", libId: listId);
            local.LocalLibItemInfo = localInfo;
            // With no answers registered, the repository holds no stored info for this patient.
            var vibItems = new CallRecorder<IVibItemRepository>();

            Matcher(vibItems, new CallRecorder<ISamstemmingConverter>()).Match(Guid.NewGuid(), new List<SamstemmingItem> { local },
                new List<SamstemmingItem> { Item("M25 Paracet", reseptId: "R-1", libId: listId, fromM25: true) },
                isLibResponsible: false, hasPatientDischarge: false, isPllRegistered: false);

            // Item2 is the recorded argument array; its first argument holds the history group ids
            // to reset, and here it must be exactly the local item's group, because local and
            // external entries share listId.
            var reset = (IEnumerable<Guid>)vibItems.Calls.Single(c => c.Item1 == "ResetExternalIds").Item2[0];
            Assert.Equal(localInfo.HistoryGroupId, reset.Single());
        }
    }
}
