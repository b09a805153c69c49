/*
 * Wraps the reply extension that Comment nests under its own extension. The constructor gives it
 * the relative Url it sits under there, and each property is one child extension.
 */
using Hl7.Fhir.Model;
using Newtonsoft.Json;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {
    public class Response : BaseExtension {
        public Response(Extension extension) : base(extension) {
            extension.Url = "response";
        }

        /// <summary>
        /// When Json.NET serializes this object, a null Id is left out. The same attribute does
        /// this for each property below.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Id {
            get => Extension.GetStringExtension("Id");
            set => Extension.SetStringExtensionWithNullCheck("Id", value);
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Responder {
            get => Extension.GetStringExtension("responder");
            set => Extension.SetStringExtensionWithNullCheck("responder", value);
        }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Answer {
            get => Extension.GetStringExtension("svar");
            set => Extension.SetStringExtensionWithNullCheck("svar", value);
        }

        /// <summary>
        /// The system is fixed. The setter uses only Code and Display and needs a non-null value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Coding Type {
            get => Extension.GetExtensionValue<CodeableConcept>("type")?.Coding?.FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("type", "urn:oid:2.16.578.1.12.4.1.1.7493", value.Code, value.Display);
        }
    }
}
