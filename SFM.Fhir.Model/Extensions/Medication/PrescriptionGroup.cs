/*
 * Wraps one extension holding a prescription group coding, retagging its URL on construction and
 * reading or writing the code as a nested CodeableConcept extension.
 */
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.Medication
{

    /// <summary>
    /// Wraps the prescription group extension; constructing it retags the extension's URL.
    /// </summary>
    public class PrescriptionGroup : BaseExtension
    {
        public PrescriptionGroup(Extension extension) : base(extension)
        {
            extension.Url = "http://hl7.no/fhir/StructureDefinition/no-basis-prescriptiongroup";
        }

	    public Coding PrescriptionGroupCode
	    {
            // Returns null when the nested extension is absent.
            get => Extension.GetExtensionValue<CodeableConcept>("prescriptiongroup")?.Coding.FirstOrDefault();
            set
            {
                // Only Code and Display are kept under a fixed system, and a null value throws.
                this.Extension.SetCodeableConceptExtension("prescriptiongroup", "urn:oid:2.16.578.1.12.4.1.1.7421", value.Code, value.Display);
            }
        }
    }
}
