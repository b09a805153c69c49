/*
 * Opens the signing-queue recalls screen with the given recalls and draft count, and blocks the
 * caller in a nested dispatcher frame until the completion callback clears frame.Continue.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses;

namespace FM.Client.View.Presenters
{
    public class S67SigningQueueRecallsInfoPresenter : ViewModelPresenterBase, IS67SigningQueueRecallsInfoPresenter
    {
        public S67SigningQueueRecallsInfoPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider){}

        public void ShowS67(IEnumerable<RecallInfo> recallInfo, int numberOfDrafts)
        {
            var frame = new DispatcherFrame();

            var viewAndViewModel = provider.For<S67SigningQueueRecallsInfoViewModel>();
            navigator.NavigateTo(viewAndViewModel,
                vm =>
                {
                    // The sequence is copied into a new collection here, so recallInfo must not be
                    // null and is enumerated once when the screen is initialized.
                    vm.Recalls = new ObservableCollection<RecallInfo>(recallInfo);
                    vm.ProcessDraftCounter(numberOfDrafts);
                },
                vm =>
                {
                    frame.Continue = false;
                }
            );

            Dispatcher.PushFrame(frame);
        }
    }
}
