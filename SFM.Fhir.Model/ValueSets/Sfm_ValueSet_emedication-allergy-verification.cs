/*
 * Shared concepts for the standard HL7 verification-status and clinical-status code systems of
 * AllergyIntolerance. In each four-argument constructor, the trailing null leaves the concept's
 * text unset.
 */
namespace SFM.Fhir.Model.ValueSets
{
    using Hl7.Fhir.Model;

    /// <summary>
    /// One concept per verification code; each is a shared mutable instance, so copy it before
    /// editing.
    /// </summary>
    public static class AllergyIntoleranceVerificationStatus
    {
        public static CodeableConcept Unconfirmed = new CodeableConcept("http://terminology.hl7.org/CodeSystem/allergyintolerance-verification",
            "unconfirmed",
            "Unconfirmed",
            null);

        public static CodeableConcept Confirmed = new CodeableConcept("http://terminology.hl7.org/CodeSystem/allergyintolerance-verification",
            "confirmed",
            "Confirmed",
            null);

        public static CodeableConcept Refuted = new CodeableConcept("http://terminology.hl7.org/CodeSystem/allergyintolerance-verification",
            "refuted",
            "Refuted",
            null);

        /// <summary>
        /// The code uses hyphens, as the HL7 code system defines it, unlike the field name.
        /// </summary>
        public static CodeableConcept EnteredinError = new CodeableConcept("http://terminology.hl7.org/CodeSystem/allergyintolerance-verification",
            "entered-in-error",
            "Entered in Error",
            null);
    }

    /// <summary>
    /// The string constants repeat the codes and displays used in the two concepts below. The
    /// concepts use their own literals, so a change to one must be repeated in the other.
    /// </summary>
    public static class AllergyIntoleranceClinical
    {
        public const string InactiveCode = "inactive";
        public const string InactiveDisplay = "Inactive";

        public const string ActiveCode = "active";
        public const string ActiveDisplay = "Active";

        /// <summary>
        /// Compare against ActiveCode when checking a resource's clinical status code, since the
        /// resource will not hold this exact instance.
        /// </summary>
        public static CodeableConcept Active = new CodeableConcept("http://terminology.hl7.org/CodeSystem/allergyintolerance-clinical",
            "active",
            "Active",
            null);

        public static CodeableConcept Inactive = new CodeableConcept("http://terminology.hl7.org/CodeSystem/allergyintolerance-clinical",
            "inactive",
            "Inactive",
            null);
    }
}
