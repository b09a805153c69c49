/*
 * Fixed performer-role concepts with codes 1 to 8, in the order declared. Their codings carry only
 * Code and Display, with no System.
 */
using Hl7.Fhir.Model;
using System.Collections.Generic;

namespace SFM.Fhir.Model.ValueSets
{
    public static class SfmPerformerRoles
    {
        /// <summary>
        /// Each field is a single shared mutable instance. Callers that change it alter it for
        /// everyone, so they should copy it (for example with DeepCopy) before editing.
        /// </summary>
        public static CodeableConcept ForskrevetAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Forskrevet av", Code = "1"}
            }
        };
        public static CodeableConcept InstituertAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Instituert av", Code = "2"}
            }
        };
        /// <summary>
        /// With no System set, codes here overlap the numbering in SfmRegistrationStatus. Compare
        /// only within this set.
        /// </summary>
        public static CodeableConcept SeponertAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Seponert av", Code = "3"}
            }
        };
        public static CodeableConcept OrdinertAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Ordinert av", Code = "4"}
            }
        };
        public static CodeableConcept RegistrertAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Registrert av", Code = "5"}
            }
        };
        public static CodeableConcept SignertAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Signert av", Code = "6"}
            }
        };
        public static CodeableConcept DobbeltsignertAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Dobbeltsignert av", Code = "7"}
            }
        };
        /// <summary>
        /// The last code, 8; a new role would take the next free number.
        /// </summary>
        public static CodeableConcept GodkjentAv = new CodeableConcept()
        {
            Coding = new List<Coding>()
            {
                new Coding() {Display = "Godkjent av", Code = "8"}
            }
        };
    }
}
