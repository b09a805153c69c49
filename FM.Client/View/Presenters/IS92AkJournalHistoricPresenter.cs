/*
 * Declares one call with no arguments that shows the historic AkJournal and returns nothing.
 */
namespace FM.Client.View.Presenters
{
    public interface IS92AkJournalHistoricPresenter
    {
        void ShowAkJournal();
    }
}
