namespace FM.Common.ClientServerApi.Epj {
    /// <summary>
    /// Hva en utskrift skal benytte av druesett
    /// </summary>
    public enum TypeUtskrift { A4Dosett, A5Dosett, PloKurve, PloLib }
} 
