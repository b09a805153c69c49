/*
 * Provides a password dialog. Ok closes it with a true result, and Cancel closes it without
 * setting one.
 */
using System.Windows;

namespace VALMEBEX.FhirDataExporter
{
    public partial class UserPasswordInputView : Window
    {
        public UserPasswordInputView()
        {
            InitializeComponent();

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

        /// <summary>
        /// Wraps the PasswordBox, whose Password property is not a dependency property and cannot
        /// be data-bound.
        /// </summary>
        public string PasswordText
        {
            get { return Password.Password; }
            set { Password.Password = value; }
        }
    }
}
