/*
 * Wraps a recall Extension that holds an id, a free text and a coded recall reason, each stored as
 * a child extension and read and written by key.
 */
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.ReseptAmendment
{
    public class RecallInfo : BaseExtension
    {
        /// <summary>
        /// The Url is set after the base call and overwrites whatever the extension held;
        /// "recallinfo" is the key ReseptAmendment.RecallInfo searches for.
        /// </summary>
        public RecallInfo(Extension extension)
            : base(extension) { extension.Url = "recallinfo"; }

        public string RecallId
        {
            get { return Extension.GetStringExtension("recallId"); }
            set { Extension.SetStringExtensionWithNullCheck("recallId", value); }
        }

        public string Text
        {
            get { return Extension.GetStringExtension("text"); }
            set { Extension.SetStringExtensionWithNullCheck("text", value); }
        }

        public Hl7.Fhir.Model.CodeableConcept RecallCode
        {
            get
            {
                return Extension.GetExtensionValue<Hl7.Fhir.Model.CodeableConcept>("recallcode");
            }
            set
            {
                // Only the first Coding of the concept is stored, and only its Code and Display; a
                // null concept or one with no codings makes this throw.
                var coding = value.Coding.FirstOrDefault();
                Extension.SetCodeableConceptExtension("recallcode", "urn:oid:2.16.578.1.12.4.1.1.7500", coding.Code, coding.Display);
            }
        }
    }
}
