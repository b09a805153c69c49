/*
 * Updates and reads two cache version stamps, FestData and user, each as a Binary.
 */
using System.Data.Linq;

namespace FM.Core.Repositories.Cache
{
    public interface ICacheVersionRepository
    {
        void UpdateFestDataCacheVersion();
        Binary GetFestDataCacheVersion();

        void UpdateUserCacheVersion();
        Binary GetUserCacheVersion();
    }
}
