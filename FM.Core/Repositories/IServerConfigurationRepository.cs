using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel.EpjApi;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Contract for server settings stored as string key/value pairs, with typed getters.
    /// </summary>
    public interface IServerConfigurationRepository
    {
        IDictionary<string, string> GetConfig();

        string GetStatus();

        IDictionary<string, ConfigurationDataItem> GetConfigurableConfig();

        IList<AKDataItem> GetConfigurableAKItems();

        /// <summary>
        /// Writes the given key/value pairs into the server configuration.
        /// </summary>
        void Save(IDictionary<string, string> config);
        void SwitchToProductionMode();
        bool IsAnonymizationEnabled();

        /// <summary>
        /// Gets the <see cref="System.Boolean">bool</see> item by the specified <paramref name="configKey">configuration key</paramref>.
        /// </summary>
        /// <param name="configKey">The configuration key.</param>
        bool GetBool(string configKey);

        /// <summary>
        /// Gets the <see cref="System.Int32">int</see> item by the specified <paramref name="configKey">configuration key</paramref>.
        /// </summary>
        /// <param name="configKey">The configuration key.</param>
        int? GetIntItem(string configKey);

        /// <summary>
        /// Returns the raw string value for the key.
        /// </summary>
        string Get(string key);

        /// <summary>
        /// Gets the <see cref="System.TimeSpan">TimeSpan</see> item by the specified <paramref name="configKey">configuration key</paramref>.
        /// </summary>
        /// <param name="configKey">The configuration key.</param>
        TimeSpan? GetTimeSpanItem(string configKey);

        /// <summary>
        /// Gets the <see cref="System.DateTime"/> item by the specified <paramref name="key">configuration key</paramref>.
        /// </summary>
        /// <param name="key">The key.</param>
        DateTime? GetDateItem(string key);

        /// <summary>
        /// Returns the folder location of the application server.
        /// </summary>
        string GetAppServerFolderLocation();

        /// <summary>
        /// Gets a value indicating whether this application has db creator permissions.
        /// </summary>
        bool ApplicationHasDbCreatorPermissions { get; }
        /// <summary>
        /// Gets a value indicating whether this application has normal db permissions.
        /// </summary>
        bool ApplicationHasNormalDbPermissions { get; }
        bool AutomaticDatabaseBackup { get; }
        /// <summary>
        /// Null means no backup time is set; the unit is not given by this contract.
        /// </summary>
        int? DatabaseBackupTime { get; }
        int? DatabaseBackupTimeout { get; }
        string DatabaseBackupFolder { get; }
        bool SendWhatsNewText { get; }
        /// <summary>
        /// Returns a string message as the result of checking the folder.
        /// </summary>
        string ValidateDatabaseBackupFolder(string folder);
        List<string> GetFmDatabasesOnServer();
        /// <summary>
        /// AK items are saved as a map from key to AK element type.
        /// </summary>
        void SaveAkItems(IDictionary<string, AKElementType> akItems);
        /// <summary>
        /// The searchId is checked against the anticoagulant setting.
        /// </summary>
        bool CheckIfIsDefinedAsAnticoagulant(string searchId);
        bool IsSqlServerExpress();
        /// <summary>
        /// Find remote, trusted certificates for 3rd party vendor DLL utility, return string thumbprint array
        /// </summary>
        /// <returns>List(Of String)</returns>
        List<string> RemoteTrustedCertificateList();

        /// <summary>
        /// The bool result tells whether the operation supplier was updated.
        /// </summary>
        bool UpdateDriftsleverandor(Driftsleverandor driftsleverandor);
    }
}
