/*
 * Builds the data object for the administration dashboard from server configuration, repositories,
 * the update services and the schedule manager. LoadCommonData gathers the figures every caller
 * gets: system mode, state and date of the last FEST update, the next scheduled FEST run, message
 * counts for the past 24 hours and configuration checks. LoadForNonAdmin returns just that object.
 * LoadForAdmin starts from the same object, and AddAdminSpecificData adds the organization update
 * state, per-institution update reports, the server address and patient, prescription and user
 * counts. All collaborators are resolved once in the constructor and held in read-only fields.
 */
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Core.AppServer;
using FM.Core.Framework.ScheduleManager;
using FM.Core.Repositories;
using System;
using System.Linq;
using System.Transactions;
using AdminDashboardData = FM.Common.ClientServerApi.AdminDashboardData;

namespace FM.Core.Businesslogic
{
    internal class AdminDashboardLoader : IAdminDashboardLoader
    {
        private readonly IServerConfiguration serverConfig;
        private readonly IPatientRepository patientRepository;
        private readonly IVibItemRepository vibItemRepository;
        private readonly IFestRepository festRepository;
        private readonly IUserRepository userRepository;
        private readonly IMessageLogRepository messageLogRepository;
        private readonly IScheduleManager scheduleManager;
        private readonly IValidateApplicationServerConfiguration validateApplicationServerConfiguration;
        private readonly FM.Common.ClientServerApi.IWcfFestUpdateService festUpdateService;
        private readonly FM.Common.ClientServerApi.Admin.IWcfOrganizationUpdateService organizationUpdateService;
        private readonly IServerRegistryProvider serverRegistryProvider;
        private readonly IInstitutionRepository institutionRepository;

        /// <summary>
        /// Each dependency is resolved from the service locator here. Only festUpdateService and
        /// scheduleManager are null-checked later; the others are dereferenced directly, so a null
        /// from the locator would surface as a NullReferenceException when the dashboard loads.
        /// </summary>
        public AdminDashboardLoader(IServiceLocator serviceLocator)
        {
            messageLogRepository = serviceLocator.Get<IMessageLogRepository>();
            scheduleManager = serviceLocator.Get<IScheduleManager>();
            validateApplicationServerConfiguration = serviceLocator.Get<IValidateApplicationServerConfiguration>();
            serverConfig = serviceLocator.Get<IServerConfiguration>();
            patientRepository = serviceLocator.Get<IPatientRepository>();
            vibItemRepository = serviceLocator.Get<IVibItemRepository>();
            festRepository = serviceLocator.Get<IFestRepository>();
            userRepository = serviceLocator.Get<IUserRepository>();
            festUpdateService = serviceLocator.Get<FM.Common.ClientServerApi.IWcfFestUpdateService>();
            serverRegistryProvider = serviceLocator.Get<IServerRegistryProvider>();
            organizationUpdateService = serviceLocator.Get<FM.Common.ClientServerApi.Admin.IWcfOrganizationUpdateService>();
            institutionRepository = serviceLocator.Get<IInstitutionRepository>();
        }

        /// <summary>
        /// The order matters: AddAdminSpecificData mutates the object created by LoadCommonData and
        /// fills fields that the common part leaves unset.
        /// </summary>
        public AdminDashboardData LoadForAdmin()
        {
            var data = LoadCommonData();
            AddAdminSpecificData(data);
            return data;
        }

        /// <summary>
        /// Fills the admin-only fields on an object that LoadCommonData has already built; it does
        /// not touch the common fields.
        /// </summary>
        private void AddAdminSpecificData(AdminDashboardData data)
        {
            var machineName = Environment.MachineName;
            var port = serverRegistryProvider.ApiServicePort;

            // The schedule switch from the organization update config sets this flag, and the flag
            // also gates the NextOrganizationUpdate lookup below.
            data.AutomaticOrganizationUpdatesActive = organizationUpdateService.LoadConfig().IsScheduleEnabled;

            // Item2 of the progress tuple is read as the "update is running" flag. Unlike
            // festUpdateService, organizationUpdateService is used without a null check.
            var isOrganizationUpdateRunning = organizationUpdateService.GetCurrentUpdateProgress().Item2;
            AdminDashboardData.FestUpdateStatuses festUpdateStatus;

            // While an update runs, InstitutionsUpdateStatusReport is not assigned and keeps its
            // default. The organization status here is only ever InProgress or Unknown, never
            // Succeeded or Failed.
            if (isOrganizationUpdateRunning)
            {
                festUpdateStatus = AdminDashboardData.FestUpdateStatuses.InProgress;
            }
            else
            {
                festUpdateStatus = AdminDashboardData.FestUpdateStatuses.Unknown;
                var latestUpdatesInfo = organizationUpdateService.GetLatestUpdatesInfo();
                // A new list is created on every call, so reports never accumulate across loads.
                data.InstitutionsUpdateStatusReport = new System.Collections.Generic.List<InstitutionUpdateInfo>();
                // Null entries returned by the service are skipped, so the report holds only real
                // institution results.
                foreach(var institutionUpdate in latestUpdatesInfo.Where(lu => lu != null))
                {
                    data.InstitutionsUpdateStatusReport.Add(institutionUpdate);
                }
            }

            data.OrganizationUpdateStatus = festUpdateStatus;
            // The organization status date is always cleared; no date is derived for it.
            data.OrganizationUpdateStatusDate = null;
            // The next run is requested only when a schedule manager exists and automatic updates
            // are on; otherwise it stays null. The schedule is looked up by this exact name.
            data.NextOrganizationUpdate = scheduleManager != null && data.AutomaticOrganizationUpdatesActive ? scheduleManager.GetNextRunTime("Daily time schedule for updating the organization hierarchy") : null;
            data.ServerAddress = string.Format("net.tcp://{0}:{1}/", machineName, port);
            data.NumberOfPatients = this.patientRepository.NumberOfPatients();
            data.NumberOfPrescriptions = this.vibItemRepository.NumberOfPrescriptions();
            data.NumberOfActiveUsers = this.userRepository.NumberOfActiveUsers();
        }

        /// <summary>
        /// Builds the fields shared by admin and non-admin views. When there is no FEST update
        /// service, the status stays Unknown and the date stays null.
        /// </summary>
        private AdminDashboardData LoadCommonData()
        {
            var festUpdateStatus = AdminDashboardData.FestUpdateStatuses.Unknown;
            DateTime? festUpdateStatusDate = null;

            if (festUpdateService != null)
            {
                // Item2 of the progress tuple is the running flag. While an update runs, the
                // status date is left null.
                var isFestUpdateRunning = festUpdateService.GetCurrentUpdateProgress().Item2;

                if (isFestUpdateRunning)
                {
                    festUpdateStatus = AdminDashboardData.FestUpdateStatuses.InProgress;
                }
                else
                {
                    var tuple = festUpdateService.GetLatestUpdatesInfo();

                    // No latest run means NeverExecuted; a run with no recorded outcome means
                    // Unknown; otherwise the outcome maps to Succeeded or Failed.
                    festUpdateStatus = tuple.Item1 == null
                                           ? AdminDashboardData.FestUpdateStatuses.NeverExecuted
                                           : tuple.Item1.WasUpdateSuccessful == null
                                                 ? AdminDashboardData.FestUpdateStatuses.Unknown
                                                 : tuple.Item1.WasUpdateSuccessful.Value ? AdminDashboardData.FestUpdateStatuses.Succeeded : AdminDashboardData.FestUpdateStatuses.Failed;
                    // The date is the start time of the latest run, or null when no run exists.
                    festUpdateStatusDate = tuple.Item1?.StartTime;
                }
            }

            // NextFestUpdate is null when there is no schedule manager. HasConfiguredInstitutions
            // loads all institutions only to test whether any exist.
            // OperationSupplierConfigurationMissing is true as soon as any one of the four
            // supplier settings is null or empty.
            var data = new AdminDashboardData
            {
                SystemMode = serverConfig.InStagingMode ? AdminDashboardData.SystemModes.Staging : AdminDashboardData.SystemModes.Production,
                FestUpdateStatus = festUpdateStatus,
                FestUpdateStatusDate = festUpdateStatusDate,
                NextFestUpdate = scheduleManager?.GetNextRunTime("Fixed Time Schedule for FEST"),
                CurrentFestVersion = festRepository.GetLastHentetDato(),
                FailedIncomingMessagesLast24Hrs = messageLogRepository.FailedIncomingMessagesLast24Hrs(),
                FailedOutgoingMessagesLast24Hrs = messageLogRepository.FailedOutgoingMessagesLast24Hrs(),
                IncomingMessagesLast24Hrs = messageLogRepository.IncomingMessagesLast24Hrs(),
                OutgoingMessagesLast24Hrs = messageLogRepository.OutgoingMessagesLast24Hrs(),
                ShouldShowDatabaseMergeOption = serverConfig.ShouldShowDatabaseMergeOption,
                HasConfiguredInstitutions = institutionRepository.GetAllInstitutions().Any(),
                OperationSupplierConfigurationMissing = 
                    string.IsNullOrEmpty(serverConfig.OperationSupplierName) || 
                    string.IsNullOrEmpty(serverConfig.OperationSupplierContact) ||
                    string.IsNullOrEmpty(serverConfig.OperationSupplierPhone) ||
                    string.IsNullOrEmpty(serverConfig.OperationSupplierEmail),
            };

            return data;
        }

        /// <summary>
        /// Returns only the common data, so the admin-only fields keep their default values.
        /// </summary>
        public AdminDashboardData LoadForNonAdmin()
        {
            return LoadCommonData();
        }
    }
}
