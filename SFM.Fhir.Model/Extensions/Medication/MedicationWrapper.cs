/*
 * Wraps a FHIR Medication of the SFM medication profile, adding cached access to its
 * medication-details extension and a write-only manufacturer reference.
 */
using Hl7.Fhir.Model;
using SFM.Fhir.Model.ValueSets;

namespace SFM.Fhir.Model.Extensions.Medication
{
    /// <summary>
    /// Wrapper providing helper members for a medication resource
    /// </summary>
    public class MedicationWrapper : BaseMedication
    {
        public MedicationWrapper(Hl7.Fhir.Model.Medication medication) : base(medication, ValueSets.FhirCanonicalProfileUrls.SFMMedication)
        {
        }

        private MedicationDetails medicationDetails;
        public MedicationDetails MedicationDetails
        {
            get
            {
                // Found by URL on first read and cached. Setting null clears only the cache, and
                // setting a non-null value appends its extension without removing an earlier one.
                if(medicationDetails == null)
                {
                    var extension = this.Medication.GetExtension(FhirCanonicalExtensionUrls.SfmMedicationDetails);
                    if(extension != null)
                    {
                        medicationDetails = new MedicationDetails(extension);
                    } 
                }
                return medicationDetails;

            }
            set
            {
                medicationDetails = value;
                if (value != null)
                {
                    this.Medication.Extension.Add(value.Extension);
                }
            }
        }

        public ResourceReference Manufacturer
        {
            set
            {
                // Assigned directly, so null clears the manufacturer.
                Medication.Manufacturer = value;
            }
        }
    }
}
