/*
 * Shows a progress popup and lets any thread report status to it through static members. The
 * constructor records the newest instance in a static field; ReportProgress writes status into
 * that instance's SubText on the UI thread, and IsVisible reports whether an instance is
 * registered. ExecuteInBackground shows the popup, runs the action through the base-class
 * background helper, and on completion closes the popup and clears the static instance under
 * padLock. Abort calls OnAbort when one is set.
 */
using System;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS60)]
    public class S60ProgressViewModel : ViewModelBase<S60ProgressViewModel>, IPopupViewModel
    {
        private string title;
        private string maintext;
        private string subtext;
        private bool showsubtext;
        private bool canabort;
        private readonly IViewNavigator viewNavigator;

        /// <summary>
        /// Shared across threads; read and cleared under padLock.
        /// </summary>
        private static S60ProgressViewModel instance;
        private static readonly object padLock = new object();

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string MainText
        {
            get { return maintext; }
            set
            {
                maintext = value;
                RaisePropertyChanged(() => MainText);
            }
        }

        public string SubText
        {
            get { return subtext; }
            set
            {
                subtext = value;
                RaisePropertyChanged(() => SubText);
            }
        }

        public bool ShowSubText
        {
            get { return showsubtext; }
            set
            {
                showsubtext = value;
                RaisePropertyChanged(() => ShowSubText);
            }
        }

        public bool CanAbort
        {
            get { return canabort; }
            set
            {
                canabort = value;
                RaisePropertyChanged(() => CanAbort);
            }
        }

        public S60ProgressViewModel(IViewNavigator viewNavigator)
        {
            this.viewNavigator = viewNavigator;
            Title = I18N.S60Title;
            instance = this;
        }

        public void ExecuteInBackground(Action run)
        {
            viewNavigator.Show(this);
            // The completion callback closes the popup and unregisters it, so later ReportProgress
            // calls do nothing and IsVisible becomes false.
            ExecuteInBackground(run, result =>
            {
                viewNavigator.Close(this);
                lock (S60ProgressViewModel.padLock)
                {
                    instance = null;
                }
            }, true);
        }

        public static void ReportProgress(string status)
        {
            // Copies the instance under the lock and uses the copy afterwards, so a concurrent
            // clear cannot null it between the check and the update.
            S60ProgressViewModel current;
            lock (padLock)
            {
                current = instance;
            }
            if (current != null)
            {
                // Runs the update on the UI thread, so background work can call this method, and
                // then lets the UI render the new text.
                DispatcherHelper.ExecuteSyncOnUiThread(() =>
                                                       {
                                                           current.SubText = status;
                                                           DispatcherHelper.AllowUiToUpdate();
                                                       });
            }
        }

        public static bool IsVisible
        {
            get
            {
                lock (padLock)
                {
                    return instance != null;
                }
            }
        }

        /// <summary>
        /// Public field; when it is null, Abort does nothing.
        /// </summary>
        public Action OnAbort;

        public void Abort()
        {
            OnAbort?.Invoke();
        }
    }
}
