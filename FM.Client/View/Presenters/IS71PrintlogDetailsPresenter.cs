/*
 * Declares one call that shows the details of a given PrintoutLog entry.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS71PrintlogDetailsPresenter
    {
        void ShowPrintoutDetails(PrintoutLog printoutLog);
    }
}
