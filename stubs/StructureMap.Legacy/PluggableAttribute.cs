// Stand-in for an outside library: the [Pluggable] attribute of StructureMap 2.x, which StructureMap 4.7.1
// dropped. It names the key a concrete type is known by; registries that name the type directly need no more.
using System;

namespace StructureMap.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluggableAttribute : Attribute
    {
        public PluggableAttribute(string concreteKey)
        {
            ConcreteKey = concreteKey;
        }

        public string ConcreteKey { get; }
    }
}
