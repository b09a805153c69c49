/*
 * Declares one call with no arguments that opens the organization administration screen.
 */
namespace FM.Client.View.Presenters
{
    public interface IS82EditInstitutionInfoPresenter
    {
        void ShowOrganizationAdministrationScreen();
    }
}
