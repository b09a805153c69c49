/*
 * Declares showing the Sybevel screen for a context and a prescription-list holder, plus
 * RefreshSamstilling, which takes no arguments.
 */
using FM.Client.Framework;
using FM.Client.ViewModel;

namespace FM.Client.View.Presenters
{
    public interface IS68SybevelPresenter
    {
        void ShowSybevel(IContext context, IContainListOfPrescriptions s00);

        void RefreshSamstilling();
    }
}
