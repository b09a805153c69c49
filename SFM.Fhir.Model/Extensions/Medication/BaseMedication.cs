/*
 * Wraps an HL7 FHIR Medication resource and exposes typed accessors that read from and write
 * straight into it, so the wrapped object stays the one place the data lives. The constructor
 * writes a profile into Meta when one is given. Identifier and Form are read as first matches over
 * the resource's lists. PrescriptionGroup is built lazily from an extension and cached in a field.
 */
using System.Collections.Generic;
using System.Linq;
using SFM.Fhir.Model.ValueSets;
using EnsureThat;
using Hl7.Fhir.Model;
using static Hl7.Fhir.Model.Medication.MedicationStatusCodes;

namespace SFM.Fhir.Model.Extensions.Medication
{
    public abstract class BaseMedication
    {
        public Hl7.Fhir.Model.Medication Medication { get; }

        private PrescriptionGroup prescriptionGroup;

        public BaseMedication(Hl7.Fhir.Model.Medication medication, string profile)
        {
            EnsureArg.IsNotNull(medication);
            Medication = medication;
	        // A null or empty profile leaves Meta as it came; otherwise the whole Meta is
	        // replaced, so any earlier profiles or other Meta fields are dropped.
	        if (!string.IsNullOrEmpty(profile))
		        Medication.Meta = new Hl7.Fhir.Model.Meta
		        {
					Profile = new List<string>
					{
						profile
					}
		        };
        }

        public Identifier Identifier
        {
            // Matches on Type.Text "identifier" ignoring case; a null identifier list gives null.
            get => Medication.Identifier?.FirstOrDefault(x => string.Compare(x.Type?.Text, "identifier", true) == 0);
            set
            {
	            if(value == null)
					return;

	            if(Medication.Identifier == null)
	                Medication.Identifier = new List<Identifier>();

                // Removing every case-insensitive match before adding keeps at most one such
                // identifier; only value.Value is copied, while Use and Type are always reset.
                Medication.Identifier?.RemoveAll(x => string.Compare(x.Type?.Text, "identifier", true) == 0);

                Medication.Identifier.Add(new Identifier
                {
                    Use = Identifier.IdentifierUse.Official,
                    Type = new CodeableConcept(null, null, "identifier"),
                    Value = value.Value
                });
            }
        }

        public PrescriptionGroup PrescriptionGroup
        {
            get{
                // The result is cached after the first successful lookup; while the extension is
                // missing, each get searches the resource again.
                if (prescriptionGroup == null)
                {
                    var extension = Medication.GetExtension(
                        "http://hl7.no/fhir/StructureDefinition/no-basis-prescriptiongroup");
                    if (extension != null)
                        prescriptionGroup = new PrescriptionGroup(extension);
                }

                return prescriptionGroup;
            }
            set
            {
                // Each non-null set appends the extension to the resource's list; setting null
                // only clears the cached field and leaves the resource untouched.
                prescriptionGroup = value;
                if(value != null)
                    Medication.Extension.Add(value.Extension);
            }
        }

        public string MedicationId => Medication.Code.Coding.FirstOrDefault(x => x.System == "http://alnotec.no/fhir/CodeSystem/FEST")?.Code;

        public void AddCode(Coding value)
        {
            if(Medication.Code == null)
                Medication.Code = new CodeableConcept();

            // A new Coding copying System, Code and Display is added, so later changes to value
            // don't reach the resource; codes are appended without a duplicate check.
            Medication.Code.Coding.Add(new Coding(value.System, value.Code, value.Display));
        }

	    public Coding Form
        {
            get => Medication.Form?.Coding.FirstOrDefault();
            set
            {
	            // Only Code and Display come from value; the system is always the fixed OID,
	            // whatever value.System holds.
	            Medication.Form = new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.7448", value.Code, value.Display, null);
            }
        }


        public void AddActiveStatus()
        {
            Medication.Status = Active;
        }
    }
}
