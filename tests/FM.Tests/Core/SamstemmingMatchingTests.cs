/*
 * Builds local and M25 SamstemmingItem lists and runs MatchLocalAndExternalSamstemmingItems.Match
 * on them. Every collaborator except the clock is a CallRecorder instance, so the pairs come from
 * the matcher's own logic. The first test checks the pair count, which external item each local
 * one gets and the ReseptIdLocallyKnown flag. The second test runs the same one-entry match twice,
 * changing only isLibResponsible, and reads ShouldBeRejected off the external item afterwards.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Businesslogic.ReseptFormidler;
    using FM.Core.Businesslogic.Samstemming;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// Samstemming (reconciliation) pairs the local medication list with the list received in an M25: an external
    /// entry pairs with the local prescription of the same prescription id, else with the local item of the same list
    /// (LIB) id; local items left over stand alone. Repositories are recorders of their calls.
    /// </summary>
    public class SamstemmingMatchingTests
    {
        /// <summary>
        /// Each item gets a fresh InternalId and is marked head of its history chain. Optional ids
        /// default to null, so an item can match only by the id the test gives it.
        /// </summary>
        private static SamstemmingItem Item(string name, string reseptId = null, Guid? libId = null, bool fromM25 = false)
        {
            return new SamstemmingItem { Name = name, InternalId = Guid.NewGuid(), ReseptId = reseptId, LibId = libId, FromM25 = fromM25, IsHeadOfHistoryChain = true };
        }

        /// <summary>
        /// SystemClock is the only collaborator that is not a call recorder.
        /// </summary>
        private static MatchLocalAndExternalSamstemmingItems Matcher()
        {
            return new MatchLocalAndExternalSamstemmingItems(
                new CallRecorder<IVibItemRepository>().Instance,
                new CallRecorder<ISamstemmingConverter>().Instance,
                new SystemClock(),
                new CallRecorder<IPatientRepository>().Instance,
                new CallRecorder<IProcessM25Message>().Instance,
                new CallRecorder<IM25MessagesRepository>().Instance,
                new CallRecorder<IPersistExternalPrescriptions>().Instance);
        }

        [Fact]
        public void ExternalEntriesPairByPrescriptionIdThenByListIdAndUnmatchedLocalItemsStandAlone()
        {
            var listId = Guid.NewGuid();
            var sameReseptId = Item("local Paracet", reseptId: "R-1");
            var sameListId = Item("local Ibux", libId: listId);
            var localOnly = Item("local Vival");
            // The external Paracet carries a new LibId that no local item has, so its pairing with
            // the local Paracet can come only from the shared ReseptId R-1.
            var externalParacet = Item("M25 Paracet", reseptId: "R-1", libId: Guid.NewGuid(), fromM25: true);
            var externalIbux = Item("M25 Ibux", libId: listId, fromM25: true);

            // Three locals and two externals give three pairs, one per local item, so no external
            // entry is left on its own.
            var pairs = Matcher().Match(Guid.NewGuid(), new List<SamstemmingItem> { sameReseptId, sameListId, localOnly },
                new List<SamstemmingItem> { externalParacet, externalIbux }, isLibResponsible: false, hasPatientDischarge: false, isPllRegistered: false);

            Assert.Equal(3, pairs.Count);
            Assert.Same(externalParacet, pairs.Single(p => p.Local == sameReseptId).External);
            // Pairing by prescription id also marks the external item as carrying a prescription
            // id the local side knows.
            Assert.True(externalParacet.ReseptIdLocallyKnown);
            Assert.Same(externalIbux, pairs.Single(p => p.Local == sameListId).External);
            Assert.Null(pairs.Single(p => p.Local == localOnly).External);
        }

        [Fact]
        public void AnEntryWhoseListIdDiffersFromTheLocalOnesIsToBeRejectedOnlyWhenThisSystemKeepsTheList()
        {
            Func<bool, SamstemmingItem> match = libResponsible =>
            {
                // Both sides share ReseptId R-1 but get different fresh LibIds, so the
                // prescription id pairs them while their list ids differ.
                var external = Item("M25 Paracet", reseptId: "R-1", libId: Guid.NewGuid(), fromM25: true);
                // The returned pairs are ignored. The flag read afterwards is set on the external
                // item itself during Match.
                Matcher().Match(Guid.NewGuid(), new List<SamstemmingItem> { Item("local Paracet", reseptId: "R-1", libId: Guid.NewGuid()) },
                    new List<SamstemmingItem> { external }, libResponsible, hasPatientDischarge: false, isPllRegistered: true);
                return external;
            };

            // The same mismatch is marked for rejection with isLibResponsible true and let through
            // with false.
            Assert.True(match(true).ShouldBeRejected);
            Assert.False(match(false).ShouldBeRejected);
        }
    }
}
