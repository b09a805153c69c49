using System.Collections.Generic;
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions
{
    public static class ExtensionValuesExtensions
    {
        /// <summary>
        /// The values of all extensions with the given url that are of type T, in order; values of
        /// other types are skipped.
        /// </summary>
        public static IEnumerable<T> GetExtensionsValues<T>(this IExtendable extendable, string url) where T : DataType
        {
            return extendable.GetExtensions(url).Select(e => e.Value).OfType<T>();
        }
    }
}
