/*
 * Asks the user for a password in a popup. The error text stays collapsed until ShowErrorMessage
 * makes it visible. Ok and Cancel both close the popup, and only Cancel sets Cancelled, which is
 * how the two outcomes are told apart after closing while Password holds the entered text.
 */
using System.Windows;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.ViewModel
{
    [HelpContext(HelpContexts.ScreenS59)]
    public class S59InputPasswordViewModel : ViewModelBase<S59InputPasswordViewModel>, IPopupViewModel
    {
        private string title;
        private string errormessage;
        private Visibility errormessagevisibility;
        private string password;
        private IViewNavigator viewNavigator;

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public string ErrorMessage
        {
            get { return errormessage; }
            set
            {
                errormessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        public Visibility ErrorMessageVisibility
        {
            get { return errormessagevisibility; }
            set
            {
                errormessagevisibility = value;
                RaisePropertyChanged(() => ErrorMessageVisibility);
            }
        }

        public string Password
        {
            get { return password; }
            set
            {
                password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        /// <summary>
        /// Has a private setter and only Cancel sets it, so once true it stays true for this
        /// instance.
        /// </summary>
        public bool Cancelled { get; private set; }

        public S59InputPasswordViewModel(IViewNavigator viewNavigator)
        {
            this.viewNavigator = viewNavigator;
            Title = I18N.S59Title;
            // Collapsed hides the error and gives it no layout space until ShowErrorMessage runs.
            ErrorMessageVisibility = Visibility.Collapsed;
        }

        public void ShowErrorMessage()
        {
            ErrorMessage = I18N.S59PasswordFailure;
            ErrorMessageVisibility = Visibility.Visible;    
        }

        public void Ok()
        {
            viewNavigator.Close(this);
        }

        public void Cancel()
        {
            Cancelled = true;
            viewNavigator.Close(this);
        }
    }
}
