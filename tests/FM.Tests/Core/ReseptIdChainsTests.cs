/*
 * Feeds ReseptIdChains link pairs of new id and replaced id in several orders. The tests check the
 * head (newest) and tail (oldest) lookups, the full chain for an id, and the new ids of a chain.
 * Each test starts from a fresh instance.
 */
namespace FM.Tests.Core
{
    using FM.Core.Utilities;

    using Xunit;

    /// <summary>
    /// The chains of renewed prescriptions (new RF id -> the id it replaces): whatever order the links
    /// arrive in, every id of a chain finds the newest id as head and the oldest as tail.
    /// </summary>
    public class ReseptIdChainsTests
    {
        [Fact]
        public void LinksInOrderMakeOneChainFromNewestToOldest()
        {
            var chains = new ReseptIdChains();
            chains.AddLinkPair("B", "A");
            // With B→A followed by C→B, the chain runs C, B, A. So A's head is C and C's tail is
            // A.
            chains.AddLinkPair("C", "B");

            Assert.Equal("C", chains.GetHeadOfChainByNewReseptId("A"));
            Assert.Equal("A", chains.GetTailOfChainByNewReseptId("C"));
            // The chain is put in a SortedSet so the check ignores the order in which
            // GetChainForRfId returns the ids.
            Assert.Equal(new[] { "A", "B", "C" }, new System.Collections.Generic.SortedSet<string>(chains.GetChainForRfId("B")));
        }

        [Fact]
        public void AnOlderLinkArrivingLaterExtendsTheTail()
        {
            var chains = new ReseptIdChains();
            chains.AddLinkPair("C", "B");
            // B→A arrives after C→B, so the existing chain's tail moves from B to A while its head
            // stays C.
            chains.AddLinkPair("B", "A");

            Assert.Equal("C", chains.GetHeadOfChainByNewReseptId("B"));
            Assert.Equal("A", chains.GetTailOfChainByNewReseptId("B"));
        }

        [Fact]
        public void ALinkBetweenTwoChainsJoinsThem()
        {
            var chains = new ReseptIdChains();
            chains.AddLinkPair("D", "C");
            chains.AddLinkPair("B", "A");
            // C→B links the two separate chains D→C and B→A into one chain, D, C, B, A.
            chains.AddLinkPair("C", "B");

            Assert.Equal("D", chains.GetHeadOfChainByNewReseptId("C"));
            Assert.Equal("A", chains.GetTailOfChainByNewReseptId("D"));
        }

        [Fact]
        public void ALinkJoiningAnEarlierOlderChainLeavesOnlyTheJoinedChain()
        {
            var chains = new ReseptIdChains();
            chains.AddLinkPair("B", "A");
            chains.AddLinkPair("D", "C");
            chains.AddLinkPair("C", "B");

            // A was the tail of the first chain. After the join it finds D as head, not B.
            Assert.Equal("D", chains.GetHeadOfChainByNewReseptId("A"));
        }

        [Fact]
        public void TheNewReseptsOfAChainLeaveOutTheTailWithoutChangingTheChain()
        {
            var chains = new ReseptIdChains();
            chains.AddLinkPair("B", "A");

            // GetNewReseptsForChain gives every id except the tail, here only B. The head lookup
            // that follows shows the call left the chain unchanged.
            Assert.Equal(new[] { "B" }, chains.GetNewReseptsForChain("B"));
            Assert.Equal("B", chains.GetHeadOfChainByNewReseptId("A"));
        }

        [Fact]
        public void AnUnknownIdHasNoChain()
        {
            var chains = new ReseptIdChains();
            // IsEmpty is true before any link is added and false after the first one.
            Assert.True(chains.IsEmpty);
            chains.AddLinkPair("B", "A");

            Assert.Null(chains.GetHeadOfChainByNewReseptId("X"));
            Assert.Null(chains.GetChainForRfId("X"));
            // An id that is only a blank space also gives null rather than a chain.
            Assert.Null(chains.GetChainForRfId(" "));
            Assert.False(chains.IsEmpty);
        }
    }
}
