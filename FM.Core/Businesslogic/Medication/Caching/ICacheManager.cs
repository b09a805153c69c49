/*
 * Hands out the FEST data cache, FEST cache manager and user cache, each with its own refresh
 * method.
 */
using FM.Core.Repositories;
using FM.Core.Repositories.Cache;

namespace FM.Core.Businesslogic.Medication.Caching
{
    public interface ICacheManager
    {
        IFestDataCache GetFestDataCache();

        void RefreshFestDataCache();

        IFestCacheManager GetFestCacheManager();

        void RefreshFestCacheManager();

        IUserCache GetUserCache();

        void RefreshUserCache();
    }
}
