/*
 * Serves five kinds of cached catalogue data (LegemiddelMerkevare, Legemiddelpakning,
 * LegemiddelVirkestoff, Virkestoff and Vilkar) from cache objects that the base class's GetCache
 * returns for a builder type and a cache type. Each lookup first asks for the whole cache object
 * and then reads one of its lists or dictionaries. Single-item lookups return null for an unknown
 * key, and the lookup by sorted substance-with-strength key returns an empty list. PopulateAll
 * requests all five caches inside one RequestScope.
 */
namespace FM.Core.Businesslogic.Medication.Caching
{
    using System.Collections.Generic;
    using System.Linq;
    using FM.Common.DataModel.M30.V2011_01_01;
    using FM.Common.Framework;
    using FM.Core.Framework;
    using System.Collections;

    /// <summary>
    /// Holds no fields of its own: all cached state sits behind the base class's GetCache, so each
    /// method here only picks a builder/cache pair and reads from the object it returns.
    /// </summary>
    public class FestDataCacheSingleton : CacheBase, IFestDataCache
    {
        public FestDataCacheSingleton(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }


        public IEnumerable<OppfLegemiddelMerkevare> GetAllLegemiddelMerkevare()
        {
            return GetCache<LegemiddelMerkevareCacheBuilder, LegemiddelMerkevareCache>().LegemiddelMerkevare;
        }

        public IEnumerable<OppfLegemiddelpakning> GetAllLegemiddelpakning()
        {
            return GetCache<LegemiddelpakningCacheBuilder, LegemiddelpakningCache>().Legemiddelpakning;
        }

        public IEnumerable<OppfLegemiddelVirkestoff> GetAllLegemiddelVirkestoff()
        {
            return GetCache<LegemiddelVirkestoffCacheBuilder, LegemiddelVirkestoffCache>().LegemiddelVirkestoff;
        }

        public IEnumerable<OppfVirkestoff> GetAllVirkestoff()
        {
            return GetCache<VirkestoffCacheBuilder, VirkestoffCache>().Virkestoff;
        }

        public LegemiddelMerkevare GetLegemiddelMerkevareById(string id)
        {
            LegemiddelMerkevare found;
            // When the id is absent, TryGetValue leaves found at its default of null, so the
            // caller gets null rather than an exception.
            GetCache<LegemiddelMerkevareCacheBuilder, LegemiddelMerkevareCache>().LegemiddelMerkevareById.TryGetValue(id, out found);

            return found;
        }

        public IEnumerable<LegemiddelMerkevare> GetLegemiddelMerkevareBySortertVirkestoffMedStyrkeKey(string svsmsKey)
        {
            IList<LegemiddelMerkevare> found;
            // A missing key becomes a new empty list on return, so callers can enumerate the
            // result without a null check; each miss allocates a fresh list.
            GetCache<LegemiddelMerkevareCacheBuilder, LegemiddelMerkevareCache>().LegemiddelMerkevareBySortertVirkestoffMedStyrkeKey.TryGetValue(svsmsKey, out found);

            return found ?? new List<LegemiddelMerkevare>();
        }

        public Legemiddelpakning GetLegemiddelpakningByProductId(string productId)
        {
            Legemiddelpakning found;
            GetCache<LegemiddelpakningCacheBuilder, LegemiddelpakningCache>().LegemiddelpakningByProductId.TryGetValue(productId, out found);

            return found;
        }

        public LegemiddelVirkestoff GetLegemiddelVirkestoffById(string id)
        {
            LegemiddelVirkestoff found;
            GetCache<LegemiddelVirkestoffCacheBuilder, LegemiddelVirkestoffCache>().LegemiddelVirkestoffById.TryGetValue(id, out found);

            return found;
        }

        public Virkestoff GetVirkestoffById(string id)
        {
            Virkestoff found;
            GetCache<VirkestoffCacheBuilder, VirkestoffCache>().VirkestoffById.TryGetValue(id, out found);

            return found;
        }

        public VirkestoffMedStyrke GetVirkestoffMedStyrkeById(string id)
        {
            VirkestoffMedStyrke found;
            // Reads the same VirkestoffCache as GetVirkestoffById, so both lookups share one
            // builder and one cache object.
            GetCache<VirkestoffCacheBuilder, VirkestoffCache>().VirkestoffMedStyrkeById.TryGetValue(id, out found);

            return found;
        }

        public Vilkar GetVilkarById(string id)
        {
            Vilkar found;
            GetCache<VilkarCacheBuilder, VilkarCache>().VilkarById.TryGetValue(id, out found);

            return found;
        }

        /// <summary>
        /// Pre-populates all caches
        /// </summary>
        /// <remarks>
        /// It's recommended to call this method once on application startup. If this method is not called then
        /// cache population will take place the first time any client requests data from cache. In 
        /// a system with multiple request this could potentially mean multiple simultaneous queries against database.
        /// 
        /// This method is blocking - it populates the caches within a request scope before returning.
        /// </remarks>
        public void PopulateAll()
        {
            // The five GetCache calls run inside a single RequestScope that is disposed after the
            // last of them; the cache objects they return are not kept here.
            using (new RequestScope())
            {
                GetCache<LegemiddelMerkevareCacheBuilder, LegemiddelMerkevareCache>();
                GetCache<LegemiddelpakningCacheBuilder, LegemiddelpakningCache>();
                GetCache<LegemiddelVirkestoffCacheBuilder, LegemiddelVirkestoffCache>();
                GetCache<VilkarCacheBuilder, VilkarCache>();
                GetCache<VirkestoffCacheBuilder, VirkestoffCache>();
            }
        }
    }
}
