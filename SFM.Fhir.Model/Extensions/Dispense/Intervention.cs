/*
 * Wraps a FHIR extension as an intervention on a dispense, with two codings, a customer
 * confirmation flag, and doctor and reason texts stored as nested entries. The constructor stamps
 * the intervention URL on the given extension. MedicationDispenseWrapper's Intervention setter
 * appends these extensions to the dispense.
 */
using Hl7.Fhir.Model;
using System.Linq;


namespace SFM.Fhir.Model.Extensions.Dispense
{
    public class Intervention : BaseExtension
    {
        public Intervention(Extension extension) : base(extension)
        {
            extension.Url = ValueSets.FhirCanonicalExtensionUrls.SfmIntervention;
        }

        public Coding Code
        {
            get
            {
                var codeableConcept = this.Extension.GetExtensionValue<CodeableConcept>("code");
                // A missing "code" extension yields null.
                return codeableConcept?.Coding?.FirstOrDefault();
            }
            set
            {
                // The OID system is fixed and value.System is ignored; value must be non-null.
                ExtendableExtension.SetCodeableConceptExtension(Extension,"code", "urn:oid:2.16.578.1.12.4.1.1.7413", value.Code, value.Display);
            }
        }

        public Coding ChangeType
        {
            get
            {
                // Same as Code: a missing changeType extension yields null.
                return this.Extension.GetExtensionValue<CodeableConcept>("changeType")?.Coding?.FirstOrDefault();
            }
            set
            {
                // Uses a different fixed OID from Code, so the two codings stay in separate
                // systems; value must be non-null.
                ExtendableExtension.SetCodeableConceptExtension(Extension, "changeType", "urn:oid:2.16.578.1.12.4.1.1.7412", value.Code, value.Display);
            }
        }

        public bool? ConfCustomer
        {
            get
            {
                return Extension.GetBoolExtension("confCustomer");
            }
            set
            {
                ExtendableExtension.SetBooleanExtension(Extension, "confCustomer", value);
            }
        }
  
        /// <summary>
        /// Unlike ConfCustomer, the doctor confirmation is kept as text rather than as a flag.
        /// </summary>
        public string ConfDoctor
        {
            get
            {
                return Extension.GetStringExtension("confDoctor");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "confDoctor", value);
            }
        }

        public string Reason
        {
            get
            {
                return Extension.GetStringExtension("reason");
            }
            set
            {
                ExtendableExtension.SetStringExtensionWithNullCheck(Extension, "reason", value);
            }
        }
    }
}
