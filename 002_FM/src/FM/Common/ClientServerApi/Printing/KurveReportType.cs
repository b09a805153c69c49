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
        SyraDexKYS
    }
}
