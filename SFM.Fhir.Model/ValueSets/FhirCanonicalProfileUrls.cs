/*
 * Holds canonical profile URLs as string constants built on two StructureDefinition bases; some
 * also serve as extension URLs for medication name and recipe.
 */
namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    ///  Fhir profile url to canoical url mapping
    /// </summary>
    public static class FhirCanonicalProfileUrls
    {
        /// <summary>
        /// Local SFM Base Profile URI
        /// </summary>
        public const string BaseProfileUri = "http://ehelse.no/fhir/StructureDefinition/";
        /// <summary>
        /// Only SfmOrganization is built on this alternate base.
        /// </summary>
        public const string BaseProfileUriExampleOrg = "http://example.org/fhir/StructureDefinition/";
        public const string SfmPatient = BaseProfileUri + "sfm-Patient";
        public const string SfmPerson = BaseProfileUri + "sfm-Person";
        public const string SfmOrganization = BaseProfileUriExampleOrg + "sfm-Organization";
        public const string SfmPractitioner = BaseProfileUri + "sfm-Practitioner";
        public const string SfmTask = BaseProfileUri + "sfm-Task";
        
        public const string SfmPllInfo = BaseProfileUri + "sfm-PLL-info";
        public const string SfmNutrition = BaseProfileUri + "sfm-Nutrition";
        public const string SfmNutritionStatement = BaseProfileUri + "sfm-NutritionStatement";
        /// <summary>
        /// SFMName and SFMRecipe serve as extension URLs for NameExtension, RecipeExtension and the
        /// lookups in MedicationSfmMagistrellWrapper, not as profile URLs.
        /// </summary>
        public const string SFMName = BaseProfileUri + "sfm-name";
        public const string SFMRecipe = BaseProfileUri + "sfm-recipe";
        /// <summary>
        /// SFMMagistrellMedication and SFMMedication are each passed by their medication wrapper to
        /// BaseMedication as the profile URL.
        /// </summary>
        public const string SFMMagistrellMedication = BaseProfileUri + "sfm-Magistrell-Medication";
        public const string SFMMedication = BaseProfileUri + "sfm-Medication";
        public const string SfmBandaPrescription = BaseProfileUri + "sfm-BandaPrescription";

        /// <summary>
        /// KJ (Kodeverket Kjerne) base profile URI
        /// </summary>
        public const string KjPractitionerRole = "http://nhn.no/kj/fhir/StructureDefinition/KjPractitionerRole";
        /// <summary>
        /// KjPractitionerRole above spells out this base in full rather than building on it.
        /// </summary>
        public const string KjBaseProfileUri = "http://nhn.no/kj/fhir/StructureDefinition/";
        public const string KjAllergyIntolerance = KjBaseProfileUri + "KjAllergyIntolerance";
    }
}
