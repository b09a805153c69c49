namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Canonical code systems URLs that can appear within Fhir resources.
    /// Used to directing to appropriate local code systems for look-up operations or validation.
    /// </summary>
    public static class FhirCanonicalCodeSystemsUrls
    {
        /// <summary>
        /// Base for the SFM code-system URLs built below; changing it moves all of them.
        /// </summary>
        public const string BaseCodeSystemUri = "http://ehelse.no/fhir/CodeSystem/";
        public const string BaseKjCodeSystemUri = "http://nhn.no/kj/fhir/CodeSystem/";
        public const string SfmSectionTypes = BaseCodeSystemUri + "sfm-section-types";
        public const string SfmTypeOfOrganisation = BaseCodeSystemUri + "sfm-type-of-organization";
        public const string SfmTaskTypes = BaseCodeSystemUri + "sfm-task-types";
        public const string SfmPerformerRoles = BaseCodeSystemUri + "sfm-performer-roles";
        /// <summary>
        /// Despite the Kj prefix, this one is built on the SFM base, not the KJ base.
        /// </summary>
        public const string KjRfErrorCodes = BaseCodeSystemUri + "sfm-kj-rf-error-code";
        public const string SfmMedicationStatementRegistrationStatus = BaseCodeSystemUri + "sfm-medicationstatement-registration-status";

        // For list resource when used to conclude prescriptions, indicating that there are prescriptions, but they are not of
        //  a type specified in the Fhir Model for SFM for care plan
        public const string FhirListEmptyReasonSystem = "http://terminology.hl7.org/CodeSystem/list-empty-reason";

        /// <summary>
        /// Same value the dispense substitution code writes inline; keep the two in step.
        /// </summary>
        public const string ActReason = "http://terminology.hl7.org/CodeSystem/v3-ActReason";
        public const string SubstanceAdminSubstitution = "http://terminology.hl7.org/CodeSystem/v3-substanceAdminSubstitution";
        /// <summary>
        /// KJ addresses are written out in full rather than built from BaseKjCodeSystemUri.
        /// </summary>
        public const string TypeOfReaction = "http://nhn.no/kj/fhir/CodeSystem/TypeOfReaction";
        public const string AllergyIntoleranceClinicalStatusCodes = "http://terminology.hl7.org/CodeSystem/allergyintolerance-clinical";
        public const string AllergyIntoleranceVerification = "http://terminology.hl7.org/CodeSystem/allergyintolerance-verification";
        public const string KjSourceOfInformation = "http://nhn.no/kj/fhir/CodeSystem/SourceOfInformation";
        public const string KjDrugTradeName = "http://nhn.no/kj/fhir/CodeSystem/DrugTradeName";
        public const string KjActiveSubstance = "http://nhn.no/kj/fhir/CodeSystem/ActiveSubstance";
        public const string KjATC = "http://nhn.no/kj/fhir/CodeSystem/ATC";
        public const string KjCategoriesOfHealthProfessionals = "http://nhn.no/kj/fhir/CodeSystem/CategoriesOfHealthProfessionals";

        /// <summary>
        /// The systems typically for identifying individual medication.
        /// Coding.system values should always concide with the canonical values listed below.
        /// </summary>
        public const string MedicationFest = "http://ehelse.no/fhir/CodeSystem/FEST";
        /// <summary>
        /// Used as the Coding.system for ATC codes; it is not under either base URI.
        /// </summary>
        public const string MedicationAtc = "http://www.whocc.no/atc";
        public const string MedicationVarenummer = "http://ehelse.no/varenummer";
        public const string PllInfoCodeSystem = "http://ehelse.no/fhir/CodeSystem/sfm-message-type";
    }
}
