/*
 * Code-behind for a medication preparation view that focuses the medicine name box at startup and
 * clears any data grid cell selection while the view model reports writing as disabled.
 */
using System.Windows.Controls;

using System.Windows.Input;

using FM.Client.ViewModel;

namespace FM.Client.View
{
    /// <summary>
    /// Interaction logic for S14RegisterMedicationPreparationView.xaml
    /// </summary>
    public partial class S14RegisterMedicationPreparationView
    {
        public S14RegisterMedicationPreparationView()
        {
            this.InitializeComponent();
            System.Windows.Input.FocusManager.SetFocusedElement(this, this.MedicineNameTextBox);
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (!(sender is DataGrid)) return;

            var viewModel = this.DataContext as S14RegisterMedicationPreparationViewModel;
            // If DataContext is not this view model type, the selection is left unchanged.
            if ((viewModel != null) && !viewModel.IsWriteEnabled)
            {
                (sender as DataGrid).UnselectAllCells();
            }
        }
    }
}
