/*
 * Shows the historic journal dialog modally: the view model's journal is initialized on
 * navigation, and a nested dispatcher frame keeps ShowAkJournal from returning until the close
 * callback clears Continue.
 */
using System.Windows.Threading;
using VALMEBEX.Client.Framework;
using VALMEBEX.Client.ViewModel;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;

namespace VALMEBEX.Client.View.Presenters
{
    internal class S92AkJournalHistoricPresenter : ViewModelPresenterBase, IS92AkJournalHistoricPresenter
    {
        public S92AkJournalHistoricPresenter(IViewNavigator navigator, IViewAndModelProvider provider)
            : base(navigator, provider)
        {
        }
        
        public void ShowAkJournal()
        {
            var viewAndViewModel = provider.For<S92AkJournalHistoricViewModel>();

            var frame = new DispatcherFrame(); // we need to wait until the dialog is closed
            navigator.NavigateTo<S92AkJournalHistoricViewModel>(viewAndViewModel,
                vm => vm.InitializeJournal(), vm => { frame.Continue = false; }, false);
            // Nothing is read back from the view model after the frame ends.
            Dispatcher.PushFrame(frame);
        }
    }
}
