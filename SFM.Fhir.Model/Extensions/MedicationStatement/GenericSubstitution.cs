/*
 * Wraps a generic-substitution extension with a nullable acceptance flag and a string reason as
 * children. A missing flag reads as null rather than false.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {
    public class GenericSubstitution : BaseExtension {
        public GenericSubstitution(Extension extension) : base(extension) {
            extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-generic-substitution";
        }

        public bool? Accepted {
            get => Extension.GetBoolExtension( "genericSubstitutionAccepted");
            set => Extension.SetBooleanExtension("genericSubstitutionAccepted", value);
        }

        public string Reason {
            get => Extension.GetStringExtension("reason");
            set => Extension.SetStringExtensionWithNullCheck("reason", value);
        }
    }
}
