// Stand-in for an outside library: the EnrichWith member of StructureMap 2.x/3.x instances, which StructureMap
// 4.7.1 calls DecorateWith. The handler gets the built concrete object and returns what callers receive.
using System;
using StructureMap.Pipeline;

namespace StructureMap
{
    public static class EnrichWithExtensions
    {
        public static SmartInstance<T, TPluginType> EnrichWith<T, TPluginType>(this SmartInstance<T, TPluginType> instance, Func<T, TPluginType> handler)
            where T : TPluginType
        {
            return instance.DecorateWith("EnrichWith", built => handler((T)built));
        }
    }
}
