/*
 * Adapts StructureMap's static ObjectFactory container to the IServiceLocator interface, each
 * method passing straight through to the matching container call with no caching or state of its
 * own.
 */
using System;
using System.Collections.Generic;
using StructureMap;

namespace FM.Common.Framework
{
    public class StructureMapServiceLocator : IServiceLocator
    {
        /// <summary>
        /// Resolves through the container, which throws when it cannot supply an instance.
        /// </summary>
        public T Get<T>() where T : class
        {
            return ObjectFactory.GetInstance<T>();
        }

        public object Get(Type type)
        {
            return ObjectFactory.GetInstance(type);
        }

        public T GetNamed<T>(string name) where T : class
        {
            return ObjectFactory.GetNamedInstance<T>(name);
        }

        public object GetNamed(Type type, string name)
        {
            return ObjectFactory.GetNamedInstance(type, name);
        }

        /// <summary>
        /// The Try variants return null instead of throwing when nothing is registered for the
        /// type.
        /// </summary>
        public T TryGet<T>() where T : class
        {
            return ObjectFactory.TryGetInstance<T>();
        }

        public object TryGet(Type type)
        {
            return ObjectFactory.TryGetInstance(type);
        }

        public T TryGetNamed<T>(string name) where T : class
        {
            return ObjectFactory.TryGetInstance<T>(name);
        }

        public object TryGetNamed(Type type, string name)
        {
            return ObjectFactory.TryGetInstance(type, name);
        }

        /// <summary>
        /// Returns every registered instance, or an empty sequence when none are registered.
        /// </summary>
        public IEnumerable<T> GetAll<T>() where T : class
        {
            return ObjectFactory.GetAllInstances<T>();
        }

        public System.Collections.IEnumerable GetAll(Type type)
        {
            return ObjectFactory.GetAllInstances(type);
        }
    }
}
