/*
 * Background task manager for OrganizationHierarchyUpdateTaskParameter work. It also reports the
 * latest update log pairs, whether a run is active, and the last successful update time as a
 * nullable value.
 */
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Core.Framework;
using System;
using System.Collections.Generic;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    public interface IOrganizationHierarchyUpdateManager : IBackgroundTaskManager<OrganizationHierarchyUpdateTaskParameter>
    {
        Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfo(Guid id);
        List<InstitutionUpdateInfo> GetLatestUpdatesInfo();
        bool IsRunning();
        DateTime? LatestSuccesfulUpdateTime();
    }
}
