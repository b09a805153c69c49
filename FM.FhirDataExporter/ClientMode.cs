namespace FM.FhirDataExporter
{
    /// <summary>
    /// Specifies the mode that the application is running in.
    /// </summary>
    public enum ClientMode
    {
        /// <summary>
        /// Login step that comes before the export view.
        /// </summary>
        Authentication,
        ExportData,

        /// <summary>
        /// Validation application.
        /// </summary>
        Validator
    }
}
