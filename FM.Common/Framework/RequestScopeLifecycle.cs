/*
 * StructureMap lifecycle that keeps one object cache per active RequestScope. FindCache creates
 * the cache on first use within a scope, stores it in the scope and subscribes to ScopeEnded, so
 * objects built there are disposed when the root scope is disposed. The overloads taking a context
 * ignore it.
 */
namespace FM.Common.Framework
{
	using System;
	using System.Diagnostics.CodeAnalysis;
	using StructureMap;
	using StructureMap.Pipeline;

	public class RequestScopeLifecycle : ILifecycle
	{
		public string Scope
		{
			get
			{
				return "RequestScope";
			}
		}

		public string Description
		{
			get { return Scope; }
		}

		public void EjectAll(ILifecycleContext context)
		{
			EjectAll();
		}

		public IObjectCache FindCache(ILifecycleContext context)
		{
			return FindCache();
		}

		public void EjectAll()
		{
			this.FindCache().DisposeAndClear();
		}

		[SuppressMessage("ReSharper", "StyleCop.SA1651", Justification = "Documentation of parameters and return values is unnecessary since the parameter names are self-explanatory and the return value behavior is defined in the summary description.")]
		public IObjectCache FindCache()
		{
			if (RequestScope.Current == null)
			{
				throw new RequestScopeLifecycleException("Cannot use RequestScopeLifecycle outside of a RequestScope block.");
			}

			var objectCache = RequestScope.Current.GetObject<IObjectCache>();
			if (objectCache == null)
			{
				objectCache = new LifecycleObjectCache();
				RequestScope.Current.AddObject<IObjectCache>(objectCache);

				// Subscribed only when the cache is created, so the handler is attached once per
				// scope.
				RequestScope.Current.ScopeEnded += ScopeEnded;
			}

			return objectCache;
		}

		[SuppressMessage("ReSharper", "StyleCop.SA1651", Justification = "Documentation of parameters and return values is unnecessary since the parameter names are self-explanatory.")]
		private static void ScopeEnded(object sender, EventArgs e)
		{
// Uses the sender because the scope has already cleared Current before raising ScopeEnded.
var requestScope = sender as RequestScope;			if (requestScope != null)
			{
				var objectCache = requestScope.GetObject<IObjectCache>();
				if (objectCache != null)
				{
					objectCache.DisposeAndClear();
				}
			}
		}
	}
}
