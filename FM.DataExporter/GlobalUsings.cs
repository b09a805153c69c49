// DatabaseExportConfiguration and its interface are built here from the FHIR exporter's files
// (FM.FhirDataExporter.Framework, the same class the callers here name); see FM.DataExporter.csproj.
global using FM.FhirDataExporter.Framework;
