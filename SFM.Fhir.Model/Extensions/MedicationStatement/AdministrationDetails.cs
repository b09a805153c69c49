/*
 * Wraps a FHIR Extension and exposes its children as typed properties: a nested administration
 * child, handled through a cached AdministrationInfo wrapper, and a coded admBy value. The
 * constructor stamps the extension's Url, so any extension handed in is changed in place.
 */
using Hl7.Fhir.Model;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {
    public class AdministrationDetails : BaseExtension {
        private AdministrationInfo administrationInfo;

        public AdministrationDetails(Extension extension) : base(extension) {
            extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-administration";
        }

        public AdministrationInfo AdministrationInfo {
            get {
                // The wrapper is built once and cached. If no child exists, null is returned and
                // the lookup runs again on the next read.
                if(administrationInfo == null) {
                    var administrationofmedication = Extension.GetExtension("administrationofmedication");
                    if(administrationofmedication != null) {
                        administrationInfo = new AdministrationInfo(administrationofmedication);
                    }
                }
                return administrationInfo;
            }
            set {
                // The old child is removed by the new value's URL before the new one is added,
                // whether or not a cached wrapper exists.
                if(value != null)
                    Extension.RemoveExtension(value.Extension.Url ?? "administrationofmedication");
                administrationInfo = value;
                if(value != null)
                    Extension.AddExtension(value.Extension.Url ?? "administrationofmedication", value.Extension);
            }
        }

        /// <summary>
        /// Unlike the fixed-system codes elsewhere, this setter copies System from the given
        /// Coding. The Coding must not be null.
        /// </summary>
        public Coding AdmBy {
            get => Extension?.GetExtensionValue<CodeableConcept>("admBy")?.Coding?.FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("admBy", value.System, value.Code, value.Display);
        }
    }
}
