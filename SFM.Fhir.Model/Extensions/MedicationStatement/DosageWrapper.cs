/*
 * Wraps a FHIR Dosage directly rather than an Extension, and stores its extra fields as extensions
 * on the Dosage itself under full URLs.
 */
using EnsureThat;
using Hl7.Fhir.Model;
using System.Diagnostics;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.MedicationStatement {

    [DebuggerDisplay("dosage: {Dosage}")]
    public class DosageWrapper {
        public Dosage Dosage { get; }

        /// <summary>
        /// EnsureArg rejects a null dosage with an exception. Any existing Sequence is overwritten
        /// with 1.
        /// </summary>
        public DosageWrapper(Dosage dosage) {
            EnsureArg.IsNotNull(dosage);

            dosage.Sequence = 1;
            Dosage = dosage;
        }

        public Coding ShortDose {
            get => Dosage?.GetExtensionValue<CodeableConcept>("http://alnotec.no/fhir/StructureDefinition/sfm-shortdosage")?.Coding?.FirstOrDefault();
            set => Dosage.SetCodeableConceptExtension("http://alnotec.no/fhir/StructureDefinition/sfm-shortdosage", "urn:oid:2.16.578.1.12.4.1.1.7478", value.Code, value.Display);
        }

        public Coding TypeOfUse {
            get => Dosage.GetExtensionValue<CodeableConcept>("http://alnotec.no/fhir/StructureDefinition/sfm-use")?.Coding?.FirstOrDefault();
            set => Dosage.SetCodeableConceptExtension("http://alnotec.no/fhir/StructureDefinition/sfm-use", "urn:oid:2.16.578.1.12.4.1.1.9101", value.Code, value.Display);
        }

        /// <summary>
        /// Write-only. Each assignment appends another extension to the Dosage and removes none, so
        /// assigning twice leaves two entries.
        /// </summary>
        public ApplicationArea ApplicationArea {
            set => Dosage.Extension.Add(value.Extension);
        }
    }
}
