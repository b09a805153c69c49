/*
 * Collects the profile name strings of the SFM FHIR model as 45 compile-time constants in a static
 * class with no behaviour. Unlike the extension names, every value here is distinct, so a profile
 * string maps back to exactly one constant. Thirty-nine values start with "sfm-", two with
 * "no-basis-" and three with "Kj", and one, "sfmIntervention", has no hyphen.
 */
namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Static class holding all the names corresponding to the Fhir profiles in the model
    /// </summary>
    public static class FhirProfileNames
    {
        /// <summary>
        /// Constant for the SFM patient profil
        /// </summary>
        public const string SfmPatient = "sfm-Patient";
        /// <summary>
        /// Casing after the prefix varies, as in "sfm-Person" against "sfm-use". .NET string
        /// equality is case-sensitive by default, so each value has to be used exactly as written.
        /// </summary>
        public const string SfmPerson = "sfm-Person"; 
        public const string SfmOrganization = "sfm-Organization";
        public const string SfmPractitioner = "sfm-Practitioner";
        public const string NoBasisPractitioner = "no-basis-Practitioner";
        public const string NoBasisAddress = "no-basis-Address";
        public const string SfmTask = "sfm-Task";
        public const string SfmActor = "sfm-Actor";
        public const string SfmUse = "sfm-use";
        public const string SfmAdministration = "sfm-administration";
        public const string SfmName = "sfm-name";
        public const string SfmRecipe = "sfm-recipe";
        public const string SfmMagistrellMedication = "sfm-Magistrell-Medication";
        public const string SfmPllInformation = "sfm-pllInformation";
        public const string SfmReseptDocBanda = "sfm-reseptdocbanda";
        public const string SfmRegInfo = "sfm-regInfo";
        public const string SfmEpjInfo = "sfm-epjinfo";    
        public const string SfmMedication = "sfm-Medication";
        public const string SfmMedicationBundle = "sfm-MedicationBundle";
        public const string SfmMedicationStatement = "sfm-MedicationStatement";
        public const string SfmMedicationDetails = "sfm-medicationdetails";
        public const string SfmMedicationComposition = "sfm-MedicationComposition";
        /// <summary>
        /// The value is "sfm-MedicationDispense" while the constant is named SfmMediationDispense,
        /// and code refers to it by that name.
        /// </summary>
        public const string SfmMediationDispense = "sfm-MedicationDispense";
        public const string SfmGeneralDispense = "sfm-GeneralDispense";
        /// <summary>
        /// "sfm-PLL-info" and SfmPllInformation's "sfm-pllInformation" are separate strings despite
        /// similar names.
        /// </summary>
        public const string SfmPllInfo = "sfm-PLL-info";
        public const string SfmDispenseInfo = "sfm-dispenseinfo";
        public const string SfmSubstitutionInfo = "sfm-substitutioninfo";
        public const string SfmReseptAmendment = "sfm-reseptamendment";
        public const string SfmBandaPrescription = "sfm-BandaPrescription";
        public const string SfmPerformerRoles = "sfm-performer-roles";
        public const string SfmMedicationStatementRegistrationStatus = "sfm-medicationstatement-registration-status";
        public const string SfmLibItemComment = "sfm-libitemcomment";
        public const string SfmDeliverySummary = "sfm-deliverysummary";
        public const string SfmGenericSubstitution = "sfm-generic-substitution";
        public const string SfmDiscontinuation = "sfm-discontinuation";
        public const string SfmApplicationArea = "sfm-application-area";
        public const string SfmShortDosage = "sfm-shortdosage";
        public const string SfmNutrition = "sfm-Nutrition";
        public const string SfmNutritionStatement = "sfm-NutritionStatement";
        /// <summary>
        /// This value differs from SfmGeneralDispense's "sfm-GeneralDispense" in casing and suffix,
        /// so the two name different profiles.
        /// </summary>
        public const string SfmGeneralDispenseExtension = "sfm-generaldispenseextention";
        public const string SfmPractitionerRole = "sfm-PractitionerRole";
        /// <summary>
        /// Each Kj constant's value equals its own name, with no "sfm-" prefix.
        /// </summary>
        public const string KjUpdater = "KjUpdater";
        public const string KjPractitionerRole = "KjPractitionerRole";
        public const string KjAllergyIntolerance = "KjAllergyIntolerance";
        public const string SfmIntervention = "sfmIntervention";
    }
}
