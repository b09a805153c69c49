/*
 * Holds canonical extension URLs as string constants, most of them built by appending a name to a
 * shared StructureDefinition base. Code finds extensions on resources by exact URL, and the
 * wrapper constructors stamp these values onto extensions, so changing one stops existing data
 * from being found. Because they are const, their values are compiled into referencing code, which
 * must be rebuilt after a change.
 */
namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Canonical extension URLs that can appear within the Fhir resources.
    /// Used to directing to appropriate local code systems for look-up operations or validation.
    /// </summary>
    public static class FhirCanonicalExtensionUrls
    {
        public const string NoBasisMiddleName = "http://hl7.no/fhir/StructureDefinition/no-basis-middlename";
        public const string NoBasisMedication = "http://hl7.no/fhir/StructureDefinition/no-basis-Medication";
        public const string NoBasisPrescriptionGroup = "http://hl7.no/fhir/StructureDefinition/no-basis-prescriptiongroup";
        /// <summary>
        /// Alternate base used only by SfmApplicationArea below; the other composed URLs use
        /// BaseProfileUri.
        /// </summary>
        public const string BaseProfileUriExampleOrg = "http://example.org/fhir/StructureDefinition/";
        public const string BaseProfileUri = "http://ehelse.no/fhir/StructureDefinition/";
        public const string SfmPllInformation = BaseProfileUri + "sfm-pllInformation";
        public const string SfmReseptDocBanda = BaseProfileUri + "sfm-reseptdocbanda";
        public const string SfmRegInfo = BaseProfileUri + "sfm-regInfo";
        public const string SfmEpjInfo = BaseProfileUri + "sfm-epjinfo";
        
        public const string SfmMedicationBundle = BaseProfileUri + "sfm-MedicationBundle";
        /// <summary>
        /// Evaluates to the same string as FhirCanonicalProfileUrls.SFMMedication, since both bases
        /// hold the same text.
        /// </summary>
        public const string SfmMedication = BaseProfileUri + "sfm-Medication";
        public const string SfmMedicationStatement = BaseProfileUri + "sfm-MedicationStatement";
        
        public const string SfmMedicationDetails = BaseProfileUri + "sfm-medicationdetails";
        public const string SfmMedicationComposition = BaseProfileUri + "sfm-MedicationComposition";
        /// <summary>
        /// Used by DispenseInfo and both dispense wrappers, both to stamp extensions and to look
        /// them up.
        /// </summary>
        public const string SfmDispenseInfo = BaseProfileUri + "sfm-dispenseinfo";
        public const string SfmSubstitutionInfo = BaseProfileUri + "sfm-substitutioninfo";
        public const string SfmReseptAmendment = BaseProfileUri + "sfm-reseptamendment";
        public const string SfmUse = BaseProfileUri + "sfm-use";
        public const string SfmLibItemComment = BaseProfileUri + "sfm-libitemcomment";
        public const string SfmDeliverySummary = BaseProfileUri + "sfm-deliverysummary";
        public const string SfmGenericSubstitution = BaseProfileUri + "sfm-generic-substitution";
        public const string SfmDiscontinuation = BaseProfileUri + "sfm-discontinuation";
        public const string SfmAdministration = BaseProfileUri + "sfm-administration";
        public const string SfmApplicationArea = BaseProfileUriExampleOrg + "sfm-application-area";
        public const string SfmShortDosage = BaseProfileUri + "sfm-shortdosage";
        /// <summary>
        /// The spelling is part of the URL and must match stored extensions exactly.
        /// </summary>
        public const string SfmGeneralDispenseExtension = BaseProfileUri + "sfm-generaldispenseextention";
        /// <summary>
        /// Unlike its neighbours it has no hyphen after sfm; the value is used as it stands.
        /// </summary>
        public const string SfmIntervention = BaseProfileUri + "sfmIntervention";

        /// <summary>
        /// The Kj URLs are full literals on a separate base rather than built from BaseProfileUri.
        /// </summary>
        public const string KjUpdater = "http://nhn.no/kj/fhir/StructureDefinition/KjUpdater";
        public const string KjUpdatedDateTime = "http://nhn.no/kj/fhir/StructureDefinition/KjUpdatedDateTime";
        public const string KjSourceOfInformation = "http://nhn.no/kj/fhir/StructureDefinition/KjSourceOfInformation";

        public const string KjInactiveIngredient = "http://nhn.no/kj/fhir/StructureDefinition/KjInactiveIngredient";





    }
}
