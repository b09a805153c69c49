/*
 * Declares administrative operations for users, configuration, hyperlinks, connection tests and
 * database housekeeping, all as blocking calls. UpdateConfig takes string settings and AK element
 * types in two dictionaries and returns a bool, as UpdateUser does. GetDefaultHyperlinks yields
 * Hyperlink lists of the kind SaveHyperlinks stores per organization hierarchy id.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Client.Model
{
    public interface IGenericAdminService
    {
        void SaveHyperlinks(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId);

        AuthenticatedUserInformation GetAuthenticatedUser();
        IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria);
        bool UpdateUser(User user);
        bool IsFestUrlDefined();
        bool HasFestEverBeenUpdated();
        bool IsInStagingMode();
        /// <summary>
        /// Uses the aliased FM.Common.ClientServerApi AdminDashboardData, the same type
        /// IConfigurationService returns.
        /// </summary>
        AdminDashboardData GetAdminDashboard();
        ConfigurationData GetConfig();
        ConfigurationData GetOnlyCertificatesConfig(bool showAll);
        bool UpdateConfig(IDictionary<string, string> config, IDictionary<string, AKElementType> akItems);
        void SwitchToProductionMode();
        /// <summary>
        /// Both connection tests take a URL, user and password and return ITestConnectionResult.
        /// </summary>
        ITestConnectionResult TestArConnection(string url, string user, string password);
        ITestConnectionResult TestHpRegistryConnection(string url, string user, string password);

        string GetAppServerFolderLocation();

        string ValidateDatabaseBackupFolder(string folder);

        /// <summary>
        /// Takes no argument, so the call is not scoped to any patient or organization.
        /// </summary>
        void DeleteAllPatientData();

        List<string> GetFmDatabasesOnServer();
        User GetUserById(Guid userId);

        /// <summary>
        /// Return nr of users in database
        /// </summary>
        int GetUserCount();

        /// <summary>
        /// Return system defaults for Hyperlinks
        /// </summary>
        List<Hyperlink> GetDefaultHyperlinks();
    }
}
