/*
 * Reads the Version value of, and stamps the current clock time on, the CacheVersionEntities row
 * for either the fest data cache or the user cache. The public methods only choose the row name.
 * Each private helper resolves the data context provider through the service locator on every call
 * and uses a fresh context, so no context or entity is held between calls.
 */
using System;
using System.Data.Linq;
using System.Linq;
using FM.Common.Framework;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories.Cache
{
    public class CacheVersionRespository : ICacheVersionRepository
    {
        private const string FestDataCacheName = "FestDataCache";
        private const string UserCacheName = "UserCache";
        private readonly IServiceLocator serviceLocator;
        private readonly IClock clock;

        public CacheVersionRespository(IServiceLocator serviceLocator, IClock clock)
        {
            this.serviceLocator = serviceLocator;
            this.clock = clock;
        }

        private Binary GetCacheVersion(string cacheName)
        {
            var dataContext = serviceLocator.Get<IDataContextProvider>().GetNewDataContext();
            // Single throws if no row has this name or if more than one does, so each cache name
            // needs exactly one row.
            return dataContext.CacheVersionEntities.Single(x => x.Name == cacheName).Version;
        }

        private void UpdateCacheVersion(string cacheName)
        {
            var dataContext = serviceLocator.Get<IDataContextProvider>().GetNewDataContext();
            // Only the DateTime column is assigned here; SubmitChanges saves it through the same
            // context that loaded the row.
            dataContext.CacheVersionEntities.Single(x => x.Name == cacheName).DateTime = clock.Now;
            dataContext.SubmitChanges();
        }

        public Binary GetFestDataCacheVersion()
        {
            return GetCacheVersion(FestDataCacheName);
        }

        public void UpdateFestDataCacheVersion()
        {
            UpdateCacheVersion(FestDataCacheName);
        }

        public Binary GetUserCacheVersion()
        {
            return GetCacheVersion(UserCacheName);
        }

        public void UpdateUserCacheVersion()
        {
            UpdateCacheVersion(UserCacheName);
        }
    }
}
