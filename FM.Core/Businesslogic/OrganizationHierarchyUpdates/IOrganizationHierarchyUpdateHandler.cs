/*
 * Controls organization hierarchy updates. It reads the latest pair of update log items for one id
 * or update info for all institutions, and starts an update by resh id. It also polls progress as
 * a text and bool pair, and saves or loads OrganizationUpdateConfigurationData.
 */
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    public interface IOrganizationHierarchyUpdateHandler
    {
        Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfo(Guid id);
        List<InstitutionUpdateInfo> GetLatestUpdatesInfo();
        void StartUpdate(string reshId);
        /// <summary>
        /// Takes no id, so progress is reported for the single current update.
        /// </summary>
        Tuple<string, bool> GetCurrentUpdateProgress();
        OrganizationUpdateConfigurationData SaveConfig(OrganizationUpdateConfigurationData configurationData);
        OrganizationUpdateConfigurationData LoadConfig();
    }
}
