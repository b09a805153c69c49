/*
 * Gets and sets a Patient's national identifiers, its deceased and multiple-birth choice values,
 * and a citizenship extension. Each identifier setter removes entries of its OID system and
 * appends one with a fixed type coding, using Official unless told otherwise. Each identifier
 * getter returns the first matching value. FnrOrDnr combines the Fnr and Dnr getters and fails
 * when neither yields text. Citizenship is read only when exactly one such extension exists, and
 * the writer replaces any existing ones.
 */
using System;
using Hl7.Fhir.Model;
using System.Linq;
using System.Collections.Generic;
using SFM.Fhir.Model.ValueSets;

namespace SFM.Fhir.Model.Extensions
{
    public static class PatientExtensions
    {
        public static string FnrOrDnr(this Patient patient)
        {
            // Prefers Fnr when it has non-whitespace text, else falls back to Dnr; e.g. Fnr "  "
            // and Dnr "123" gives "123". A null patient skips Fnr but then throws inside Dnr when
            // Identifier is read.
            var returnValue = !string.IsNullOrWhiteSpace(patient?.Fnr()) ? patient.Fnr() : patient.Dnr();

            // EnsureThat throws when the chosen value is null, empty or whitespace, so callers get
            // a usable identifier or an exception, never null.
            EnsureThat.Ensure.String.IsNotEmptyOrWhiteSpace(returnValue, "fnrDnr");

            return returnValue;
        }

        public static string Fnr(this Patient patient)
        {
            return patient.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.1")?.Value;
        }

        public static void Fnr(this Patient patient, string value)
        {
            patient.Fnr(value, Identifier.IdentifierUse.Official);
        }

        public static void Fnr(this Patient patient, string value, Identifier.IdentifierUse use)
        {
            if (patient.Identifier == null)
            {
                patient.Identifier = new List<Identifier>();
            }
            // Removing every identifier with this system first leaves only the new one for the
            // getter; identifiers of other systems stay.
            patient.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.1");
            patient.Identifier.Add(new Identifier()
            {
                Use = use,
                Type = new CodeableConcept("http://hl7.no/fhir/NamingSystem/FNR", "FNR-nummer", null),
                System = "urn:oid:2.16.578.1.12.4.1.4.1",
                Value = value
            });
        }

        public static string Dnr(this Patient patient)
        {
            return patient.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.2")?.Value;
        }

        public static void Dnr(this Patient patient, string value)
        {
            patient.Dnr(value, Identifier.IdentifierUse.Official);
        }

        public static void Dnr(this Patient patient, string value, Identifier.IdentifierUse use)
        {
            if (patient.Identifier == null)
            {
                patient.Identifier = new List<Identifier>();
            }
            patient.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.2");
            patient.Identifier.Add(new Identifier()
            {
                Use = use,
                Type = new CodeableConcept("http://hl7.no/fhir/NamingSystem/DNR", "DNR-nummer", null),
                System = "urn:oid:2.16.578.1.12.4.1.4.2",
                Value = value
            });
        }

        public static string Xxxid(this Patient patient)
        {
            return patient.Identifier?.FirstOrDefault(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.14")?.Value;
        }

        public static void Xxxid(this Patient patient, string value)
        {
            patient.Xxxid(value, Identifier.IdentifierUse.Official);
        }

        public static void Xxxid(this Patient patient, string value, Identifier.IdentifierUse use)
        {
            if (patient.Identifier == null)
            {
                patient.Identifier = new List<Identifier>();
            }
            // Follows the same replace-then-append pattern as Fnr and Dnr, under its own system
            // and type coding.
            patient.Identifier.RemoveAll(x => x.System == "urn:oid:2.16.578.1.12.4.1.4.14");
            patient.Identifier.Add(new Identifier()
            {
                Use = use,
                Type = new CodeableConcept("http://hl7.no/fhir/NamingSystem/XXXID", "XXXID-nummer", null),
                System = "urn:oid:2.16.578.1.12.4.1.4.14",
                Value = value
            });
        }

        public static DateTime? DeceasedDateTime(this Patient patient)
        {
            // Yields a value only when Deceased holds a FhirDateTime, converted with a zero
            // TimeSpan and then read as DateTime, whose Kind is Unspecified; a boolean Deceased
            // gives null.
            return (patient.Deceased as FhirDateTime)?.ToDateTimeOffset(TimeSpan.Zero).DateTime;
        }

        public static void Deceased(this Patient patient, DateTimeOffset value)
        {
            // Deceased holds one choice type at a time, so this replaces any boolean value.
            patient.Deceased = new FhirDateTime(value);
        }

        public static bool DeceasedBoolean(this Patient patient)
        {
            // False both for an explicit false and when Deceased is absent or a date time, so this
            // result alone cannot tell those cases apart.
            return (patient.Deceased as FhirBoolean)?.Value ?? false;
        }

        public static void Deceased(this Patient patient, bool value)
        {
            patient.Deceased = new FhirBoolean(value);
        }

        public static bool MultipleBirthBoolean(this Patient patient)
        {
            // An Integer birth order is not a FhirBoolean, so it also reads as false here.
            return (patient.MultipleBirth as FhirBoolean)?.Value ?? false;
        }

        public static int? MultipleBirthInt(this Patient patient)
        {
            // Null unless MultipleBirth holds an Integer.
            return (patient.MultipleBirth as Integer)?.Value;
        }

        public static Period CitizenshipPeriod(this Patient patient)
        {
            var extensions = patient.GetExtensions("http://hl7.org/fhir/StructureDefinition/patient-citizenship").ToList();
            // With zero or several citizenship extensions the result is null rather than picking
            // one.
            if (extensions.Count == 1)
            {
                // Reads the nested "period" sub-extension; null when that sub-extension is absent.
                return extensions.First().GetExtensionValue<Period>("period");
            }
            return null;
        }

        public static string CitizenshipCode(this Patient patient)
        {
            var extensions = patient.GetExtensions("http://hl7.org/fhir/StructureDefinition/patient-citizenship").ToList();
            if (extensions.Count == 1)
            {
                // Takes the code of the first coding in the nested "code" concept; a missing
                // "code" sub-extension or an empty Coding list throws.
                return extensions.First().GetExtensionValue<CodeableConcept>("code").Coding.First().Code;
            }
            return null;
        }

        public static void Citizenship(this Patient patient, string countrySystem, string countryCode,
            string countryDisplay, DateTime periodValue)
        {
            // Existing citizenship extensions are removed first because both getters return null
            // unless exactly one is present.
            patient.RemoveExtension("http://hl7.org/fhir/StructureDefinition/patient-citizenship");
            var ext = new Extension
            {
                Url = "http://hl7.org/fhir/StructureDefinition/patient-citizenship"
            };
            ext.AddExtension("code", new CodeableConcept(countrySystem, countryCode, countryDisplay));
            // periodValue becomes the period start with no end; new DateTimeOffset(periodValue)
            // takes a zero offset for Utc kind and the local offset otherwise.
            ext.AddExtension("period", new Period(new FhirDateTime(new DateTimeOffset(periodValue)), null));

            patient.Extension.Add(ext);
        }
    }
}
