/*
 * Two helpers on FHIR model objects. One walks the element tree to collect every node of a given
 * type, and the other turns a resource into a UUID-style identity.
 */
using System.Collections.Generic;
using Hl7.Fhir.Model;
using Hl7.Fhir.Rest;

namespace SFM.Fhir.Model.Extensions
{
    public static class ResourceExtensions
    {
        /// <summary>
        /// Depth-first, pre-order and lazy. Each child is yielded if it is a T, then all of its own
        /// descendants are visited, so matches are found at any depth. Nothing runs until the
        /// result is enumerated.
        /// </summary>
        public static IEnumerable<T> GetAllChildren<T>(this Base resource) where T : class
        {
            foreach (var child in resource.Children)
            {
                var targetTypeObject = child as T;
                if (targetTypeObject != null)
                {
                    yield return targetTypeObject;
                }

                foreach (var subChild in GetAllChildren<T>(child))
                {
                    yield return subChild;
                }
            }
        }

        /// <summary>
        /// A null resource or a null Id gets a fresh GUID on every call, so two calls on the same
        /// unsaved resource give two different identities. An Id such as "abc" becomes
        /// urn:uuid:abc.
        /// </summary>
        public static ResourceIdentity ToResolveIdentity(this Resource resource)
        {
            return ResourceIdentity.Build(UrnType.UUID, resource?.Id ?? System.Guid.NewGuid().ToString());
        }
    }
}
