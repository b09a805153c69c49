/*
 * Holds constants for identity systems, giving the HNR system in two forms, an OID URN and a
 * NamingSystem URL.
 */
namespace FM.FhirDataExporter.ExportLogic
{
    public static class FhirCodingSystems
    {
        // http://hl7.no/fhir/NamingSystem/
        public static class IdentitySystems
        {
            public const string HnrSystem = "urn:oid:2.16.578.1.12.4.1.4.3";
            public const string HnrSystemUrl = "http://hl7.no/fhir/NamingSystem/FHNR";
        }

    }
}
