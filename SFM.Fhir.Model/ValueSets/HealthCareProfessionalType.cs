/*
 * One shared CodeableConcept for the doctor category from the project's health-professional code
 * system, with code LE.
 */
namespace SFM.Fhir.Model.ValueSets
{
    using Hl7.Fhir.Model;

    public static class HealthCareProfessionalType
    {
        public static CodeableConcept Doctor = new CodeableConcept("http://nhn.no/kj/fhir/CodeSystem/CategoriesOfHealthProfessionals",
            "LE",
            "Lege");
    }
}
