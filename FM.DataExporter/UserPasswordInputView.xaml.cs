/*
 * Code-behind for a modal input dialog. OK sets DialogResult to true before closing, while Cancel
 * closes without setting it, so ShowDialog returns false. PasswordText reads and writes the
 * Password control's Password value.
 */
using System.Windows;

namespace FM.DataExporter
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for UserInputView.xaml
    /// </summary>
    public partial class UserPasswordInputView
    {
        public UserPasswordInputView()
        {
            this.InitializeComponent();
            Ok.Click += (e, arg) =>
                            {
                                DialogResult = true;
                                Close();
                            };
            Cancel.Click += (e, arg) =>
                                {
                                    Close();
                                };
        }

        public string PasswordText
        {
            get { return Password.Password; }
            set { Password.Password = value; }
        }
    }
}
