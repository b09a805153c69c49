/*
 * Login screen code-behind that hands the signer control's SmartCardDocumentSigner to
 * S30LoginViewModel. On load it focuses the first input, and it selects a field's existing text
 * when the user tabs into it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S30LoginView.xaml
    /// </summary>
    public partial class S30LoginView : UserControl
    {
        public S30LoginView()
        {
            InitializeComponent();

            S30LoginViewModel vm = this.DataContext as S30LoginViewModel;
            if (vm != null)
            {
                vm.SmartCardDocumentSigner = signer.SmartCardDocumentSigner;
            }
        }

        private void S30LoginViewLoaded(object sender, RoutedEventArgs e)
        {
            S30LoginViewModel vm = this.DataContext as S30LoginViewModel;
            if (vm != null)
            {
                // Smart card login starts on the signer control, and user name login starts on the
                // user name box.
                if (vm.IsSmartCardValidation)
                    FocusManager.SetFocusedElement(this, signer);
                else
                    FocusManager.SetFocusedElement(this, userName);
            }
        }

        private void OnGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Text is selected only when focus arrives while Tab is held, so clicking into a field
            // leaves the caret where the user clicked.
            if (e.KeyboardDevice.IsKeyDown(Key.Tab))
            {
                TextBox userNameTextBox = sender as TextBox;
                PasswordBox passwordBox = sender as PasswordBox;

                if (userNameTextBox != null)
                {
                    userNameTextBox.SelectAll();
                }
                else if (passwordBox != null)
                {
                    passwordBox.SelectAll();
                }
            }
        }
    }
}
