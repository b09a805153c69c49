/*
 * Declares one call with no arguments that opens the users screen and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS57EditUsersPresenter
    {
        void ShowUsersScreen();
    }
}
