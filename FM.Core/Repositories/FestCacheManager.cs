using System.Collections.Generic;
using System.Linq;
using System.Threading;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Core.Repositories
{
    public interface IFestCacheManager
    {
        /// <summary>
        /// Gets the caches. These should not be changed nor cleared as these will affect the global behaviour. Use these to search only
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IDictionary<object, IEnumerable<T>> GetCache<T>() where T : typeEnkeltoppforingFest;

        /// <summary>
        /// Gets the caches for filtering out latest records.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IDictionary<object, IEnumerable<T>> GetCacheForLatestRecords<T>() where T : typeEnkeltoppforingFest;

        /// <summary>
        /// Gets the single cache caches. These should not be changed nor cleared as these will affect the global behaviour. Use these to search only
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        IDictionary<object, T> GetSingleCache<T>() where T : typeEnkeltoppforingFest;

        /// <summary>
        /// Clears all caches.
        /// </summary>
        void ClearAllCaches();
    }

    /// <summary>
    /// Holds one FestCaches&lt;T&gt; per entry type, created the first time each type is requested.
    /// The dictionaries it hands out are shared and are not protected by the lock, so callers must
    /// not modify them.
    /// </summary>
    public class FestCacheManager : IFestCacheManager
    {
        private readonly IList<IFestCaches> allCaches = new List<IFestCaches>();
        private readonly ReaderWriterLockSlim rwl = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);
        private interface IFestCaches
        {
            void Clear();
        }

        private class FestCaches<T> : IFestCaches
            where T : typeEnkeltoppforingFest
        {
            private readonly IDictionary<object, IEnumerable<T>> getCaches = new Dictionary<object, IEnumerable<T>>();
            private readonly IDictionary<object, T> getSingleCache = new Dictionary<object, T>();
            private readonly IDictionary<object, IEnumerable<T>> getCachesForLatestRecords = new Dictionary<object, IEnumerable<T>>();

            public IDictionary<object, IEnumerable<T>> GetCache()
            {
                return getCaches;
            }

            public IDictionary<object, IEnumerable<T>> GetCacheForLatestRecords()
            {
                return getCachesForLatestRecords;
            }

            public IDictionary<object, T> GetSingleCache()
            {
                return getSingleCache;
            }

            public void Clear()
            {
                getCaches.Clear();
                getSingleCache.Clear();
                getCachesForLatestRecords.Clear();
            }
        }

        /// <summary>
        /// Gets the caches. These should not be changed nor cleared as these will affect the global behaviour. Use these to search only
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IDictionary<object, IEnumerable<T>> GetCache<T>() where T : typeEnkeltoppforingFest
        {
            return GetCacheForType<T>().GetCache();
        }

        /// <summary>
        /// Gets the caches for filtering out latest records.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IDictionary<object, IEnumerable<T>> GetCacheForLatestRecords<T>() where T : typeEnkeltoppforingFest
        {
            return GetCacheForType<T>().GetCacheForLatestRecords();
        }

        /// <summary>
        /// Gets the single cache caches. These should not be changed nor cleared as these will affect the global behaviour. Use these to search only
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IDictionary<object, T> GetSingleCache<T>() where T : typeEnkeltoppforingFest
        {
            return GetCacheForType<T>().GetSingleCache();
        }

        /// <summary>
        /// Double-checked creation. Many readers can scan at once, but the upgradeable lock lets
        /// only one thread at a time turn into a writer. The second lookup under the write lock
        /// covers a thread that added the same type in between.
        /// </summary>
        private FestCaches<T> GetCacheForType<T>()
            where T : typeEnkeltoppforingFest
        {
            // Upgradeable read is required here because NoRecursion allows entering the write lock
            // only from an upgradeable read, not from a plain read lock.
            rwl.EnterUpgradeableReadLock();
            try
            {
                var festCaches = allCaches.OfType<FestCaches<T>>().FirstOrDefault();
                if (festCaches == null)
                {
                    rwl.EnterWriteLock();
                    try
                    {
                        festCaches = allCaches.OfType<FestCaches<T>>().FirstOrDefault();
                        if (festCaches != null)
                        {
                            return festCaches;
                        }

                        festCaches = new FestCaches<T>();
                        allCaches.Add(festCaches);
                    }
                    finally
                    {
                        rwl.ExitWriteLock();
                    }
                }

                return festCaches;
            }
            finally
            {
                rwl.ExitUpgradeableReadLock();
            }
        }

        /// <summary>
        /// Clears all caches.
        /// </summary>
        public void ClearAllCaches()
        {
            rwl.EnterWriteLock();
            try
            {
                foreach (var cache in allCaches)
                {
                    cache.Clear();
                }
            }
            finally
            {
                rwl.ExitWriteLock();
            }
        }
    }
}
