/*
 * Gives a typed view over one extension whose URL is forced in the constructor, with each property
 * mapped to a child extension named by a short key. Flags are nullable booleans and free text is
 * held as strings. Coded fields are stored as CodeableConcepts with a fixed system per field and
 * are read back as their first Coding.
 */
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.Medication
{
    public class MedicationDetails : BaseExtension
    {
        public MedicationDetails(Extension extension) : base (extension)
        {
            // Overwrites whatever URL the passed extension had, so any extension handed in is
            // relabelled as medication details.
            this.Extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-medicationdetails";
        }

		public bool? BlackTriangle
		{
			get => Extension.GetBoolExtension("blacktriangle");
			set
			{
				Extension.SetBooleanExtension("blacktriangle", value);
			}
		}

		public bool? MixingLiquid
		{
			get => Extension.GetBoolExtension("mixingliquid");
			set
			{
	            Extension.SetBooleanExtension("mixingliquid",value);
			}
		}


	    /// <summary>
	    /// Returns only the first Coding of the stored concept, or null when the child extension is
	    /// absent.
	    /// </summary>
	    public Coding AdministrationWay => Extension.GetExtensionValue<CodeableConcept>("administrationway")?.Coding.FirstOrDefault();

	    public void AddAdministrationWay(Coding value)
	    {
		    // Uses the Add helper where the other coded fields use Set; the system is fixed and
		    // only Code and Display come from value.
		    this.Extension.AddCodeableConceptExtension("administrationway", "urn:oid:2.16.578.1.12.4.1.1.7477", value.Code, value.Display);
	    }

		public Coding MayCrush
		{
			get => Extension.GetExtensionValue<CodeableConcept>("maycrush")?.Coding.FirstOrDefault();
			set
			{
				// value.System is ignored and the fixed OID is written with Code and Display;
				// MayOpen writes this same OID.
				Extension.SetCodeableConceptExtension("maycrush", "urn:oid:2.16.578.1.12.4.1.1.1103", value.Code, value.Display);
			}
		}

		public Coding MayOpen
		{
			get => Extension.GetExtensionValue<CodeableConcept>("mayopen")?.Coding.FirstOrDefault();
			set
			{
				Extension.SetCodeableConceptExtension("mayopen", "urn:oid:2.16.578.1.12.4.1.1.1103", value.Code, value.Display);
			}
		}

		public Coding Devidable
		{
			get => Extension.GetExtensionValue<CodeableConcept>("devidable")?.Coding.FirstOrDefault();
			set
			{
				// Each coded setter here follows the same pattern with its own OID, so a Coding
				// from another system is stored under this field's system.
				Extension.SetCodeableConceptExtension("devidable", "urn:oid:2.16.578.1.12.4.1.1.7472", value.Code, value.Display);
			}
		}
		public Coding Taste
		{
			get => Extension.GetExtensionValue<CodeableConcept>("taste")?.Coding.FirstOrDefault();
			set
			{
				Extension.SetCodeableConceptExtension("taste", "urn:oid:2.16.578.1.12.4.1.1.7504", value.Code, value.Display);
			}
		}

		public bool? WarningTriangle
		{
			get => Extension.GetBoolExtension("warningtriangle");
			set
			{
				Extension.SetBooleanExtension("warningtriangle", value);
			}
		}

		public Coding VaccinationStandard
		{
			get => Extension.GetExtensionValue<CodeableConcept>("vaccinationstandard")?.Coding.FirstOrDefault();
			set
			{
				Extension.SetCodeableConceptExtension("vaccinationstandard", "urn:oid:2.16.578.1.12.4.1.1.7447", value.Code, value.Display);
			}
		}

		public string Producer
		{
			get => Extension.GetStringExtension("producer");
			set
			{
				Extension.SetStringExtensionWithNullCheck("producer",value);
			}
		}

		public string Name
		{
			get => Extension.GetStringExtension("name");
			set
			{
				Extension.SetStringExtensionWithNullCheck("name", value);
			}
		}
    }
}
