namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Static class holding identity system URI's
    /// </summary>
    public static class IdentitySystems
    {
        /// <summary>
        /// URI for fodselsnummer
        /// </summary>
        public const string FnrSystem = "urn:oid:2.16.578.1.12.4.1.4.1";
        /// <summary>
        /// URI for dnummer
        /// </summary>
        public const string DnrSystem = "urn:oid:2.16.578.1.12.4.1.4.2";
        /// <summary>
        /// URI for HPR nummer
        /// </summary>
        public const string HprSystem = "urn:oid:2.16.578.1.12.4.1.4.4";
        /// <summary>
        /// URI for systemnummer (xxxid)
        /// </summary>
        public const string XxxidSystem = "urn:oid:2.16.578.1.12.4.1.4.14";
    }
}
