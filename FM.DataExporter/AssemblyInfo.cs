using System.Runtime.CompilerServices;

// TwoIdList (ExportLogic/TwoIds.cs, built here and used by both exporters) keeps its Add, AddRange
// and Remove internal so that every change goes through its indexes; the FHIR exporter calls them too.
[assembly: InternalsVisibleTo("FM.FhirDataExporter")]
