/*
 * Caches Institution values by string key; all behaviour comes from CacheWithTimeout, given the
 * clock.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;

namespace FM.Core
{
    public class RshInstitutionCache : CacheWithTimeout<string, Institution>, ICacheRshInstitutions
    {
        public RshInstitutionCache(IClock clock) : base(clock)
        {
        }
    }
}
