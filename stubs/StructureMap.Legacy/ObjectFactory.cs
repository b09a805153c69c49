// Stand-in for an outside library: the static ObjectFactory of StructureMap 2.x/3.x, which StructureMap 4.7.1
// dropped. It keeps one process-wide StructureMap 4.7.1 container; Initialize replaces it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace StructureMap
{
    public static class ObjectFactory
    {
        private static readonly object SyncRoot = new object();
        private static IContainer container = new Container();

        /// <summary>The process-wide container.</summary>
        public static IContainer Container
        {
            get { lock (SyncRoot) { return container; } }
        }

        /// <summary>Replaces the container with one set up by the given expression.</summary>
        public static void Initialize(Action<IInitializationExpression> action)
        {
            var expression = new InitializationExpression();
            action(expression);
            var created = new Container(expression);
            lock (SyncRoot)
            {
                container = created;
            }
        }

        /// <summary>Adds to the current container's configuration.</summary>
        public static void Configure(Action<ConfigurationExpression> configure)
        {
            Container.Configure(configure);
        }

        public static T GetInstance<T>() { return Container.GetInstance<T>(); }
        public static object GetInstance(Type pluginType) { return Container.GetInstance(pluginType); }
        public static T GetNamedInstance<T>(string name) { return Container.GetInstance<T>(name); }
        public static object GetNamedInstance(Type pluginType, string name) { return Container.GetInstance(pluginType, name); }
        public static T TryGetInstance<T>() { return Container.TryGetInstance<T>(); }
        public static object TryGetInstance(Type pluginType) { return Container.TryGetInstance(pluginType); }
        public static T TryGetInstance<T>(string name) { return Container.TryGetInstance<T>(name); }
        public static object TryGetInstance(Type pluginType, string name) { return Container.TryGetInstance(pluginType, name); }
        public static IList<T> GetAllInstances<T>() { return new List<T>(Container.GetAllInstances<T>()); }
        public static IList GetAllInstances(Type pluginType) { return new ArrayList(new List<object>(Container.GetAllInstances(pluginType).Cast())); }

        private static IEnumerable<object> Cast(this IEnumerable items)
        {
            foreach (var item in items) yield return item;
        }
    }

    /// <summary>The expression ObjectFactory.Initialize hands to its caller (registries and For/Use rules).</summary>
    public interface IInitializationExpression : IRegistry
    {
        void AddRegistry<T>() where T : Registry, new();
        void AddRegistry(Registry registry);
        Configuration.DSL.Expressions.CreatePluginFamilyExpression<TPluginType> For<TPluginType>(Pipeline.ILifecycle lifecycle = null);
        Configuration.DSL.Expressions.GenericFamilyExpression For(Type pluginType, Pipeline.ILifecycle lifecycle = null);
    }

    internal class InitializationExpression : Registry, IInitializationExpression
    {
        public void AddRegistry<T>() where T : Registry, new() { IncludeRegistry<T>(); }
        public void AddRegistry(Registry registry) { IncludeRegistry(registry); }
    }
}
