/*
 * Background task that performs a hierarchy update and exposes the log item of the update in
 * progress.
 */
using FM.Core.Framework;

namespace FM.Core.Businesslogic.OrganizationHierarchyUpdates
{
    public interface IUpdateOrganizationHierarchy : IBackgroundTask<OrganizationHierarchyUpdateTaskParameter>
    {
        Common.ClientServerApi.OrganizationHierarchyUpdateLogItem GetCurrentUpdateInProgress();
    }
}
