/*
 * Supplies CodeableConcepts from the HL7 list-empty-reason code system for sections with no
 * entries; each property builds a new instance per call, so callers may change the result freely.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions
{
    public static class EmptyReason
    {
        public static CodeableConcept NilKnown => new CodeableConcept("http://terminology.hl7.org/CodeSystem/list-empty-reason", "nilknown", "Nil Known");
        public static CodeableConcept WithHeld => new CodeableConcept("http://terminology.hl7.org/CodeSystem/list-empty-reason", "withheld", "Information Withheld");
        public static CodeableConcept Unavailable => new CodeableConcept("http://terminology.hl7.org/CodeSystem/list-empty-reason", "unavailable", "Unavailable");
    }
}
