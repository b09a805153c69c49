/*
 * Adds the organisation-specific queries to the generic background task runner: the latest update
 * log entries per hierarchy or for all institutions, whether a run is going, and when the last
 * successful run started. Each query fetches the log repository from the service locator at call
 * time.
 */
using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.Framework;
using FM.Core.Framework;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    /// <summary>
    /// Runs one organisation hierarchy update at a time in the background (as FestUpdateTaskManager runs the
    /// FEST updates), and answers the latest updates from their log.
    /// </summary>
    public class OrganizationHierarchyUpdateManager : BackgroundTaskManagerBase<IUpdateOrganizationHierarchy, OrganizationHierarchyUpdateTaskParameter>, IOrganizationHierarchyUpdateManager
    {
        public OrganizationHierarchyUpdateManager(IServiceLocator serviceLocator)
            : base(serviceLocator)
        {
        }

        public Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfo(Guid id)
        {
            return serviceLocator.Get<IOrganizationHierarchyUpdateLogRepository>().GetLatestUpdatesInfo(id);
        }

        public List<InstitutionUpdateInfo> GetLatestUpdatesInfo()
        {
            return serviceLocator.Get<IOrganizationHierarchyUpdateLogRepository>().GetLatestUpdatesInfo();
        }

        /// <summary>
        /// Takes the running flag from the base class's progress tuple (Item2).
        /// </summary>
        public bool IsRunning()
        {
            return GetProgress().Item2;
        }

        public DateTime? LatestSuccesfulUpdateTime()
        {
            // Null when no successful update is logged; otherwise the start time of that run, not
            // its end.
            return serviceLocator.Get<IOrganizationHierarchyUpdateLogRepository>().GetLatestSuccessfulUpdateLog()?.StartTime;
        }
    }
}
