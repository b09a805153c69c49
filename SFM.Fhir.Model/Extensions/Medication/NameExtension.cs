/*
 * Wraps an extension carrying a medication name under the sfm-name URL, keeping the text in a
 * nested "name" entry.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.Medication
{
    public class NameExtension : BaseExtension
    {

        /// <summary>
        /// Starts from a new, empty extension.
        /// </summary>
        public NameExtension() : this(new Extension())
        {

        }
        public NameExtension(Extension extension) : base(extension)
        {
            Extension.Url = ValueSets.FhirCanonicalProfileUrls.SFMName;
        }
        
        public string Value
        {
            get => Extension.GetStringExtension("name");
            set => ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "name", value);
        }
    }
}
