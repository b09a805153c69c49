/*
 * Fixed registration-status concepts with codes 1 to 3 and no System. Code "1" here and code "1"
 * in SfmPerformerRoles are told apart only by which set they come from.
 */
using Hl7.Fhir.Model;
using System.Collections.Generic;

namespace SFM.Fhir.Model.ValueSets
{
    public static class SfmRegistrationStatus
    {
        /// <summary>
        /// Shared mutable instance; copy it before changing it.
        /// </summary>
        public static CodeableConcept Kladd = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Kladd", Code = "1"}
            }
        };
        public static CodeableConcept Dobbeltsignert = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Dobbeltsignert", Code = "2"}
            }
        };
        public static CodeableConcept Godkjent = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Godkjent", Code = "3"}
            }
        };
    }
}
