/*
 * Declares one parameterless Show call that returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS101UndoRejectHistoryPresenter
    {
        void Show();
    }
}
