namespace FM.Tests.Core
{
    using System.Collections.Generic;

    using FM.Common.DataModel.M30.V2013_10_08;
    using FM.Core.Repositories;

    using Xunit;

    /// <summary>
    /// The catalogue caches every record repository reads through: one set of caches per record type, shared by
    /// all readers of that type, emptied all at once after a catalogue update.
    /// </summary>
    public class FestCacheManagerTests
    {
        [Fact]
        public void EachRecordTypeHasOneSharedCacheAndAnUpdateEmptiesThemAll()
        {
            var manager = new FestCacheManager();
            var vilkar = new OppfVilkar();

            manager.GetCache<OppfVilkar>()["Id:1"] = new List<OppfVilkar> { vilkar };
            manager.GetSingleCache<OppfHandelsvare>()["Id:2"] = null;

            Assert.Same(manager.GetCache<OppfVilkar>(), manager.GetCache<OppfVilkar>());
            Assert.Same(vilkar, Assert.Single(manager.GetCache<OppfVilkar>()["Id:1"]));
            Assert.Empty(manager.GetCache<OppfHandelsvare>());
            Assert.True(manager.GetSingleCache<OppfHandelsvare>().ContainsKey("Id:2"));

            manager.ClearAllCaches();

            Assert.Empty(manager.GetCache<OppfVilkar>());
            Assert.Empty(manager.GetSingleCache<OppfHandelsvare>());
        }
    }
}
