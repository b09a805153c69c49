namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Static class holding all known organisation-systems
    /// </summary>
    public static class OrganisationSystems
    {
        /// <summary>
        /// URI for ENH system
        /// </summary>
        public const string EnhSystem = "urn:oid:2.16.578.1.12.4.1.2.101";
        /// <summary>
        /// URI for RSH system
        /// </summary>
        public const string RshSystem = "urn:oid:2.16.578.1.12.4.1.2.102";
        /// <summary>
        /// URI for Heirarchical ID System
        /// </summary>
        public const string HeridSystem = "urn:oid:2.16.578.1.12.4.1.2";
    }
}
