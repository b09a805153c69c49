/*
 * Wraps one FHIR extension as dispense information, with typed properties that read and write
 * nested entries under short keys such as "prescriptionid" and "concluded". The constructor stamps
 * the sfm-dispenseinfo URL onto the given extension in place, so the object stays shared with
 * whatever resource holds it. IsLib decides whether RefCode is available:
 * MedicationDispenseWrapper builds instances with true and GeneralDispenseWrapper with false.
 */
using Hl7.Fhir.Model;
using SFM.Fhir.Model.ValueSets;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.Dispense
{
    public class DispenseInfo : BaseExtension
    {
        public bool IsLib { get; set; }
        public DispenseInfo(Extension extension, bool isLib) : base(extension)
        {
            // The previous URL is overwritten, so any extension passed in becomes a dispense-info
            // extension.
            extension.Url = ValueSets.FhirCanonicalExtensionUrls.SfmDispenseInfo;
            IsLib = isLib;
        }

        public string PrescriptionId
        {
            get
            {
                return Extension.GetStringExtension("prescriptionid");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "prescriptionid", value);
            }
        }

        public bool? Concluded
        {
            get
            {
                return Extension.GetBoolExtension("concluded");
            }
            set
            {
                ExtendableExtension.SetBooleanExtension(Extension, "concluded", value);
            }
        }
        public Coding RefParagraph
        {
            get
            {
                // Reads the CodeableConcept stored under "refparagraph" and returns its first
                // coding, or null when the entry or its coding list is missing.
                var codeableConcept = this.Extension.GetExtensionValue<CodeableConcept>("refparagraph");
                return codeableConcept?.Coding?.FirstOrDefault();
            }
            set
            {
                // The system is always the fixed OID, so value.System is ignored; value must be
                // non-null because its Code and Display are read.
                ExtendableExtension.SetCodeableConceptExtension(Extension, "refparagraph", "urn:oid:2.16.578.1.12.4.1.1.7427",value.Code, value.Display);
            }
        }


        /// <summary>
        /// AddBatchNumber
        /// </summary>
        /// <param name="value"></param>
        public void AddBatchNumber(string value)
        {
            // Goes through AddStringExtension rather than a Set helper, and this class has no
            // getter for batch numbers.
            ExtendableExtension.AddStringExtension(Extension, "batchnumber", value);
        }

        public bool? SubstitutionReservationCustomer
        {
            get
            {
                return Extension.GetBoolExtension("substitutionreservationcustomer");
            }
            set
            {
                ExtendableExtension.SetBooleanExtension(Extension, "substitutionreservationcustomer", value);
            }
        }

        public bool? Cancelation
        {
            get
            {
                return Extension.GetBoolExtension("cancelation");
            }
            set
            {
                ExtendableExtension.SetBooleanExtension(Extension, "cancelation", value);
            }
        }

        public string CancellationId
        {
            get
            {
                return Extension.GetStringExtension("cancelationId");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "cancelationId", value);
            }
        }

        public Coding RefCode
        {
            get
            {
                // When IsLib is false the getter returns null and the setter does nothing, so
                // RefCode can't be used through a general-dispense wrapper.
                if (IsLib)
                {
                    // As with RefParagraph, a missing refCode extension or coding gives null.
                    return this.Extension.GetExtensionValue<CodeableConcept>("refCode")?.Coding?.FirstOrDefault();
                }
                else
                {
                    return null;
                }
            }   
            set
            {
                if (IsLib)
                {
                    // Unlike RefParagraph, the coding's own System is kept; value must be
                    // non-null.
                    ExtendableExtension.SetCodeableConceptExtension(Extension, "refCode", value.System, value.Code, value.Display);
                }
            }
        }
    }
}
