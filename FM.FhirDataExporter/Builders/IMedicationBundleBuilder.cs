/*
 * Declares a builder that gathers FHIR resources for a patient, such as practitioners,
 * medications, substances, allergies, medication statements and prescriptions, and produces a
 * Bundle from them.
 */
using Hl7.Fhir.Model;

namespace FM.FhirDataExporter.Builders
{
    public interface IMedicationBundleBuilder
    {
        Patient Patient { get; set; }

        Practitioner Fastlege { get; set; }

        Practitioner MultidoseDoctor { get; set; }
        
        Bundle GenerateBundle();
        
        string GetFullUrl(Resource resource);

        void AddMedicationStatement(Resource medicationStatement);
        
        /// <summary>
        /// One overload takes a user entity with its data context, and the other takes an id, an
        /// HPR id and a name directly.
        /// </summary>
        void AddPractitioner(Core.Repositories.Impl.UserEntity user, Core.Repositories.Impl.FmDataContext db);
        
        void AddPractitioner(System.Guid id, string prescriberHprId, string prescriberName);

        void AddMedication(Medication medication);

        void AddSubstance(Substance substance);
        
        void AddAllergyIntolerance(AllergyIntolerance allergyIntolerance);

        void AddNibPrescription(Resource medication);
        
        void AddFibPrescription(Resource medication);

        /// <summary>
        /// Creates a search result Bundle from a list of Resources if any are found, else return null
        /// </summary>
        Bundle GenerateSearchBundle(System.Collections.Generic.List<Resource> entries);
    }
}
