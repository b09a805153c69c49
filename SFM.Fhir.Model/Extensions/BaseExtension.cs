/*
 * Wraps a single FHIR Extension, which must be non-null. EnsureArg throws on null, and the wrapped
 * instance cannot be reassigned after construction.
 */
using EnsureThat;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions
{
    public class BaseExtension
    {
        public Extension Extension { get; }
        
        public BaseExtension(Extension extension)
        {
            EnsureArg.IsNotNull(extension);
            this.Extension = extension;
        }
    }
}
