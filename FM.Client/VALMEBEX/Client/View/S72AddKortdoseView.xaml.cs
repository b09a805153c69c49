namespace VALMEBEX.Client.View
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;

    using VALMEBEX.Client.ViewModel;

    /// <summary>
    ///     Interaction logic for S72AddKortdoseView.xaml
    /// </summary>
    public partial class S72AddKortdoseView : UserControl
    {
        /// <summary>
        /// The s72 add kortdose view.
        /// </summary>
        public S72AddKortdoseView()
        {
            InitializeComponent();
            // Keyboard focus starts in the short description.
            FocusManager.SetFocusedElement(this, this.ShortDescription);
        }

        /// <summary>
        /// The insert dose click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void InsertDoseClick(object sender, RoutedEventArgs e)
        {
            this.InsertTextToLongDescription("<dose>");
        }

        /// <summary>
        /// The insert doser click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void InsertDoserClick(object sender, RoutedEventArgs e)
        {
            this.InsertTextToLongDescription("<doser>");
        }

        /// <summary>
        /// The insert text to long description.
        /// </summary>
        /// <param name="text">
        /// The text.
        /// </param>
        private void InsertTextToLongDescription(string text)
        {
            // Replacing the selection leaves the inserted placeholder selected. The caret is moved
            // past it and the selection is cleared. Inserting "<dose>" at index 4 leaves the caret
            // at 10.
            this.LongDescription.SelectedText = text;
            this.LongDescription.CaretIndex += this.LongDescription.SelectedText.Length;
            this.LongDescription.SelectionLength = 0;
        }

        private void ShortDescription_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var viewModel = this.DataContext as S72AddKortdoseViewModel;
            if (viewModel != null)
            {
                // Neither branch runs while creating. A non-empty short text switches off
                // structured registration, and editing is allowed only when not searching.
                if (this.ShortDescription.Text.Length > 0 && !viewModel.IsCreating)
                {
                    viewModel.StructuredDosingRegistration = false;
                    viewModel.EditPeriods = !viewModel.IsSearching;
                    viewModel.EditKortdoseEnabled = !viewModel.IsSearching;
                    this.LongDescription.Foreground = viewModel.IsSearching ? new SolidColorBrush(SystemColors.GrayTextColor) : new SolidColorBrush(Colors.Black);
                }
                else if ((this.ShortDescription.Text.Length == 0 || viewModel.IsSearching) && !viewModel.IsCreating)
                {
                    viewModel.StructuredDosingRegistration = true;
                    viewModel.EditKortdoseEnabled = false;
                }

                // IsSearching is cleared after every change, so it affects only the next text
                // change after it is set.
                viewModel.IsSearching = false;
            }            
        }
    }
}
