/*
 * A plain enum of kurve report forms, numbered by position from zero, with no serialization
 * attributes. Inserting a member before the end renumbers every later member, so any integer
 * values stored elsewhere would shift.
 */
namespace FM.Common.ClientServerApi.Printing
{
    /// <summary>
    /// Combines a ReportType prefix with a variant name; Unknown is the fallback when no pairing
    /// matches.
    /// </summary>
    public enum KurveReportType
    {
        NormalSyneno,
        NormalQuarinix,
        NormalGalvivan,
        NormalSolvivan,
        NormalSyraDex,
        NormalDraleTia,
        NormalGarreRio,
        BehovSyneno,
        BehovQuarinix,
        BehovGalvivan,
        BehovSolvivan,
        BehovSyraDex,
        BehovDraleTia,
        BehovGarreRio,
        VaeskeBehandlingDraleTia,
        VaeskeBehandlingSyraDex,
        /// <summary>
        /// Unknown has value 16, not zero, so an unset KurveReportType reads as NormalSyneno rather
        /// than Unknown.
        /// </summary>
        Unknown,
        SykehusetOIF,
        HelseQuarinixHelseSynenoOslo,
        HelseGalvivan,
        SykehusetOIFBehov,
        HelseQuarinixHelseSynenoOsloBehov,
        HelseGalvivanBehov,
        HelseSyneno,
        HelseSynenoBehovsendt,
        EldeMexOIF,
        EldeMexOIFUtenUtgått,
        EldeMexOIFBehov,
        EldeMexOIFBehovUtenNavn,
        EldeMexOIFKYS,
        SyraDex,
        SyraDexBehov,
        SyraDexKYS,
        // The forms FM.Core's LibOnKurveFormReportGenerator keys its layouts by (appended).
        A4DenToDen,
        A4LandscapeDenToDen,
        RedDenToDen,
        A4LandscapeRedDenToDen,
        A4DenTilDen,
        A4LandscapeDenTilDen,
        RedDenTilDen,
        A4LandscapeRedDenTilDen,
        A4DenTilDenKur,
        A4LandscapeDenTilDenKur,
        RedDenTilDenKur,
        A4LandscapeRedDenTilDenKur,
        A4DenToDenKur,
        A4LandscapeDenToDenKur,
        VaeskeBehandlingsRapport,
        VaeskeBehandlingsRapportSideHder,
        /// <summary>
        /// This is the last member, with value 49; add new forms after it to keep earlier values
        /// fixed.
        /// </summary>
        VaeskeBehandlingsRapportSideHdr
    }
}
