/*
 * Declares one call with no arguments that shows the deleted cave view and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS95ViewDeletedCavePresenter
    {
        void Show();
    }
}
