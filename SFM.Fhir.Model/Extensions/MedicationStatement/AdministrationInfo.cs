/*
 * Typed view over the nested administration child, with two string fields and two coded fields,
 * each kept as its own child extension. Its constructor sets the relative Url that
 * AdministrationDetails looks up and removes by.
 */
using Hl7.Fhir.Model;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {

    public class AdministrationInfo : BaseExtension {

        public AdministrationInfo(Extension extension) : base(extension) {
            extension.Url = "administrationofmedication";
        }

        public string AdmBySchema {
            get => Extension?.GetStringExtension("admBySchema");
            set => Extension.SetStringExtensionWithNullCheck("admBySchema", value);
        }

        public string AdmSchema {
            get => Extension?.GetStringExtension("admSchema");
            set => Extension.SetStringExtensionWithNullCheck("admSchema", value);
        }

        /// <summary>
        /// The getter returns the first Coding of the stored CodeableConcept, or null. The setter
        /// fixes the coding system and takes only Code and Display, so a System on the assigned
        /// Coding is dropped and a null value throws.
        /// </summary>
        public Coding AdmByWhom {
            get => Extension
                .GetExtensionValue<CodeableConcept>("admByWhom")?
                .Coding?
                .FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("admByWhom", "urn:oid:2.16.578.1.12.4.1.1.9074", value.Code, value.Display);
        }

        public Coding AdmWay {
            get => Extension
                .GetExtensionValue<CodeableConcept>("admWay")?
                .Coding?
                .FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("admWay", "urn:oid:2.16.578.1.12.4.1.1.9075", value.Code, value.Display);
        }
    }
}
