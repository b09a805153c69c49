/*
 * Declares one call with no arguments that opens the organization hierarchy screen and returns
 * nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS61OrganizationHierarchyPresenter
    {
        void ShowOrganizationHierarchyScreen();
    }
}
