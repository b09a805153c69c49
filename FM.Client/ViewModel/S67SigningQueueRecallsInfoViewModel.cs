using System.Collections.ObjectModel;
using System.Windows.Input;
using FM.Client.Framework;
using FM.Client.ViewModel.HelperClasses;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// What the signing queue holds besides prescriptions (S67): the recalls to be sent and how
    /// many drafts wait, as the S67 presenter fills them in.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS67)]
    public class S67SigningQueueRecallsInfoViewModel : ViewModelBase<S67SigningQueueRecallsInfoViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private ObservableCollection<RecallInfo> recalls;
        private int numberOfDrafts;

        public S67SigningQueueRecallsInfoViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
            Recalls = new ObservableCollection<RecallInfo>();
        }

        public string Title
        {
            get { return I18N.S22Title; }
        }

        public ObservableCollection<RecallInfo> Recalls
        {
            get { return recalls; }
            set
            {
                recalls = value;
                RaisePropertyChanged(() => Recalls);
            }
        }

        public int NumberOfDrafts
        {
            get { return numberOfDrafts; }
            private set
            {
                numberOfDrafts = value;
                RaisePropertyChanged(() => NumberOfDrafts);
                RaisePropertyChanged(() => HasDrafts);
            }
        }

        public bool HasDrafts
        {
            get { return NumberOfDrafts > 0; }
        }

        /// <summary>
        /// Keeps the number of drafts waiting (a negative count is none).
        /// </summary>
        public void ProcessDraftCounter(int drafts)
        {
            NumberOfDrafts = drafts > 0 ? drafts : 0;
        }

        public ICommand CloseClick
        {
            get { return Command.Is(Close); }
        }

        public void Close()
        {
            navigator.Close(this);
        }
    }
}
