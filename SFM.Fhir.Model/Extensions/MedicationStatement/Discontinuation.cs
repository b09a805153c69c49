/*
 * Wraps a discontinuation extension with a timestamp, a note and a coded reason, each stored as a
 * child extension.
 */
using Hl7.Fhir.Model;
using System;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {
    public class Discontinuation : BaseExtension {
        public Discontinuation(Extension extension) : base(extension) {
            extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-discontinuation";
        }

        /// <summary>
        /// Converted at offset zero on read, as in DeliverySummary, so the returned DateTime
        /// carries no zone.
        /// </summary>
        public DateTime? TimeDate {
            get => Extension.GetExtensionValue<FhirDateTime>("timedate")?.ToDateTimeOffset(TimeSpan.Zero).DateTime;
            set => Extension.SetDateTimeExtension("timedate", value);
        }

        public string Note {
            get => Extension?.GetStringExtension("note");
            set => Extension.SetStringExtensionWithNullCheck("note",value);
        }

        /// <summary>
        /// Only Code and Display of the value are kept, because the coding system is fixed here.
        /// </summary>
        public Coding Reason {
            get => Extension.GetExtensionValue<CodeableConcept>("reason")?.Coding?.FirstOrDefault();
            set => Extension.SetCodeableConceptExtension("reason", "urn:oid:2.16.578.1.12.4.1.1.7494", value.Code, value.Display);
        }
    }
}
