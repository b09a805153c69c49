/*
 * Caches PatientItem values by string key, with clock-driven expiry inherited from
 * CacheWithTimeout.
 */
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;

namespace FM.Client.Model.EpjApi
{
    public class PatientCache : CacheWithTimeout<string, PatientItem>, IPatientCache
    {
        public PatientCache(IClock clock) : base(clock)
        {
        }
    }
}
