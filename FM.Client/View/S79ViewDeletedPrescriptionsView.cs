/*
 * Code-behind for a user control that moves keyboard focus to its search box once it has loaded.
 */
namespace FM.Client.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    public partial class S79ViewDeletedPrescriptionsView : UserControl
    {
        public S79ViewDeletedPrescriptionsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the control's Loaded event.
        /// </summary>
        private void ViewLoaded(object sender, RoutedEventArgs e)
        {
            // Logical focus within this focus scope and keyboard focus are both set, so typing
            // goes straight into SearchBox.
            FocusManager.SetFocusedElement(this, SearchBox);
            Keyboard.Focus(SearchBox);
        }
    }
}
