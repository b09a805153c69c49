/*
 * Holds per-thread request state. The first scope created on a thread becomes that thread's
 * current scope, and objects can be stored on a scope keyed by type. Disposing the current scope
 * clears it and raises ScopeEnded. A scope created while another is current does not replace it,
 * and disposing it does nothing, so only the outermost scope's end is signalled.
 */
namespace FM.Core.Framework
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a request scope.
    /// Whenever the scope ends, this object fires the <see cref="ScopeEnded"/> event.
    /// </summary>
    /// <remarks>
    /// The RequestScopes automatically take care of their nesting.
    /// </remarks>
    public class RequestScope : IDisposable
    {
        /// <summary>
        /// ThreadStatic gives each thread its own root, starting as null.
        /// </summary>
        [ThreadStatic]
        private static RequestScope rootScope;

        private EventHandler scopeEnded;         

        public static RequestScope Current
        {
            get { return rootScope; }
        }

        private readonly IDictionary<string, object> objects =
            new Dictionary<string, object>();
        
        public RequestScope()
        {
            if (rootScope == null)
            {
                rootScope = this;
            }
        }

        /// <summary>
        /// Occurs when this scope ends.
        /// </summary>
        public event EventHandler ScopeEnded
        {
            add
            {
                EventHandler previousHandler;
                EventHandler currentHandler = scopeEnded;
                do
                {
                    previousHandler = currentHandler;
                    EventHandler combinedHandler = (EventHandler)Delegate.Combine(previousHandler, value);
                    // Lock-free add: it retries until no other thread has changed the delegate
                    // between the read and the swap.
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref scopeEnded, combinedHandler, previousHandler);
                } while (currentHandler != previousHandler);
            }
            remove
            {
                EventHandler previousHandler;
                EventHandler currentHandler = scopeEnded;
                do
                {
                    previousHandler = currentHandler;
                    EventHandler remainingHandler = (EventHandler)Delegate.Remove(previousHandler, value);
                    currentHandler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref scopeEnded, remainingHandler, previousHandler);
                } while (currentHandler != previousHandler);
            }
        }

        public void AddObject<T>(T obj) where T : class
        {
            // The key is the type argument's full name, so adding a second object for the same T
            // replaces the first. GetObject finds it only with that same type argument.
            objects[typeof(T).FullName] = obj;
        }

        public T GetObject<T>() where T : class
        {
            T val = default(T);
            object result;
            if (objects.TryGetValue(typeof(T).FullName, out result))
            {
                val = result as T;
            }
            return val;
        }

        void IDisposable.Dispose()
        {
            // Only the root scope clears itself and fires the event, and handlers receive null
            // event args.
            if (rootScope == this)
            {
                rootScope = null;
                if (scopeEnded != null)
                {
                    scopeEnded(this, null);
                }
            }
        }
    }
}
