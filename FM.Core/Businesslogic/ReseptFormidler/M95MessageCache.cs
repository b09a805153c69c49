/*
 * Binds the generic base to Guid keys and M95ResponseOnHoldItem values, adding no behaviour of its
 * own.
 */
using FM.Common.Framework;
using FM.Common.Utilities;
using System;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M95MessageCache : CacheWithTimeout<Guid, M95ResponseOnHoldItem>, IM95MessageCache
    {
        /// <summary>
        /// The clock is only handed to the base constructor; this class never reads it.
        /// </summary>
        public M95MessageCache(IClock clock) : base(clock)
        {
        }
    }
}
