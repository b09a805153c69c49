using Hl7.Fhir.ElementModel;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Factories.EntryWrappers
{
    /// <summary>
    /// A resource as a typed element tree, with the POCO it was made from when there is one
    /// (ResourceInstance may be null; ToPoco then builds the POCO from Instance).
    /// </summary>
    public class ResourceElement
    {
        public ResourceElement(ITypedElement instance, Resource resourceInstance)
        {
            this.Instance = instance;
            this.ResourceInstance = resourceInstance;
        }

        public ITypedElement Instance { get; }

        public Resource ResourceInstance { get; }
    }
}
