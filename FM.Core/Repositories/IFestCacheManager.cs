using FM.Common.DataModel.M30.V2013_10_08;
using System.Collections.Generic;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Caches drug catalogue records by key; ClearAllCaches must be called after a catalogue update
    /// so stale records are not read.
    /// </summary>
    public interface IFestCacheManager
    {
        /// <summary>
        /// Get all active records
        /// </summary>
        IDictionary<object, IEnumerable<T>> GetCache<T>() where T : typeEnkeltoppforingFest;

        /// <summary>
        /// Get latest active record, and if none exists: the latest record
        /// </summary>
        IDictionary<object, IEnumerable<T>> GetCacheForLatestRecords<T>() where T : typeEnkeltoppforingFest;

        /// <summary>
        /// Holds one record per key, where GetCache can hold several.
        /// </summary>
        IDictionary<object, T> GetSingleCache<T>() where T : typeEnkeltoppforingFest;

        void ClearAllCaches();
    }
}
