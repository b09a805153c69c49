/*
 * Wraps an infusion-speed Extension that holds a volume quantity under "volum" and a time unit
 * coded with the same code system as DosageRepeating.Interval. Both properties read and write the
 * wrapped Extension directly.
 */
using Hl7.Fhir.Model;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment
{
    public class InfusionSpeed : BaseExtension
    {
        public InfusionSpeed(Extension extension) : base(extension)
        {
        }

        public Hl7.Fhir.Model.Quantity Volume
        {
            get { return Extension.GetExtensionValue<Hl7.Fhir.Model.Quantity>("volum"); }
            set { Extension.SetQuantityExtension("volum", value); }
        }

        public Hl7.Fhir.Model.Coding TimeUnit
        {
            get 
            {
                var value = Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("timeunit");
                return value?.Coding?.FirstOrDefault();
            }
            set
            {
                // Keeps only Code and Display from value, which must not be null.
                Extension.SetCodeableConceptExtension("timeunit", "urn:oid:2.16.578.1.12.4.1.1.9088", value.Code, value.Display );
            }

        }
    }
}
