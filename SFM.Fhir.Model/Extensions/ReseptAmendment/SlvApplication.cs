/*
 * Wraps an extension under the relative Url slvApplication, holding a reason, a manufacturer and a
 * nullable direct-application flag as child extensions. The constructor sets the Url on the given
 * extension itself, not on a copy.
 */
using Hl7.Fhir.Model;
using Newtonsoft.Json;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment {
    public class SlvApplication : BaseExtension {
        public SlvApplication(Extension extension) : base(extension) {
            extension.Url = "slvApplication";
        }

        public string Reason {
            get => Extension.GetStringExtension("reason");
            set => Extension.SetStringExtensionWithNullCheck("reason", value);
        }

        public string Manufacturer {
            get => Extension.GetStringExtension("manufacturer");
            set => Extension.SetStringExtensionWithNullCheck("manufacturer", value);
        }

        public bool? DirectApplication {
            get => Extension.GetBoolExtension("directApplication");
            set => Extension.SetBooleanExtension("directApplication", value);
        }
    }
}
