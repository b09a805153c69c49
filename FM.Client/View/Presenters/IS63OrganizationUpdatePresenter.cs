/*
 * Declares the entry point that shows the organization update screen.
 */
namespace FM.Client.View.Presenters
{
    public interface IS63OrganizationUpdatePresenter
    {
        void ShowOrganizationUpdateScreen();
    }
}
