/*
 * Holds a date range and a cancel flag for a popup. Print and Cancel each set the flag first and
 * then ask the injected navigator to close this view model.
 */
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// Popup where the user picks a start and end date before printing. The caller reads
    /// WasCancelled after the popup closes to decide whether to print.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS93)]
    public class S93SelectDateIntervalViewModel : ContextAwareViewModelBase<S93SelectDateIntervalViewModel>, IPopupViewModel
    {
        private string title;
        /// <summary>
        /// The constructor never assigns either date, so both start at DateTime.MinValue until the
        /// view or the caller sets them.
        /// </summary>
        private System.DateTime startdate;
        private System.DateTime enddate;
        /// <summary>
        /// Starts false, so the popup reads as not cancelled until Cancel runs.
        /// </summary>
        private bool wascancelled;

        private readonly IViewNavigator navigator;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged("Title");
            }
        }

        public System.DateTime StartDate
        {
            get { return startdate; }
            set
            {
                startdate = value;
                RaisePropertyChanged("StartDate");
            }
        }

        public System.DateTime EndDate
        {
            get { return enddate; }
            set
            {
                enddate = value;
                RaisePropertyChanged("EndDate");
            }
        }

        public bool WasCancelled
        {
            get { return wascancelled; }
            set
            {
                wascancelled = value;
                RaisePropertyChanged("WasCancelled");
            }
        }

        public S93SelectDateIntervalViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            Title = I18N.S93Title;
        }

        public void Print()
        {
            // The flag is set before Close because the caller reads it once the popup has closed.
            // Setting it afterwards could leave the caller seeing the earlier value.
            WasCancelled = false;
            navigator.Close(this);
        }

        public void Cancel()
        {
            WasCancelled = true;
            navigator.Close(this);
        }
    }
}
