using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.ClientServerApi.Faults;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Businesslogic;
using FM.Core.Exceptions;
using FM.Core.Repositories;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF entry point for the administration screens: users, system parameters and certificates,
    /// connection tests of the address and HP registers, hyperlinks, and the staging-mode-only
    /// clearing of patient data. Each operation hands its work to the repository or business class
    /// that holds it.
    /// </summary>
    public class WcfGenericAdminService : IWcfGenericAdminService
    {
        private readonly IServerConfiguration serverConfiguration;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;
        private readonly IServiceLocator serviceLocator;
        private readonly ITestConnectionToAddressregisterWebService testConnectionToAddressregisterWebService;
        private readonly ITestConnectionToHpRegistry testConnectionToHpRegistry;
        private readonly IHyperlinkRepository hyperlinkRepository;
        private readonly ISystemInStagingMode systemInStagingMode;
        private readonly ISigningQueueRepository signingQueueRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IPatientRepository patientRepository;

        public WcfGenericAdminService(IServerConfiguration serverConfiguration, IServerConfigurationRepository serverConfigurationRepository, IUserRepository userRepository, IUserInformation userInformation, IClock clock, IServiceLocator serviceLocator, ITestConnectionToAddressregisterWebService testConnectionToAddressregisterWebService, ITestConnectionToHpRegistry testConnectionToHpRegistry, IHyperlinkRepository hyperlinkRepository, ISystemInStagingMode systemInStagingMode, ISigningQueueRepository signingQueueRepository, IVibItemRepository vibItemRepository, IPatientRepository patientRepository)
        {
            this.serverConfiguration = serverConfiguration;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.userRepository = userRepository;
            this.userInformation = userInformation;
            this.clock = clock;
            this.serviceLocator = serviceLocator;
            this.testConnectionToAddressregisterWebService = testConnectionToAddressregisterWebService;
            this.testConnectionToHpRegistry = testConnectionToHpRegistry;
            this.hyperlinkRepository = hyperlinkRepository;
            this.systemInStagingMode = systemInStagingMode;
            this.signingQueueRepository = signingQueueRepository;
            this.vibItemRepository = vibItemRepository;
            this.patientRepository = patientRepository;
        }

        /// <summary>
        /// The caller as the server knows it, stamped with the time of the call; the client builds
        /// its admin context from it.
        /// </summary>
        public AuthenticatedUserInformation GetAuthenticatedUser()
        {
            return new AuthenticatedUserInformation { Created = clock.Now, User = userInformation.User };
        }

        public IList<UserListItem> GetUsers(bool onlyActiveUsers, string searchCriteria)
        {
            return userRepository.GetUsers(onlyActiveUsers, searchCriteria).ToList();
        }

        /// <summary>
        /// Stores the user as the admin edited it (the repository's defaults: the user's own added
        /// specialities are kept).
        /// </summary>
        public bool UpdateUser(User user)
        {
            userRepository.Update(user);
            return true;
        }

        public bool IsFestUrlDefined() => !string.IsNullOrEmpty(serverConfiguration.FestWebServiceUrl);

        public bool IsInStagingMode() => systemInStagingMode.Staging;

        /// <summary>
        /// The admin's dashboard: the common figures plus the admin's own. The loader is taken from
        /// the service locator here only, so the other operations do not wait on what it needs.
        /// </summary>
        public AdminDashboardData GetAdminDashboard() => serviceLocator.Get<IAdminDashboardLoader>().LoadForAdmin();

        /// <summary>
        /// The configurable system parameters, every certificate of the store and the AK items.
        /// </summary>
        public ConfigurationData GetConfig()
        {
            return new ConfigurationData(serverConfigurationRepository.GetConfigurableConfig(), serverConfiguration.AllCertificates,
                serverConfiguration.AllCertificatesWithPrivateKey, serverConfigurationRepository.GetConfigurableAKItems());
        }

        /// <summary>
        /// The certificates only; showAll gives every certificate, otherwise the filtered lists.
        /// </summary>
        public ConfigurationData GetOnlyCertificatesConfig(bool showAll)
        {
            return showAll
                ? new ConfigurationData(serverConfiguration.AllCertificates, serverConfiguration.AllCertificatesWithPrivateKey)
                : new ConfigurationData(serverConfiguration.AllCertificatesFiltered, serverConfiguration.AllCertificatesWithPrivateKeyFiltered);
        }

        public void SwitchToProductionMode() => serverConfigurationRepository.SwitchToProductionMode();

        /// <summary>
        /// Never throws. A search for a fresh guid (which matches no one) is sent with the given
        /// address and credentials: any answer shows that the register was reached and the login
        /// accepted; a failure is reported with its cause.
        /// </summary>
        public ITestConnectionResult TestArConnection(string url, string user, string password)
        {
            try
            {
                testConnectionToAddressregisterWebService.SetConnectionParameters(url, user, password);
                testConnectionToAddressregisterWebService.SearchForPerson(SequentialGuid.NewGuid().ToString(), 1, 1);
                return new TestConnectionResultBase(TestConnectionResult.Success);
            }
            catch (ExternalServiceCommunicationException e)
            {
                return new TestArConnectionResult(ArResultCodeFor(e.Detail.FaultCode), e.Message);
            }
            catch (Exception e)
            {
                return new TestArConnectionResult(TestArConnectionResult.ResultCode.Unknown, e.Message);
            }
        }

        public ITestConnectionResult TestHpRegistryConnection(string url, string user, string password)
        {
            return testConnectionToHpRegistry.TestConnection(url, user, password);
        }

        public string GetAppServerFolderLocation() => serverConfigurationRepository.GetAppServerFolderLocation();

        public bool LocalOrganizationIsHospital() => serverConfiguration.LocalOrganizationIsHospital;

        public bool LocalOrganizationIsPlo() => serverConfiguration.LocalOrganizationIsPlo;

        public bool LocalOrganizationIsIsDentist() => serverConfiguration.LocalOrganizationIsDentist;

        public bool LocalOrganizationIsFastlege() => serverConfiguration.LocalOrganizationIsFastlege;

        public string ValidateDatabaseBackupFolder(string folder) => serverConfigurationRepository.ValidateDatabaseBackupFolder(folder);

        public void SaveHyperlinks(IList<Hyperlink> hyperlinks, Guid organizationHierarchyId)
        {
            hyperlinkRepository.Save(hyperlinks, organizationHierarchyId);
        }

        /// <summary>
        /// Staging mode only: removes the signing queue, then the prescriptions with their messages,
        /// then the patients with their caves. Outside staging mode the first repository refuses.
        /// </summary>
        public void DeleteAllPatientData()
        {
            signingQueueRepository.DeleteAll();
            vibItemRepository.DeleteAll();
            patientRepository.DeleteAll();
        }

        public List<string> GetFmDatabasesOnServer() => serverConfigurationRepository.GetFmDatabasesOnServer();

        public User GetUserById(Guid userId) => userRepository.GetUserByUserId(userId);

        public int GetUserCount() => userRepository.GetUserCount();

        /// <summary>
        /// Whether FEST data of some version has been loaded.
        /// </summary>
        public bool HasFestDataVersion() => !string.IsNullOrEmpty(serverConfiguration.FestDataVersion);

        public List<Hyperlink> GetDefaultHyperlinks() => hyperlinkRepository.DefaultHyperlinks();

        /// <summary>
        /// Saves the edited system parameters and the AK items.
        /// </summary>
        public bool UpdateConfig(IDictionary<string, string> config, IDictionary<string, AKElementType> akItems)
        {
            serverConfigurationRepository.Save(config);
            serverConfigurationRepository.SaveAkItems(akItems);
            return true;
        }

        private static TestArConnectionResult.ResultCode ArResultCodeFor(ExternalServiceFaultCode faultCode)
        {
            switch (faultCode)
            {
                case ExternalServiceFaultCode.ServiceNotReachable:
                case ExternalServiceFaultCode.ServiceUnavailable:
                    return TestArConnectionResult.ResultCode.ServiceNotReachable;
                case ExternalServiceFaultCode.SecurityFault:
                case ExternalServiceFaultCode.FailedLogin:
                    return TestArConnectionResult.ResultCode.SecurityFault;
                case ExternalServiceFaultCode.TimeOut:
                    return TestArConnectionResult.ResultCode.TimeOut;
                default:
                    return TestArConnectionResult.ResultCode.Unknown;
            }
        }
    }
}
