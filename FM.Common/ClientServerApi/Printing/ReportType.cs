/*
 * Printable report kinds; Vaeskebehandling differs from VaeskeBehandling only in case and aliases
 * its value 2.
 */
namespace FM.Common.ClientServerApi.Printing
{
    public enum ReportType
    {
        Normal,
        Behov,
        VaeskeBehandling,
        PatientDemandMedication,
        Equipment,
        Behovsmedikasjon,
        FastLegemidler,
        Vaeskebehandling = VaeskeBehandling
    }
}
