namespace FM.Core
{
    /// <summary>
    /// The settings the repositories and scheduled tasks read that ServerConfiguration.cs does not
    /// hold, read the same way (each access reads the store again).
    /// </summary>
    public partial class ServerConfiguration
    {
        /// <summary>
        /// The string-based FEST client has one address: the primary one.
        /// </summary>
        public string FestWebServiceUrl => FestWebServiceUrlPrimary;

        public string LocalOrganizationHerId => config.Get("LocalOrganization.HerId");

        /// <summary>
        /// Minutes an M9.5 answer is kept in the M9.6 cache; 0 (or no value) keeps it without limit.
        /// </summary>
        public int M95TimeoutMinutes => config.GetIntItem("M95TimeoutMinutes") ?? 0;

        public bool M96DeleteScheduledJobEnabled => config.GetBool("M96DeleteScheduledJobEnabled");

        public bool RfPersistPatientsConsent => config.GetBool("RfPersistPatientsConsent");

        public bool TruncateLogFiles => config.GetBool("TruncateLogFiles");
    }
}
