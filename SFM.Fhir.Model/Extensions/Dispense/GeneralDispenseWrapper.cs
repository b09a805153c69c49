/*
 * Wraps a FHIR Basic resource that records a general dispense and gives typed access to its
 * dispense-info and general-dispense extensions. Getters find the extension by URL on first use
 * and cache the wrapper. Setters replace the cache and append the wrapper's extension to the
 * resource.
 */
using EnsureThat;
using Hl7.Fhir.Model;
using SFM.Fhir.Model.ValueSets;

namespace SFM.Fhir.Model.Extensions.Dispense
{
    public  class GeneralDispenseWrapper
    {
        public Hl7.Fhir.Model.Basic GeneralDispense { get; }
        public GeneralDispenseWrapper(Hl7.Fhir.Model.Basic generalDispense)
        {
            EnsureArg.IsNotNull(generalDispense);
            GeneralDispense = generalDispense;
        }

        private DispenseInfo dispenseInfo;
        public DispenseInfo DispenseInfo
        {
            get
            {
                // The lookup is retried on each get while nothing is cached, so an extension added
                // to the resource later is still found.
                if (dispenseInfo == null)
                {
                    var extension = this.GeneralDispense.GetExtension(FhirCanonicalExtensionUrls.SfmDispenseInfo);
                    if (extension != null)
                    {
                        // Created with isLib false, so this wrapper's RefCode always reads null
                        // and ignores writes.
                        dispenseInfo = new DispenseInfo(extension, false);
                    }
                }
                return dispenseInfo;
            }
            set
            {
                // Setting null only clears the cache and leaves the extension on the resource. A
                // non-null value is appended without removing an earlier one with the same URL.
                dispenseInfo = value;
                if (value != null)
                {
                    this.GeneralDispense.Extension.Add(value.Extension);
                }
            }
        }

        GeneralDispenseInfo generalDispenseInfo;
        public GeneralDispenseInfo GeneralDispenseInfo
        {
            get
            {
                if (generalDispenseInfo == null)
                {
                    var extension = this.GeneralDispense.GetExtension(FhirCanonicalExtensionUrls.SfmGeneralDispenseExtension);
                    if (extension != null)
                    {
                        generalDispenseInfo = new GeneralDispenseInfo(extension);
                    }
                }
                return generalDispenseInfo;
            }
            set
            {
                generalDispenseInfo = value;
                if (value != null)
                {
                    this.GeneralDispense.Extension.Add(value.Extension);
                }
            }
        }


        public Coding Code
        {
            set
            {
                // Write-only. The code system is fixed to an OID, and value must be non-null.
                GeneralDispense.Code = new CodeableConcept("urn:oid:2.16.578.1.12.4.1.1.8279", value.Code, value.Display);
            }
        }
    }
}
