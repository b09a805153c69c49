namespace FM.Common.ClientServerApi.Printing
{
    /// <summary>
    /// Matches the prefixes used in KurveReportType.
    /// </summary>
    public enum ReportType
    {
        Normal,
        Behov,
        VaeskeBehandling,
        // Members the callers in the other parts name (appended; values follow on in declared order).
        Behovsmedikasjon,
        FastLegemidler,
        Vaeskebehandling,
        PatientDemandMedication,
        Equipment,
    }
}
