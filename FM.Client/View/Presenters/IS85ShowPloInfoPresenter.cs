/*
 * Declares a dialog that is given the current and an external PloInfo and returns a bool.
 */
using FM.Common.DataModel;

namespace FM.Client.View.Presenters
{
    public interface IS85ShowPloInfoPresenter
    {
        bool Show(PloInfo currentPlo, PloInfo externalPlo);
    }
}
