/*
 * Passes the admin screen's requests about organisation hierarchy updates on to the update manager
 * and turns the schedule settings into server configuration entries and back. A manual start is
 * stamped with the calling user before it reaches the manager. Progress and the latest-update
 * queries are answered by the manager unchanged.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    /// <summary>
    /// Service layer behind the admin screen for organisation hierarchy updates (as FestUpdateHandler is for the
    /// FEST updates): starts a manual update of the user's institution through the update manager, answers its
    /// progress and the latest updates, and keeps the schedule's settings (enabled, hour of the day).
    /// </summary>
    public class OrganizationHierarchyUpdateHandler : IOrganizationHierarchyUpdateHandler
    {
        private readonly IOrganizationHierarchyUpdateManager updateManager;
        private readonly IUserInformation userInformation;
        private readonly IServerConfigurationRepository serverConfigurationRepository;
        private readonly IServerConfiguration serverConfig;

        public OrganizationHierarchyUpdateHandler(IOrganizationHierarchyUpdateManager updateManager, IUserInformation userInformation, IServerConfigurationRepository serverConfigurationRepository, IServerConfiguration serverConfig)
        {
            this.updateManager = updateManager;
            this.userInformation = userInformation;
            this.serverConfigurationRepository = serverConfigurationRepository;
            this.serverConfig = serverConfig;
        }

        public Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfo(Guid id)
        {
            return updateManager.GetLatestUpdatesInfo(id);
        }

        public List<InstitutionUpdateInfo> GetLatestUpdatesInfo()
        {
            return updateManager.GetLatestUpdatesInfo();
        }

        /// <summary>
        /// The run is marked manual and attributed to the logged-in user. The RESH id picks the
        /// institution whose tree is rebuilt. This method does not check whether another run is
        /// already going.
        /// </summary>
        public void StartUpdate(string reshId)
        {
            updateManager.Start(new OrganizationHierarchyUpdateTaskParameter
            {
                UserId = userInformation.UserId,
                IsAutomaticUpdate = false,
                ReshIdOfRootNode = reshId
            });
        }

        /// <summary>
        /// Item2 is the running flag, which is what the manager's IsRunning reads.
        /// </summary>
        public Tuple<string, bool> GetCurrentUpdateProgress()
        {
            return updateManager.GetProgress();
        }

        public OrganizationUpdateConfigurationData SaveConfig(OrganizationUpdateConfigurationData configurationData)
        {
            // Both settings are stored as strings: the flag as "1" or "0", and the time of day
            // through its ToString.
            serverConfigurationRepository.Save(new Dictionary<string, string>
            {
                { ServerConfigurationKeys.OrganizationHierarchyUpdateEnabled, configurationData.IsScheduleEnabled ? "1" : "0" },
                { ServerConfigurationKeys.OrganizationHierarchyUpdateTime, configurationData.UpdateTimeOfDay.ToString() }
            });
            // The input is returned as given, not read back from configuration.
            return configurationData;
        }

        public OrganizationUpdateConfigurationData LoadConfig()
        {
            // Read from the server configuration object, not from the repository that SaveConfig
            // writes to.
            return new OrganizationUpdateConfigurationData
            {
                IsScheduleEnabled = serverConfig.OrganizationHierarchyUpdateEnabled,
                UpdateTimeOfDay = serverConfig.OrganizationHierarchyUpdateTime
            };
        }
    }
}
