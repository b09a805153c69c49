/*
 * Holds identifier constants for FHIR codings. Code system OIDs are written as urn:oid: strings,
 * project section codes sit in a second class, and a helper builds UUID URNs.
 */
namespace SFM.Fhir.Model.ValueSets
{
    public static class FhirCodeSystemsIds
    {
        /// <summary>
        /// Prefix used by the helper below to turn a bare id into a UUID URN.
        /// </summary>
        public const string UniformResourceNameUniqueIdentifier = "urn:uuid:";
        public const string UniformResourceNameObjectIdentifier = "urn:oid:";

        //kith
        private const string Kith = "urn:oid:2.16.578.1.12.4.1.1.";
        public const string Boolean = "urn:oid:2.16.578.1.12.4.1.1.1103";
        public const string ItemGroup = "urn:oid:2.16.578.1.12.4.1.1.7402";
        public const string ProductGroup = "urn:oid:2.16.578.1.12.4.1.1.7403";
        public const string DeliveryMethod = "urn:oid:2.16.578.1.12.4.1.1.7404";
        public const string StatusResept = "urn:oid:2.16.578.1.12.4.1.1.7408";
        public const string InterventionChangeReason = "urn:oid:2.16.578.1.12.4.1.1.7412";
        public const string InterventionType = "urn:oid:2.16.578.1.12.4.1.1.7413";
        public const string PrescriptionGroup = "urn:oid:2.16.578.1.12.4.1.1.7421";
        public const string PreparationType = "urn:oid:2.16.578.1.12.4.1.1.7424";
        public const string Speciality = "urn:oid:2.16.578.1.12.4.1.1.7426";
        public const string ReimbursementParagraph = "urn:oid:2.16.578.1.12.4.1.1.7427";
        public const string SlvStatus = "urn:oid:2.16.578.1.12.4.1.1.7436";
        public const string VaccinationStandard = "urn:oid:2.16.578.1.12.4.1.1.7447";
        public const string MedicationForm = "urn:oid:2.16.578.1.12.4.1.1.7448";
        public const string Devidable = "urn:oid:2.16.578.1.12.4.1.1.7472";
        public const string AdministrationWay = "urn:oid:2.16.578.1.12.4.1.1.7477";
        public const string ShortDose = "urn:oid:2.16.578.1.12.4.1.1.7478";
        public const string MedicationUsedFor = "urn:oid:2.16.578.1.12.4.1.1.7488";
        public const string PractitionerRole = "urn:oid:2.16.578.1.12.4.1.1.7490";
        public const string RepackagingReason = "urn:oid:2.16.578.1.12.4.1.1.7492";
        public const string PrescriptionQuestionType = "urn:oid:2.16.578.1.12.4.1.1.7495";
        /// <summary>
        /// StopReason and PrescriptionQuestionAnswer are not in numeric order; the value is what
        /// matters, not the position.
        /// </summary>
        public const string StopReason = "urn:oid:2.16.578.1.12.4.1.1.7494"; //Legemiddelbruk avsluttet grunn
        public const string PrescriptionQuestionAnswer = "urn:oid:2.16.578.1.12.4.1.1.7493";
        public const string RecallCode = "urn:oid:2.16.578.1.12.4.1.1.7500";
        public const string Taste = "urn:oid:2.16.578.1.12.4.1.1.7504";
        public const string MessageType = "urn:oid:2.16.578.1.12.4.1.1.8279";
        public const string ApprovmentType = "urn:oid:2.16.578.1.12.4.1.1.7704";

        public const string TimeOfDay = "urn:oid:2.16.578.1.12.4.1.1.8325";
        public const string TypeHealthCareProfessional = "urn:oid:2.16.578.1.12.4.1.1.9060";
        public const string Administration = "urn:oid:2.16.578.1.12.4.1.1.9074";
        public const string AdministrationMethod = "urn:oid:2.16.578.1.12.4.1.1.9075";
        public const string WeekDays = "urn:oid:2.16.578.1.12.4.1.1.9082";
        public const string TimeUnit = "urn:oid:2.16.578.1.12.4.1.1.9088";
        public const string Usage = "urn:oid:2.16.578.1.12.4.1.1.9101";

        /// <summary>
        /// Its suffix is shorter than the rest, so it is not from the same numbered range; keep it
        /// as written.
        /// </summary>
        public const string Blanding = "urn:oid:2.16.578.1.12.4.1.1.75";

        //other
        public const string DispenseM10Id = "M10id";

        /// <summary>
        /// Plain concatenation with no validation. "123" gives urn:uuid:123, and a null id gives
        /// just the prefix.
        /// </summary>
        public static string UniformResourceNameUniqueIdentifierWihtId(string id)
        {
            return UniformResourceNameUniqueIdentifier + id;
        }
    }

    /// <summary>
    /// The code system URL and section codes that identify composition sections. SfmSectionTypes
    /// builds CodeableConcepts from the same system and two of these codes, written there as
    /// separate literals, so both must be changed together.
    /// </summary>
    public class FhirSfmMedicationCompositionSliceTypes
    {
        public const string SectionTypes = "http://ehelse.no/fhir/CodeSystem/sfm-section-types";
        public const string SectionPllInfo = "sectionPLLinfo";
        public const string SectionMedication = "sectionMedication";
        public const string SectionOtherPrescriptions = "sectionOtherPrescriptions";
        
        public const string SectionAllergies = "sectionAllergies";
        public const string SectionDispense = "sectionDispense";
    }
}
