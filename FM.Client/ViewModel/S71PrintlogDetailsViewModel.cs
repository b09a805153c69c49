/*
 * Holds the three texts of one printout log entry for a read-only popup; the caller sets them, and
 * Close hands the popup back to the navigator.
 */
using System.Windows.Input;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    /// <summary>
    /// A printout log entry's details (S71): who printed, when, and what was printed, as the S71
    /// presenter fills them in.
    /// </summary>
    [HelpContext(HelpContexts.ScreenS71)]
    public class S71PrintlogDetailsViewModel : ViewModelBase<S71PrintlogDetailsViewModel>, IPopupViewModel
    {
        private readonly IViewNavigator navigator;
        private string userName;
        private string printoutDate;
        private string printoutData;

        public S71PrintlogDetailsViewModel(IViewNavigator navigator)
        {
            this.navigator = navigator;
        }

        public string Title
        {
            // Title has no field of its own: it returns the printout date, so it stays null until
            // PrintoutDate is set.
            get { return printoutDate; }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                userName = value;
                RaisePropertyChanged(() => UserName);
            }
        }

        public string PrintoutDate
        {
            get { return printoutDate; }
            set
            {
                printoutDate = value;
                RaisePropertyChanged(() => PrintoutDate);
                // Title is read from printoutDate, so its change must be raised here too, or a
                // bound title would keep showing the old date.
                RaisePropertyChanged(() => Title);
            }
        }

        public string PrintoutData
        {
            get { return printoutData; }
            set
            {
                printoutData = value;
                RaisePropertyChanged(() => PrintoutData);
            }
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
