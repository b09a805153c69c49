/*
 * Wraps a FHIR MedicationDispense with helpers that fill its identifiers, extensions, quantity,
 * medication reference, authorizing prescriptions and substitution. DispenseInfo is found by URL
 * on first read and cached, and it is built with isLib true so RefCode works here. Several setters
 * ignore null, and the list helpers create a missing list before adding to it.
 */
using EnsureThat;
using Hl7.Fhir.Model;
using SFM.Fhir.Model.ValueSets;
using System.Collections.Generic;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.Dispense
{
    public class MedicationDispenseWrapper
    {

        public MedicationDispense MedicationDispense { get; }
        public MedicationDispenseWrapper(MedicationDispense medicationDispense)
        {
            EnsureArg.IsNotNull(medicationDispense);
            MedicationDispense = medicationDispense;
        }

        private DispenseInfo dispenseInfo;
        public DispenseInfo DispenseInfo
        {
            get
            {
                // The lookup repeats on each get until a wrapper is cached; setting null clears
                // the cache, so the next get reads the resource again.
                if (dispenseInfo == null)
                {
                    var extension = this.MedicationDispense.GetExtension(FhirCanonicalExtensionUrls.SfmDispenseInfo);
                    if (extension != null)
                    {
                        dispenseInfo = new DispenseInfo(extension, true);
                    }
                }
                return dispenseInfo;
            }
            set
            {
                dispenseInfo = value;
                if (value != null)
                {
                    // Appends without removing an earlier dispense-info extension, so assigning
                    // twice leaves two on the resource.
                    this.MedicationDispense.Extension.Add(value.Extension);
                }
            }
        }

        public string M10Identifier
        {
            get
            { 
                // Picks the first identifier whose Type.Text equals "M10id" ignoring case. Returns
                // null when there is none or the list is null.
                return this.MedicationDispense.Identifier?.FirstOrDefault(x => string.Compare(x.Type?.Text, "M10id", true)==0)?.Value; ;
            }
            set
            {
                // Null or empty input is ignored, so the identifier can't be cleared through this
                // setter.
                if (!string.IsNullOrEmpty(value))
                {
                    if (this.MedicationDispense.Identifier == null)
                    {
                        this.MedicationDispense.Identifier = new List<Identifier>();
                    }
                    // Removes every identifier the getter would match before the new one is added.
                    this.MedicationDispense.Identifier?.RemoveAll(x => string.Compare(x.Type?.Text, "M10id", true) == 0);

                    this.MedicationDispense.Identifier.Add(new Identifier()
                    {
                        Use = Identifier.IdentifierUse.Official,
                        Type = new CodeableConcept("M10id", value, "M10id"),
                        Value = value
                    });
                }
            }
        }

        public List<Intervention> Intervention
        {
            set
            {
                if (value != null)
                {
                    // Write-only. Each intervention's extension is appended to the dispense's
                    // extensions, earlier ones stay, and a null list is ignored.
                    this.MedicationDispense.Extension.AddRange(value.Select(x => x.Extension));
                }
            }
        }

        public Quantity Quantity
        {
            get
            {
                return this.MedicationDispense.Quantity;
            }
            set
            {
                // A null Quantity is ignored, so the existing quantity is kept.
                if(value != null)
                {
                    this.MedicationDispense.Quantity = value;
                }
            }
        }

        public ResourceReference Medication
        {
            set
            {
                if (value != null)
                {
                    // The reference is stored as the Medication choice element; null is ignored.
                    this.MedicationDispense.Medication = value as DataType;
                    
                }
            }
        }

        public void AddAuthorizingPrescription(ResourceReference reference)
        {
            // The list is created even when reference is null, so after any call
            // AuthorizingPrescription is non-null.
            if(this.MedicationDispense.AuthorizingPrescription == null)
            {
                this.MedicationDispense.AuthorizingPrescription = new List<ResourceReference>();
            }
            if (reference != null)
            {
                this.MedicationDispense.AuthorizingPrescription.Add(reference);
            }
        }

        /// <summary>
        /// AddSubstitution
        /// </summary>
        /// <param name="type"></param>
        /// <param name="reason"></param>
        public void AddSubstitution(Coding type, Coding reason)
        {
            // Replaces any existing substitution; both codings must be non-null; the type is
            // placed in the substanceAdminSubstitution system and the reason in the ActReason system.
            this.MedicationDispense.Substitution = new MedicationDispense.SubstitutionComponent
            {
                WasSubstituted = true,
                Type = new CodeableConcept("http://terminology.hl7.org/CodeSystem/v3-substanceAdminSubstitution", type.Code, type.Display),
                Reason = new List<CodeableConcept>
                        {
                            new CodeableConcept("http://terminology.hl7.org/CodeSystem/v3-ActReason", reason.Code, reason.Display)
                        }
            };
        }
    }
}
