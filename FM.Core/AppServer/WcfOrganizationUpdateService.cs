/*
 * Every operation forwards to one update handler and returns its result unchanged. A caller starts
 * an update by RESH id, reads its progress, and reads the latest updates, and can save or load the
 * configuration.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Core.Businesslogic.OrganizationHierarchyUpdates;

namespace FM.Core.AppServer
{
    /// <summary>
    /// WCF facade over IOrganizationHierarchyUpdateHandler: the latest organisation hierarchy
    /// updates (all institutions or one), starting one for a RESH id, its progress and the update
    /// schedule.
    /// </summary>
    public class WcfOrganizationUpdateService : IWcfOrganizationUpdateService
    {
        private readonly IOrganizationHierarchyUpdateHandler updateHandler;

        public WcfOrganizationUpdateService(IOrganizationHierarchyUpdateHandler updateHandler)
        {
            this.updateHandler = updateHandler;
        }

        public Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfoSpecificInstitution(Guid id)
        {
            // The handler's method is overloaded: with an id it returns a pair of log items for
            // that institution; without one it returns the list.
            return this.updateHandler.GetLatestUpdatesInfo(id);
        }

        public List<InstitutionUpdateInfo> GetLatestUpdatesInfo()
        {
            return this.updateHandler.GetLatestUpdatesInfo();
        }

        /// <summary>
        /// Only the RESH id is passed and nothing is returned, so a caller reads progress
        /// afterwards through GetCurrentUpdateProgress.
        /// </summary>
        public void StartUpdate(string reshId)
        {
            this.updateHandler.StartUpdate(reshId);
        }

        public Tuple<string, bool> GetCurrentUpdateProgress()
        {
            // A text and a flag from the handler, passed through unchanged.
            return this.updateHandler.GetCurrentUpdateProgress();
        }

        public OrganizationUpdateConfigurationData SaveConfig(OrganizationUpdateConfigurationData configurationData)
        {
            // The result is the configuration the handler returns, not the argument echoed back.
            return this.updateHandler.SaveConfig(configurationData);
        }

        public OrganizationUpdateConfigurationData LoadConfig()
        {
            return this.updateHandler.LoadConfig();
        }
    }
}
