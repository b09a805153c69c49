/*
 * Thread-safe key/value cache whose entries expire a set number of seconds after they are written
 * or their timeout is reset, timed by an injected clock. Every public member takes the single
 * cacheLock, so dictionary access never overlaps. Expired entries are removed lazily when the
 * indexer or TryGetValue reads them, and in bulk by CheckStaleness, which enumeration runs first.
 * ExpireSeconds is read only when an entry is stored or reset, so changing it affects later writes
 * and resets, not entries already stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FM.Common.Utilities
{
    public class CacheWithTimeout<TKey, TValue> : ICacheWithTimeout<TKey, TValue>
    {
        #region Fields
     
        /// <summary>
        /// Handed to every entry, so the expiry check and the deadline it was computed from use the
        /// same time source.
        /// </summary>
        private readonly Common.Framework.IClock clock;
        private readonly object cacheLock = new object();
        private readonly Dictionary<TKey, ValueObject<TValue>> cache = new Dictionary<TKey, ValueObject<TValue>>();

        public int ExpireSeconds { get; set; }

        #endregion

        #region Constructors
        public CacheWithTimeout(Common.Framework.IClock clock)
        {
            this.clock = clock;
            // With the default of 1800 s, an entry written at 10:00:00 stays valid until just
            // before 10:30:00.
            this.ExpireSeconds = 1800; //30 minutes
        }

        #endregion

        #region ICacheWithTimeout

        public TValue this[TKey key]
        {
            get
            {
                lock (cacheLock)
                {
                    // For an absent key the dictionary indexer throws KeyNotFoundException here,
                    // so the null check only matters for a stored null entry.
                    var valueObject = cache[key];
                    if (valueObject != null)
                    {
                        if (valueObject.IsValid())
                            return valueObject.CacheValue;
                        // An expired entry is dropped on read and then reported the same way as a
                        // missing key, by the throw below.
                        cache.Remove(key);
                    }
                }
                throw new KeyNotFoundException();
            }
            set
            {
                lock (cacheLock)
                {
                    // Replaces any existing entry with a new one, so the expiry restarts from now
                    // using the current ExpireSeconds.
                    cache[key] = new ValueObject<TValue>(ExpireSeconds, value, clock);
                }
            }
        }

        public void CheckStaleness()
        {
            lock (cacheLock)
            {
                try
                {
                    // ToList collects the expired keys first, because removing from a Dictionary
                    // while enumerating it would invalidate the enumerator.
                    foreach (var kv in cache.Where(kvp => kvp.Value == null || !kvp.Value.IsValid()).ToList())
                    {
                        cache.Remove(kv.Key);
                    }
                }
                catch
                {
                }
            }
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            lock (cacheLock)
            {
                ValueObject<TValue> valueObject;
                if (cache.TryGetValue(key, out valueObject))
                {
                    if (valueObject.IsValid())
                    {
                        value = valueObject.CacheValue;
                        return true;
                    }
                    // An expired entry is removed and reported as absent, with value set to
                    // default.
                    cache.Remove(key);
                }
            }
            value = default(TValue);
            return false;
        }

        public void Remove(TKey key)
        {
            lock (cacheLock)
                cache.Remove(key);
        }

        /// <summary>
        /// Purges expired entries, then enumerates a snapshot of the values taken under the lock,
        /// so writes from other threads during enumeration do not affect it.
        /// </summary>
        public IEnumerator<TValue> GetEnumerator()
        {
            // CheckStaleness takes and releases the lock on its own, so purging and taking the
            // snapshot happen in two separate lock scopes.
            CheckStaleness();
            lock (cacheLock)
                return cache.Values.Select(value => value.CacheValue).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void ResetTimeout(TKey key)
        {
            lock (cacheLock)
            {
                ValueObject<TValue> valueObject;
                // Only an existing key is affected; a missing key is ignored, and an entry that
                // has expired but not yet been purged becomes valid again.
                if (cache.TryGetValue(key, out valueObject))
                    valueObject.ResetTimeout(this.ExpireSeconds);
            }
        }

        #endregion

        #region Inner classes

        /// <summary>
        /// One cached value with an absolute deadline. It is valid only while the clock is strictly
        /// before that deadline, so at the deadline itself it has already expired.
        /// </summary>
        private class ValueObject<TValueObj>
        {
            private readonly Common.Framework.IClock clock;
            private DateTime expireTime;

            public readonly TValueObj CacheValue;

            public ValueObject(int expireSeconds, TValueObj value, Common.Framework.IClock clock)
            {
                this.expireTime = clock.Now.AddSeconds(expireSeconds);
                this.CacheValue = value;
                this.clock = clock;
            }

            public bool IsValid()
            {
                return expireTime > clock.Now;
            }
            public void ResetTimeout(int expireSeconds)
            {
                this.expireTime = clock.Now.AddSeconds(expireSeconds);
            }
        }
        #endregion
    }
}
