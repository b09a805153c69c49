using FM.Common.ClientServerApi;

namespace FM.Core.Businesslogic
{
    /// <summary>
    /// Contains business logic to load dashboard data for AdminDashboard.
    /// </summary>
    public interface IAdminDashboardLoader
    {
        /// <summary>
        /// Load dashboard data for admin.
        /// </summary>
        /// <returns>AdminDashboardData.</returns>
        AdminDashboardData LoadForAdmin();

        /// <summary>
        /// Load dashboard data for non-admin.
        /// </summary>
        /// <returns>AdminDashboardData.</returns>
        AdminDashboardData LoadForNonAdmin();
    }
}
