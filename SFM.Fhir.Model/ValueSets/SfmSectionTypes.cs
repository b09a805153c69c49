/*
 * Section concepts for compositions, using the section-types system and two of the codes that
 * FhirSfmMedicationCompositionSliceTypes also defines as strings. The display texts exist only
 * here.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.ValueSets
{
    public static class SfmSectionTypes
    {
        public static CodeableConcept Dispense = new CodeableConcept("http://ehelse.no/fhir/CodeSystem/sfm-section-types",
            "sectionDispense",
            "Section dispense",
            null);

        public static CodeableConcept MedicationStatement = new CodeableConcept("http://ehelse.no/fhir/CodeSystem/sfm-section-types",
            "sectionMedication",
            "List of Medication statements",
            null);
    }
}
