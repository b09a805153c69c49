namespace FM.Core
{
    using FM.Common.Framework;

    /// <summary>
    /// The connection string of the FM database.
    /// </summary>
    public interface IDatabaseConfiguration
    {
        /// <summary>
        /// The string set by OverrideRegistryConnectionString, else the one in the server's registry.
        /// </summary>
        string DatabaseConnectionString { get; }

        /// <summary>
        /// Makes this process use another connection string than the registry's (the web reports
        /// and the exporters choose their database), without changing the registry.
        /// </summary>
        void OverrideRegistryConnectionString(string connectionString);
    }

    /// <summary>
    /// Reads the connection string from the server registry on each call, so a change made there
    /// (by the configuration wizard) takes effect at once, until a process overrides it.
    /// </summary>
    public class DatabaseConfiguration : IDatabaseConfiguration
    {
        private readonly IServerRegistryProvider serverRegistryProvider;

        private string overriddenConnectionString;

        public DatabaseConfiguration(IServerRegistryProvider serverRegistryProvider)
        {
            this.serverRegistryProvider = serverRegistryProvider;
        }

        public string DatabaseConnectionString => overriddenConnectionString ?? serverRegistryProvider.DatabaseConnectionString;

        public void OverrideRegistryConnectionString(string connectionString)
        {
            overriddenConnectionString = connectionString;
        }
    }
}
