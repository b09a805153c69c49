/*
 * Shared CodeableConcepts for three identifier types. Each passes only a system and a single value
 * to the two-argument constructor.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.ValueSets
{
    public static class NamingSystemsCodes
    {
        public static CodeableConcept Dnr = new CodeableConcept("http://hl7.no/fhir/NamingSystem/DNR", "DNR-nummer"); 
        public static CodeableConcept Fnr = new CodeableConcept("http://hl7.no/fhir/NamingSystem/FNR", "FNR-nummer");
        public static CodeableConcept Hpr = new CodeableConcept("http://hl7.no/fhir/NamingSystem/HPR", "HPR-nummer");
    }
}
