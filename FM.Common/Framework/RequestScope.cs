/*
 * Per-thread container for objects tied to one request: the first scope created on a thread
 * becomes Current, nested scopes do not, and disposing the root clears Current and raises
 * ScopeEnded.
 */
namespace FM.Common.Framework
{
	using System;
	using System.Collections.Generic;

	public class RequestScope : IDisposable
	{
		[ThreadStatic] private static RequestScope rootScope;

		private readonly IDictionary<string, object> objects = new Dictionary<string, object>();

		public RequestScope()
		{
			if (rootScope == null)
			{
				rootScope = this;
			}
		}

		public static RequestScope Current
		{
			get
			{
				return rootScope;
			}
		}

		public event EventHandler ScopeEnded;

		public void AddObject<T>(T obj)
			where T : class
		{
			// Keyed by the type argument, not the runtime type, so there is one object per type
			// and a second add replaces the first.
			objects[typeof(T).FullName] = obj;
		}

		public T GetObject<T>()
			where T : class
		{
			T result = null;
			object rawObject;
			if (this.objects.TryGetValue(typeof(T).FullName, out rawObject))
			{
				result = rawObject as T;
			}

			return result;
		}

		void IDisposable.Dispose()
		{
			if (rootScope == this)
			{
				rootScope = null;

				if (this.ScopeEnded != null)
				{
					this.ScopeEnded(this, null);
				}
			}
		}
	}
}
