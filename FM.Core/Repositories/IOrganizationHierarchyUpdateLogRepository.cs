using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Log for organisation hierarchy updates: create a log entry, then update it as the process
    /// runs.
    /// </summary>
    public interface IOrganizationHierarchyUpdateLogRepository
    {
        /// <summary>
        /// Creates a new log entry for an update
        /// </summary>
        /// <param name="userId">The user id of the update-issuer</param>
        /// <param name="progressText">An initial message for the process</param>
        /// <param name="isAutomaticUpdate">True if this is an automatic update</param>
        /// <param name="organizationHierarchyId">The id for the organization hierarchy that updates is run for</param>
        /// <returns>A log id - guid</returns>
        Guid CreateNewLog(Guid userId, string progressText, bool isAutomaticUpdate, Guid? organizationHierarchyId);

        /// <summary>
        /// Updates the given log in the database
        /// </summary>
        /// <param name="log">The log wanted for update</param>
        void UpdateLog(OrganizationHierarchyUpdateLogItem log);

        /// <summary>
        /// Retrieves a log by the given id
        /// </summary>
        /// <param name="logId">The id of the log wanted</param>
        /// <returns>A OrganizationHierarchyUpdateLogItem</returns>
        OrganizationHierarchyUpdateLogItem GetUpdateLog(Guid logId);

		/// <summary>
		/// Retrieves the latest logs for each org hierarchy in the db
		/// </summary>
		/// <returns></returns>
        List<InstitutionUpdateInfo> GetLatestUpdatesInfo();

		/// <returns>A tuple, where item 1 is latest success and item 2 is latest failure</returns>
		Tuple<OrganizationHierarchyUpdateLogItem, OrganizationHierarchyUpdateLogItem> GetLatestUpdatesInfo(Guid id);

        /// <summary>
        /// Gets the latest successful update log
        /// </summary>
        /// <returns>Returns null if no such log is available</returns>
        OrganizationHierarchyUpdateLogItem GetLatestSuccessfulUpdateLog();
    }
}
