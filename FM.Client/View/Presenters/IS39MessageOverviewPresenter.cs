/*
 * One parameterless call that shows its screen and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS39MessageOverviewPresenter
    {
        void ShowMessageOverviewScreen();
    }
}
