/*
 * Puts keyboard focus on the password box once the view has loaded, but only when its DataContext
 * is the password view model.
 */
using System.Windows;
using System.Windows.Input;
using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Input password for current method.
    /// </summary>
    public partial class S59InputPasswordView
    {
        /// <summary> Create the view. </summary>
        public S59InputPasswordView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checking at Loaded means a DataContext set after construction but before loading is
        /// still seen.
        /// </summary>
        private void S59LoginViewLoaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as S59InputPasswordViewModel;
            if (viewModel != null)
            {
                FocusManager.SetFocusedElement(this, password);
            }
        }

    }
}
