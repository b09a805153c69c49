/*
 * Reads and replaces the middle-name string extension on a FHIR HumanName.
 */
using Hl7.Fhir.Model;

namespace SFM.Fhir.Model.Extensions
{
    public static class HumanNameExtensions
    {
        public static string MiddleName(this HumanName humanName)
        {
            return humanName.GetStringExtension("http://hl7.no/fhir/StructureDefinition/no-basis-middlename");
        }

        public static HumanName AndMiddleName(this HumanName humanName, string value)
        {
            // AddExtension appends rather than replaces, so the old entry is removed first to keep
            // a single middle name.
            humanName.RemoveExtension("http://hl7.no/fhir/StructureDefinition/no-basis-middlename");
            humanName.AddExtension("http://hl7.no/fhir/StructureDefinition/no-basis-middlename", new FhirString(value), true);

            return humanName;
        }
    }
}
