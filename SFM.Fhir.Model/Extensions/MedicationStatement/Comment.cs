/*
 * Wraps a comment extension that holds string children, a coded type and an optional Response
 * child. The Response is nested as a child extension and tracked through a private field, so
 * removing the earlier reply depends on that reference.
 */
using Hl7.Fhir.Model;
using Newtonsoft.Json;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {

    public class Comment : BaseExtension {
        /// <summary>
        /// Filled only through the Response setter, not from an existing child. A Comment built
        /// around an extension that already has a reply reads null here.
        /// </summary>
        private Response response;

        public Comment(Extension extension) : base(extension) {
            extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-libitemcomment";
        }

        public string RegisteredBy {
            get => Extension.GetStringExtension("registeredby");
            set => Extension.SetStringExtensionWithNullCheck("registeredby", value);
        }

        public string Merknad {
            get => Extension.GetStringExtension("merknad");
            set => Extension.SetStringExtensionWithNullCheck("merknad",value);
        }

        public string Id {
            get => Extension.GetStringExtension("Id");
            set => Extension.SetStringExtensionWithNullCheck("Id", value);
        }

        public string Receiver {
            get => Extension.GetStringExtension("receiver");
            set => Extension.SetStringExtensionWithNullCheck("receiver", value);
        }

        public Coding Type {
            get => Extension.GetExtensionValue<CodeableConcept>("type")?.Coding?.FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("type", "urn:oid:2.16.578.1.12.4.1.1.7495", value.Code, value.Display);
        }

        /// <summary>
        /// Left out of Json.NET output, because the reply already sits inside the wrapped
        /// extension's children.
        /// </summary>
        [JsonIgnore]
        public Response Response { get => response;
            set {
                if(response != null)
                    Extension.Extension.Remove(response.Extension);
                response = value;
                // Assigning again replaces the earlier reply extension. Setting null removes it.
                if(value != null)
                    Extension.Extension.Add(value.Extension);
            }
        }
    }
}
