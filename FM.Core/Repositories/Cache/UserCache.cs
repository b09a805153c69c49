/*
 * UserCacheWrapper passes every IUserCache member on to a cache it asks the cache manager for on
 * first use and keeps from then on. UserCache is a CacheWithTimeout keyed by user Guid and driven
 * by the injected clock.
 */
using System;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic.Medication.Caching;

namespace FM.Core.Repositories.Cache
{
    public class UserCacheWrapper : IUserCache
    {
        private readonly ICacheManager cacheManager;
        /// <summary>
        /// Stays null until the first member call. After that the same instance is reused, so a
        /// different cache returned later by cacheManager.GetUserCache is never seen here.
        /// </summary>
        private IUserCache userCache;

        private IUserCache UserCacheInstance
        {
            get { return userCache ?? (userCache = cacheManager.GetUserCache()); }
        }

        public UserCacheWrapper(ICacheManager cacheManager)
        {
            this.cacheManager = cacheManager;
        }

        public System.Collections.Generic.IEnumerator<User> GetEnumerator()
        {
            return UserCacheInstance.GetEnumerator();
        }

        /// <summary>Returns an enumerator that iterates through a collection.</summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.</returns>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public int ExpireSeconds
        {
            get { return UserCacheInstance.ExpireSeconds; }
            set { UserCacheInstance.ExpireSeconds = value; }
        }

        public User this[Guid key]
        {
            get { return UserCacheInstance[key]; }
            // The setter casts to ICacheWithTimeout<Guid, User>, so the fetched cache must
            // implement that interface or an InvalidCastException is thrown.
            set { ((ICacheWithTimeout<Guid, User>)UserCacheInstance)[key] = value; }
        }

        public void CheckStaleness()
        {
            UserCacheInstance.CheckStaleness();
        }

        public bool TryGetValue(Guid key, out User value)
        {
            return UserCacheInstance.TryGetValue(key, out value);
        }

        public void Remove(Guid key)
        {
            UserCacheInstance.Remove(key);
        }

        public void ResetTimeout(Guid key)
        {
            UserCacheInstance.ResetTimeout(key);
        }
    }

    /// <summary>
    /// Adds no behaviour of its own; storage, timeouts and staleness checks all come from
    /// CacheWithTimeout using the clock passed in.
    /// </summary>
    public class UserCache : CacheWithTimeout<Guid, User>, IUserCache
    {
        public UserCache(IClock clock) : base(clock)
        {
        }
    }
}
