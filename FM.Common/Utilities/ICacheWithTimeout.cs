using System.Collections.Generic;

namespace FM.Common.Utilities
{
    /// <summary>
    ///  A dictionary which has a configurable timeout for each key 
    ///  and automatically removes entries that are stale (not reset)
    ///  when the CheckStaleness method is run
    /// </summary>
    public interface ICacheWithTimeout<in TKey, TValue> : IEnumerable<TValue>
    {
        /// <summary>
        /// Timeout is in seconds. Enumeration yields values only, because the contravariant TKey
        /// cannot appear in an output position.
        /// </summary>
        int ExpireSeconds   { get; set; }
        TValue this[TKey key] { get; set; }
        void CheckStaleness();
        bool TryGetValue(TKey key, out TValue value);
        void Remove(TKey key);
        void ResetTimeout(TKey key);
    }
}
