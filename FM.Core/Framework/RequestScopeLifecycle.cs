namespace FM.Core.Framework
{
    using System;
    using StructureMap.Pipeline;

    /// <summary>
    /// An implementation for the <see cref="ILifecycle"/> which will be tied to the
    /// request scope using the RequestScope static class.
    /// </summary>
    /// <remarks>
    /// Singletons managed by StructureMap are stored in a <see cref="StructureMap.Pipeline.IObjectCache"/>.  <see cref="RequestScopeLifecycle"/> uses the <see cref="RequestScope"/>
    /// static class to associate a cache with a request.  When the request is done, the cache can dispose all the start objects.
    /// </remarks>
    public class RequestScopeLifecycle : ILifecycle
    {
        #region ILifecycle Members

        public void EjectAll()
        {
            this.FindCache().DisposeAndClear();
        }

        /// <summary>
        /// Throws outside a scope; otherwise returns one cache per root scope, created on first
        /// use.
        /// </summary>
        public IObjectCache FindCache()
        {
            if (RequestScope.Current == null)
            {
                throw new RequestScopeLifecycleException("Cannot use RequestScopeLifecycle outside of a RequestScope block.");
            }

            IObjectCache cache = RequestScope.Current.GetObject<IObjectCache>();

            if (cache == null)
            {
                // Create the cache
                cache = new MainObjectCache();
                // Stored under IObjectCache's full name, which is the same key
                // GetObject<IObjectCache> reads.
                RequestScope.Current.AddObject(cache);

                // Hook up to the ScopeEnded event so the start objects will be disposed
                RequestScope.Current.ScopeEnded += RequestScopeLifecycle.ScopeEnded;
            }

            return cache;
        }

        public string Scope
        {
            get { return "RequestScope"; }
        }

        /// <summary>
        /// Reads the cache from the sender because Current is already null when this runs.
        /// </summary>
        private static void ScopeEnded(object sender, EventArgs e)
        {
            RequestScope scope = sender as RequestScope;

            if (scope != null)
            {
                IObjectCache cache = scope.GetObject<IObjectCache>();

                if (cache != null)
                {
                    cache.DisposeAndClear();
                }
            }
        }
        #endregion
    }
}
