/*
 * Wraps the application-area extension, setting its Url on construction, with a coded value and a
 * free-text value as children. DosageWrapper appends it to a Dosage.
 */
using Hl7.Fhir.Model;
using Newtonsoft.Json;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {
    public class ApplicationArea : BaseExtension {
        public ApplicationArea(Extension extension) : base(extension) {
            extension.Url = "http://example.org/fhir/StructureDefinition/sfm-application-area";
        }

        /// <summary>
        /// The setter fixes the system and takes only Code and Display from a non-null value.
        /// </summary>
        public Coding Coded {
            get => Extension.GetExtensionValue<CodeableConcept>("coded")?.Coding?.FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("coded", "urn:oid:2.16.578.1.12.4.1.1.7488", value.Code, value.Display);
        }

        public string Text {
            get => Extension.GetStringExtension("text");
            set => Extension.SetStringExtensionWithNullCheck("text", value);
        }
    }
}
