/*
 * Shows progress dialogs in three styles. The RunAsync method hands the work to the view model's
 * background execution and blocks in a nested DispatcherFrame until the dialog closes, then runs
 * an optional completion action. The RunSync methods open a dialog, run the work on the calling
 * thread and close the dialog in a finally block. The DoNothing methods share one cached dialog,
 * kept in a field, which stays open until CloseProgressDialog is called.
 */
using System.Linq;
using System.Windows.Threading;
using FM.Client.Framework;
using FM.Client.ViewModel;
using System;

namespace FM.Client.View.Presenters
{
    public class S60ProgressPresenter : ViewModelPresenterBase, IS60ProgressPresenter
    {
        /// <summary>
        /// The single dialog reused by the DoNothing methods. Null means no dialog is held, and the
        /// next call creates a new one.
        /// </summary>
        private ViewAndViewModel<S60ProgressViewModel> doNothingViewAndViewModel;

        public S60ProgressPresenter(IViewNavigator navigator, IViewAndModelProvider provider) : base(navigator, provider)
        {
        }

        public void ShowProgressDialogAndRunAsync(string mainText, bool showSubText, Action run, Action onCompletion = null)
        {
            var viewAndViewModel = provider.For<S60ProgressViewModel>();
            viewAndViewModel.ViewModel.MainText = mainText;
            viewAndViewModel.ViewModel.ShowSubText = showSubText;

            var frame = new DispatcherFrame();

            navigator.NavigateTo(viewAndViewModel, vm => vm.ExecuteInBackground(run), vm =>
            {
                frame.Continue = false;
            }, false);
            Dispatcher.PushFrame(frame);

            // onCompletion runs only after the frame has ended, that is, after the dialog has
            // closed.
            if (onCompletion != null)
            {
                onCompletion.Invoke();
            }
        }

        /// <summary>
        /// Updates the cached dialog's text and abort settings. It navigates to the dialog only if
        /// the navigator does not already list it, so repeated calls change the open dialog instead
        /// of opening a second one.
        /// </summary>
        private void ShowProgressOnly(string mainText, bool showSubText, bool canAbort, Action onAbort)
        {
            if (doNothingViewAndViewModel == null)
            {
                doNothingViewAndViewModel = provider.For<S60ProgressViewModel>();
            }

            doNothingViewAndViewModel.ViewModel.MainText = mainText;
            doNothingViewAndViewModel.ViewModel.ShowSubText = showSubText;
            doNothingViewAndViewModel.ViewModel.CanAbort = canAbort;
            doNothingViewAndViewModel.ViewModel.OnAbort = onAbort;

            if (!navigator.AllViews.Contains(doNothingViewAndViewModel))
            {
                navigator.NavigateTo(doNothingViewAndViewModel, null, null, false);
            }
        }

        public void ShowProgressDialogAndDoNothing(string mainText, bool showSubText)
        {
            ShowProgressOnly(mainText, showSubText, false, null);
        }

        public void ShowProgressDialogAndDoNothing(string mainText, bool showSubText, bool canAbort, Action onAbort)
        {
            ShowProgressOnly(mainText, showSubText, canAbort, onAbort);
        }

        public void CloseProgressDialog()
        {
            if (doNothingViewAndViewModel != null)
            {
                navigator.Close(doNothingViewAndViewModel.ViewModel);
                // Cleared so that the next DoNothing call builds a fresh dialog instead of reusing
                // the closed one.
                doNothingViewAndViewModel = null;
            }
        }

        public void ShowProgressDialogAndRunSync(string mainText, bool showSubText, Action run)
        {
            var viewAndViewModel = provider.For<S60ProgressViewModel>();
            viewAndViewModel.ViewModel.MainText = mainText;
            viewAndViewModel.ViewModel.ShowSubText = showSubText;
            navigator.NavigateTo(viewAndViewModel, null, null, preventCloseOnStart: false);
            try
            {
                run();
            }
            finally
            {
                // Closing in finally removes the dialog even when run throws, and the exception
                // still reaches the caller.
                navigator.Close(viewAndViewModel.ViewModel);
            }
        }

        /// <summary>
        /// Works like the Action overload but returns run's value. The finally block closes the
        /// dialog before that value reaches the caller.
        /// </summary>
        public T ShowProgressDialogAndRunSync<T>(string mainText, bool showSubText, Func<T> run)
        {
            var viewAndViewModel = provider.For<S60ProgressViewModel>();
            viewAndViewModel.ViewModel.MainText = mainText;
            viewAndViewModel.ViewModel.ShowSubText = showSubText;
            navigator.NavigateTo(viewAndViewModel, null, null, preventCloseOnStart: false);
            try
            {
                return run();
            }
            finally
            {
                navigator.Close(viewAndViewModel.ViewModel);
            }
        }

        /// <summary>
        /// Sets Title instead of MainText and always turns ShowSubText off. On a reused dialog,
        /// MainText keeps whatever an earlier call set.
        /// </summary>
        public void ShowProgressDialogAndDoNothing(string headerText, bool canAbort, Action onAbort)
        {
            if (doNothingViewAndViewModel == null)
            {
                doNothingViewAndViewModel = provider.For<S60ProgressViewModel>();
            }

            doNothingViewAndViewModel.ViewModel.ShowSubText = false;
            doNothingViewAndViewModel.ViewModel.CanAbort = canAbort;
            doNothingViewAndViewModel.ViewModel.OnAbort = onAbort;
            doNothingViewAndViewModel.ViewModel.Title = headerText;

            if (!navigator.AllViews.Contains(doNothingViewAndViewModel))
            {
                navigator.NavigateTo(doNothingViewAndViewModel, null, null, false);
            }
        }
    }
}
