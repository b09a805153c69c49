/*
 * Creates a resolver for FHIR conformance resources from the offline specification source. The
 * cached variant wraps it with a cache, and the cache belongs to the returned instance only.
 */
namespace SFM.Fhir.Model.Resources
{
    using Hl7.Fhir.Specification.Source;

    public static class ResourceResolver
    {
        public static IResourceResolver CreateResourceResolver (bool cached =  true)
        {
            return cached ? SourceFactory.CreateCachedOffline() : SourceFactory.CreateOffline();
        }
    }
}
