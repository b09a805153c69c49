namespace Valmebex.Common
{
    using System;

    /// <summary>
    /// Factory settings such as the implementation used for each kind of protected data source.
    /// </summary>
    [Serializable]
    public class FactorySettings
    {
        /// <summary>
        /// Each data source defaults to the "powershell" implementation, so an object created
        /// without explicit settings, including one left unset after deserialization, still names
        /// an implementation.
        /// </summary>
        public FactorySettings()
        {
            this.ImplementationSql = "powershell";
            this.ImplementationExchange = "powershell";
            this.ImplementationFileSystem = "powershell";
        }

        public string ImplementationSql { get; set; }

        public string ImplementationExchange { get; set; }

        public string ImplementationFileSystem { get; set; }
    }
}
