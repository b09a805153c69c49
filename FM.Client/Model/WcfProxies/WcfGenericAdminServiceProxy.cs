/*
 * Implements the generic administration contract on the client as a pass-through. Every member
 * builds a lambda calling the matching contract operation and gives it to the inherited Execute
 * helper, returning its result where the operation has one. No checks or stored results live in
 * this class, so values such as the user count or configuration come from Execute on each call.
 * The alias at the top makes AdminDashboardData mean the type in FM.Common.ClientServerApi, even
 * though the Admin namespace is imported as well.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework.Wcf;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Common.Framework;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Client.Model.WcfProxies
{
    public class WcfGenericAdminServiceProxy : WcfServiceProxy<IWcfGenericAdminService>, IWcfGenericAdminService
    {
        public WcfGenericAdminServiceProxy(IServiceLocator serviceLocator) : base(serviceLocator)
        {
        }

        public AuthenticatedUserInformation GetAuthenticatedUser()
        {
            return Execute(x => x.GetAuthenticatedUser());
        }

        public IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria)
        {
            return Execute(x => x.GetUsers(onlyActiveUsers, searchCriteria));
        }

        public bool UpdateUser(User user)
        {
            return Execute(x => x.UpdateUser(user));
        }

        public bool IsFestUrlDefined()
        {
            return Execute(x => x.IsFestUrlDefined());
        }

        public bool IsInStagingMode()
        {
            return Execute(x => x.IsInStagingMode());
        }

        /// <summary>
        /// The return type resolves through the alias to
        /// FM.Common.ClientServerApi.AdminDashboardData, which matches the contract signature.
        /// </summary>
        public AdminDashboardData GetAdminDashboard()
        {
            return Execute(x => x.GetAdminDashboard());
        }

        public ConfigurationData GetConfig()
        {
            return Execute(x => x.GetConfig());
        }
        /// <summary>
        /// The showAll flag is the only argument and is forwarded unchanged. The result uses the
        /// same ConfigurationData type as GetConfig.
        /// </summary>
        public ConfigurationData GetOnlyCertificatesConfig(bool showAll)
        {
            return Execute(x => x.GetOnlyCertificatesConfig(showAll));
        }
        public void SwitchToProductionMode()
        {
            Execute(x => x.SwitchToProductionMode());
        }

        /// <summary>
        /// The address, user name and password are captured in the lambda and passed on as plain
        /// strings. Nothing here alters or masks them before Execute runs.
        /// </summary>
        public ITestConnectionResult TestArConnection(string url, string user, string password)
        {
            return Execute(x => x.TestArConnection(url, user, password));
        }

        /// <summary>
        /// Same shape as TestArConnection: three strings go to the registry test operation
        /// unchanged, and the test result comes back through Execute.
        /// </summary>
        public ITestConnectionResult TestHpRegistryConnection(string url, string user, string password)
        {
            return Execute(x => x.TestHpRegistryConnection(url, user, password));
        }

        public string GetAppServerFolderLocation()
        {
            return Execute(x => x.GetAppServerFolderLocation());
        }

        public bool LocalOrganizationIsHospital()
        {
            return Execute(x => x.LocalOrganizationIsHospital());
        }

        public bool LocalOrganizationIsPlo()
        {
            return Execute(x => x.LocalOrganizationIsPlo());
        }

        public bool LocalOrganizationIsIsDentist()
        {
            return Execute(x => x.LocalOrganizationIsIsDentist());
        }

        public bool LocalOrganizationIsFastlege()
        {
            return Execute(x => x.LocalOrganizationIsFastlege());
        }

        public string ValidateDatabaseBackupFolder(string folder)
        {
            return Execute(x => x.ValidateDatabaseBackupFolder(folder));
        }

        public void SaveHyperlinks(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId)
        {
            Execute(x => x.SaveHyperlinks(hyperlinks, organizationHierarchyId));
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so the caller gets no count or confirmation from
        /// this proxy. A failure can reach the caller only through what Execute raises.
        /// </summary>
        public void DeleteAllPatientData()
        {
            Execute(x => x.DeleteAllPatientData());
        }

        public List<String> GetFmDatabasesOnServer()
        {
            return Execute(x => x.GetFmDatabasesOnServer());
        }

        public User GetUserById(Guid userId)
        {
            return Execute(x => x.GetUserById(userId));
        }

        public int GetUserCount()
        {
            return Execute(x => x.GetUserCount());
        }

        public bool HasFestDataVersion()
        {
            return Execute(x => x.HasFestDataVersion());
        }

        public List<Hyperlink> GetDefaultHyperlinks()
        {
            return Execute(x => x.GetDefaultHyperlinks());
        }

        /// <summary>
        /// Both dictionaries are forwarded as given, and the boolean result comes straight back
        /// from the contract operation through Execute.
        /// </summary>
        public bool UpdateConfig(IDictionary<string, string> config, IDictionary<string, AKElementType> akItems)
        {
            return Execute(x => x.UpdateConfig(config, akItems));
        }
    }
}
