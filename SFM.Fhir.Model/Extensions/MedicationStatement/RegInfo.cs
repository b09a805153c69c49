/*
 * Gives a typed view over a registration-info extension: a timestamp, a reference to a health
 * person, and a coded type and status, each held as a child extension.
 */
using System;
using System.Linq;
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions.MedicationStatement
{
	public class RegInfo : BaseExtension
	{
		public RegInfo(Extension extension) : base(extension)
		{
			// Sets the URL on the passed extension itself, so any extension wrapped here is
			// relabelled as regInfo.
			extension.Url = "http://alnotec.no/fhir/StructureDefinition/sfm-regInfo";
		}

		public DateTime? TimeStamp
		{
			get
			{
				// Read as a FhirDateTime, matching SetDateTimeExtension; the returned DateTime
				// drops the offset.
				var value = this.Extension.GetExtensionValue<FhirDateTime>("timestamp");
				return value?.ToDateTimeOffset(TimeSpan.Zero).DateTime;
			}
			set
			{
				Extension.SetDateTimeExtension("timestamp", value);
			}
		}

		public ResourceReference HelsePerson
		{
			get => Extension.GetExtensionValue<ResourceReference>("helseperson");
			set
			{
				// Only the Reference string is stored; Display and the other fields of value are
				// dropped.
				Extension.SetResourceExtension("helseperson", value.Reference);
			}
		}


		public Coding Type
		{
			get =>  this.Extension.GetExtensionValue<CodeableConcept>("type")?.Coding.FirstOrDefault();
			set
			{
				// Type and Status each write a fixed code system and copy only Code and Display
				// from value.
				Extension.SetCodeableConceptExtension("type", "http://alnotec.no/fhir/CodeSystem/sfm-performer-roles", value.Code, value.Display);
			}
		}

		public Coding Status
		{
			get => this.Extension.GetExtensionValue<CodeableConcept>("status")?.Coding.FirstOrDefault();
			set
			{
				Extension.SetCodeableConceptExtension("status", "http://alnotec.no/fhir/CodeSystem/sfm-medicationstatement-registration-status", value.Code, value.Display);
			}
		}
	}
}
