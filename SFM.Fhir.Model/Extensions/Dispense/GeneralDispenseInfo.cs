/*
 * Wraps a FHIR extension as general-dispense details, storing product, text, performer and a
 * product-group coding as nested entries. The constructor overwrites the extension's URL with the
 * general-dispense extension URL, changing the passed object in place.
 */
using Hl7.Fhir.Model;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.Dispense
{
    public class GeneralDispenseInfo : BaseExtension
    {

        public GeneralDispenseInfo(Extension extension) : base(extension)
        {
            extension.Url = ValueSets.FhirCanonicalExtensionUrls.SfmGeneralDispenseExtension;
        }

        public string Product
        {
            get
            {
                return Extension.GetStringExtension("product");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "product", value);
            }
        }

        public string Text
        {
            get
            {
                return Extension.GetStringExtension("text");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "text", value);
            }
        }

        public Coding ProductGroup
        {
            get
            {
                var codeableConcept = this.Extension.GetExtensionValue<CodeableConcept>("productgroup");
                // Returns the first coding of the "productgroup" CodeableConcept, or null when the
                // entry or its codings are missing.
                return codeableConcept?.Coding?.FirstOrDefault();
            }
            set
            {
                // The OID system is fixed and value.System is ignored; value must be non-null
                // since its Code and Display are read.
                ExtendableExtension.SetCodeableConceptExtension(Extension, "productgroup", "urn:oid:2.16.578.1.12.4.1.1.7403",value.Code, value.Display);
            }
        }

        public string Performer
        {
            get
            {
                return Extension.GetStringExtension("performer");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "performer", value);
            }
        }
    }
}
