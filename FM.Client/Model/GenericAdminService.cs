/*
 * Gives the admin client blocking access to an administration WCF service covering users,
 * configuration, certificates, connection tests, hyperlinks, database folders and patient data
 * deletion. Every method passes a lambda with one service call to ExecuteAsyncAndWaitForReturn and
 * returns its value, or drops it for void methods. Callers therefore get results as return values
 * rather than through callbacks. Arguments go through unchanged and nothing is cached, so repeated
 * reads such as GetConfig or GetUserCount reach the service each time.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Client.Model
{
    public class GenericAdminService : ModelServiceBase, IGenericAdminService
    {
        private readonly IWcfGenericAdminService service;

        public void SaveHyperlinks(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId)
        {
            // This method is fire and forget, so we want to wait for the result of the backend saving the hyperlinks
            // before we try to read them again:
            ExecuteAsyncAndWaitForReturn(() => service.SaveHyperlinks(hyperlinks, organizationHierarchyId));
        }

        public AuthenticatedUserInformation GetAuthenticatedUser()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAuthenticatedUser());
        }

        /// <summary>
        /// Stores the service every method delegates to; nothing else is held.
        /// </summary>
        public GenericAdminService(IWcfGenericAdminService service)
        {
            this.service = service;
        }

        public IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUsers(onlyActiveUsers, searchCriteria));
        }

        public bool UpdateUser(User user)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.UpdateUser(user));
        }

        public bool IsFestUrlDefined()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.IsFestUrlDefined());
        }

        /// <summary>
        /// The method name speaks of updates, but the check made is whether the service reports a
        /// FEST data version.
        /// </summary>
        public bool HasFestEverBeenUpdated()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.HasFestDataVersion());
        }

        public bool IsInStagingMode()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.IsInStagingMode());
        }

        public AdminDashboardData GetAdminDashboard()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAdminDashboard());
        }

        public ConfigurationData GetConfig()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetConfig());
        }

        public ConfigurationData GetOnlyCertificatesConfig(bool showAll)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetOnlyCertificatesConfig(showAll));
        }

        /// <summary>
        /// Both dictionaries go to the service in one call, so plain settings and the AKElementType
        /// entries are sent together; the bool is the service's answer.
        /// </summary>
        public bool UpdateConfig(IDictionary<string, string> config, IDictionary<string, AKElementType> akItems)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.UpdateConfig(config, akItems));
        }

        /// <summary>
        /// No value comes back. As with the other void methods, the call still goes through
        /// ExecuteAsyncAndWaitForReturn rather than a callback form.
        /// </summary>
        public void SwitchToProductionMode()
        {
            ExecuteAsyncAndWaitForReturn(() => service.SwitchToProductionMode());
        }

        /// <summary>
        /// The URL and credentials are passed straight through; the connection attempt and its
        /// outcome come from the service as an ITestConnectionResult.
        /// </summary>
        public ITestConnectionResult TestArConnection(string url, string user, string password)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.TestArConnection(url, user, password));
        }

        public ITestConnectionResult TestHpRegistryConnection(string url, string user, string password)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.TestHpRegistryConnection(url, user, password));
        }

        public string GetAppServerFolderLocation()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetAppServerFolderLocation());
        }

        /// <summary>
        /// Returns the service's string answer for the folder; how an invalid folder is reported is
        /// decided by the service.
        /// </summary>
        public string ValidateDatabaseBackupFolder(string folder)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.ValidateDatabaseBackupFolder(folder));
        }

        public void DeleteAllPatientData()
        {
            // This method is fire and forget, so we want to wait for the result of the backend clearing data:
            ExecuteAsyncAndWaitForReturn(() => service.DeleteAllPatientData());
        }

        public List<string> GetFmDatabasesOnServer()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetFmDatabasesOnServer());
        }

        public User GetUserById(Guid userId)
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUserById(userId));
        }

        public int GetUserCount()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetUserCount());
        }

        public List<Hyperlink> GetDefaultHyperlinks()
        {
            return ExecuteAsyncAndWaitForReturn(() => service.GetDefaultHyperlinks());
        }
    }
}
