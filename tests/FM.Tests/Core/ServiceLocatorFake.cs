/*
 * Answers every lookup from a dictionary keyed by the type argument given to Add. Named and Try
 * lookups ignore the name and act like Get, and GetAll is always empty, so a test wires only the
 * services the code under test asks for, chaining the Add calls.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;

    using FM.Common.Framework;

    /// <summary>
    /// A service locator that hands out the services added to it, and null for any other type.
    /// </summary>
    internal class ServiceLocatorFake : IServiceLocator
    {
        /// <summary>
        /// Keyed by T as written at the Add call, not by the runtime type: Add&lt;IFoo&gt;(impl) is
        /// found by Get&lt;IFoo&gt; but not by Get of impl's class.
        /// </summary>
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public ServiceLocatorFake Add<T>(T service) where T : class
        {
            // The indexer assignment means adding a second service of the same T replaces the
            // first instead of throwing.
            this.services[typeof(T)] = service;
            return this;
        }

        public T Get<T>() where T : class => (T)this.Get(typeof(T));
        /// <summary>
        /// Unknown types give null rather than an exception, and Get&lt;T&gt; casts that null to
        /// null.
        /// </summary>
        public object Get(Type type) => this.services.TryGetValue(type, out var service) ? service : null;
        public T GetNamed<T>(string name) where T : class => this.Get<T>();
        public object GetNamed(Type type, string name) => this.Get(type);
        public T TryGet<T>() where T : class => this.Get<T>();
        public object TryGet(Type type) => this.Get(type);
        public T TryGetNamed<T>(string name) where T : class => this.Get<T>();
        public object TryGetNamed(Type type, string name) => this.Get(type);
        public IEnumerable<T> GetAll<T>() where T : class => new T[0];
        public System.Collections.IEnumerable GetAll(Type type) => new object[0];
    }
}
