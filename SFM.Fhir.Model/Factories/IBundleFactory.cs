using Hl7.Fhir.Model;
using System.Collections.Generic;
using System.Security.Claims;
using SFM.Fhir.Model.Factories.EntryWrappers;
using Hl7.Fhir.Rest;

namespace SFM.Fhir.Model.Factories
{
    /// <summary>
    /// Builds bundles from already-resolved resources.
    /// </summary>
    public interface IBundleFactory
    {
        /// <summary>
        /// Create a medication bundle from the given resources.
        /// </summary>
        /// <param name="result"></param>
        ResourceElement CreateMedicationBundle(IDictionary<ResourceIdentity, ResourceElement> result);

        Bundle CreateSearchBundle(List<Resource> resources);
    }
}
