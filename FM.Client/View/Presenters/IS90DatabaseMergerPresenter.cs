/*
 * Declares one call with no arguments that opens the database merge screen and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS90DatabaseMergerPresenter
    {
        void ShowDatabaseMergeScreen();
    }
}
