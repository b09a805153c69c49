/*
 * Declares one call with no arguments that opens the Kortdose screen and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS69KortdosePresenter
    {
        void ShowKortdoseScreen();
    }
}
