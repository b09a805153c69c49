// Service contract written from its client proxy (007_FM/src/FM/Client/Model/WcfProxies/WcfGenericAdminServiceProxy.cs), which implements every operation.
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using System.Collections.Generic;
using System.ServiceModel;
using System;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// Administration operations over WCF. Most of them take no arguments, and the ones that do
    /// take filters, credentials, identifiers or whole objects to save.
    /// </summary>
    [ServiceContract]
    public interface IWcfGenericAdminService
    {
        [OperationContract]
        AuthenticatedUserInformation GetAuthenticatedUser();

        /// <summary>
        /// onlyActiveUsers and searchCriteria narrow the list on the server before it is returned.
        /// </summary>
        [OperationContract]
        IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria);

        [OperationContract]
        bool UpdateUser(User user);

        [OperationContract]
        bool IsFestUrlDefined();

        [OperationContract]
        bool IsInStagingMode();

        [OperationContract]
        AdminDashboardData GetAdminDashboard();

        [OperationContract]
        ConfigurationData GetConfig();

        [OperationContract]
        ConfigurationData GetOnlyCertificatesConfig(bool showAll);

        [OperationContract]
        void SwitchToProductionMode();

        /// <summary>
        /// Takes the address and the user name and password to test with as plain parameters;
        /// TestHpRegistryConnection takes the same three.
        /// </summary>
        [OperationContract]
        ITestConnectionResult TestArConnection(string url, string user, string password);

        [OperationContract]
        ITestConnectionResult TestHpRegistryConnection(string url, string user, string password);

        [OperationContract]
        string GetAppServerFolderLocation();

        [OperationContract]
        bool LocalOrganizationIsHospital();

        [OperationContract]
        bool LocalOrganizationIsPlo();

        [OperationContract]
        bool LocalOrganizationIsIsDentist();

        [OperationContract]
        bool LocalOrganizationIsFastlege();

        [OperationContract]
        string ValidateDatabaseBackupFolder(string folder);

        /// <summary>
        /// Saves the whole hyperlink list for one organization hierarchy node, which is identified
        /// by its Guid.
        /// </summary>
        [OperationContract]
        void SaveHyperlinks(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId);

        /// <summary>
        /// Takes no patient or scope argument.
        /// </summary>
        [OperationContract]
        void DeleteAllPatientData();

        [OperationContract]
        List<String> GetFmDatabasesOnServer();

        [OperationContract]
        User GetUserById(Guid userId);

        [OperationContract]
        int GetUserCount();

        [OperationContract]
        bool HasFestDataVersion();

        [OperationContract]
        List<Hyperlink> GetDefaultHyperlinks();

        /// <summary>
        /// Settings travel as string key/value pairs, with a second dictionary mapping keys to
        /// AKElementType; the bool result reports the outcome.
        /// </summary>
        [OperationContract]
        bool UpdateConfig(IDictionary<string, string> config, IDictionary<string, AKElementType> akItems);
    }
}
